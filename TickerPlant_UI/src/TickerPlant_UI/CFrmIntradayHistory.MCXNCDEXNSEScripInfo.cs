/*
 * Appends display rows to the shared m_objDataTable, one row per subscribed scrip or index node,
 * for a set of exchange segments that each have their own private method. Every method takes a
 * CLINKLIST of scrip-info nodes and a key. It walks the list by position and skips nodes whose
 * m_nFTCode is zero. For each remaining node it builds the same seven column strings, adds them as
 * a row, and adds the key to m_objArrayGridViewDataList, so the two collections grow in step. Most
 * futures-and-options methods also turn raw expiry seconds and strike integers into text, and they
 * drop contracts whose expiry date falls before the date taken from the m_eventGetTimeStamp
 * handler. Every method returns 0.
 */
#region NameSpaces

using System;
using System.Windows.Forms;
using TickerPlant_BSE;
using TickerPlant_Common;
using TickerPlant_GeneralFeed;
using TickerPlant_NSE;
using TickerPlant_NSECOM;
using FennoRel;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_MCX;
using TickerPlant_NCX;
using TickerPlant_CCIL;
using TickerPlant_LME;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_ICE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_LIFFE;
using TickerPlant_Global;
using TickerPlant_DowJonesNews;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
using ZALVORIX;
using Excel=Microsoft.Office.Interop.Excel;
using TickerPlant_ACE;
using TickerPlant_DCE;
using TickerPlant_SGX;
using TickerPlant_GlobalIndices;
using TickerPlant_FIMMDA;
using TickerPlant_MoneyMarket;
using TickerPlant_BSEINX;
using TickerPlant_Tullett;
using TickerPlant_NSEL;
using TickerPlant_BFX;
using TickerPlant_GBOT;
using TickerPlant_ICEX;
using TickerPlant_INTL_FOREX;
using TickerPlant_MutualFund;
using TickerPlant_NorviNor;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_ECOIND;
using TickerPlant_NMCE;
using TickerPlant_Insurance;
using Tickerplant_SpreadSymbol;
using TickerPlant_TPContributors;
using TickerPlant_FBIL;
using TickerPlant_DGCX;
using TickerPlant_USE;
using TickerPlant_CSE;
using TickerPlant_PRECIOUSMETAL;
#endregion


namespace TickerPlant_UI
{
    public partial class CFrmIntradayHistory : frmUIBase
    {
        #region Display MCX Spot ScripInfo
        /// <summary>
        /// Handles MCX spot nodes. A node whose exact runtime type is CTickerPlantMCXScripInfo
        /// supplies its instrument code. Any other node, including a subclass of that type, goes to
        /// the else branch and is cast to CTerminalMCXIndexMasterInfo, which throws
        /// InvalidCastException if the node is not of that type.
        /// </summary>
        private short DisplayMCXSpotScripInfo
            (CLINKLIST f_objLinkListMCXSpotScripInfo, string f_strKey)
        {
            // These seven locals are the seven row columns, in the order they are passed to
            // Rows.Add. strContractName is never assigned in this method, so the contract column
            // is empty for every MCX spot row.
            string strExchangeName = "";
            string strContractName = "";
            string strInstrumentName = "";
            string strInstrumentSeries = "";
            string strExpiryDate = "";
            string strStrike = "";
            string strOptionType = "";

            // GetNoOfNodes is read again on every pass and each node is fetched by position. An
            // empty list adds no rows and the method still returns 0.
            for (int iLoopCounter = 0; iLoopCounter < f_objLinkListMCXSpotScripInfo.
                GetNoOfNodes(); iLoopCounter++)
            {
                object objData = f_objLinkListMCXSpotScripInfo.GetNode(iLoopCounter);

                // An exact-type comparison, not "is", decides the branch, so a derived scrip type
                // would be treated as an index record.
                if (objData.GetType() == typeof(CTickerPlantMCXScripInfo))
                {
                    CTickerPlantMCXScripInfo objTickerPlantMCXScripInfo =
                        (CTickerPlantMCXScripInfo)objData;

                    //Check whether scrip is subscribed or not
                    if (objTickerPlantMCXScripInfo.m_objScripDetail.m_nFTCode != 0)
                    {

                        // Both branches write "MCX" as the exchange and TERMINAL_SPOT as the
                        // series, so scrip rows and index rows differ only in where the instrument
                        // text comes from.
                        strExchangeName = "MCX".ToString();
                        strInstrumentName = CCommonFunctions.RemoveTrailingNullChar
                            (objTickerPlantMCXScripInfo.m_objScripDetail.m_btInstrumentCode);
                        strInstrumentSeries = TERMINAL_SPOT.ToString();
                        strExpiryDate = "";
                        strOptionType = "";
                        strStrike = "";
                        strOptionType = "";

                        // The object array is matched to m_objDataTable's columns by position. Its
                        // order (exchange, instrument, series, contract, expiry, strike, option
                        // type) must therefore match the table's column order, and every method
                        // here uses this same order.
                        m_objDataTable.Rows.Add(new object[] { strExchangeName, strInstrumentName,
                            strInstrumentSeries,strContractName, strExpiryDate,strStrike,strOptionType});
                        // One key is added for each row, so the nth row added and the nth key
                        // added line up, as long as nothing else changes either collection. Every
                        // row added by one call carries the same f_strKey.
                        m_objArrayGridViewDataList.Add(f_strKey);
                    }
                }
                else
                {
                    // Any node that is not exactly the scrip type is taken to be an index record.
                    // Its index-name field becomes the instrument column, and the subscription
                    // test reads this record's own m_nFTCode.
                    CTerminalMCXIndexMasterInfo objTickerPlantMCXIndexMasterRecord = (CTerminalMCXIndexMasterInfo)objData;

                    //Check whether index is subscribed or not
                    if (objTickerPlantMCXIndexMasterRecord.m_objTerminalMCXIndexMaster.m_nFTCode != 0)
                    {
                        strExchangeName = "MCX".ToString();
                        strInstrumentName = CCommonFunctions.RemoveTrailingNullChar
                            (objTickerPlantMCXIndexMasterRecord.m_objTerminalMCXIndexMaster.m_btMCXIndexName);
                        strInstrumentSeries = TERMINAL_SPOT.ToString();
                        strExpiryDate = "";
                        strOptionType = "";
                        strStrike = "";
                        strOptionType = "";

                        m_objDataTable.Rows.Add(new object[] { strExchangeName, strInstrumentName,
                            strInstrumentSeries,strContractName, strExpiryDate,strStrike,strOptionType});
                        m_objArrayGridViewDataList.Add(f_strKey);
                    }
                }
            }

            // No path in this method returns another value; problems surface only as exceptions
            // from casts or from the calls inside the loop.
            return 0;
        }
        #endregion

        #region Display NCDEX FAO ScripInfo
        /// <summary>
        /// Handles NCDEX F&amp;O nodes. Scrip nodes must pass the expiry check before they are
        /// listed, and their instrument column joins the symbol with the expiry text. Index-master
        /// nodes are listed without any expiry check.
        /// </summary>
        private short DisplayNCDEXFAOScripInfo
            (CLINKLIST f_objLinkListNCDEXFAOScripInfo, string f_strKey)
        {
            string strExchangeName = "";
            string strContractName = "";
            string strInstrumentName = "";
            string strInstrumentSeries = "";
            string strExpiryDate = "";
            string strStrike = "";
            string strOptionType = "";

            for (int iLoopCounter = 0; iLoopCounter < f_objLinkListNCDEXFAOScripInfo.
                GetNoOfNodes(); iLoopCounter++)
            {
                object objData = f_objLinkListNCDEXFAOScripInfo.GetNode(iLoopCounter);

                if (objData.GetType() == typeof(CTickerPlantNCDEXScripInfo))
                {
                    // Both values start at the same base. The expiry field and the timestamp are
                    // each counted in seconds from that base, which puts them on one scale so they
                    // can be compared by date.
                    DateTime objDateTime1980Time = new DateTime(1980, 1, 1);
                    DateTime objScripDateTime = new DateTime(1980, 1, 1);

                    // strExpiryDate is reset for each scrip node so that an expiry left over from
                    // an earlier node cannot reach this row.
                    strExpiryDate = "";

                    int nTimeStamp = 0;

                    string btnull = "";
                    // The handler writes nTimeStamp by reference. With no handler attached the
                    // value stays 0, the timestamp date equals the base date, and any expiry on or
                    // after the base passes the check below.
                    if (m_eventGetTimeStamp != null)
                        m_eventGetTimeStamp(ref nTimeStamp);

                    CTickerPlantNCDEXScripInfo objTickerPlantScripInfo =
                        (CTickerPlantNCDEXScripInfo)objData;

                    //Check whether scrip is subscribed or not
                    if (objTickerPlantScripInfo.m_objTickerPlantSCripDetail.m_nFTCode != 0)
                    {
                        // Example: an m_nExpiryDate of 864000 seconds gives the base plus 10 days.
                        // AddSeconds throws ArgumentOutOfRangeException if the result falls
                        // outside DateTime's range.
                        DateTime objScripExpiryDate = objDateTime1980Time.AddSeconds
                            (objTickerPlantScripInfo.m_objTickerPlantSCripDetail.m_nExpiryDate);

                        // The expiry is formatted as "ddMMMyyyy" and upper-cased. This one string
                        // is used three times: it is shown in the expiry column, appended to the
                        // symbol, and parsed back into a DateTime on the next line.
                        // Convert.ToDateTime parses with the current culture.
                        strExpiryDate = objScripExpiryDate.ToString("ddMMMyyyy").ToUpper();
                        DateTime adtExpiryDate = Convert.ToDateTime(strExpiryDate);

                        // The timestamp seconds are added to the same base as the expiry. Only the
                        // Date part of each side is compared later, so the time of day on either
                        // side never changes the outcome.
                        objScripDateTime = objScripDateTime.AddSeconds(nTimeStamp);
                        btnull = objScripDateTime.Date.ToString();
                        DateTime adtTimeStamp = Convert.ToDateTime(btnull);
                        // CompareTo is negative when the timestamp date comes before the expiry
                        // date, zero when they are the same day, and positive when it comes after.
                        int iTimeStampCMPEXP = objScripDateTime.Date.CompareTo(adtExpiryDate.Date);

                        // The row is added only when the timestamp date is on or before the expiry
                        // date, so a contract expiring today is still listed. Example: a timestamp
                        // 20 days past the base against an expiry 10 days past it gives a positive
                        // result, and the contract is left out.
                        if (iTimeStampCMPEXP < 0 || iTimeStampCMPEXP == 0)
                        {
                            strExchangeName = "NCDEX".ToString();
                            // The instrument column is the symbol, a space, then the expiry text.
                            // This keeps contracts on the same symbol with different expiries
                            // apart in the grid.
                            strInstrumentName = CCommonFunctions.RemoveTrailingNullChar
                                (objTickerPlantScripInfo.m_objTickerPlantSCripDetail.m_btSymbol) + " " + strExpiryDate;
                            strInstrumentSeries = "F&O".ToString();
                            strContractName = "";
                            strExpiryDate = strExpiryDate;
                            strOptionType = "";
                            strStrike = "";
                            strOptionType = "";

                            m_objDataTable.Rows.Add(new object[] { strExchangeName, strInstrumentName,
                            strInstrumentSeries,strContractName, strExpiryDate,strStrike,strOptionType});
                            m_objArrayGridViewDataList.Add(f_strKey);
                         }

                    }
                }
                else
                {
                    // Any node that is not exactly CTickerPlantNCDEXScripInfo is cast to the NCDEX
                    // index-master type. A node of some other type throws InvalidCastException
                    // here.
                    CTickerPlantNCDEXIndexMasterInfo objTickerPlantIndexMasterRecord = (CTickerPlantNCDEXIndexMasterInfo)objData;

                    //Check whether index is subscribed or not
                    if (objTickerPlantIndexMasterRecord.m_objNCDEXIndexMasterRecord.m_nFTCode != 0)
                    {
                        // Index rows carry no expiry. Their expiry column is forced to "" below,
                        // and strContractName is either still "" from its declaration or was set
                        // to "" by an earlier scrip node.
                        strExchangeName = "NCDEX".ToString();
                        strInstrumentName = CCommonFunctions.RemoveTrailingNullChar
                            (objTickerPlantIndexMasterRecord.m_objNCDEXIndexMasterRecord.m_btNCDEXIndexName);
                        strInstrumentSeries = "F&O".ToString();
                        strExpiryDate = "";
                        strOptionType = "";
                        strStrike = "";
                        strOptionType = "";

                        m_objDataTable.Rows.Add(new object[] { strExchangeName, strInstrumentName,
                            strInstrumentSeries,strContractName, strExpiryDate,strStrike,strOptionType});
                        m_objArrayGridViewDataList.Add(f_strKey);
                    }
                }
            }
            return 0;
        }
        #endregion

        #region Display NCDEX SPOT ScripInfo
        /// <summary>
        /// Handles NCDEX spot nodes. The scrip/index split works like the MCX spot method, but
        /// scrip rows take their name from the symbol field, and both kinds of row use
        /// TERMINAL_SPOT as the series with no expiry check.
        /// </summary>
        private short DisplayNCDEXSpotScripInfo
            (CLINKLIST f_objLinkListNCDEXSpotScripInfo, string f_strKey)
        {

            string strExchangeName = "";
            string strContractName = "";
            string strInstrumentName = "";
            string strInstrumentSeries = "";
            string strExpiryDate = "";
            string strStrike = "";
            string strOptionType = "";

            for (int iLoopCounter = 0; iLoopCounter < f_objLinkListNCDEXSpotScripInfo.
                GetNoOfNodes(); iLoopCounter++)
            {
                object objData = f_objLinkListNCDEXSpotScripInfo.GetNode(iLoopCounter);

                if (objData.GetType() == typeof(CTickerPlantNCDEXScripInfo))
                {
                    CTickerPlantNCDEXScripInfo objTickerPlantScripInfo =
                        (CTickerPlantNCDEXScripInfo)objData;

                    //Check whether scrip is subscribed or not
                    if (objTickerPlantScripInfo.m_objTickerPlantSCripDetail.m_nFTCode != 0)
                    {
                        strInstrumentName = CCommonFunctions.RemoveTrailingNullChar
                            (objTickerPlantScripInfo.m_objTickerPlantSCripDetail.m_btSymbol);
                        // Scrip rows here set the contract, expiry, strike and option columns to
                        // empty strings; only exchange, instrument and series carry data.
                        strExchangeName = "NCDEX".ToString();
                        strInstrumentName = CCommonFunctions.RemoveTrailingNullChar
                            (objTickerPlantScripInfo.m_objTickerPlantSCripDetail.m_btSymbol);
                        strInstrumentSeries = TERMINAL_SPOT.ToString();
                        strContractName = "";
                        strExpiryDate = "";
                        strOptionType = "";
                        strStrike = "";
                        strOptionType = "";

                        m_objDataTable.Rows.Add(new object[] { strExchangeName, strInstrumentName,
                            strInstrumentSeries,strContractName, strExpiryDate,strStrike,strOptionType});
                        m_objArrayGridViewDataList.Add(f_strKey);
                    }
                }
                else 
                {
                    // Any node that is not exactly the NCDEX scrip type is treated as an index
                    // record, and a node of another type makes this cast throw.
                    CTickerPlantNCDEXIndexMasterInfo objTickerPlantIndexMasterRecord = (CTickerPlantNCDEXIndexMasterInfo)objData;

                    //Check whether index is subscribed or not
                    if (objTickerPlantIndexMasterRecord.m_objNCDEXIndexMasterRecord.m_nFTCode != 0)
                    {
                        // Index rows get the same exchange and series as scrip rows, with the
                        // index-name field as the instrument.
                        strExchangeName = "NCDEX".ToString();
                        strInstrumentName = CCommonFunctions.RemoveTrailingNullChar
                            (objTickerPlantIndexMasterRecord.m_objNCDEXIndexMasterRecord.m_btNCDEXIndexName);
                        strInstrumentSeries = TERMINAL_SPOT.ToString();
                        strExpiryDate = "";
                        strOptionType = "";
                        strStrike = "";
                        strOptionType = "";

                        m_objDataTable.Rows.Add(new object[] { strExchangeName, strInstrumentName,
                            strInstrumentSeries,strContractName, strExpiryDate,strStrike,strOptionType});
                        m_objArrayGridViewDataList.Add(f_strKey);
                    }

                }
            }

            // The return value is the same whether any rows were added or not.
            return 0;
        }
        #endregion

        #region Display COMEX FAO ScripInfo
        /// <summary>
        /// Handles COMEX F&amp;O nodes. Every node is cast straight to CTickerPlantCOMEXScripInfo
        /// with no type test, so a node of any other type throws InvalidCastException. The option
        /// type, strike and instrument name are built for each node first; after that the
        /// subscription and expiry checks decide whether a row is added.
        /// </summary>
        private short DisplayCOMEXFAOScripInfo
            (CLINKLIST f_objLinkListCOMEXFAOScripInfo, string f_strKey)
        {
            string strExchangeName = "";
            string strContractName = "";
            string strInstrumentName = "";
            string strInstrumentSeries = "";
            string strExpiryDate = "";
            string strStrike = "";
            string strOptionType = "";

            for (int iLoopCounter = 0; iLoopCounter < f_objLinkListCOMEXFAOScripInfo.
                GetNoOfNodes(); iLoopCounter++)
            {
                object objData = f_objLinkListCOMEXFAOScripInfo.GetNode(iLoopCounter);
                // Strike and option type are cleared for each node because they are assigned only
                // when the source field holds a value. Without the reset, a node with no strike
                // would show the strike of the node before it.
                strStrike = "";
                strOptionType = "";

                // Convert.ToDateTime parses with the current culture. Because day and month are
                // both 01, the result is the same whether the culture reads the day or the month
                // first.
                DateTime objDateTime1980Time = Convert.ToDateTime("01/01/1980");
                DateTime objScripDateTime = Convert.ToDateTime("01/01/1980");

                string strSessionIndicator = "";

                double dbDisplayStrikePrice = 0;
                int nTimeStamp = 0;

                string btnull = "";
                // The timestamp handler is called once for every node, before the node is
                // examined.
                if (m_eventGetTimeStamp != null)
                    m_eventGetTimeStamp(ref nTimeStamp);

                CTickerPlantCOMEXScripInfo objTickerPlantScripInfo =
                    (CTickerPlantCOMEXScripInfo)objData;

                // An option type equal to "XX" is not copied, so the column stays empty for such
                // nodes. Any other value, including an empty one, is shown as it is.
                if (CCommonFunctions.RemoveTrailingNullChar
                    (objTickerPlantScripInfo.m_objTickerPlantCOMEXScripDetail.m_btOptionType) != "XX")
                    strOptionType = CCommonFunctions.RemoveTrailingNullChar
                        (objTickerPlantScripInfo.m_objTickerPlantCOMEXScripDetail.m_btOptionType);

                // A zero strike leaves the strike column empty.
                if (objTickerPlantScripInfo.
                    m_objTickerPlantCOMEXScripDetail.m_nStrikePrice != 0)
                {
                    // Without a multiplier the raw strike is shown as it is. With a nonzero
                    // m_nStrikePriceMultiplier the strike is multiplied by it; for a whole-number
                    // strike, dividing by 1 and rounding to 4 places changes nothing. Example:
                    // strike 125 with multiplier 4 gives 500, shown as "500.0000".
                    dbDisplayStrikePrice = objTickerPlantScripInfo.
                        m_objTickerPlantCOMEXScripDetail.m_nStrikePrice;
                    if (objTickerPlantScripInfo.
                    m_objTickerPlantCOMEXScripDetail.m_nStrikePriceMultiplier != 0)
                        dbDisplayStrikePrice = Math.Round(Convert.ToDouble(objTickerPlantScripInfo.
                            m_objTickerPlantCOMEXScripDetail.m_nStrikePrice) / 1, 4) *
                            objTickerPlantScripInfo.m_objTickerPlantCOMEXScripDetail.m_nStrikePriceMultiplier;

                    strStrike = dbDisplayStrikePrice.ToString("0.0000");
                }

                // A session indicator of 1 gives "RTH" and 2 gives "ETH". Any other value leaves
                // the text empty, and the instrument name then ends in a space.
                if (objTickerPlantScripInfo.m_objTickerPlantCOMEXScripDetail.m_nSessionIndicator == 1)
                    strSessionIndicator = "RTH";
                else if (objTickerPlantScripInfo.m_objTickerPlantCOMEXScripDetail.m_nSessionIndicator == 2)
                    strSessionIndicator = "ETH";

                string strContractNameTemp = CCommonFunctions.RemoveTrailingNullChar
            (objTickerPlantScripInfo.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol);
                // LastIndexOf returns -1 when there is no colon, so Substring(0) keeps the whole
                // symbol; otherwise only the part after the last colon is kept. The next line then
                // turns backslashes into spaces, so "P:Q:AB\CD" becomes "AB CD".
                strContractNameTemp = strContractNameTemp.Substring(strContractNameTemp.LastIndexOf(':') + 1);
                strContractNameTemp = strContractNameTemp.Replace(@"\", " ");
                // The instrument column is the symbol, the cleaned exchange symbol and the session
                // text, separated by spaces, for example "SYM AB CD RTH".
                strInstrumentName = CCommonFunctions.RemoveTrailingNullChar
                (objTickerPlantScripInfo.m_objTickerPlantCOMEXScripDetail.m_btSymbol) + " " + strContractNameTemp + " " + strSessionIndicator;

                //Check whether scrip is subscribed or not
                if (objTickerPlantScripInfo.m_objTickerPlantCOMEXScripDetail.m_nFTCode != 0)
                {
                    // The expiry is counted in seconds from this method's base. It is formatted as
                    // "dd MMM yyyy" in upper case for display and parsed back with the current
                    // culture for the date comparison.
                    DateTime objScripExpiryDate = objDateTime1980Time.AddSeconds
                        (objTickerPlantScripInfo.m_objTickerPlantCOMEXScripDetail.m_nExpiryDate);

                    strExpiryDate = objScripExpiryDate.ToString("dd MMM yyyy").ToUpper();
                    DateTime adtExpiryDate = Convert.ToDateTime(strExpiryDate);

                    objScripDateTime = objScripDateTime.AddSeconds(nTimeStamp);
                    btnull = objScripDateTime.Date.ToString();
                    DateTime adtTimeStamp = Convert.ToDateTime(btnull);
                    int iTimeStampCMPEXP = objScripDateTime.Date.CompareTo(adtExpiryDate.Date);

                    // This is the same rule as the other F&O methods: the contract is listed only
                    // when the timestamp date is not after the expiry date.
                    if (iTimeStampCMPEXP < 0 || iTimeStampCMPEXP == 0)
                    {
                        
                        // COMEX rows leave the contract column empty and show the strike and
                        // option text built above the checks.
                        strExchangeName = "COMEX".ToString();
                        strInstrumentName = strInstrumentName;
                        strInstrumentSeries = "F&O".ToString();
                        strContractName = "";
                        strExpiryDate = strExpiryDate;
                        strStrike = strStrike;
                        strOptionType = strOptionType;
                        
                        m_objDataTable.Rows.Add(new object[] { strExchangeName, strInstrumentName,
                        strInstrumentSeries,strContractName, strExpiryDate,strStrike,strOptionType});
                        m_objArrayGridViewDataList.Add(f_strKey);
                     }
                }
            }
            return 0;
        }
        #endregion

        #region Display NYMEX FAO ScripInfo
        /// <summary>
        /// Handles NYMEX F&amp;O nodes. The flow matches the COMEX method: every node is cast with
        /// no type test, the option, strike, session and instrument name are built, and then the
        /// subscription and expiry checks apply. The only difference is how the strike is scaled
        /// when no multiplier is set.
        /// </summary>
        private short DisplayNYMEXFAOScripInfo
            (CLINKLIST f_objLinkListNYMEXFAOScripInfo, string f_strKey)
        {
            string strExchangeName = "";
            string strContractName = "";
            string strInstrumentName = "";
            string strInstrumentSeries = "";
            string strExpiryDate = "";
            string strStrike = "";
            string strOptionType = "";

            for (int iLoopCounter = 0; iLoopCounter < f_objLinkListNYMEXFAOScripInfo.
                GetNoOfNodes(); iLoopCounter++)
            {
                object objData = f_objLinkListNYMEXFAOScripInfo.GetNode(iLoopCounter);
                // These are reset for each node for the same reason as in the COMEX method: they
                // are assigned only when the source field holds a value.
                strStrike = "";
                strOptionType = "";

                DateTime objDateTime1980Time = Convert.ToDateTime("01/01/1980");
                DateTime objScripDateTime = Convert.ToDateTime("01/01/1980");

                string strSessionIndicator = "";

                double dbDisplayStrikePrice = 0;
                int nTimeStamp = 0;

                string btnull = "";
                if (m_eventGetTimeStamp != null)
                    m_eventGetTimeStamp(ref nTimeStamp);

                CTickerPlantNYMEXScripInfo objTickerPlantScripInfo =
                    (CTickerPlantNYMEXScripInfo)objData;

                // "XX" is left out of the option column; any other option-type text is shown.
                if (CCommonFunctions.RemoveTrailingNullChar
                    (objTickerPlantScripInfo.m_objTickerPlantNYMEXScripDetail.m_btOptionType) != "XX")
                    strOptionType = CCommonFunctions.RemoveTrailingNullChar
                        (objTickerPlantScripInfo.m_objTickerPlantNYMEXScripDetail.m_btOptionType);

                if (objTickerPlantScripInfo.
                    m_objTickerPlantNYMEXScripDetail.m_nStrikePrice != 0)
                {
                    // Without a multiplier the strike is read in hundredths: 12550 becomes 125.5
                    // and is shown as "125.5000". With a nonzero multiplier the next statement
                    // replaces that value with the raw strike times the multiplier, so 12550 with
                    // multiplier 2 gives 25100, shown as "25100.0000".
                    dbDisplayStrikePrice = Math.Round(Convert.ToDouble(objTickerPlantScripInfo.
                        m_objTickerPlantNYMEXScripDetail.m_nStrikePrice) / 100, 4);
                    if (objTickerPlantScripInfo.
                    m_objTickerPlantNYMEXScripDetail.m_nStrikePriceMultiplier != 0)
                        dbDisplayStrikePrice = Math.Round(Convert.ToDouble(objTickerPlantScripInfo.
                            m_objTickerPlantNYMEXScripDetail.m_nStrikePrice) / 1, 4) *
                            objTickerPlantScripInfo.m_objTickerPlantNYMEXScripDetail.m_nStrikePriceMultiplier;

                    strStrike = dbDisplayStrikePrice.ToString("0.0000");
                }

                // This uses the same session mapping as COMEX, and an unrecognised indicator
                // leaves the suffix empty.
                if (objTickerPlantScripInfo.m_objTickerPlantNYMEXScripDetail.m_nSessionIndicator == 1)
                    strSessionIndicator = "RTH";
                else if (objTickerPlantScripInfo.m_objTickerPlantNYMEXScripDetail.m_nSessionIndicator == 2)
                    strSessionIndicator = "ETH";

                string strContractNameTemp = CCommonFunctions.RemoveTrailingNullChar
            (objTickerPlantScripInfo.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol);
                // The exchange symbol is cut after its last colon, or kept whole when it has no
                // colon, and its backslashes become spaces.
                strContractNameTemp = strContractNameTemp.Substring(strContractNameTemp.LastIndexOf(':') + 1);
                strContractNameTemp = strContractNameTemp.Replace(@"\", " ");
                strInstrumentName = CCommonFunctions.RemoveTrailingNullChar
                (objTickerPlantScripInfo.m_objTickerPlantNYMEXScripDetail.m_btSymbol) + " " + strContractNameTemp + " " + strSessionIndicator;

                //Check whether scrip is subscribed or not
                if (objTickerPlantScripInfo.m_objTickerPlantNYMEXScripDetail.m_nFTCode != 0)
                {
                    // The expiry seconds are added to the base and then go through the same
                    // format, parse and date comparison as in the other F&O methods.
                    DateTime objScripExpiryDate = objDateTime1980Time.AddSeconds
                        (objTickerPlantScripInfo.m_objTickerPlantNYMEXScripDetail.m_nExpiryDate);

                    strExpiryDate = objScripExpiryDate.ToString("dd MMM yyyy").ToUpper();
                    DateTime adtExpiryDate = Convert.ToDateTime(strExpiryDate);

                    objScripDateTime = objScripDateTime.AddSeconds(nTimeStamp);
                    btnull = objScripDateTime.Date.ToString();
                    DateTime adtTimeStamp = Convert.ToDateTime(btnull);
                    int iTimeStampCMPEXP = objScripDateTime.Date.CompareTo(adtExpiryDate.Date);

                    if (iTimeStampCMPEXP < 0 || iTimeStampCMPEXP == 0)
                    {
                        // NYMEX rows carry the strike and option text built for this node, with an
                        // empty contract column.
                        strExchangeName = "NYMEX".ToString();
                        strInstrumentName = strInstrumentName;
                        strInstrumentSeries = "F&O".ToString();
                        strContractName = "";
                        strExpiryDate = strExpiryDate;
                        strStrike = strStrike;
                        strOptionType = strOptionType;

                        m_objDataTable.Rows.Add(new object[] { strExchangeName, strInstrumentName,
                        strInstrumentSeries,strContractName, strExpiryDate,strStrike,strOptionType});
                        m_objArrayGridViewDataList.Add(f_strKey);
                    }
                }
            }
            return 0;
        }
        #endregion

        #region Display NSE EQ ScripInfo
        /// <summary>
        /// Handles NSE equity nodes. Scrip nodes show the symbol, with the series text in the
        /// contract column; index nodes show the index name with an empty contract column. Both use
        /// the series "EQUITY" and have no expiry check.
        /// </summary>
        private short DisplayNSEEQScripInfo
            (CLINKLIST f_objLinkListNSEEQScripInfo, string f_strKey)
        {

            string strExchangeName = "";
            string strContractName = "";
            string strInstrumentName = "";
            string strInstrumentSeries = "";
            string strExpiryDate = "";
            string strStrike = "";
            string strOptionType = "";

            for (int iLoopCounter = 0; iLoopCounter < f_objLinkListNSEEQScripInfo.
                GetNoOfNodes(); iLoopCounter++)
            {
                object objData = f_objLinkListNSEEQScripInfo.GetNode(iLoopCounter);

                if (objData.GetType() == typeof(CTickerPlantNSEEQScripInfo))
                {
                    CTickerPlantNSEEQScripInfo objTickerPlantScripInfo =
                        (CTickerPlantNSEEQScripInfo)objData;

                    //Check whether scrip is subscribed or not
                    if (objTickerPlantScripInfo.m_objScripDetail.m_nFTCode != 0)
                    {
                        strExchangeName = "NSE".ToString();
                        strInstrumentName = CCommonFunctions.RemoveTrailingNullChar
                            (objTickerPlantScripInfo.m_objScripDetail.m_btSymbol);
                        strInstrumentSeries = "EQUITY".ToString();
                        // For NSE equity scrip rows, the contract column holds the series field
                        // rather than staying empty.
                        strContractName = CCommonFunctions.RemoveTrailingNullChar
                            (objTickerPlantScripInfo.m_objScripDetail.m_btSeries).ToString();
                        strExpiryDate = "";
                        strOptionType = "";
                        strStrike = "";
                        strOptionType = "";

                        m_objDataTable.Rows.Add(new object[] { strExchangeName, strInstrumentName,
                            strInstrumentSeries,strContractName, strExpiryDate,strStrike,strOptionType});
                        m_objArrayGridViewDataList.Add(f_strKey);
                        }
                    }
                else
                {
                    // Any node that is not exactly CTickerPlantNSEEQScripInfo is cast to the NSE
                    // index-master type, and a node of any other type throws.
                    CTickerPlantNSEEQIndexMasterInfo objTickerPlantIndexMasterRecord = (CTickerPlantNSEEQIndexMasterInfo)objData;

                    //Check whether index is subscribed or not
                    if (objTickerPlantIndexMasterRecord.m_objIndexMasterRecord.m_nFTCode != 0)
                    {
                        // Index rows reset the contract column to empty so that a series left over
                        // from an earlier scrip node does not appear on them.
                        strExchangeName = "NSE".ToString();
                        strInstrumentName = CCommonFunctions.RemoveTrailingNullChar
                            (objTickerPlantIndexMasterRecord.m_objIndexMasterRecord.m_btIndexName);
                        strInstrumentSeries = "EQUITY".ToString();
                        strContractName = "";
                        strExpiryDate = "";
                        strOptionType = "";
                        strStrike = "";
                        strOptionType = "";

                        m_objDataTable.Rows.Add(new object[] { strExchangeName, strInstrumentName,
                            strInstrumentSeries,strContractName, strExpiryDate,strStrike,strOptionType});
                        m_objArrayGridViewDataList.Add(f_strKey);
                    }
                }
            }
            return 0;
        }
        #endregion

        #region Display MCX-SEEQ ScripInfo
        /// <summary>
        /// Handles MCX-SX equity nodes in the same way as the NSE equity method. The instrument
        /// code becomes the instrument column and the instrument-series field becomes the contract
        /// column.
        /// </summary>
        private short DisplayMCXSEEQScripInfo
            (CLINKLIST f_objLinkListMCXSEEQScripInfo, string f_strKey)
        {
            string strExchangeName = "";
            string strContractName = "";
            string strInstrumentName = "";
            string strInstrumentSeries = "";
            string strExpiryDate = "";
            string strStrike = "";
            string strOptionType = "";

            for (int iLoopCounter = 0; iLoopCounter < f_objLinkListMCXSEEQScripInfo.
                GetNoOfNodes(); iLoopCounter++)
            {
                object objData = f_objLinkListMCXSEEQScripInfo.GetNode(iLoopCounter);

                if (objData.GetType() == typeof(CTickerPlantMCXSEEQScripInfo))
                {
                    CTickerPlantMCXSEEQScripInfo objTickerPlantScripInfo =
                        (CTickerPlantMCXSEEQScripInfo)objData;

                    //Check whether scrip is subscribed or not
                    if (objTickerPlantScripInfo.m_objScripDetail.m_nFTCode != 0)
                    {
                        strExchangeName = "MCX-SX".ToString();
                        strInstrumentName = CCommonFunctions.RemoveTrailingNullChar
                            (objTickerPlantScripInfo.m_objScripDetail.m_btInstrumentCode);
                        strInstrumentSeries = "EQUITY".ToString();
                        // The instrument-series text goes into the contract column for scrip rows.
                        strContractName = CCommonFunctions.RemoveTrailingNullChar
                            (objTickerPlantScripInfo.m_objScripDetail.m_btInstrumentSeries).ToString();
                        strExpiryDate = "";
                        strOptionType = "";
                        strStrike = "";
                        strOptionType = "";

                        m_objDataTable.Rows.Add(new object[] { strExchangeName, strInstrumentName,
                            strInstrumentSeries,strContractName, strExpiryDate,strStrike,strOptionType});
                        m_objArrayGridViewDataList.Add(f_strKey);
                    }
                }
                else
                {
                    // Any node that is not exactly CTickerPlantMCXSEEQScripInfo is treated as an
                    // MCX-SX index record, and the cast throws for any other type.
                    CTickerPlantMCXSEEQIndexMasterInfo objTickerPlantIndexMasterRecord = (CTickerPlantMCXSEEQIndexMasterInfo)objData;

                    //Check whether index is subscribed or not
                    if (objTickerPlantIndexMasterRecord.m_objIndexMasterRecord.m_nFTCode != 0)
                    {
                        strExchangeName = "MCX-SX".ToString();
                        strInstrumentName = CCommonFunctions.RemoveTrailingNullChar
                            (objTickerPlantIndexMasterRecord.m_objIndexMasterRecord.m_btIndexName);
                        strInstrumentSeries = "EQUITY".ToString();
                        // Index rows clear the contract column so that a series from an earlier
                        // scrip row does not carry over.
                        strContractName = "";
                        strExpiryDate = "";
                        strOptionType = "";
                        strStrike = "";
                        strOptionType = "";

                        m_objDataTable.Rows.Add(new object[] { strExchangeName, strInstrumentName,
                            strInstrumentSeries,strContractName, strExpiryDate,strStrike,strOptionType});
                        m_objArrayGridViewDataList.Add(f_strKey);
                    }
                }
            }

            return 0;

        }
        #endregion

        #region Display MCX-SEDER ScripInfo
        /// <summary>
        /// Handles MCX-SX F&amp;O nodes, casting every node directly. After a node passes the
        /// subscription and expiry checks, its instrument column becomes the instrument code,
        /// expiry, strike and option type joined by spaces, and the contract column is written
        /// empty.
        /// </summary>
        private short DisplayMCXSEDERScripInfo
            (CLINKLIST f_objLinkListMCXSEDERScripInfo, string f_strKey)
        {
            string strExchangeName = "";
            string strContractName = "";
            string strInstrumentName = "";
            string strInstrumentSeries = "";
            string strExpiryDate = "";
            string strStrike = "";
            string strOptionType = "";

            for (int iLoopCounter = 0; iLoopCounter < f_objLinkListMCXSEDERScripInfo.
                GetNoOfNodes(); iLoopCounter++)
            {
                object objData = f_objLinkListMCXSEDERScripInfo.GetNode(iLoopCounter);
                // Only the strike needs a reset here, because both branches below always assign
                // the option type, and the contract text is overwritten with "" before every row.
                strStrike = "";

                // This method's expiry and timestamp seconds are both counted from the base parsed
                // here, so they stay on the same scale for the comparison.
                DateTime objDateTime1980Time = Convert.ToDateTime("01/01/1970");
                DateTime objScripDateTime = Convert.ToDateTime("01/01/1970");

                double dbDisplayStrikePrice = 0;
                int nTimeStamp = 0;

                string btnull = "";
                if (m_eventGetTimeStamp != null)
                    m_eventGetTimeStamp(ref nTimeStamp);

                CTickerPlantMCXSEDERScripInfo objTickerPlantScripInfo =
                    (CTickerPlantMCXSEDERScripInfo)objData;

                // "XX" is kept as a marker through the checks and is cleared only just before the
                // name is built, so neither the option column nor the name ever shows it.
                if (CCommonFunctions.RemoveTrailingNullChar
                    (objTickerPlantScripInfo.m_objScripDetail.m_btOptionType) != "XX")
                    strOptionType = CCommonFunctions.RemoveTrailingNullChar
                        (objTickerPlantScripInfo.m_objScripDetail.m_btOptionType);
                else
                    strOptionType = "XX";
                // An empty instrument series leaves strContractName as it was. Either way, it is
                // set to "" before the row is added.
                if (CCommonFunctions.RemoveTrailingNullChar
                    (objTickerPlantScripInfo.m_objScripDetail.m_btInstrumentSeries) != "")
                    strContractName = CCommonFunctions.RemoveTrailingNullChar
                        (objTickerPlantScripInfo.m_objScripDetail.m_btInstrumentSeries);

                if (objTickerPlantScripInfo.
                    m_objScripDetail.m_nStrikePrice != 0)
                {
                    // The strike is read in hundredths and shown with two decimals: 155050 becomes
                    // 1550.5, shown as "1550.50". A zero strike leaves the column empty.
                    dbDisplayStrikePrice = Math.Round(Convert.ToDouble(objTickerPlantScripInfo.
                        m_objScripDetail.m_nStrikePrice) / 100, 4);
                    strStrike = dbDisplayStrikePrice.ToString("0.00");
                }

                strInstrumentName = CCommonFunctions.RemoveTrailingNullChar
                (objTickerPlantScripInfo.m_objScripDetail.m_btInstrumentCode);

                //Check whether scrip is subscribed or not
                if (objTickerPlantScripInfo.m_objScripDetail.m_nFTCode != 0)
                {
                    // The expiry seconds are added to this method's base, formatted as "dd MMM
                    // yyyy" in upper case, and parsed back with the current culture for the date
                    // comparison.
                    DateTime objScripExpiryDate = objDateTime1980Time.AddSeconds
                        (objTickerPlantScripInfo.m_objScripDetail.m_nExpiryDate);

                    strExpiryDate = objScripExpiryDate.ToString("dd MMM yyyy").ToUpper();
                    DateTime adtExpiryDate = Convert.ToDateTime(strExpiryDate);

                    objScripDateTime = objScripDateTime.AddSeconds(nTimeStamp);
                    btnull = objScripDateTime.Date.ToString();
                    DateTime adtTimeStamp = Convert.ToDateTime(btnull);
                    int iTimeStampCMPEXP = objScripDateTime.Date.CompareTo(adtExpiryDate.Date);

                    // The row is added only when the timestamp date is on or before the expiry
                    // date.
                    if (iTimeStampCMPEXP < 0 || iTimeStampCMPEXP == 0)
                    {                         
                        strExchangeName = "MCX-SX".ToString();
                        strInstrumentName = strInstrumentName;
                        strInstrumentSeries = "F&O".ToString();
                        strContractName = "";
                        strExpiryDate = strExpiryDate;
                        strStrike = strStrike;

                        // Clearing "XX" here means that rows for contracts with that option type,
                        // futures among them, show an empty option column.
                        if (strOptionType == "XX")
                            strOptionType = "";

                        // Example: code "ABC", strike "1550.50" and option text "X" give "ABC
                        // <expiry> 1550.50 X". When the strike and option are both empty, the name
                        // ends in two spaces after the expiry text.
                        strInstrumentName = strInstrumentName + " " + strExpiryDate + " " +
                            strStrike + " " + strOptionType;


                        m_objDataTable.Rows.Add(new object[] { strExchangeName, strInstrumentName,
                        strInstrumentSeries,strContractName, strExpiryDate,strStrike,strOptionType});
                        m_objArrayGridViewDataList.Add(f_strKey);
                    }
                }
            }

            return 0;
        }
        #endregion

        #region Display NSE FAO ScripInfo
        /// <summary>
        /// Handles NSE F&amp;O nodes in the same way as the MCX-SX F&amp;O method, reading the
        /// symbol and series fields of m_objTickerPlantScripDetail and using "NSE" as the exchange.
        /// </summary>
        private short DisplayNSEFAOScripInfo
            (CLINKLIST f_objLinkListNSEFAOScripInfo, string f_strKey)
        {
            string strExchangeName = "";
            string strContractName = "";
            string strInstrumentName = "";
            string strInstrumentSeries = "";
            string strExpiryDate = "";
            string strStrike = "";
            string strOptionType = "";

            for (int iLoopCounter = 0; iLoopCounter < f_objLinkListNSEFAOScripInfo.
                GetNoOfNodes(); iLoopCounter++)
            {
                object objData = f_objLinkListNSEFAOScripInfo.GetNode(iLoopCounter);
                // The strike is reset for each node because it is assigned only for a nonzero
                // strike; the option type is set on both branches below.
                strStrike = "";

                DateTime objDateTime1980Time = Convert.ToDateTime("01/01/1980");
                DateTime objScripDateTime = Convert.ToDateTime("01/01/1980");

                double dbDisplayStrikePrice = 0;
                int nTimeStamp = 0;

                string btnull = "";
                if (m_eventGetTimeStamp != null)
                    m_eventGetTimeStamp(ref nTimeStamp);

                CTickerPlantNSEFAOScripInfo objTickerPlantScripInfo =
                    (CTickerPlantNSEFAOScripInfo)objData;

                // "XX" is kept through the checks and cleared only just before the name is built.
                if (CCommonFunctions.RemoveTrailingNullChar
                    (objTickerPlantScripInfo.m_objTickerPlantScripDetail.m_btOptionType) != "XX")
                    strOptionType = CCommonFunctions.RemoveTrailingNullChar
                        (objTickerPlantScripInfo.m_objTickerPlantScripDetail.m_btOptionType);
                else
                    strOptionType = "XX";
                if (CCommonFunctions.RemoveTrailingNullChar
                    (objTickerPlantScripInfo.m_objTickerPlantScripDetail.m_btSeries) != "")
                    strContractName = CCommonFunctions.RemoveTrailingNullChar
                        (objTickerPlantScripInfo.m_objTickerPlantScripDetail.m_btSeries);

                if (objTickerPlantScripInfo.
                    m_objTickerPlantScripDetail.m_nStrikePrice != 0)
                {
                    // The strike is in hundredths: 1550050 becomes 15500.5, shown as "15500.50".
                    dbDisplayStrikePrice = Math.Round(Convert.ToDouble(objTickerPlantScripInfo.
                        m_objTickerPlantScripDetail.m_nStrikePrice) / 100, 4);
                    strStrike = dbDisplayStrikePrice.ToString("0.00");
                }

                strInstrumentName = CCommonFunctions.RemoveTrailingNullChar
                (objTickerPlantScripInfo.m_objTickerPlantScripDetail.m_btSymbol);

                //Check whether scrip is subscribed or not
                if (objTickerPlantScripInfo.m_objTickerPlantScripDetail.m_nFTCode != 0 )
                {
                    // The expiry seconds are added to the base, formatted as "dd MMM yyyy" in
                    // upper case, and then parsed back with the current culture.
                    DateTime objScripExpiryDate = objDateTime1980Time.AddSeconds
                        (objTickerPlantScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate);

                    strExpiryDate = objScripExpiryDate.ToString("dd MMM yyyy").ToUpper();
                    DateTime adtExpiryDate = Convert.ToDateTime(strExpiryDate);

                    objScripDateTime = objScripDateTime.AddSeconds(nTimeStamp);
                    btnull = objScripDateTime.Date.ToString();
                    DateTime adtTimeStamp = Convert.ToDateTime(btnull);
                    int iTimeStampCMPEXP = objScripDateTime.Date.CompareTo(adtExpiryDate.Date);

                    // The row is added only when the timestamp date is on or before the expiry
                    // date.
                    if (iTimeStampCMPEXP < 0 || iTimeStampCMPEXP == 0)
                    {   
                        strExchangeName = "NSE".ToString();
                        strInstrumentName = strInstrumentName;
                        strInstrumentSeries = "F&O".ToString();
                        strContractName = "";
                        strExpiryDate = strExpiryDate;
                        strStrike = strStrike;

                        // An "XX" option type becomes empty, so the option column and the name
                        // never show it.
                        if (strOptionType == "XX")
                            strOptionType = "";

                        // The instrument column joins symbol, expiry, strike and option with
                        // single spaces, so an empty strike or option leaves adjacent spaces in
                        // the name.
                        strInstrumentName = strInstrumentName + " " + strExpiryDate + " " +
                            strStrike + " " + strOptionType;                          

                       m_objDataTable.Rows.Add(new object[] { strExchangeName, strInstrumentName,
                        strInstrumentSeries,strContractName, strExpiryDate,strStrike,strOptionType});
                        m_objArrayGridViewDataList.Add(f_strKey);
                    }
                }
            }

            return 0;
        }
        #endregion

        #region Display NSE WDMScripInfo
        /// <summary>
        /// Handles NSE WDM nodes. Only nodes whose exact type is CTickerPlantNSEWDMScripInfo are
        /// used; there is no else branch, so nodes of any other type are skipped instead of being
        /// cast. Rows show the issue description as the instrument with the series "WDM".
        /// </summary>
        private short DisplayNSEWDMScripInfo
            (CLINKLIST f_objLinkListNSEWDMScripInfo, string f_strKey)
        {
            string strExchangeName = "";
            string strContractName = "";
            string strInstrumentName = "";
            string strInstrumentSeries = "";
            string strExpiryDate = "";
            string strStrike = "";
            string strOptionType = "";

            for (int iLoopCounter = 0; iLoopCounter < f_objLinkListNSEWDMScripInfo.
                GetNoOfNodes(); iLoopCounter++)
            {
                object objData = f_objLinkListNSEWDMScripInfo.GetNode(iLoopCounter);

                if (objData.GetType() == typeof(CTickerPlantNSEWDMScripInfo))
                {
                    CTickerPlantNSEWDMScripInfo objTickerPlantScripInfo =
                        (CTickerPlantNSEWDMScripInfo)objData;

                    //Check whether scrip is subscribed or not
                    if (objTickerPlantScripInfo.m_objScripDetail.m_nFTCode != 0)
                    {
                        // WDM rows fill only the exchange, instrument and series columns; the
                        // other four are written empty.
                        strExchangeName = "NSE".ToString();
                        strInstrumentName = CCommonFunctions.RemoveTrailingNullChar
                            (objTickerPlantScripInfo.m_objScripDetail.m_btIssueDescription);
                        strInstrumentSeries = "WDM".ToString();
                        strContractName = "";
                        strExpiryDate = "";
                        strOptionType = "";
                        strStrike = "";
                        strOptionType = "";

                        m_objDataTable.Rows.Add(new object[] { strExchangeName, strInstrumentName,
                            strInstrumentSeries,strContractName, strExpiryDate,strStrike,strOptionType});
                        m_objArrayGridViewDataList.Add(f_strKey);
                    }
                }
            }
            return 0;
        }
        #endregion

        #region Display PRECIOUSMETAL ScripInfo
        /// <summary>
        /// Handles precious-metal nodes, casting every node directly. Every subscribed node becomes
        /// an "INTL.SPOT" row named by its symbol description, with no expiry check. The timestamp
        /// is read, but a row is added for each subscribed node whatever its value.
        /// </summary>
        private short DisplayPRECIOUSMETALScripInfo
            (CLINKLIST f_objLinkListPRECIOUSMETALScripInfo, string f_strKey)
        {
            string strExchangeName = "";
            string strContractName = "";
            string strInstrumentName = "";
            string strInstrumentSeries = "";
            string strExpiryDate = "";
            string strStrike = "";
            string strOptionType = "";

            for (int iLoopCounter = 0; iLoopCounter < f_objLinkListPRECIOUSMETALScripInfo.
                GetNoOfNodes(); iLoopCounter++)
            {
                object objData = f_objLinkListPRECIOUSMETALScripInfo.GetNode(iLoopCounter);

                DateTime objDateTime1980Time = Convert.ToDateTime("01/01/1980");
                int nTimeStamp = 0;

                string btnull = "";
                // The timestamp handler is called once for each node, as in the other methods.
                if (m_eventGetTimeStamp != null)
                    m_eventGetTimeStamp(ref nTimeStamp);

                CTickerPlantPreciousMetalScripInfo objTickerPlantScripInfo =
                    (CTickerPlantPreciousMetalScripInfo)objData;

                string strexchangenametemp = CCommonFunctions.RemoveTrailingNullChar
            (objTickerPlantScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btExchangeSymbol);
                strexchangenametemp = strexchangenametemp.Substring(strexchangenametemp.LastIndexOf(':') + 1);
                strexchangenametemp = strexchangenametemp.Replace(@"\", " ");
                // The symbol-description field becomes the instrument column for these rows.
                string strcontractname = CCommonFunctions.RemoveTrailingNullChar
            (objTickerPlantScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btSymbolDescription);

                //Check whether scrip is subscribed or not
                if (objTickerPlantScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nFTCode != 0)
                {
                    objDateTime1980Time = objDateTime1980Time.AddSeconds(nTimeStamp);
                    btnull = objDateTime1980Time.Date.ToString();
                    DateTime adtTimeStamp = Convert.ToDateTime(btnull);
                    // The exchange column is the fixed text "INTL.SPOT", and the series is
                    // TERMINAL_SPOT.
                    strExchangeName = "INTL.SPOT".ToString();
                    strInstrumentName = strcontractname;
                    strInstrumentSeries = TERMINAL_SPOT.ToString();
                    strContractName = "";
                    strExpiryDate = "";
                    strOptionType = "";
                    strStrike = "";
                    strOptionType = "";
                    
                    m_objDataTable.Rows.Add(new object[] { strExchangeName, strInstrumentName,
                        strInstrumentSeries,strContractName, strExpiryDate,strStrike,strOptionType});
                    m_objArrayGridViewDataList.Add(f_strKey);
                }
            }
            return 0;
        }
        #endregion

        #region Display NCXFAOScripInfo
        /// <summary>
        /// Handles nodes of CTickerPlantNCXFAOScripInfo, shown under the exchange "NSE-CUR". The
        /// flow matches the NSE F&amp;O method, except that the strike is read in ten-thousandths
        /// and the contract column is never filled from a series field.
        /// </summary>
        private short DisplayNCXFAOScripInfo
            (CLINKLIST f_objLinkListNCXFAOScripInfo, string f_strKey)
        {
            string strExchangeName = "";
            string strContractName = "";
            string strInstrumentName = "";
            string strInstrumentSeries = "";
            string strExpiryDate = "";
            string strStrike = "";
            string strOptionType = "";

            for (int iLoopCounter = 0; iLoopCounter < f_objLinkListNCXFAOScripInfo.
                GetNoOfNodes(); iLoopCounter++)
            {
                object objData = f_objLinkListNCXFAOScripInfo.GetNode(iLoopCounter);
                // The strike is reset for each node; the option type is always set by the branch
                // below.
                strStrike = "";

                DateTime objDateTime1980Time = Convert.ToDateTime("01/01/1980");
                DateTime objScripDateTime = Convert.ToDateTime("01/01/1980");

                double dbDisplayStrikePrice = 0;
                int nTimeStamp = 0;

                string btnull = "";
                if (m_eventGetTimeStamp != null)
                    m_eventGetTimeStamp(ref nTimeStamp);

                CTickerPlantNCXFAOScripInfo objTickerPlantScripInfo =
                    (CTickerPlantNCXFAOScripInfo)objData;

                // "XX" is kept as a marker until the node passes the checks, and only then is it
                // cleared.
                if (CCommonFunctions.RemoveTrailingNullChar
                    (objTickerPlantScripInfo.m_objTickerPlantScripDetail.m_btOptionType) != "XX")
                    strOptionType = CCommonFunctions.RemoveTrailingNullChar
                        (objTickerPlantScripInfo.m_objTickerPlantScripDetail.m_btOptionType);
                else
                    strOptionType = "XX";

                if (objTickerPlantScripInfo.
                    m_objTickerPlantScripDetail.m_nStrikePrice != 0)
                {
                    // The strike is in ten-thousandths: 1234567 becomes 123.4567 after rounding to
                    // 4 places, and the two-decimal format then shows "123.46".
                    dbDisplayStrikePrice = Math.Round(Convert.ToDouble(objTickerPlantScripInfo.
                        m_objTickerPlantScripDetail.m_nStrikePrice) / 10000, 4);
                    strStrike = dbDisplayStrikePrice.ToString("0.00");
                }

                strInstrumentName = CCommonFunctions.RemoveTrailingNullChar
                (objTickerPlantScripInfo.m_objTickerPlantScripDetail.m_btSymbol);
                //Check whether scrip is subscribed or not
                if (objTickerPlantScripInfo.m_objTickerPlantScripDetail.m_nFTCode != 0)
                {
                    // The expiry seconds are added to the base and then formatted and parsed back
                    // with the current culture before the date comparison.
                    DateTime objScripExpiryDate = objDateTime1980Time.AddSeconds
                        (objTickerPlantScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate);

                    strExpiryDate = objScripExpiryDate.ToString("dd MMM yyyy").ToUpper();
                    DateTime adtExpiryDate = Convert.ToDateTime(strExpiryDate);

                    objScripDateTime = objScripDateTime.AddSeconds(nTimeStamp);
                    btnull = objScripDateTime.Date.ToString();
                    DateTime adtTimeStamp = Convert.ToDateTime(btnull);
                    int iTimeStampCMPEXP = objScripDateTime.Date.CompareTo(adtExpiryDate.Date);

                    // The contract is listed only if the timestamp date is not after its expiry
                    // date.
                    if (iTimeStampCMPEXP < 0 || iTimeStampCMPEXP == 0)
                    {
                        // These rows get "NSE-CUR" in the exchange column and "F&O" as the series.
                        strExchangeName = "NSE-CUR".ToString();
                        strInstrumentName = strInstrumentName;
                        strInstrumentSeries = "F&O".ToString();
                        strContractName = "";
                        strExpiryDate = strExpiryDate;
                        strStrike = strStrike;

                        if (strOptionType == "XX")
                            strOptionType = "";

                        // The instrument column is symbol, expiry, strike and option separated by
                        // spaces, and can end in blanks when the strike or option is empty.
                        strInstrumentName = strInstrumentName + " " + strExpiryDate + " " +
                            strStrike + " " + strOptionType;
                        
                        m_objDataTable.Rows.Add(new object[] { strExchangeName, strInstrumentName,
                        strInstrumentSeries,strContractName, strExpiryDate,strStrike,strOptionType});
                        m_objArrayGridViewDataList.Add(f_strKey);
                    }
                }
            }

            // The method returns 0 whether or not any row was added.
            return 0;
        }
        #endregion
    }

}
