/*
 * Builds a readable chart label for one instrument from a pipe-delimited key and returns it
 * through a ref string. It also records the bare symbol and the exchange name on the form.
 * GetSymbolInfoforChart splits an optional "@@" count off the key and reads segment, request type
 * and token from the first three fields. It then switches on segment, then request type, and often
 * on that count, to reach one lookup on a per-exchange data object such as m_objNSEDataInfo or
 * m_objMCXDataInfo. Most branches check the contract's session through
 * CCommonFunctions.CheckForExpiry, fill a scrip record, and join symbol, expiry date, strike and
 * option type with spaces. A shared tail strips a leading segment name, stores the label in
 * m_strSymbol and the segment name in m_strExchange, then puts the segment name back in front for
 * display.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Collections;

using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_DGCX;
using TickerPlant_NCDEX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSE;
using TickerPlant_NCX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_MCX_SE;
using TickerPlant_SGX;
using TickerPlant_LIFFE;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_SMX;
using TickerPlant_Insurance;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_INTL_FOREX;
using TickerPlant_MutualFund;
using TickerPlant_ICEX;
using TickerPlant_GlobalIndices;
using TickerPlant_GeneralFeed;
using TickerPlant_ECOIND;
using TickerPlant_ICE;
using TickerPlant_LME;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TickerPlant_TPContributors;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns 0 when control reaches the shared tail and -1 on a failed lookup, a denied
        /// privilege, a closed session in branches that stop on it, or any exception.
        /// f_strSymbolInfo is both input and output. A case that assigns nothing leaves the
        /// caller's text in place, and the tail still runs on that text and returns 0. On a -1
        /// return the string may already hold part of a label: the COMEX branch, for example,
        /// assigns the symbol before its session check.
        /// </summary>
        public short GetSymbolInfoforChart(string f_strKey, ref string f_strSymbolInfo)
        {
            try
            {
                // A null or empty key returns -1 at once, before anything is split or logged.
                // Every later step assumes at least three pipe-separated numeric fields. A shorter
                // key throws IndexOutOfRangeException inside the try instead, and the catch logs
                // it and returns the same -1.
                if (f_strKey == null || f_strKey == "")
                {
                    return (-1);
                }
                // nCount picks the sub-case inside most request types and is compared with
                // TPCommon values such as EachRecord and Snapshot. It stays 1 unless the key
                // carries an "@@" suffix, so callers that omit the suffix always reach whichever
                // sub-case has that value.
                int nCount = 1;
                if (f_strKey.Contains("@@"))
                {
                    // Example: "5|1|1001|X@@3" gives nCount 3 and leaves "5|1|1001|X" for field
                    // parsing. Only the text before the first "@@" and the text between the first
                    // and second "@@" are used; anything after a second "@@" is dropped. An empty
                    // or non-numeric count, such as a key ending in "@@", makes Convert.ToInt32
                    // throw, and the call returns -1 through the catch.
                    nCount = Convert.ToInt32(f_strKey.Split(new String[] { "@@" }, StringSplitOptions.None)[1]);
                    // The count must be read first. Once f_strKey is replaced by the text before
                    // "@@", splitting it again would give no index 1 and would throw, so swapping
                    // these two statements would break every key that has a count.
                    f_strKey = f_strKey.Split(new String[] { "@@" }, StringSplitOptions.None)[0];
                }
                // Fields are separated by a single '|' with no escaping, so a symbol or
                // description that itself contains '|' shifts every later index and makes the
                // branch read the wrong values or throw.
                string[] strKeyStringArray = f_strKey.Split('|');
                // Convert.ToInt32 throws FormatException for non-numeric or empty text and
                // OverflowException beyond the int range; both are caught below and reported as
                // -1. Leading or trailing spaces are accepted by the default number style. Field 2
                // is parsed again later by the LME branch and used as nSegmentId by the NSE spread
                // branch.
                int nSegment = Convert.ToInt32(strKeyStringArray[0]);
                int nRequestType = Convert.ToInt32(strKeyStringArray[1]);
                int nToken = Convert.ToInt32(strKeyStringArray[2]);

                // strSymbol, strExchSymbol and arrstr are scratch values shared by every branch.
                // strSymbol usually holds a formatted expiry date, strExchSymbol holds the
                // null-trimmed exchange symbol from a record, and arrstr holds the pieces of a
                // split symbol. Each branch assigns them before reading them, so no value carries
                // over between segments within one call.
                string strSymbol = "";
                string strExchSymbol = "";
                string[] arrstr = null;

                // nSessionOpen starts at 1 and is passed by ref to
                // CCommonFunctions.CheckForExpiry. A branch stops only when nSessionOpen comes
                // back as 0. If CheckForExpiry returns -1 without touching it, the lookup still
                // goes ahead with the initial 1.
                Int16 nSessionOpen = 1;

                // Each segment case matches a constant on CCommonFunctions. A segment with no case
                // falls to default, which assigns nothing. A request type or count with no case
                // inside a segment does the same, so the tail then works on the caller's original
                // f_strSymbolInfo and the method returns 0.
                switch (nSegment)
                {
                    // ICEX handles only Broadcast. The count chooses between a contract lookup
                    // (EachRecord) and a spot lookup (Snapshot). objLorvaDexICEXScripInfo is
                    // shared by both sub-cases, and each sub-case fills it through its own ref
                    // call before reading the symbol.
                    case CCommonFunctions.ICEX:
                        {
                            CTickerPlantICEXScripInfo objLorvaDexICEXScripInfo = new CTickerPlantICEXScripInfo();
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast: //broadcast
                                    {
                                        switch (nCount)
                                        {
                                            case (int)TPCommon.EachRecord: //each record
                                                {
                                                    // Field map for this case: 3 MM code, 4 instrument
                                                    // name, 5 expiry seconds, 6 strike, 7 month-year.
                                                    // The text fields are ASCII-encoded without padding
                                                    // or truncation, so each byte array is as long as
                                                    // the key text. Under Encoding.ASCII, characters
                                                    // outside ASCII become '?'.
                                                    byte[] bytMMCode = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);
                                                    byte[] bytMonthYear = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[7]);
                                                    byte[] bytInstrumentName = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[4]);
                                                    int nExpiry = Convert.ToInt32(strKeyStringArray[5]);
                                                    int nStrikePrice = Convert.ToInt32(strKeyStringArray[6]);

                                                    // This pattern recurs in most branches. A -1 from
                                                    // CheckForExpiry is only logged. What decides
                                                    // whether to continue is nSessionOpen, which the
                                                    // call receives together with the segment,
                                                    // m_nTimeStamp and the expiry seconds taken from the
                                                    // key.
                                                    if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "CCommonFunctions.CheckForExpiry() <MCX FAO> Failed . ", (Int16)TPErrorType.Inform);
                                                    }
                                                    // A 0 ends the call with -1 before any lookup, so no
                                                    // label is built for a contract whose session check
                                                    // reports closed. The failure and the closed state
                                                    // write the same log message, so the log alone does
                                                    // not tell them apart.
                                                    if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "CCommonFunctions.CheckForExpiry() <MCX FAO> Failed . ", (Int16)TPErrorType.Inform);
                                                        return -1;
                                                    }

                                                    DateTime objStartdate = new DateTime(1980, 01, 01);

                                                    // GetICEXFAOScripInfo fills objLorvaDexICEXScripInfo
                                                    // by ref, and only m_objScripDetail.m_btSymbol is
                                                    // read from it afterwards. The expiry, strike and
                                                    // month-year shown in the label come from the key
                                                    // values, not from the record's own fields.
                                                    if (m_objICEXDataInfo.GetICEXFAOScripInfo(nToken, bytInstrumentName, bytMMCode, nExpiry,
                                                            nStrikePrice, bytMonthYear, ref objLorvaDexICEXScripInfo) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "GetMCXFAOScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                                        return -1;
                                                    }
                                                    DateTime objStartTime = new DateTime(1980, 01, 01);
                                                    // Expiry is counted in seconds from 1 January 1980.
                                                    // nExpiry 0 gives "01JAN1980" and 86400 gives
                                                    // "02JAN1980" under an English culture. "MMM"
                                                    // follows the current culture, and ToUpper then
                                                    // capitalises it. A value past the DateTime range
                                                    // throws ArgumentOutOfRangeException, and the call
                                                    // returns -1 through the catch.
                                                    strSymbol = objStartTime.AddSeconds(nExpiry).ToString("ddMMMyyyy").ToUpper();

                                                    // Strike and month-year are shown only when the key
                                                    // strike is non-zero and the null-trimmed,
                                                    // uppercased month-year is not "XX". Otherwise the
                                                    // label is just the symbol and the expiry date.
                                                    // Because of the ToUpper, a lowercase "xx" counts as
                                                    // "XX" here.
                                                    if ((nStrikePrice != 0) && (CCommonFunctions.RemoveTrailingNullChar(bytMonthYear).ToString().ToUpper() != "XX"))
                                                    {
                                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexICEXScripInfo.m_objScripDetail.m_btSymbol);
                                                        // The strike is stored in hundredths. Example:
                                                        // 245050 divided by 100 is 2450.5 and prints as
                                                        // "2450.50". The label then reads symbol, expiry
                                                        // date, "2450.50" and the uppercased month-year,
                                                        // separated by single spaces. Rounding to two places
                                                        // matches the "0.00" format, so it changes nothing
                                                        // visible.
                                                        f_strSymbolInfo = (f_strSymbolInfo) + " " + (strSymbol) + " " + (Math.Round(Convert.ToDouble((Convert.ToDouble(nStrikePrice) / 100)), 2)).ToString("0.00") + " " + CCommonFunctions.RemoveTrailingNullChar(bytMonthYear).ToString().ToUpper();
                                                    }
                                                    else
                                                    {
                                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexICEXScripInfo.m_objScripDetail.m_btSymbol);
                                                        f_strSymbolInfo = f_strSymbolInfo + " " + strSymbol;
                                                    }
                                                    break;
                                                }
                                            case (int)TPCommon.Snapshot: //snapshot
                                                {
                                                    // The spot key places its fields differently from
                                                    // the contract key: 4 instrument name, 5 month-year,
                                                    // 6 strike, 7 expiry, 8 narration. No session check
                                                    // is made here, so at least nine fields are needed.
                                                    // The label is the looked-up symbol alone.
                                                    byte[] bytInstrumentName = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[4]);
                                                    byte[] bytNarration = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[8]);
                                                    int nStrikePrice = Convert.ToInt32(strKeyStringArray[6]);
                                                    int nExpiry = Convert.ToInt32(strKeyStringArray[7]);
                                                    byte[] bytMonthYear = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[5]);

                                                    // On failure the log text names the MCX spot call.
                                                    // To trace this ICEX branch in the log, search by
                                                    // the method name rather than by that text.
                                                    if (m_objICEXDataInfo.GetICEXSpotScripInfo(nToken, bytInstrumentName, bytMonthYear, nStrikePrice,
                                                            nExpiry, bytNarration, ref objLorvaDexICEXScripInfo) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "GetMCXSpotScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                                        return -1;
                                                    }
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexICEXScripInfo.m_objScripDetail.m_btSymbol);

                                                    break;
                                                }
                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                    // BSE handles only Broadcast. The count chooses between scrip lookups
                    // (EachRecord) and index lookups (Snapshot). nSessionIndicator starts at 0 and
                    // is passed by ref to each BSE lookup. No session check is made in this
                    // segment.
                    case CCommonFunctions.BSE:
                        {
                            Int16 nSessionIndicator = 0;
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast: //broadcast
                                    {
                                        switch (nCount)
                                        {
                                            case (int)TPCommon.EachRecord: //each record
                                                {
                                                    // Tokens listed in
                                                    // CCommonFunctions.m_objMBSymbolsHashTable are
                                                    // resolved through the BSE market breadth master
                                                    // record and labelled by its symbol alone. All other
                                                    // tokens go through the equity scrip lookup. The
                                                    // same table also keeps a token's segment prefix
                                                    // from being stripped in the tail.
                                                    // Hashtable.Contains boxes nToken as an int, so keys
                                                    // stored as any other numeric type would not match.
                                                    if (CCommonFunctions.m_objMBSymbolsHashTable.Contains(nToken))
                                                    {
                                                        CTickerPlantEquityMarketBreadthIndicatorInfo objEQMBScripInfo = new CTickerPlantEquityMarketBreadthIndicatorInfo();
                                                        if (m_objBSEDataInfo.GetBSEEQMarketBreadthMasterRecord(nToken, ref nSessionIndicator,
                                                            ref objEQMBScripInfo) == -1)
                                                        {
                                                            // Failures in this sub-case are logged under
                                                            // TERMINAL_EVENTAPP_FILENAME rather than
                                                            // TERMINAL_FILE_NAME_CHART_APP, so they appear in a
                                                            // different log from most other failures here.
                                                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " GetSymbolInfoforChart()", " GetNSEEQMarketBreadthMasterRecord() Failed.", (Int16)TPErrorType.Inform);
                                                            return (-1);
                                                        }
                                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objEQMBScripInfo.m_btSymbol);
                                                    }
                                                    else
                                                    {
                                                        CTickerPlantBSEEQScripInfo objLorvaDexBSEEQScripInfo = new CTickerPlantBSEEQScripInfo();

                                                        if (m_objBSEDataInfo.GetBSEEQScrip(nToken, ref nSessionIndicator, ref objLorvaDexBSEEQScripInfo) == -1)
                                                        {
                                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                                "GetBSEEQScrip() Failed . ", (Int16)TPErrorType.Inform);
                                                            return -1;
                                                        }

                                                        // The equity label is scrip id, scrip code and group
                                                        // name, each separated by a space. The scrip code
                                                        // field is concatenated in its default string form,
                                                        // without padding. Only the id and the group name
                                                        // pass through RemoveTrailingNullChar.
                                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btScripId) + " "
                                                            + objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nScripCode + " "
                                                            + CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btGroupName);
                                                    }
                                                    break;
                                                }
                                            case (int)TPCommon.Snapshot: //snapshot
                                                {
                                                    CTerminalGarnoTecMasterInfo CTerminalGarnoTecMasterINFO = new CTerminalGarnoTecMasterInfo();

                                                    // BSE Snapshot resolves the token as an index
                                                    // through GetBSEEQIndexMasterRecord and labels it by
                                                    // index name. A failure here returns -1 without
                                                    // writing to the log, unlike the scrip lookups
                                                    // above.
                                                    if (m_objBSEDataInfo.GetBSEEQIndexMasterRecord(nToken, ref nSessionIndicator,
                                                        ref CTerminalGarnoTecMasterINFO) == -1)
                                                    {
                                                        return -1;
                                                    }
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(CTerminalGarnoTecMasterINFO.m_objTerminalGarnoTecMaster.m_btIndexName);

                                                    break;
                                                }
                                        }
                                        break;
                                    }
                            }
                            break;
                        }

                    // MCX handles Broadcast (FAO contracts and indices) and GetRecord (spot
                    // instruments and indices). objLorvaDexMCXScripInfo is shared by the contract
                    // lookup and the spot lookup. Each of those calls fills it by ref before it is
                    // read.
                    case CCommonFunctions.MCX:
                        {
                            CTickerPlantMCXScripInfo objLorvaDexMCXScripInfo = new CTickerPlantMCXScripInfo();
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast: //broadcast
                                    {
                                        switch (nCount)
                                        {
                                            case (int)TPCommon.EachRecord: //each record
                                                {
                                                    // Field map: 3 strike, 4 expiry seconds, 5 decimal
                                                    // locator, 6 option type. The price shown in the
                                                    // label comes from the decimal locator, not from the
                                                    // strike field. The strike is only passed to the
                                                    // lookup.
                                                    int nStrikePrice = Convert.ToInt32(strKeyStringArray[3]);
                                                    byte[] bytOptionType = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[6]);
                                                    int nExpiry = Convert.ToInt32(strKeyStringArray[4]);
                                                    int nDecimalLocator = Convert.ToInt32(strKeyStringArray[5]);

                                                    // A closed session stops the MCX contract path with
                                                    // -1. The DGCX branch, by contrast, only logs a
                                                    // closed session, so the two branches behave
                                                    // differently for the same CheckForExpiry result.
                                                    if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "CCommonFunctions.CheckForExpiry() <MCX FAO> Failed . ", (Int16)TPErrorType.Inform);
                                                    }
                                                    if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "CCommonFunctions.CheckForExpiry() <MCX FAO> Failed . ", (Int16)TPErrorType.Inform);
                                                        return -1;
                                                    }

                                                    DateTime objStartTime = new DateTime(1970, 01, 01);

                                                    // GetMCXFAOScripInfo receives all four numeric key
                                                    // values and the option type bytes. Only the
                                                    // instrument code is read back from the record.
                                                    if (m_objMCXDataInfo.GetMCXFAOScripInfo(nToken, nStrikePrice, bytOptionType, nExpiry, nDecimalLocator,
                                                        ref objLorvaDexMCXScripInfo) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "GetMCXFAOScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                                        return -1;
                                                    }
                                                    DateTime dtStartDate = new DateTime(1970, 01, 01);
                                                    // MCX expiry is counted from 1 January 1970, not
                                                    // from 1980 as in most other segments here. Example:
                                                    // 86400 gives "02JAN1970". Changing the base date
                                                    // would move every MCX expiry shown by ten calendar
                                                    // years.
                                                    strSymbol = dtStartDate.AddSeconds(nExpiry).ToString("ddMMMyyyy").ToUpper();


                                                    // The price and the option type are appended only
                                                    // when the decimal locator is non-zero and the
                                                    // option type is not "XX". Otherwise the label is
                                                    // the instrument code and the expiry date. The
                                                    // option test uses ToUpper, so a lowercase "xx" is
                                                    // also suppressed.
                                                    if ((nDecimalLocator != 0) && (CCommonFunctions.RemoveTrailingNullChar(bytOptionType).ToUpper() != "XX"))
                                                    {
                                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMCXScripInfo.m_objScripDetail.m_btInstrumentCode);
                                                        // The decimal locator is divided by 100. Example:
                                                        // 123450 prints as "1234.50", so the label reads
                                                        // instrument code, expiry date, "1234.50" and the
                                                        // uppercased option type.
                                                        f_strSymbolInfo = (f_strSymbolInfo) + " " + (strSymbol) + " " + (Math.Round(Convert.ToDouble((Convert.ToDouble(nDecimalLocator) / 100)), 2)).ToString("0.00") + " " + CCommonFunctions.RemoveTrailingNullChar(bytOptionType).ToUpper();
                                                    }
                                                    else
                                                    {
                                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMCXScripInfo.m_objScripDetail.m_btInstrumentCode);
                                                        f_strSymbolInfo = f_strSymbolInfo + " " + strSymbol;

                                                    }
                                                    break;
                                                }
                                            case (int)TPCommon.Snapshot: //snapshot
                                                {
                                                    CTerminalMCXIndexMasterInfo objTCTerminalMCXIndexMasterInfo = new CTerminalMCXIndexMasterInfo();

                                                    // Index master lookups take the segment, the request
                                                    // type and the token. The label is the index name,
                                                    // with no expiry or price. A failure returns -1
                                                    // without a log entry.
                                                    if (m_objMCXDataInfo.GetMCXIndexMasterRecord(nSegment, nRequestType, nToken, ref objTCTerminalMCXIndexMasterInfo) == -1)
                                                    {
                                                        return -1;
                                                    }
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objTCTerminalMCXIndexMasterInfo.m_objTerminalMCXIndexMaster.m_btMCXIndexName);
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                                // GetRecord with EachRecord resolves a spot instrument from the
                                // token and the unit in field 3. The label is the instrument code
                                // only. No session check is made, and the two fields beyond the
                                // token are the only ones this path needs.
                                case (int)TickerPlant_Common.Constants.GetRecord: //snapshot
                                    {
                                        switch (nCount)
                                        {
                                            case (int)TPCommon.EachRecord: //each record
                                                {

                                                    int nUnit = Convert.ToInt32(strKeyStringArray[3]);

                                                    if (m_objMCXDataInfo.GetMCXSpotScripInfo(nToken, nUnit, ref objLorvaDexMCXScripInfo) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "GetMCXSpotScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                                        return -1;
                                                    }
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMCXScripInfo.m_objScripDetail.m_btInstrumentCode);
                                                    break;
                                                }
                                            case (int)TPCommon.Snapshot: //snapshot
                                                {
                                                    CTerminalMCXIndexMasterInfo objTCTerminalMCXIndexMasterInfo = new CTerminalMCXIndexMasterInfo();

                                                    // This index path passes the GetRecord request type
                                                    // to GetMCXIndexMasterRecord, while the Broadcast
                                                    // index path passes Broadcast. The data object can
                                                    // therefore tell the two routes apart.
                                                    if (m_objMCXDataInfo.GetMCXIndexMasterRecord(nSegment, nRequestType, nToken, ref objTCTerminalMCXIndexMasterInfo) == -1)
                                                    {
                                                        return -1;
                                                    }
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objTCTerminalMCXIndexMasterInfo.m_objTerminalMCXIndexMaster.m_btMCXIndexName);
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                    // DGCX keeps two records. objLorvaDexDGCXScripInfo serves contract lookups by
                    // strike, expiry and option type. objLorvaDexDGCXFNOScripInfo serves lookups
                    // by unique id and underlying currency. Neither record is passed by ref.
                    case CCommonFunctions.DGCX:
                        {
                            CTickerPlantDGCXScripInfo objLorvaDexDGCXScripInfo = new CTickerPlantDGCXScripInfo();
                            CTickerPlantDGCXFNOScripInfo objLorvaDexDGCXFNOScripInfo = new CTickerPlantDGCXFNOScripInfo();
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast: //broadcast
                                    {
                                        switch (nCount)
                                        {
                                            case (int)TPCommon.EachRecord: //each record
                                                {
                                                    // Field map, the same as MCX: 3 strike, 4 expiry, 5
                                                    // decimal locator, 6 option type. These go straight
                                                    // to GetDGCXFAOScripInfo. The label is the record's
                                                    // description, so none of them is formatted into the
                                                    // text.
                                                    int nStrikePrice = Convert.ToInt32(strKeyStringArray[3]);
                                                    byte[] bytOptionType = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[6]);
                                                    int nExpiry = Convert.ToInt32(strKeyStringArray[4]);
                                                    int nDecimalLocator = Convert.ToInt32(strKeyStringArray[5]);

                                                    if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "CCommonFunctions.CheckForExpiry() <DGCX FAO> Failed . ", (Int16)TPErrorType.Inform);
                                                    }
                                                    // Unlike MCX, a closed DGCX session is only logged
                                                    // here, and control still reaches the lookup. The -1
                                                    // comes only from the lookup itself or from an
                                                    // exception.
                                                    if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "CCommonFunctions.CheckForExpiry() <DGCX FAO> Failed . ", (Int16)TPErrorType.Inform);
                                                    }

                                                    if (m_objDGCXDataInfo.GetDGCXFAOScripInfo(nToken, nStrikePrice, nExpiry, nDecimalLocator, bytOptionType, objLorvaDexDGCXScripInfo) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "GetDGCXFAOScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                                        return -1;
                                                    }
                                                    // The whole label is the looked-up description. No
                                                    // expiry date or strike is appended in this
                                                    // sub-case.
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDescription);
                                                    break;
                                                }
                                            case (int)TPCommon.Snapshot: //snapshot
                                                {
                                                    // Snapshot key: field 3 is the unique id and field 4
                                                    // the underlying currency. The expiry used for the
                                                    // session check comes from the looked-up record, so
                                                    // the lookup has to run before the check.
                                                    byte[] bytUnique = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);
                                                    byte[] bytUnderlayingSecurityCurrency = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[4]);

                                                    if (m_objDGCXDataInfo.GetDGCXFNOScripInfo(nToken, bytUnique, bytUnderlayingSecurityCurrency, objLorvaDexDGCXFNOScripInfo) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "GetDGCXFNOScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                                        return -1;
                                                    }
                                                    int nFOExpiryDate = 0;
                                                    nFOExpiryDate = objLorvaDexDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate;

                                                    if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nFOExpiryDate, ref nSessionOpen) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "CCommonFunctions.CheckForExpiry() <DGCX FNO> Failed . ", (Int16)TPErrorType.Inform);
                                                    }
                                                    // A closed session is logged and the label is still
                                                    // built, the same as in the DGCX contract path.
                                                    if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "CCommonFunctions.CheckForExpiry() <DGCX FNO> Failed . ", (Int16)TPErrorType.Inform);
                                                    }

                                                    string strExpiryDate = "";
                                                    string strOptionType = "";
                                                    string strStrikePrice = "";
                                                    // FNO expiry is counted from 1 January 1980, unlike
                                                    // the 1970 base used by MCX and MCX_SX.
                                                    DateTime dtStartTime = new DateTime(1980, 01, 01);

                                                    // An "XX" option type and a zero strike are each
                                                    // left blank, but the separators stay. A contract
                                                    // with neither ends in two trailing spaces after the
                                                    // date. The tail's Trim only runs when the segment
                                                    // prefix is stripped.
                                                    if (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btOptionType) != "XX")
                                                    {
                                                        strOptionType = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btOptionType);
                                                    }
                                                    if (objLorvaDexDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePrice != 0)
                                                    {
                                                        // Worked strike: 150000 divided by 1.00 and rounded
                                                        // to four places is still 150000. Times 0.01 that is
                                                        // 1500, printed as "1500.00". The division turns the
                                                        // stored integer into a double before it is scaled.
                                                        strStrikePrice = (Math.Round((objLorvaDexDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePrice / (1.00)), 4) * 0.01).ToString("0.00");
                                                    }
                                                    // When the display symbol is empty, the label
                                                    // becomes an empty string. The tail then skips both
                                                    // m_strSymbol and the segment prefix, and the method
                                                    // still returns 0, so callers should check for empty
                                                    // text as well as the return code.
                                                    if (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol) != "")
                                                    {
                                                        strExpiryDate = (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol)) + " " +
                                                            (dtStartTime.AddSeconds(objLorvaDexDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate)).ToString("ddMMMyyyy").ToUpper() + " " + strStrikePrice + " " + strOptionType;
                                                    }
                                                    f_strSymbolInfo = strExpiryDate;
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                    // NCDEX Broadcast has three count cases: a contract lookup (EachRecord), a
                    // label taken straight from key field 3 (Snapshot), and an index master lookup
                    // (MarketDepthSnapshot). No record object is shared between them.
                    case CCommonFunctions.NCDEX:
                        {
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast: //broadcast
                                    {

                                        switch (nCount)
                                        {
                                            case (int)TPCommon.EachRecord: //each record
                                                {
                                                    // Field 8 holds the unique designation and field 4
                                                    // the expiry seconds. The expiry is checked for an
                                                    // open session before either label form is built.
                                                    byte[] bytUniqueDesignation = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[8]);
                                                    int nExpiry = Convert.ToInt32(strKeyStringArray[4]);
                                                    if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "CCommonFunctions.CheckForExpiry() <NCDEX FAO> Failed . ", (Int16)TPErrorType.Inform);
                                                    }
                                                    if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "CCommonFunctions.CheckForExpiry() <NCDEX FAO> Failed . ", (Int16)TPErrorType.Inform);
                                                        return -1;
                                                    }

                                                    DateTime objStartTime = new DateTime(1980, 01, 01);
                                                    // Chooses between two labels: the key's unique
                                                    // designation followed by the expiry date, or a
                                                    // label built from the looked-up NCDEX record.
                                                    if (strKeyStringArray[4].Contains("OPTFUT".ToString()))
                                                    {
                                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(bytUniqueDesignation);
                                                        strSymbol = objStartTime.AddSeconds(nExpiry).ToString("ddMMMyyyy").ToUpper();
                                                        f_strSymbolInfo = (f_strSymbolInfo) + " " + (strSymbol);
                                                    }
                                                    else
                                                    {

                                                        string strSecurityDescriptor = "";
                                                        string strOptionType = "";
                                                        string strStrikePrice = "";
                                                        // Field map for the record lookup: 3 symbol, 5
                                                        // strike, 6 product code, together with fields 4 and
                                                        // 8 read above. At least nine fields are needed.
                                                        byte[] bytProductCode = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[6]);
                                                        int nStrikePrice = Convert.ToInt32(strKeyStringArray[5]);
                                                        byte[] bytSymbol = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);

                                                        CTickerPlantNCDEXScripInfo objLorvaDexNCDEXScripInfo = new CTickerPlantNCDEXScripInfo();
                                                        if (m_objNCDEXDataInfo.GetNCDEXFAOScripInfo(nToken, bytSymbol, nExpiry, nStrikePrice,
                                                                bytProductCode, bytUniqueDesignation, ref objLorvaDexNCDEXScripInfo) == -1)
                                                        {
                                                            // This failure is logged under
                                                            // TERMINAL_ALERT_APP_FILENAME rather than the chart
                                                            // log name used by most lookups here.
                                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfoforchart()", "GetNCDEXFAOScripInfo() Failed.", (Int16)TPErrorType.Inform);
                                                            return (-1);
                                                        }

                                                        // The expiry text is filled only when the record has
                                                        // both a non-empty symbol and a non-zero expiry. It
                                                        // uses the record's expiry, not the key's, so the
                                                        // date shown follows the master data even when the
                                                        // two differ.
                                                        if ((CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btSymbol) != "") && 
                                                            (objLorvaDexNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nExpiryDate != 0))
                                                        {
                                                            strSecurityDescriptor = (objStartTime.AddSeconds(objLorvaDexNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nExpiryDate)).ToString("ddMMMyyyy").ToUpper();
                                                        }
                                                        if (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btOptionType) != "XX")
                                                        {
                                                            strOptionType = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btOptionType);
                                                        }
                                                        if (objLorvaDexNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nStrikePrice != 0)
                                                        {
                                                            // The record strike is in hundredths. Example: 12345
                                                            // prints as "123.45".
                                                            strStrikePrice = (Math.Round((objLorvaDexNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nStrikePrice / (100.00)), 2)).ToString("0.00");
                                                        }

                                                        // A zero strike and an "XX" option type each leave a
                                                        // blank part. A contract with neither therefore ends
                                                        // in symbol, date and two trailing spaces. The
                                                        // ToUpper on the date is redundant but harmless,
                                                        // since the date was already uppercased.
                                                        f_strSymbolInfo = (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btSymbol)) + " " +
                                                            (strSecurityDescriptor.ToUpper()) + " " + strStrikePrice + " " + strOptionType;
                                                    }
                                                    break;
                                                }
                                            case (int)TPCommon.Snapshot: //snapshot
                                                {
                                                    // Snapshot makes no lookup and no session check. The
                                                    // label is key field 3 as sent, passed through
                                                    // RemoveTrailingNullChar, so its accuracy depends
                                                    // entirely on the caller's key.
                                                    byte[] bytInstrumentDescription = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);
                                                    strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(bytInstrumentDescription);
                                                    f_strSymbolInfo = strExchSymbol;
                                                    break;
                                                }
                                            case (int)TPCommon.MarketDepthSnapshot: //snapshot
                                                {
                                                    // MarketDepthSnapshot resolves an index by segment,
                                                    // request type and token and shows its name. A
                                                    // failure returns -1 without logging.
                                                    CTickerPlantNCDEXIndexMasterInfo objLorvaDexNCDEXIndexMasterInfo = new CTickerPlantNCDEXIndexMasterInfo();
                                                    if (m_objNCDEXDataInfo.GetNCDEXIndexMasterRecord(nSegment, nRequestType, nToken, ref
                                                        objLorvaDexNCDEXIndexMasterInfo) == -1)
                                                    {
                                                        return -1;
                                                    }

                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNCDEXIndexMasterInfo.m_objNCDEXIndexMasterRecord.m_btNCDEXIndexName);
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                    // COMEX reads everything from one lookup by token and the instrument
                    // description in field 3. The symbol, expiry, session indicator, exchange
                    // symbol and strike all come from the record, so here the session check
                    // follows the lookup.
                    case CCommonFunctions.COMEX:
                        {
                            CTickerPlantCOMEXScripInfo objLorvaDexCOMEXScripInfo = new CTickerPlantCOMEXScripInfo();
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast: //broadcast
                                    {

                                        byte[] bytInstrumentDescription = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);

                                        if (m_objCOMEXDataInfo.GetCOMEXFAOScripInfo(nToken, bytInstrumentDescription, ref objLorvaDexCOMEXScripInfo) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "GetCOMEXFAOScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }
                                        // f_strSymbolInfo takes the symbol before the session
                                        // check. A closed session therefore returns -1 with the
                                        // caller's ref string already changed.
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btSymbol);

                                        int nExpiry = objLorvaDexCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nExpiryDate;

                                        if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <COMEX FAO> Failed . ", (Int16)TPErrorType.Inform);
                                        }
                                        if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <COMEX FAO> Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }
                                        string strSession = "";
                                        // Session indicator 2 shows "ETH". Every other value,
                                        // including 0, shows "RTH". CBOT and CME map 0 to "COMP"
                                        // instead, so the same indicator can read differently
                                        // across segments.
                                        int nSessionIndicator = objLorvaDexCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nSessionIndicator;
                                        if (nSessionIndicator == 2)
                                        {
                                            strSession = "ETH";
                                        }
                                        else
                                        {
                                            strSession = "RTH";
                                        }

                                        strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol);
                                        // Exchange symbols are read as text, a colon, then parts
                                        // separated by backslashes. If the text starts with "F",
                                        // the part after the first colon has its backslashes
                                        // turned into spaces: "F:AAA\BBB" appends "AAA BBB" and
                                        // then the session. A symbol with no colon makes arrstr[1]
                                        // throw, and the call returns -1 through the catch.
                                        if (strExchSymbol.StartsWith(("F").ToString()))
                                        {
                                            arrstr = strExchSymbol.Split(':');
                                            strExchSymbol = arrstr[1].Replace('\\', ' ');
                                            f_strSymbolInfo = (f_strSymbolInfo) + " " + (strExchSymbol) + " " + (strSession);
                                        }
                                        else
                                        {
                                            // Otherwise only the first two backslash parts are
                                            // used, followed by the session and the strike.
                                            // Example: "X:AAA\BBB\CCC" appends "AAA BBB", the
                                            // session and the strike text. Fewer than two parts
                                            // after the colon throws and ends in -1.
                                            arrstr = strExchSymbol.Split(':');
                                            string[] arrstr1 = arrstr[1].Split(('\\'));
                                            f_strSymbolInfo = (f_strSymbolInfo) + " " + arrstr1[0] + " " + arrstr1[1] + " " + strSession;
                                            double dbStrikePrice = 0.00;
                                            // With a non-zero multiplier the strike is scaled.
                                            // Example: strike 1250 with multiplier 2 prints as
                                            // "2500". A zero multiplier shows the raw strike.
                                            // ToString uses the default double format and the
                                            // current culture, so the number of digits and the
                                            // decimal separator can vary, unlike the fixed "0.00"
                                            // used elsewhere.
                                            if (objLorvaDexCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nStrikePriceMultiplier != 0.00)
                                            {
                                                dbStrikePrice = objLorvaDexCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nStrikePrice * objLorvaDexCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nStrikePriceMultiplier;
                                            }
                                            else
                                            {
                                                dbStrikePrice = objLorvaDexCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nStrikePrice;
                                            }
                                            string strStrikePrice = "";
                                            strStrikePrice = dbStrikePrice.ToString();
                                            f_strSymbolInfo = (f_strSymbolInfo) + " " + (strStrikePrice);
                                        }

                                        break;
                                    }
                            }
                            break;
                        }
                    // NYMEX follows COMEX step for step, with the same session mapping, lookup
                    // order and closed-session stop. The difference is in how a non-"F" exchange
                    // symbol is shown, described below.
                    case CCommonFunctions.NYMEX:
                        {
                            CTickerPlantNYMEXScripInfo objLorvaDexNYMEXScripInfo = new CTickerPlantNYMEXScripInfo();
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast: //broadcast
                                    {

                                        byte[] bytInstrumentDescription = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);

                                        // As in COMEX, the label receives the record symbol before
                                        // the session check, so a -1 for a closed session leaves
                                        // the ref string already set.
                                        if (m_objNYMEXDataInfo.GetNYMEXFAOScripInfo(nToken, bytInstrumentDescription, ref objLorvaDexNYMEXScripInfo) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "GetNYMEXFAOScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btSymbol);

                                        int nExpiry = objLorvaDexNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nExpiryDate;

                                        if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <NYMEX FAO> Failed . ", (Int16)TPErrorType.Inform);
                                        }
                                        if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <NYMEX FAO> Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }
                                        string strSession = "";
                                        int nSessionIndicator = objLorvaDexNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nSessionIndicator;
                                        if (nSessionIndicator == 2)
                                        {
                                            strSession = "ETH";
                                        }
                                        else
                                        {
                                            strSession = "RTH";
                                        }

                                        strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol);
                                        string[] arrstrExchSymb = null;

                                        if (strExchSymbol.StartsWith(("F").ToString()))
                                        {
                                            arrstrExchSymb = strExchSymbol.Split(':');
                                            strExchSymbol = arrstrExchSymb[1].Replace('\\', ' ');
                                            // An "F" symbol gives the same result as in COMEX: the
                                            // part after the colon, with spaces instead of
                                            // backslashes, followed by the session text.
                                            f_strSymbolInfo = (f_strSymbolInfo) + " " + (strExchSymbol) + " " + (strSession);
                                        }
                                        else
                                        {
                                            arrstr = strExchSymbol.Split(':');
                                            string[] arrstr1 = arrstr[1].Split(('\\'));
                                            // A non-"F" symbol contributes three backslash parts
                                            // and no strike. Example: "X:AAA\BBB\CCC" appends "AAA
                                            // BBB CCC" and the session text. A symbol with only
                                            // two parts after the colon throws on arrstr1[2] and
                                            // returns -1.
                                            f_strSymbolInfo = (f_strSymbolInfo) + " " + arrstr1[0] + " " + arrstr1[1] + " " + arrstr1[2] + " " + strSession;
                                        }

                                        break;
                                    }
                            }
                            break;
                        }
                    // NSE covers six request types: Broadcast for equities and indices,
                    // Market_Watch for WDM scrips, Corp_BOND, Corp_Debt, Snapshot for FAO
                    // contracts, and SpreadSnapshot for two-leg spreads. Privilege checks guard
                    // the equity, index and FAO paths, but not the WDM, bond or debt paths.
                    case CCommonFunctions.NSE:
                        {
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast: //broadcast
                                    {
                                        switch (nCount)
                                        {
                                            case (int)TPCommon.EachRecord: //each record
                                                {
                                                    // IsUserPrivilegesAllowed returning 0 means the user
                                                    // lacks the NSE EQBroadCast right. The call stops
                                                    // with -1 before any lookup, and the message is
                                                    // written to the chart log.
                                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonFunctions.NSE, (int)TickerPlant_Common.Constants.EQBroadCast) == 0)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()", "User does Not have rights to View EQDerivativeBroadCast.", (Int16)TPErrorType.Inform);
                                                        return (-1);
                                                    }
                                                    // Key field 3 is used twice: as bytes for both
                                                    // lookups, and as trimmed text that picks the label
                                                    // form below.
                                                    byte[] bytBuffer = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);
                                                    string strSeries = CCommonFunctions.RemoveTrailingNullChar(bytBuffer);
                                                    CTickerPlantNSEEQScripInfo objLorvaDexNSEEQScripInfo = new CTickerPlantNSEEQScripInfo();
                                                    CTickerPlantEquityMarketBreadthIndicatorInfo objLorvaDexScripInfo = new CTickerPlantEquityMarketBreadthIndicatorInfo();
                                                    // The && short-circuits:
                                                    // GetNSEEQMarketBreadthMasterRecord runs only when
                                                    // GetNSEEQScrip returns -1, and the branch gives up
                                                    // only when both lookups fail.
                                                    if ((m_objNSEDataInfo.GetNSEEQScrip(nToken, bytBuffer, Convert.ToByte('N'), ref objLorvaDexNSEEQScripInfo) == -1)
                                                        && (m_objNSEDataInfo.GetNSEEQMarketBreadthMasterRecord(nToken, bytBuffer, ref objLorvaDexScripInfo) == -1))
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " GetSymbolInfoforChart()", " GetNSEEQScrip() Failed.", (Int16)TPErrorType.Inform);
                                                        return (-1);
                                                    }

                                                    // The series from key field 3 chooses the label. EQ,
                                                    // BE, DR and BZ show symbol and series. MB and IV
                                                    // read the market breadth record. Any other series
                                                    // adds the security description as a third part.
                                                    // Matching is an exact, case-sensitive comparison
                                                    // with the CNSEConstants values.
                                                    switch (strSeries)
                                                    {
                                                        //Cash Segment
                                                        case (CNSEConstants.TERMINAL_SERIES_EQ):
                                                        case (CNSEConstants.TERMINAL_SERIES_BE):
                                                        case (CNSEConstants.TERMINAL_SERIES_DR):
                                                        case (CNSEConstants.TERMINAL_SERIES_BZ):
                                                            {
                                                                f_strSymbolInfo = (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNSEEQScripInfo.m_objScripDetail.m_btSymbol)) + " " + (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNSEEQScripInfo.m_objScripDetail.m_btSeries));
                                                            }
                                                            break;
                                                        case (CNSEConstants.TERMINAL_SERIES_MB):
                                                            {
                                                                f_strSymbolInfo = (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexScripInfo.m_btSymbol)) + " " + (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexScripInfo.m_btSeries));
                                                            }
                                                            break;
                                                        case (CNSEConstants.TERMINAL_SERIES_IV):
                                                            {
                                                                f_strSymbolInfo = (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexScripInfo.m_btSymbol)) + " " + (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexScripInfo.m_btSeries));
                                                            }
                                                            break;
                                                        default:
                                                            {
                                                                // For a series with no matching case, the label has
                                                                // three parts: symbol, series and security
                                                                // description from the equity record.
                                                                f_strSymbolInfo = (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNSEEQScripInfo.m_objScripDetail.m_btSymbol)) + " " + (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNSEEQScripInfo.m_objScripDetail.m_btSeries)) + " " + (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNSEEQScripInfo.m_objScripDetail.m_btSecurityDesc));
                                                            }
                                                            break;
                                                    }

                                                    break;
                                                }
                                            case (int)TPCommon.Snapshot: //snapshot
                                                {
                                                    // Index labels are refused only when the user lacks
                                                    // both EQBroadCast and
                                                    // EQIndexRiskFreeOpnChgBroadcast. Either right on
                                                    // its own is enough to continue.
                                                    if ((m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonFunctions.NSE, (int)TickerPlant_Common.Constants.EQBroadCast) == 0) &&
                                                        (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonFunctions.NSE, (int)TickerPlant_Common.Constants.EQIndexRiskFreeOpnChgBroadcast) == 0))
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()", "User does Not have rights to View EQIndexBroadCast.", (Int16)TPErrorType.Inform);
                                                        return (-1);
                                                    }
                                                    CTickerPlantNSEEQIndexMasterInfo objLorvaDexNSEIndexMasterInfo = new CTickerPlantNSEEQIndexMasterInfo();

                                                    // The index is found from segment, request type and
                                                    // token and is labelled by its name. A failed lookup
                                                    // returns -1 without logging.
                                                    if (m_objNSEDataInfo.GetNSEIndexMasterRecord(nSegment, nRequestType, nToken, ref
                                                        objLorvaDexNSEIndexMasterInfo) == -1)
                                                    {
                                                        return -1;
                                                    }

                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNSEIndexMasterInfo.m_objIndexMasterRecord.m_btIndexName);

                                                    break;
                                                }
                                        }
                                        break;
                                    }
                                case (int)TickerPlant_Common.Constants.Market_Watch: //market watch
                                    {
                                        switch (nCount)
                                        {
                                            case (int)TPCommon.EachRecord: //each record
                                                {
                                                    // Market_Watch resolves a WDM scrip by token and the
                                                    // instrument id in field 3 and shows its issue
                                                    // description. A failed lookup returns -1 without
                                                    // logging, and no privilege or session check
                                                    // applies.
                                                    CTickerPlantNSEWDMScripInfo objLorvaDexNSEWDMScripInfo = new CTickerPlantNSEWDMScripInfo();

                                                    byte[] bytInstrumentID = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);
                                                    if (m_objNSEDataInfo.GetNSEWDMScrip(nToken, bytInstrumentID, ref objLorvaDexNSEWDMScripInfo) == -1)
                                                    {
                                                        return -1;
                                                    }
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar
                                                        (objLorvaDexNSEWDMScripInfo.m_objScripDetail.m_btIssueDescription); //set CM Symbol 
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                                case (int)TickerPlant_Common.Constants.Corp_BOND: //corporate bond
                                    {
                                        switch (nCount)
                                        {
                                            case (int)TPCommon.EachRecord: //each record
                                                {
                                                    CTickerPlantNSECORPBONDScripInfo objLorvaDexNSECORPBONDScripInfo = new CTickerPlantNSECORPBONDScripInfo();
                                                    byte[] bytInstrumentID = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);
                                                    // Corp_BOND has the same shape: token plus the
                                                    // instrument id in field 3, labelled by the FIM
                                                    // symbol description.
                                                    if (m_objNSEDataInfo.GetNSECORPBONDScrip(nToken, bytInstrumentID, ref objLorvaDexNSECORPBONDScripInfo) == -1)
                                                    {
                                                        return -1;
                                                    }
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar
                                                        (objLorvaDexNSECORPBONDScripInfo.m_objScripDetail.m_btFIMSymbolDescription); //set CM Symbol 
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                                case (int)TickerPlant_Common.Constants.Corp_Debt: //debt
                                    {
                                        switch (nCount)
                                        {
                                            case (int)TPCommon.EachRecord: //each record
                                                {
                                                    CTickerPlantNSEDEBTScripInfo objLorvaDexNSEDEBTScripInfo = new CTickerPlantNSEDEBTScripInfo();

                                                    // Corp_Debt key: fields 3 and 4 are the two
                                                    // symbol-series parts and field 5 is an expiry
                                                    // passed to the lookup. No session check is made.
                                                    // The label is the record's unique symbol.
                                                    byte[] bytSymbolSeries1 = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);
                                                    byte[] bytSymbolSeries2 = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[4]);
                                                    int nExpiry = Convert.ToInt32(strKeyStringArray[5]);

                                                    if (m_objNSEDataInfo.GetNSEDEBTScrip(nToken, bytSymbolSeries1, bytSymbolSeries2, nExpiry, ref
                                                        objLorvaDexNSEDEBTScripInfo) == -1)
                                                    {
                                                        return -1;
                                                    }
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNSEDEBTScripInfo.m_objScripDetail.m_btUniqueSymbol);
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                                case (int)TickerPlant_Common.Constants.Snapshot: //snapshot
                                    {
                                        // Under NSE, Snapshot is the FAO path and needs the
                                        // FAOBroadCast right. Without it the call stops before any
                                        // parsing of the contract fields.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonFunctions.NSE, (int)TickerPlant_Common.Constants.FAOBroadCast) == 0)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()", "User does Not have rights to View FAOBroadCast.", (Int16)TPErrorType.Inform);
                                            return (-1);
                                        }
                                        // The 7-byte and 3-byte arrays are replaced at once by
                                        // GetBytes results, so the lengths passed on are those of
                                        // the key text, not 7 and 3. Field map: 3 symbol, 4
                                        // expiry, 5 strike, 6 option type.
                                        byte[] bytSymbol = new byte[7];
                                        byte[] bytOptionType = new byte[3];
                                        bytSymbol = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);
                                        bytOptionType = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[6]);
                                        int nStrikePrice = Convert.ToInt32(strKeyStringArray[5]);
                                        int nExpiry = Convert.ToInt32(strKeyStringArray[4]);
                                        if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <NSE FAO> Failed . ", (Int16)TPErrorType.Inform);
                                        }
                                        if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <NSE FAO> Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }

                                        DateTime objStartTime = new DateTime(1980, 01, 01);
                                        CTickerPlantNSEFAOScripInfo objLorvaDexNSEFAOScripInfo = new CTickerPlantNSEFAOScripInfo();
                                        // GetNSEFAOScrip receives the symbol, expiry, strike and
                                        // option type from the key, and the label is then built
                                        // from the record's fields.
                                        if (m_objNSEDataInfo.GetNSEFAOScrip(nToken, bytSymbol, nExpiry, nStrikePrice, bytOptionType, ref
                                            objLorvaDexNSEFAOScripInfo) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "GetNSEFAOScrip() Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }
                                        string strStrikePrice = "";
                                        // The strike part appears only when the key strike is
                                        // non-zero, but its value comes from the record. Example:
                                        // a record strike of 1050000 prints as "10500.00".
                                        if (nStrikePrice != 0)
                                        {
                                            strStrikePrice = (Math.Round((objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice / (100.00)), 2)).ToString("0.00");
                                        }
                                        string strOptionType = "";
                                        // An "XX" option type is left out while the separators
                                        // stay. The label is the symbol, the record's expiry date
                                        // counted from 1980, the strike and the option type.
                                        if (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType) != "XX")
                                        {
                                            strOptionType = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType);
                                        }
                                        f_strSymbolInfo = (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol)) + " " +
                                            (objStartTime.AddSeconds(objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate)).ToString("ddMMMyyyy").ToUpper() + " " + strStrikePrice + " " + strOptionType;

                                        break;
                                    }
                                // SpreadSnapshot resolves a two-leg spread and also needs the
                                // FAOBroadCast right.
                                case (int)TickerPlant_Common.Constants.SpreadSnapshot: //snapshot
                                    {
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonFunctions.NSE, (int)TickerPlant_Common.Constants.FAOBroadCast) == 0)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()", "User does Not have rights to View FAOBroadCast.", (Int16)TPErrorType.Inform);
                                            return (-1);
                                        }
                                        byte[] bytSymbol1 = new byte[7];
                                        byte[] bytOptionType1 = new byte[3];
                                        bytSymbol1 = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);
                                        bytOptionType1 = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[6]);
                                        // Leg one uses fields 3 symbol, 4 expiry, 5 strike and 6
                                        // option type. Field 7 is the priority. Leg two uses 8
                                        // symbol, 9 expiry, 10 strike and 11 option type.
                                        int nStrikePrice1 = Convert.ToInt32(strKeyStringArray[5]);
                                        int nExpiry1 = Convert.ToInt32(strKeyStringArray[4]);
                                        // The spread is looked up by field 2, the same text
                                        // already parsed as nToken, here named nSegmentId. A key
                                        // needs at least twelve fields, or the call returns -1
                                        // through the catch.
                                        int nSegmentId = Convert.ToInt32(strKeyStringArray[2]);
                                        byte[] bytSymbol2 = new byte[7];
                                        byte[] bytOptionType2 = new byte[3];
                                        bytSymbol2 = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[8]);
                                        bytOptionType2 = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[11]);
                                        int nStrikePrice2 = Convert.ToInt32(strKeyStringArray[10]);
                                        int nExpiry2 = Convert.ToInt32(strKeyStringArray[9]);
                                        int nPriority = Convert.ToInt32(strKeyStringArray[7]);
                                        // Only leg one's expiry goes through the session check.
                                        // Leg two's expiry is used only in the lookup and in the
                                        // label.
                                        if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry1, ref nSessionOpen) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <NSE FAO> Failed . ", (Int16)TPErrorType.Inform);
                                        }
                                        if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <NSE FAO> Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }

                                        DateTime objStartTime = new DateTime(1980, 01, 01);
                                        CTickerPlantNSEFAOASpreadScripInfo objLorvaDexNSEFAOASpreadScripInfo = new CTickerPlantNSEFAOASpreadScripInfo();
                                        if (m_objNSEDataInfo.GetNSEFAOSpreadScrip(nSegmentId, bytSymbol1, nExpiry1, nStrikePrice1, bytOptionType1, nPriority, bytSymbol2, nExpiry2, nStrikePrice2, bytOptionType2, ref
                                            objLorvaDexNSEFAOASpreadScripInfo) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "GetNSEFAOScrip() Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }
                                        // Label: the first leg's symbol, both legs' expiry months
                                        // and the second leg's two-digit year. Example: legs
                                        // expiring in January and February 2008 give the symbol
                                        // followed by "JAN-FEB08". The empty string between the
                                        // second month and the year adds nothing.
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNSEFAOASpreadScripInfo.m_objNSEFAOSpreadScripDetail.m_btSymbol1) + " " +
                                            objStartTime.AddSeconds(objLorvaDexNSEFAOASpreadScripInfo.m_objNSEFAOSpreadScripDetail.m_nExpiryDate1).ToString("MMM").ToUpper() + "-" +
                                            objStartTime.AddSeconds(objLorvaDexNSEFAOASpreadScripInfo.m_objNSEFAOSpreadScripDetail.m_nExpiryDate2).ToString("MMM").ToUpper() + "" +
                                            objStartTime.AddSeconds(objLorvaDexNSEFAOASpreadScripInfo.m_objNSEFAOSpreadScripDetail.m_nExpiryDate2).ToString("yy").ToUpper();

                                        break;
                                    }
                            }
                            break;
                        }
                    // NCX Broadcast has two count cases: EachRecord for FAO contracts through
                    // GetNCXFAOScrip, and Snapshot for IRD through GetNCXIRDScrip. Both fill
                    // objLorvaDexNCXFAOScripInfo by ref, and both stop with -1 on a closed
                    // session.
                    case CCommonFunctions.NCX:
                        {
                            CTickerPlantNCXFAOScripInfo objLorvaDexNCXFAOScripInfo = new CTickerPlantNCXFAOScripInfo();
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast: //broadcast
                                    {

                                        switch (nCount)
                                        {
                                            case (int)TPCommon.EachRecord: //each record
                                                {
                                                    // Field map: 3 instrument name, 4 expiry, 5 decimal
                                                    // locator, 6 product code.
                                                    byte[] bytProductCode = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[6]);
                                                    int nExpiry = Convert.ToInt32(strKeyStringArray[4]);
                                                    int nDecimalLocator = Convert.ToInt32(strKeyStringArray[5]);
                                                    byte[] bytInstrumentName = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);
                                                    string strInstrumentName = CCommonFunctions.RemoveTrailingNullChar(bytInstrumentName);
                                                    // The price shown is the decimal locator in
                                                    // ten-thousandths. Example: 75000 times 0.0001 is
                                                    // 7.5, printed as "7.5000".
                                                    double dblStrikePrice = Math.Round((nDecimalLocator * 0.0001), 4);
                                                    if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "CCommonFunctions.CheckForExpiry() <NCX FAO> Failed . ", (Int16)TPErrorType.Inform);
                                                    }
                                                    if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "CCommonFunctions.CheckForExpiry() <NCX FAO> Failed . ", (Int16)TPErrorType.Inform);
                                                        return -1;
                                                    }

                                                    if (m_objNCXDataInfo.GetNCXFAOScrip(nToken, bytInstrumentName, nExpiry, nDecimalLocator, bytProductCode, ref objLorvaDexNCXFAOScripInfo) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "GetNCXFAOScrip() Failed . ", (Int16)TPErrorType.Inform);
                                                        return -1;
                                                    }
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol);
                                                    strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol);
                                                    DateTime dteStartDate = new DateTime(1980, 01, 01);
                                                    // The instrument name "FUTCUR" shows only symbol and
                                                    // expiry. Any other name adds the price and the
                                                    // product code, for example the symbol, "02JAN1980",
                                                    // "7.5000" and the product code. The comparison is
                                                    // exact and case-sensitive on the null-trimmed key
                                                    // text.
                                                    if (strInstrumentName == "FUTCUR")
                                                    {
                                                        strSymbol = dteStartDate.AddSeconds(nExpiry).ToString("ddMMMyyyy").ToUpper();
                                                        f_strSymbolInfo = (f_strSymbolInfo) + " " + (strSymbol);
                                                    }
                                                    else
                                                    {
                                                        strSymbol = (dteStartDate.AddSeconds(nExpiry)).ToString("ddMMMyyyy").ToUpper() + " " + dblStrikePrice.ToString("0.0000") + " " +
                                                            CCommonFunctions.RemoveTrailingNullChar(bytProductCode);
                                                        f_strSymbolInfo = (f_strSymbolInfo) + " " + (strSymbol);
                                                    }
                                                    break;
                                                }
                                            case (int)TPCommon.Snapshot: //snapshot
                                                {
                                                    byte[] bytProductCode = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[6]);
                                                    int nExpiry = Convert.ToInt32(strKeyStringArray[4]);
                                                    int nDecimalLocator = Convert.ToInt32(strKeyStringArray[5]);
                                                    byte[] bytInstrumentName = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);

                                                    if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "CCommonFunctions.CheckForExpiry() <NCX IRD> Failed . ", (Int16)TPErrorType.Inform);
                                                    }
                                                    if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "CCommonFunctions.CheckForExpiry() <NCX IRD> Failed . ", (Int16)TPErrorType.Inform);
                                                        return -1;
                                                    }

                                                    // The IRD path uses the same key fields but builds a
                                                    // shorter label: symbol and expiry date only, with
                                                    // no price.
                                                    if (m_objNCXDataInfo.GetNCXIRDScrip(nToken, bytInstrumentName, nExpiry, nDecimalLocator, bytProductCode, ref objLorvaDexNCXFAOScripInfo) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "GetNCXIRDScrip() Failed . ", (Int16)TPErrorType.Inform);
                                                        return -1;
                                                    }

                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol);
                                                    DateTime dteStartDate = new DateTime(1980, 01, 01);
                                                    strSymbol = dteStartDate.AddSeconds(nExpiry).ToString("ddMMMyyyy").ToUpper();
                                                    f_strSymbolInfo = (f_strSymbolInfo) + " " + (strSymbol);
                                                    break;
                                                }
                                        }
                                        break;
                                    }

                            }
                            break;
                        }
                    // NSECOM follows NCX except that the instrument name and the symbol sit in
                    // separate fields and the price is scaled by 0.01 instead of 0.0001.
                    case CCommonFunctions.NSECOM:
                        {
                            CTickerPlantNSECOMFAOScripInfo objLorvaDexNSECOMFAOScripInfo = new CTickerPlantNSECOMFAOScripInfo();
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast: //broadcast
                                    {
                                        switch (nCount)
                                        {
                                            case (int)TPCommon.EachRecord: //each record
                                                {
                                                    // Field map: 3 instrument name, 4 symbol, 5 expiry,
                                                    // 6 decimal locator, 7 product code. At least eight
                                                    // fields are needed.
                                                    byte[] bytProductCode = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[7]);
                                                    int nExpiry = Convert.ToInt32(strKeyStringArray[5]);
                                                    int nDecimalLocator = Convert.ToInt32(strKeyStringArray[6]);
                                                    byte[] bytInstrumentName = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);
                                                    byte[] bytSymbol = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[4]);
                                                    // bytismngflag is always the byte for 'N' and is
                                                    // passed to GetNSECOMFAOScrip with the other key
                                                    // values.
                                                    byte bytismngflag = Convert.ToByte('N');
                                                    string strInstrumentName = CCommonFunctions.RemoveTrailingNullChar(bytInstrumentName);
                                                    // Example: a decimal locator of 1234567 times 0.01
                                                    // is 12345.67, printed with four places as
                                                    // "12345.6700".
                                                    double dblStrikePrice = Math.Round((nDecimalLocator * 0.01), 4);
                                                    if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "CCommonFunctions.CheckForExpiry() <NSECOM FAO> Failed . ", (Int16)TPErrorType.Inform);
                                                    }
                                                    if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "CCommonFunctions.CheckForExpiry() <NSECOM FAO> Failed . ", (Int16)TPErrorType.Inform);
                                                        return -1;
                                                    }

                                                    if (m_objNSECOMDataInfo.GetNSECOMFAOScrip(nToken, bytInstrumentName, bytSymbol, nExpiry, nDecimalLocator, bytProductCode,
                                                        bytismngflag, ref objLorvaDexNSECOMFAOScripInfo) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "GetNSECOMFAOScrip() Failed . ", (Int16)TPErrorType.Inform);
                                                        return -1;
                                                    }
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol);
                                                    strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol);
                                                    DateTime dteStartDate = new DateTime(1980, 01, 01);
                                                    // The instrument name "FUTCOM" shows only symbol and
                                                    // expiry. Otherwise the expiry, the price and the
                                                    // product code follow the symbol.
                                                    if (strInstrumentName == "FUTCOM")
                                                    {
                                                        strSymbol = dteStartDate.AddSeconds(nExpiry).ToString("ddMMMyyyy").ToUpper();
                                                        f_strSymbolInfo = (f_strSymbolInfo) + " " + (strSymbol);
                                                    }
                                                    else
                                                    {
                                                        strSymbol = (dteStartDate.AddSeconds(nExpiry)).ToString("ddMMMyyyy").ToUpper() + " " + dblStrikePrice.ToString("0.0000") + " " +
                                                            CCommonFunctions.RemoveTrailingNullChar(bytProductCode);
                                                        f_strSymbolInfo = (f_strSymbolInfo) + " " + (strSymbol);
                                                    }
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                    // BSECOM resolves a contract through GetBSECOMScrip using the token, an
                    // instrument identifier, two name fields, the expiry, the decimal locator and
                    // the product code.
                    case CCommonFunctions.BSECOM:
                        {
                            CTickerPlantBSECOMScripInfo objLorvaDexBSECOMScripInfo = new CTickerPlantBSECOMScripInfo();
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast: //broadcast
                                    {
                                        switch (nCount)
                                        {
                                            case (int)TPCommon.EachRecord: //each record
                                                {
                                                    // Field map: 3 instrument identifier, 4 and 5 name
                                                    // fields, 6 expiry, 7 decimal locator, 8 product
                                                    // code. At least nine fields are needed.
                                                    byte[] bytProductCode = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[8]);
                                                    int nExpiry = Convert.ToInt32(strKeyStringArray[6]);
                                                    int nDecimalLocator = Convert.ToInt32(strKeyStringArray[7]);
                                                    byte[] bytSymbol = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[4]);
                                                    byte[] bytInstrumentName = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[5]);
                                                    int nInstrumentIdentifier = Convert.ToInt32(strKeyStringArray[3]);

                                                    // Despite its name, bytSymbol holds key field 4, the
                                                    // instrument name (CreateKey puts it before the
                                                    // symbol), and that is what is compared with "FUTCOM".
                                                    string strInstrumentName = CCommonFunctions.RemoveTrailingNullChar(bytSymbol);
                                                    // The price is the locator times 0.01, shown to four
                                                    // places. Example: 250000 becomes 2500 and prints as
                                                    // "2500.0000".
                                                    double dblStrikePrice = Math.Round((nDecimalLocator * 0.01), 4);
                                                    if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "CCommonFunctions.CheckForExpiry() <BSECOM FAO> Failed . ", (Int16)TPErrorType.Inform);
                                                    }
                                                    if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "CCommonFunctions.CheckForExpiry() <BSECOM FAO> Failed . ", (Int16)TPErrorType.Inform);
                                                        return -1;
                                                    }

                                                    if (m_objBSECOMDataInfo.GetBSECOMScrip(nToken, nInstrumentIdentifier, bytSymbol, bytInstrumentName, nExpiry, nDecimalLocator,
                                                        bytProductCode, ref objLorvaDexBSECOMScripInfo) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "GetBSECOMScrip() Failed . ", (Int16)TPErrorType.Inform);
                                                        return -1;
                                                    }
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBSECOMScripInfo.m_objTickerPlantScripDetail.m_btSymbol);
                                                    strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBSECOMScripInfo.m_objTickerPlantScripDetail.m_btSymbol);
                                                    DateTime dteStartDate = new DateTime(1980, 01, 01);
                                                    // "FUTCOM" keeps only symbol and expiry. Other
                                                    // instruments add the price and the product code, as
                                                    // in NSECOM.
                                                    if (strInstrumentName == "FUTCOM")
                                                    {
                                                        strSymbol = dteStartDate.AddSeconds(nExpiry).ToString("ddMMMyyyy").ToUpper();
                                                        f_strSymbolInfo = (f_strSymbolInfo) + " " + (strSymbol);
                                                    }
                                                    else
                                                    {
                                                        strSymbol = (dteStartDate.AddSeconds(nExpiry)).ToString("ddMMMyyyy").ToUpper() + " " + dblStrikePrice.ToString("0.0000") + " " +
                                                            CCommonFunctions.RemoveTrailingNullChar(bytProductCode);
                                                        f_strSymbolInfo = (f_strSymbolInfo) + " " + (strSymbol);
                                                    }
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                    // MCX_SX Broadcast has six count cases: EachRecord (contract lookup with kind
                    // 1), Snapshot (kind 2), Market_Watch (equities), Market_Watch_Index
                    // (indices), DER_Broadcast (derivatives) and DEB_Broadcast (debt).
                    // objLorvaDexMCXSEScripInfo serves only the first two.
                    case CCommonFunctions.MCX_SX:
                        {
                            CTickerPlantMCXSEScripInfo objLorvaDexMCXSEScripInfo = new CTickerPlantMCXSEScripInfo();
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast: //broadcast
                                    {
                                        switch (nCount)
                                        {
                                            case (int)TPCommon.EachRecord: //each record
                                                {
                                                    // Field map: 3 strike, 4 option type, 5 expiry, 6
                                                    // decimal locator. strOptionType keeps the raw key
                                                    // text, so the "XX" test below compares the field
                                                    // exactly as sent, without trimming or case folding.
                                                    int nStrikePrice = Convert.ToInt32(strKeyStringArray[3]);
                                                    string strOptionType = strKeyStringArray[4];
                                                    byte[] bytOptionType = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[4]);
                                                    int nExpiry = Convert.ToInt32(strKeyStringArray[5]);
                                                    int nDecimalLocator = Convert.ToInt32(strKeyStringArray[6]);

                                                    if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "CCommonFunctions.CheckForExpiry() <MCXSE FAO> Failed . ", (Int16)TPErrorType.Inform);
                                                    }
                                                    if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "CCommonFunctions.CheckForExpiry() <MCXSE FAO> Failed . ", (Int16)TPErrorType.Inform);
                                                        return -1;
                                                    }

                                                    // The first argument is 1 here and 2 in the Snapshot
                                                    // case, whose log text calls it IRD. The remaining
                                                    // arguments come straight from the key.
                                                    if (m_objMCXSEDataInfo.GetMCXSEScripInfo(1, nToken, nStrikePrice, bytOptionType, nExpiry, nDecimalLocator,
                                                        ref objLorvaDexMCXSEScripInfo) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "GetMCXSEScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                                        return -1;
                                                    }
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentCode);
                                                    DateTime dteStartDate = new DateTime(1970, 01, 01);
                                                    // MCX_SX expiry is counted from 1 January 1970, like
                                                    // MCX: 86400 gives "02JAN1970".
                                                    strSymbol = dteStartDate.AddSeconds(nExpiry).ToString("ddMMMyyyy").ToUpper();

                                                    if (strOptionType != "XX")
                                                    {
                                                        // The price is the decimal locator divided by 10000.
                                                        // Example: 25000 prints as "2.5000". The label is
                                                        // instrument code, expiry, price and option type.
                                                        double strStrikePrice =  (Convert.ToDouble(nDecimalLocator) / 10000.00);
                                                        string strDLPrice = strStrikePrice.ToString("0.0000");
                                                        f_strSymbolInfo = (f_strSymbolInfo) + " " + (strSymbol) + " " + (strDLPrice) + " " + strOptionType;
                                                    }
                                                    else
                                                    {
                                                        f_strSymbolInfo = f_strSymbolInfo + " " + strSymbol;
                                                    }
                                                    break;
                                                }
                                            case (int)TPCommon.Snapshot: //snapshot
                                                {
                                                    int nStrikePrice = Convert.ToInt32(strKeyStringArray[3]);
                                                    byte[] bytOptionType = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[4]);
                                                    int nExpiry = Convert.ToInt32(strKeyStringArray[5]);
                                                    int nDecimalLocator = Convert.ToInt32(strKeyStringArray[6]);

                                                    if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "CCommonFunctions.CheckForExpiry() <MCXSE IRD> Failed . ", (Int16)TPErrorType.Inform);
                                                    }
                                                    if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "CCommonFunctions.CheckForExpiry() <MCXSE IRD> Failed . ", (Int16)TPErrorType.Inform);
                                                        return -1;
                                                    }

                                                    // The Snapshot label is instrument code and expiry
                                                    // date only, with no price or option type.
                                                    if (m_objMCXSEDataInfo.GetMCXSEScripInfo(2, nToken, nStrikePrice, bytOptionType, nExpiry, nDecimalLocator, ref objLorvaDexMCXSEScripInfo) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "GetMCXSEScripInfo() Failed  for IRD. ", (Int16)TPErrorType.Inform);
                                                        return -1;
                                                    }
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMCXSEScripInfo.m_objTickerPlantScripDetail.m_btInstrumentCode);
                                                    DateTime dteStartDate = new DateTime(1970, 01, 01);
                                                    strSymbol = dteStartDate.AddSeconds(nExpiry).ToString("ddMMMyyyy").ToUpper();
                                                    f_strSymbolInfo = (f_strSymbolInfo) + " " + (strSymbol);
                                                    break;
                                                }
                                            case (int)TPCommon.Market_Watch: //market watch
                                                {
                                                    switch (nCount)
                                                    {
                                                        case (int)TPCommon.EachRecord: //each record
                                                            {
                                                                // Market_Watch needs the MCX_SX EQBroadCast right
                                                                // and stops before any lookup without it.
                                                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonFunctions.MCX_SX, (int)TickerPlant_Common.Constants.EQBroadCast) == 0)
                                                                {
                                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()", "User does Not have rights to View EQDerivativeBroadCast.", (Int16)TPErrorType.Inform);
                                                                    return (-1);
                                                                }
                                                                // Field 3 is the scrip flag indicator, parsed as
                                                                // Int16, so values outside -32768 to 32767 throw
                                                                // OverflowException and return -1. Field 4 is the
                                                                // instrument id, used both for the lookup and for
                                                                // choosing the label.
                                                                Int16 nSessionType = 0;
                                                                byte[] bytInstrumentID = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[4]);
                                                                string strInstrumentID = CCommonFunctions.RemoveTrailingNullChar(bytInstrumentID);
                                                                Int16 sScrip_Flag_ind = Convert.ToInt16(strKeyStringArray[3]);
                                                                CTickerPlantMCXSEEQScripInfo objLorvaDexMCXSEEQScripInfo = new CTickerPlantMCXSEEQScripInfo();
                                                                CTickerPlantEquityMarketBreadthIndicatorInfo objLorvaDexScripInfo = new CTickerPlantEquityMarketBreadthIndicatorInfo();
                                                                // As in the NSE equity path, the market breadth
                                                                // lookup runs only when GetMCXSEEQScrip fails, and
                                                                // the branch returns -1 only when both lookups fail.
                                                                if ((m_objMCXSEDataInfo.GetMCXSEEQScrip(nToken, bytInstrumentID, sScrip_Flag_ind, ref objLorvaDexMCXSEEQScripInfo) == -1)
                                                                    && (m_objMCXSEDataInfo.GetMCXSEEQMarketBreadthMasterRecord(nToken, bytInstrumentID, ref objLorvaDexScripInfo) == -1))
                                                                {
                                                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " GetSymbolInfoforChart()", " GetMCXSEEQScrip() Failed.", (Int16)TPErrorType.Inform);
                                                                    return (-1);
                                                                }

                                                                // EQ, BE, DR and any unlisted id show the instrument
                                                                // code and series from the equity record. MB and IV
                                                                // show the symbol and series from the market breadth
                                                                // record.
                                                                switch (strInstrumentID)
                                                                {
                                                                    case (CMCXSEConstants.MCXSE_INST_IN_EQ):
                                                                    case (CMCXSEConstants.MCXSE_INST_IN_BE):
                                                                    case (CMCXSEConstants.MCXSE_INST_IN_DR):
                                                                        {
                                                                            f_strSymbolInfo = (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentCode)) + " " + (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentSeries));
                                                                        }
                                                                        break;
                                                                    case (CMCXSEConstants.MCXSE_INST_IN_MB):
                                                                        {
                                                                            f_strSymbolInfo = (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexScripInfo.m_btSymbol)) + " " + (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexScripInfo.m_btSeries));
                                                                        }
                                                                        break;
                                                                    case (CMCXSEConstants.MCXSE_INST_IN_IV):
                                                                        {
                                                                            f_strSymbolInfo = (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexScripInfo.m_btSymbol)) + " " + (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexScripInfo.m_btSeries));
                                                                        }
                                                                        break;
                                                                    default:
                                                                        {
                                                                            f_strSymbolInfo = (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentCode)) + " " + (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentSeries));
                                                                        }
                                                                        break;
                                                                }
                                                                break;
                                                            }
                                                    }
                                                    break;
                                                }
                                            case (int)TPCommon.Market_Watch_Index: //market watch
                                                {
                                                    switch (nCount)
                                                    {
                                                        case (int)TPCommon.EachRecord: //each record
                                                            {
                                                                // The index path checks the same EQBroadCast right
                                                                // as Market_Watch, then labels the token by its
                                                                // index master name. A failed lookup returns -1
                                                                // without logging.
                                                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonFunctions.MCX_SX, (int)TickerPlant_Common.Constants.EQBroadCast) == 0)
                                                                {
                                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()", "User does Not have rights to View EQIndexBroadCast.", (Int16)TPErrorType.Inform);
                                                                    return (-1);
                                                                }
                                                                CTickerPlantMCXSEEQIndexMasterInfo objLorvaDexMCXSEIndexMasterInfo = new CTickerPlantMCXSEEQIndexMasterInfo();

                                                                if (m_objMCXSEDataInfo.GetMCXSEIndexMasterRecord(nSegment, nRequestType, nToken, ref
                                                                    objLorvaDexMCXSEIndexMasterInfo) == -1)
                                                                {
                                                                    return -1;
                                                                }

                                                                f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMCXSEIndexMasterInfo.m_objIndexMasterRecord.m_btIndexName);
                                                                break;
                                                            }
                                                    }
                                                    break;
                                                }
                                            case (int)TPCommon.DER_Broadcast: //DERIVATIVE
                                                {
                                                    CTickerPlantMCXSEDERScripInfo objLorvaDexMCXSEDERScripInfo = new CTickerPlantMCXSEDERScripInfo();
                                                    // The derivative key uses the same positions as
                                                    // EachRecord: 3 strike, 4 option type, 5 expiry, 6
                                                    // decimal locator.
                                                    int nStrikePrice = Convert.ToInt32(strKeyStringArray[3]);
                                                    string strOptionType = strKeyStringArray[4];
                                                    byte[] bytOptionType = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[4]);
                                                    int nExpiry = Convert.ToInt32(strKeyStringArray[5]);
                                                    int nDecimalLocator = Convert.ToInt32(strKeyStringArray[6]);

                                                    if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "CCommonFunctions.CheckForExpiry() <MCXSE FAO> Failed . ", (Int16)TPErrorType.Inform);
                                                    }
                                                    if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "CCommonFunctions.CheckForExpiry() <MCXSE FAO> Failed . ", (Int16)TPErrorType.Inform);
                                                        return -1;
                                                    }

                                                    // GetMCXSEDERScrip receives null as its third
                                                    // argument, and the option type bytes come after the
                                                    // decimal locator in this signature.
                                                    if (m_objMCXSEDataInfo.GetMCXSEDERScrip(nToken, nStrikePrice, null, nExpiry, nDecimalLocator, bytOptionType,
                                                        ref objLorvaDexMCXSEDERScripInfo) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "GetMCXSEDERScrip() Failed . ", (Int16)TPErrorType.Inform);
                                                        return -1;
                                                    }
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentCode);
                                                    DateTime dteStartDate1 = new DateTime(1970, 01, 01);
                                                    strSymbol = dteStartDate1.AddSeconds(nExpiry).ToString("ddMMMyyyy").ToUpper();
                                                    if (strOptionType != "XX")
                                                    {
                                                        // The price is derived using the record's decimal
                                                        // locator. Example: a key value of 250000 with a
                                                        // record locator of 100 gives 2500, printed as
                                                        // "2500.00". A record locator of 0 makes 1.00/0
                                                        // positive infinity under double arithmetic instead
                                                        // of throwing.
                                                        double strStrikePrice = nDecimalLocator * (1.00 / objLorvaDexMCXSEDERScripInfo.m_objScripDetail.m_nDecimalLocator);
                                                        string strDLPrice = strStrikePrice.ToString("0.00");
                                                        f_strSymbolInfo = (f_strSymbolInfo) + " " + (strSymbol) + " " + (strDLPrice) + " " + strOptionType;
                                                    }
                                                    else
                                                    {
                                                        f_strSymbolInfo = f_strSymbolInfo + " " + strSymbol;
                                                    }

                                                    break;
                                                }
                                            case (int)TPCommon.DEB_Broadcast: //DEBT
                                                {
                                                    switch (nCount)
                                                    {
                                                        case (int)TPCommon.EachRecord: //each record
                                                            {
                                                                // DEB_Broadcast needs the MCX_SX DEBBroadcast right.
                                                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonFunctions.MCX_SX, (int)TickerPlant_Common.Constants.DEBBroadcast) == 0)
                                                                {
                                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()", "User does Not have rights to View DERDerivativeBroadCast.", (Int16)TPErrorType.Inform);
                                                                    return (-1);
                                                                }
                                                                // Field 3 is the security code. The label is the
                                                                // instrument description followed by the instrument
                                                                // series.
                                                                int nSecurityCode = Convert.ToInt32(strKeyStringArray[3]);
                                                                CTickerPlantMCXSEDEBTScripInfo objLorvaDexMCXSEDEBTScripInfo = new CTickerPlantMCXSEDEBTScripInfo();
                                                                if (m_objMCXSEDataInfo.GetMCXSEDEBTScrip(nToken, nSecurityCode, ref objLorvaDexMCXSEDEBTScripInfo) == -1)
                                                                {
                                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                                        "GetMCXSEDEBTScrip() Failed . ", (Int16)TPErrorType.Inform);
                                                                    return -1;
                                                                }
                                                                f_strSymbolInfo = (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMCXSEDEBTScripInfo.m_objScripDetail.m_btInstrumentDescription)) + " " + (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMCXSEDEBTScripInfo.m_objScripDetail.m_btInstrumentSeries));
                                                                break;
                                                            }
                                                    }
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                    // SGX resolves everything from one lookup by token and the scrip token bytes
                    // in field 3. The expiry for the session check comes from that record, and a
                    // closed session is only logged.
                    case CCommonFunctions.SGX:
                        {
                            CTickerPlantSGXScripInfo objLorvaDexSGXScripInfo = new CTickerPlantSGXScripInfo();
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast: //broadcast
                                    {

                                        byte[] bytScripToken = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);
                                        String strSession = "";
                                        int nExpiry = 0;

                                        if (m_objSGXDataInfo.GetSGXFAOScripInfo(nToken, bytScripToken, objLorvaDexSGXScripInfo) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "GetSGXFAOScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }
                                        // The record symbol is assigned before the session check,
                                        // but since a closed SGX session does not stop the branch,
                                        // the label always goes on to be completed.
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btSymbol);

                                        nExpiry = objLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate;

                                        if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <SGX FAO> Failed . ", (Int16)TPErrorType.Inform);
                                        }
                                        if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <SGX FAO> Failed . ", (Int16)TPErrorType.Inform);
                                        }


                                        // Session indicator 2 shows "ETH", 1 shows "RTH" and 3
                                        // shows "COMP". Any other value leaves strSession empty,
                                        // so the label keeps a dangling separator where the
                                        // session would be.
                                        int nSession = 0;
                                        nSession = objLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSessionIndicator;
                                        if (nSession == 2)
                                        {
                                            strSession = "ETH";
                                        }
                                        else if (nSession == 1)
                                        {
                                            strSession = "RTH";
                                        }
                                        else if (nSession == 3)
                                        {
                                            strSession = "COMP";
                                        }

                                        strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btExchangeSymbol);
                                        // The exchange symbol is parsed as in COMEX. An "F" symbol
                                        // appends the colon part with spaces, and the session.
                                        if (strExchSymbol.StartsWith(("F").ToString()))
                                        {
                                            arrstr = strExchSymbol.Split(':');
                                            strExchSymbol = arrstr[1].Replace('\\', ' ');
                                            f_strSymbolInfo = (f_strSymbolInfo) + " " + (strExchSymbol) + " " + (strSession);
                                        }
                                        else
                                        {
                                            arrstr = strExchSymbol.Split(':');
                                            string[] arrstr1 = arrstr[1].Split(('\\'));
                                            // The non-"F" path appends the first two backslash
                                            // parts, the session and the record's raw strike,
                                            // formatted with the default double format and no
                                            // scaling.
                                            f_strSymbolInfo = (f_strSymbolInfo) + " " + arrstr1[0] + " " + arrstr1[1] + " " + strSession;
                                            double dbStrikePrice = objLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePrice;
                                            string strStrikePrice = "";
                                            strStrikePrice = dbStrikePrice.ToString();
                                            f_strSymbolInfo = (f_strSymbolInfo) + " " + (strStrikePrice);

                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                    // ICE handles four request types: Broadcast (FAO), Snapshot_Instrument
                    // (commodity), Snapshot_Instrument_Europe and Snapshot_Commodity_Europe. All
                    // four share objLorvaDexICEFutureScripInfo, passed without ref. Closed
                    // sessions are logged but never stop these paths.
                    case CCommonFunctions.ICE:
                        {
                            CTickerPlantICEFutureScripInfo objLorvaDexICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast: //broadcast
                                    {

                                        byte[] bytInstrumentDescription = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);

                                        if (m_objICEDataInfo.GetICEFAOScripInfo(nToken, bytInstrumentDescription, objLorvaDexICEFutureScripInfo) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "GetICEFAOScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);

                                        int nExpiry = objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;

                                        if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <ICE FAO> Failed . ", (Int16)TPErrorType.Inform);
                                        }
                                        if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <ICE FAO> Failed . ", (Int16)TPErrorType.Inform);
                                        }

                                        string strDescription = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDescription);
                                        string strSession = "";
                                        // Session indicator 2 shows "ETH" and 1 shows "RTH". Any
                                        // other value leaves the session text empty.
                                        int nSessionIndicator = objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator;
                                        if (nSessionIndicator == 2)
                                        {
                                            strSession = "ETH";
                                        }
                                        else if (nSessionIndicator == 1)
                                        {
                                            strSession = "RTH";
                                        }

                                        strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                                        // An exchange symbol starting with "F" replaces the whole
                                        // label with the record description, dropping the symbol
                                        // assigned above. The colon split still runs first, so
                                        // such a symbol without a colon still throws and returns
                                        // -1.
                                        if (strExchSymbol.StartsWith(("F").ToString()))
                                        {
                                            arrstr = strExchSymbol.Split(':');
                                            strExchSymbol = arrstr[1].Replace('\\', ' ');
                                            f_strSymbolInfo = (strDescription);
                                        }
                                        else
                                        {
                                            arrstr = strExchSymbol.Split(':');
                                            string[] arrstr1 = arrstr[1].Split(('\\'));
                                            // Otherwise the label is the symbol, two backslash
                                            // parts, the session and the raw strike, the same as
                                            // in SGX.
                                            f_strSymbolInfo = (f_strSymbolInfo) + " " + arrstr1[0] + " " + arrstr1[1] + " " + strSession;
                                            double dbStrikePrice = objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice;
                                            string strStrikePrice = "";
                                            strStrikePrice = dbStrikePrice.ToString();
                                            f_strSymbolInfo = (f_strSymbolInfo) + " " + (strStrikePrice);
                                        }
                                        break;
                                    }
                                case (int)TickerPlant_Common.Constants.Snapshot_Instrument:
                                    {
                                        byte[] bytInstrumentDescription = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);

                                        // The commodity path uses GetICECommodityScripInfo and
                                        // then formats the label exactly like the Broadcast path.
                                        if (m_objICEDataInfo.GetICECommodityScripInfo(nToken, bytInstrumentDescription, objLorvaDexICEFutureScripInfo) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "GetICECommodityScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);

                                        int nExpiry = objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;

                                        if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <ICE COMMODITY> Failed . ", (Int16)TPErrorType.Inform);
                                        }
                                        if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <ICE COMMODITY> Failed . ", (Int16)TPErrorType.Inform);
                                        }

                                        string strDescription = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexICEFutureScripInfo.
                                            m_objTickerPlantICEFutureScripDetail.m_btDescription);
                                        string strSession = "";
                                        int nSessionIndicator = objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator;
                                        if (nSessionIndicator == 2)
                                        {
                                            strSession = "ETH";
                                        }
                                        else if (nSessionIndicator == 1)
                                        {
                                            strSession = "RTH";
                                        }

                                        strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexICEFutureScripInfo.
                                            m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                                        if (strExchSymbol.StartsWith(("F").ToString()))
                                        {
                                            arrstr = strExchSymbol.Split(':');
                                            strExchSymbol = arrstr[1].Replace('\\', ' ');
                                            // As in Broadcast, an "F" exchange symbol makes the
                                            // description the whole label.
                                            f_strSymbolInfo = (strDescription);
                                        }
                                        else
                                        {
                                            arrstr = strExchSymbol.Split(':');
                                            string[] arrstr1 = arrstr[1].Split(('\\'));
                                            f_strSymbolInfo = (f_strSymbolInfo) + " " + arrstr1[0] + " " + arrstr1[1] + " " + strSession;
                                            double dbStrikePrice = objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice;
                                            string strStrikePrice = "";
                                            strStrikePrice = dbStrikePrice.ToString();
                                            f_strSymbolInfo = (f_strSymbolInfo) + " " + (strStrikePrice);
                                        }
                                        break;
                                    }
                                case (int)TickerPlant_Common.Constants.Snapshot_Instrument_Europe:
                                    {
                                        byte[] bytInstrumentDescription = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);

                                        if (m_objICEDataInfo.GetICEEUROPEFAOScripInfo(nToken, bytInstrumentDescription, objLorvaDexICEFutureScripInfo) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "GetICEEUROPEFAOScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }
                                        // Both Europe paths label the contract by its description
                                        // alone. The session check runs after the label is set and
                                        // does not change it.
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexICEFutureScripInfo.
                                            m_objTickerPlantICEFutureScripDetail.m_btDescription);

                                        int nExpiry = objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;

                                        if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <ICE FAO> Failed . ", (Int16)TPErrorType.Inform);
                                        }
                                        if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <ICE FAO> Failed . ", (Int16)TPErrorType.Inform);
                                        }

                                        strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                                        break;
                                    }
                                case (int)TickerPlant_Common.Constants.Snapshot_Commodity_Europe:
                                    {
                                        byte[] bytInstrumentDescription = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);

                                        if (m_objICEDataInfo.GetICEEUROPECommodityScripInfo(nToken, bytInstrumentDescription, objLorvaDexICEFutureScripInfo) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "GetICEEUROPECommodityScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }
                                        // The commodity Europe path uses
                                        // GetICEEUROPECommodityScripInfo and is otherwise
                                        // identical to the instrument Europe path.
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexICEFutureScripInfo.
                                            m_objTickerPlantICEFutureScripDetail.m_btDescription);

                                        int nExpiry = objLorvaDexICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;

                                        if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <ICE COMMODITY> Failed . ", (Int16)TPErrorType.Inform);
                                        }
                                        if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <ICE COMMODITY> Failed . ", (Int16)TPErrorType.Inform);
                                        }

                                        strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexICEFutureScripInfo.
                                            m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                                        break;
                                    }
                            }
                            break;
                        }
                    // NMCE handles only Broadcast with EachRecord, through a single contract
                    // lookup.
                    case CCommonFunctions.NMCE:
                        {
                            CTickerPlantNMCEScripInfo objLorvaDexNMCEScripInfo = new CTickerPlantNMCEScripInfo();
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast: //broadcast
                                    {
                                        switch (nCount)
                                        {
                                            case (int)TPCommon.EachRecord: //each record
                                                {
                                                    // Field map: 3 decimal locator, 4 strike, 5 product
                                                    // code, 6 expiry, 7 product id, 8 option type, 9
                                                    // instrument type.
                                                    int nStrikePrice = Convert.ToInt32(strKeyStringArray[4]);
                                                    int nDecimalLocator = Convert.ToInt32(strKeyStringArray[3]);
                                                    byte[] bytOptionType = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[8]);
                                                    int nExpiry = Convert.ToInt32(strKeyStringArray[6]);
                                                    int nProductId = Convert.ToInt32(strKeyStringArray[7]);
                                                    byte[] bytProductCode = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[5]);
                                                    // Field 9 must be exactly one character.
                                                    // Convert.ToChar throws for any other length, and
                                                    // Convert.ToByte throws for a character above 255;
                                                    // either ends in -1 through the catch.
                                                    byte bInstrumentType = Convert.ToByte(Convert.ToChar(strKeyStringArray[9]));

                                                    if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "CCommonFunctions.CheckForExpiry() <MCX FAO> Failed . ", (Int16)TPErrorType.Inform);
                                                    }
                                                    if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "CCommonFunctions.CheckForExpiry() <MCX FAO> Failed . ", (Int16)TPErrorType.Inform);
                                                        return -1;
                                                    }

                                                    if (m_objNMCEDataInfo.GetNMCEFAOScripInfo(nToken, nDecimalLocator, nStrikePrice, bytProductCode, nExpiry,
                                                        nProductId, bytOptionType, bInstrumentType, ref objLorvaDexNMCEScripInfo) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "GetNMCEFAOScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                                        return -1;
                                                    }
                                                    // The label is the record symbol and the expiry date
                                                    // counted from 1980. The strike and option type are
                                                    // not shown.
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNMCEScripInfo.m_objTickerPlantNMCEScripDetail.m_btSymbol);
                                                    DateTime dteStartDate = new DateTime(1980, 01, 01);
                                                    strSymbol = dteStartDate.AddSeconds(nExpiry).ToString("ddMMMyyyy").ToUpper();
                                                    f_strSymbolInfo = (f_strSymbolInfo) + " " + (strSymbol);
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                    // CBOT Broadcast uses the FXIDX lookup into objLorvaDexCBOTScripInfo.
                    // Request_By_SEG_REQTYPE uses the commodity lookup into
                    // objLorvaDexCBOTScripInfo1. Closed sessions are only logged on both paths.
                    case CCommonFunctions.CBOT:
                        {
                            CTickerPlantCBOTScripInfo objLorvaDexCBOTScripInfo = new CTickerPlantCBOTScripInfo();
                            CTickerPlantCBOTScripInfo objLorvaDexCBOTScripInfo1 = new CTickerPlantCBOTScripInfo();
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast: //broadcast
                                    {

                                        byte[] bytInstrumentDescription = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);

                                        if (m_objCBOTDataInfo.GetCBOTFXIDXScripInfo(nToken, bytInstrumentDescription, objLorvaDexCBOTScripInfo) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "GetCBOTFXIDXScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol);

                                        int nExpiry = objLorvaDexCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate;

                                        if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <CBOT FXIDX> Failed . ", (Int16)TPErrorType.Inform);
                                        }
                                        if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <CBOT FXIDX> Failed . ", (Int16)TPErrorType.Inform);
                                        }

                                        string strSession = "";
                                        // The CBOT session map is 1 "RTH", 2 "ETH" and 0 "COMP",
                                        // with any other value left empty. This differs from COMEX
                                        // and NYMEX, where 0 shows "RTH".
                                        int nSessionIndicator = objLorvaDexCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator;
                                        if (nSessionIndicator == 1)
                                        {
                                            strSession = "RTH";
                                        }
                                        else if (nSessionIndicator == 2)
                                        {
                                            strSession = "ETH";
                                        }
                                        else if (nSessionIndicator == 0)
                                        {
                                            strSession = "COMP";
                                        }

                                        strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);
                                        if (strExchSymbol.StartsWith(("F").ToString()))
                                        {
                                            arrstr = strExchSymbol.Split(':');
                                            strExchSymbol = arrstr[1].Replace('\\', ' ');
                                            // An "F" exchange symbol appends its colon part, with
                                            // backslashes turned into spaces, and the session.
                                            f_strSymbolInfo = (f_strSymbolInfo) + " " + (strExchSymbol) + " " + (strSession);
                                        }
                                        else
                                        {
                                            arrstr = strExchSymbol.Split(':');
                                            string[] arrstr1 = arrstr[1].Split(('\\'));
                                            // A non-"F" symbol appends two backslash parts, the
                                            // session and the raw strike in the default double
                                            // format.
                                            f_strSymbolInfo = (f_strSymbolInfo) + " " + arrstr1[0] + " " + arrstr1[1] + " " + strSession;

                                            double dbStrikePrice = objLorvaDexCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice;
                                            string strStrikePrice = "";
                                            strStrikePrice = dbStrikePrice.ToString();
                                            f_strSymbolInfo = (f_strSymbolInfo) + " " + (strStrikePrice);

                                        }

                                        break;
                                    }
                                case (int)TickerPlant_Common.Constants.Request_By_SEG_REQTYPE:
                                    {
                                        byte[] bytInstrumentDescription1 = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);

                                        if (m_objCBOTDataInfo.GetCBOTCommodityScripInfo(nToken, bytInstrumentDescription1, objLorvaDexCBOTScripInfo1) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "GetCBOTCommodityScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }
                                        // The commodity path reads from objLorvaDexCBOTScripInfo1,
                                        // which only its own lookup fills.
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCBOTScripInfo1.m_objTickerPlantCBOTScripDetail.m_btSymbol);

                                        int nExpiry = objLorvaDexCBOTScripInfo1.m_objTickerPlantCBOTScripDetail.m_nExpiryDate;

                                        if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <CBOT FXIDX> Failed . ", (Int16)TPErrorType.Inform);
                                        }
                                        if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <CBOT FXIDX> Failed . ", (Int16)TPErrorType.Inform);
                                        }

                                        string strSession = "";
                                        int nSessionIndicator = objLorvaDexCBOTScripInfo1.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator;
                                        if (nSessionIndicator == 1)
                                        {
                                            strSession = "RTH";
                                        }
                                        else if (nSessionIndicator == 2)
                                        {
                                            strSession = "ETH";
                                        }
                                        else if (nSessionIndicator == 0)
                                        {
                                            strSession = "COMP";
                                        }

                                        strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCBOTScripInfo1.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);
                                        if (strExchSymbol.StartsWith(("F").ToString()))
                                        {
                                            arrstr = strExchSymbol.Split(':');
                                            strExchSymbol = arrstr[1].Replace('\\', ' ');
                                            f_strSymbolInfo = (f_strSymbolInfo) + " " + (strExchSymbol) + " " + (strSession);
                                        }
                                        else
                                        {
                                            arrstr = strExchSymbol.Split(':');
                                            string[] arrstr1 = arrstr[1].Split(('\\'));
                                            // A non-"F" commodity symbol contributes three
                                            // backslash parts and the session, with no strike, so
                                            // fewer than three parts after the colon throws and
                                            // returns -1.
                                            f_strSymbolInfo = (f_strSymbolInfo) + " " + arrstr1[0] + " " + arrstr1[1] + " " + arrstr1[2] + " " + strSession;


                                        }

                                        break;
                                    }
                            }
                            break;
                        }
                    // CME Broadcast uses the CUR FAO lookup. Request_By_SEG_REQTYPE uses the CUR
                    // IRD lookup into its own record. On both paths a closed session returns -1.
                    case CCommonFunctions.CME:
                        {
                            CTickerPlantCMEScripInfo objLorvaDexCMEScripInfo = new CTickerPlantCMEScripInfo();
                            CTickerPlantCMEScripInfo objLorvaDexCMEScripInfo1 = new CTickerPlantCMEScripInfo();
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast: //broadcast
                                    {

                                        byte[] bytInstrumentDescription = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);

                                        if (m_objCMEDataInfo.GetCMECURFAOScripInfo(nToken, bytInstrumentDescription, objLorvaDexCMEScripInfo) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "GetCMECURFAOScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }

                                        // The expiry for the session check is read from the
                                        // looked-up record, so the lookup has to come first.
                                        int nExpiry = objLorvaDexCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate;

                                        if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <CME CURFAO> Failed . ", (Int16)TPErrorType.Inform);
                                        }
                                        if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <CME CURFAO> Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }

                                        string strSession = "";
                                        int nSessionIndicator = objLorvaDexCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator;
                                        if (nSessionIndicator == 1)
                                        {
                                            strSession = "RTH";
                                        }
                                        else if (nSessionIndicator == 2)
                                        {
                                            strSession = "ETH";
                                        }
                                        else if (nSessionIndicator == 0)
                                        {
                                            strSession = "COMP";
                                        }

                                        strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol);
                                        // Whichever branch runs, the label is the record's
                                        // description; the session text and strike are not part of
                                        // it. If the description contains "CME", the tail later
                                        // leaves out the segment prefix.
                                        if (strExchSymbol.StartsWith(("F").ToString()))
                                        {
                                            f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btDescription);
                                        }
                                        else
                                        {
                                            arrstr = strExchSymbol.Split(':');
                                            double dbStrikePrice_CMEBROAD = objLorvaDexCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice;
                                            string strStrikePrice_CMEBROAD = "";
                                            strStrikePrice_CMEBROAD = dbStrikePrice_CMEBROAD.ToString();
                                            f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btDescription);
                                        }

                                        break;
                                    }
                                case (int)TickerPlant_Common.Constants.Request_By_SEG_REQTYPE:
                                    {

                                        byte[] bytInstrumentDescription1 = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);

                                        // The IRD path reads everything from
                                        // objLorvaDexCMEScripInfo1, which its own lookup fills,
                                        // and produces the same description-only label.
                                        if (m_objCMEDataInfo.GetCMECURIRDScripInfo(nToken, bytInstrumentDescription1, objLorvaDexCMEScripInfo1) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "GetCMECURIRDScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }


                                        int nExpiry = objLorvaDexCMEScripInfo1.m_objTickerPlantCMEScripDetail.m_nExpiryDate;

                                        if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <CME CURFAO> Failed . ", (Int16)TPErrorType.Inform);
                                        }
                                        if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <CME CURFAO> Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }

                                        string strSession = "";
                                        int nSessionIndicator = objLorvaDexCMEScripInfo1.m_objTickerPlantCMEScripDetail.m_nSessionIndicator;
                                        if (nSessionIndicator == 1)
                                        {
                                            strSession = "RTH";
                                        }
                                        else if (nSessionIndicator == 2)
                                        {
                                            strSession = "ETH";
                                        }
                                        else if (nSessionIndicator == 0)
                                        {
                                            strSession = "COMP";
                                        }

                                        strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCMEScripInfo1.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol);
                                        if (strExchSymbol.StartsWith(("F").ToString()))
                                        {
                                            f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCMEScripInfo1.m_objTickerPlantCMEScripDetail.m_btDescription);
                                        }
                                        else
                                        {
                                            arrstr = strExchSymbol.Split(':');
                                            double dbStrikePrice_CMEBROAD = objLorvaDexCMEScripInfo1.m_objTickerPlantCMEScripDetail.m_nStrikePrice;
                                            string strStrikePrice_CMEBROAD = "";
                                            strStrikePrice_CMEBROAD = dbStrikePrice_CMEBROAD.ToString();
                                            f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCMEScripInfo1.m_objTickerPlantCMEScripDetail.m_btDescription);
                                        }

                                        break;
                                    }
                            }
                            break;
                        }
                    // BURSAMALAYSIA maps four request types to four lookups, each with its own
                    // record. Broadcast is commodity FAO, REQTYPE is commodity spread, RECID is
                    // financial FAO and TOKNO is financial spread. Each path returns -1 on a
                    // closed session, and each labels the contract by its description.
                    case CCommonFunctions.BURSAMALAYSIA:
                        {
                            CTickerPlantBURSAMALAYSIAScripInfo objLorvaDexBURSAMALAYSIAScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                            CTickerPlantBURSAMALAYSIAScripInfo objLorvaDexBURSAMALAYSIAScripInfo1 = new CTickerPlantBURSAMALAYSIAScripInfo();
                            CTickerPlantBURSAMALAYSIAScripInfo objLorvaDexBURSAMALAYSIAScripInfo2 = new CTickerPlantBURSAMALAYSIAScripInfo();
                            CTickerPlantBURSAMALAYSIAScripInfo objLorvaDexBURSAMALAYSIAScripInfo3 = new CTickerPlantBURSAMALAYSIAScripInfo();
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast: //broadcast
                                    {

                                        byte[] bytInstrumentDescription = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);

                                        // The commodity FAO lookup fills
                                        // objLorvaDexBURSAMALAYSIAScripInfo, whose expiry, session
                                        // indicator and exchange symbol are read below.
                                        if (m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommodityFAOScripInfo(nToken, bytInstrumentDescription, objLorvaDexBURSAMALAYSIAScripInfo) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "GetBURSAMALYSIAFAOScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }


                                        int nExpiry = objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;

                                        if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <BURSAMALAYSIA COMMODITYFAO> Failed . ", (Int16)TPErrorType.Inform);
                                        }
                                        if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <BURSAMALAYSIA COMMODITYFAO> Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }

                                        string strSession = "";
                                        int nSessionIndicator = objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator;
                                        if (nSessionIndicator == 1)
                                        {
                                            strSession = "RTH";
                                        }
                                        else if (nSessionIndicator == 2)
                                        {
                                            strSession = "ETH";
                                        }
                                        else if (nSessionIndicator == 0)
                                        {
                                            strSession = "COMP";
                                        }

                                        strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                                        // The label is the description whether or not the exchange
                                        // symbol starts with "F". The colon split in the other
                                        // branch uses no index, so it cannot throw. A description
                                        // containing "BURSAMALAYSIA" is returned without the
                                        // segment prefix.
                                        if (strExchSymbol.StartsWith(("F").ToString()))
                                        {
                                            f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription);
                                        }
                                        else
                                        {
                                            arrstr = strExchSymbol.Split(':');
                                            double dbStrikePrice_BURMAALAYSIABROAD = objLorvaDexBURSAMALAYSIAScripInfo2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice;
                                            string strStrikePrice_BURMAALAYSIABROAD = "";
                                            strStrikePrice_BURMAALAYSIABROAD = dbStrikePrice_BURMAALAYSIABROAD.ToString();
                                            f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription);
                                        }

                                        break;
                                    }
                                case (int)TickerPlant_Common.Constants.Request_By_SEG_REQTYPE:
                                    {
                                        byte[] bytInstrumentDescription1 = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);

                                        // The commodity spread lookup fills
                                        // objLorvaDexBURSAMALAYSIAScripInfo1 and follows the same
                                        // steps.
                                        if (m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommoditySPREADScripInfo(nToken, bytInstrumentDescription1, objLorvaDexBURSAMALAYSIAScripInfo1) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "GetBURSAMALYSIASPREADScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }


                                        int nExpiry = objLorvaDexBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;

                                        if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <BURSAMALAYSIA COMMODITYSPREAD> Failed . ", (Int16)TPErrorType.Inform);
                                        }
                                        if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <BURSAMALAYSIA COMMODITYSPREAD> Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }

                                        string strSession = "";
                                        int nSessionIndicator = objLorvaDexBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator;
                                        if (nSessionIndicator == 1)
                                        {
                                            strSession = "RTH";
                                        }
                                        else if (nSessionIndicator == 2)
                                        {
                                            strSession = "ETH";
                                        }
                                        else if (nSessionIndicator == 0)
                                        {
                                            strSession = "COMP";
                                        }

                                        strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                                        if (strExchSymbol.StartsWith(("F").ToString()))
                                        {
                                            f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription);
                                        }
                                        else
                                        {
                                            arrstr = strExchSymbol.Split(':');
                                            double dbStrikePrice_BURMAALAYSIABROAD = objLorvaDexBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice;
                                            string strStrikePrice_BURMAALAYSIABROAD = "";
                                            strStrikePrice_BURMAALAYSIABROAD = dbStrikePrice_BURMAALAYSIABROAD.ToString();
                                            f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBURSAMALAYSIAScripInfo1.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription);
                                        }

                                        break;
                                    }
                                case (int)TickerPlant_Common.Constants.Request_By_SEG_RECID:
                                    {
                                        byte[] bytInstrumentDescription2 = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);

                                        // The financial FAO lookup fills
                                        // objLorvaDexBURSAMALAYSIAScripInfo2 and follows the same
                                        // steps.
                                        if (m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALFAOScripInfo(nToken, bytInstrumentDescription2, objLorvaDexBURSAMALAYSIAScripInfo2) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "GetBURSAMALYSIAFINANCIALFAOScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }


                                        int nExpiry = objLorvaDexBURSAMALAYSIAScripInfo2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;

                                        if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <BURSAMALAYSIA FINANCIALFAO> Failed . ", (Int16)TPErrorType.Inform);
                                        }
                                        if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <BURSAMALAYSIA FINANCIALFAO> Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }

                                        string strSession = "";
                                        int nSessionIndicator = objLorvaDexBURSAMALAYSIAScripInfo2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator;
                                        if (nSessionIndicator == 1)
                                        {
                                            strSession = "RTH";
                                        }
                                        else if (nSessionIndicator == 2)
                                        {
                                            strSession = "ETH";
                                        }
                                        else if (nSessionIndicator == 0)
                                        {
                                            strSession = "COMP";
                                        }

                                        strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBURSAMALAYSIAScripInfo2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                                        if (strExchSymbol.StartsWith(("F").ToString()))
                                        {
                                            f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBURSAMALAYSIAScripInfo2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription);
                                        }
                                        else
                                        {
                                            arrstr = strExchSymbol.Split(':');
                                            double dbStrikePrice_BURMAALAYSIABROAD = objLorvaDexBURSAMALAYSIAScripInfo2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice;
                                            string strStrikePrice_BURMAALAYSIABROAD = "";
                                            strStrikePrice_BURMAALAYSIABROAD = dbStrikePrice_BURMAALAYSIABROAD.ToString();
                                            f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBURSAMALAYSIAScripInfo2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription);
                                        }

                                        break;
                                    }
                                case (int)TickerPlant_Common.Constants.Request_By_SEG_TOKNO:
                                    {

                                        byte[] bytInstrumentDescription3 = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);

                                        // The financial spread lookup fills
                                        // objLorvaDexBURSAMALAYSIAScripInfo3 and follows the same
                                        // steps.
                                        if (m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALSPREADScripInfo(nToken, bytInstrumentDescription3, objLorvaDexBURSAMALAYSIAScripInfo3) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "GetBURSAMALYSIAFINANCIALSPREADScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }


                                        int nExpiry = objLorvaDexBURSAMALAYSIAScripInfo3.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;

                                        if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <BURSAMALAYSIA FINANCIALSPREAD> Failed . ", (Int16)TPErrorType.Inform);
                                        }
                                        if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <BURSAMALAYSIA FINANCIALSPREAD> Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }

                                        string strSession = "";
                                        int nSessionIndicator = objLorvaDexBURSAMALAYSIAScripInfo3.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator;
                                        if (nSessionIndicator == 1)
                                        {
                                            strSession = "RTH";
                                        }
                                        else if (nSessionIndicator == 2)
                                        {
                                            strSession = "ETH";
                                        }
                                        else if (nSessionIndicator == 0)
                                        {
                                            strSession = "COMP";
                                        }
                                        strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBURSAMALAYSIAScripInfo3.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                                        if (strExchSymbol.StartsWith(("F").ToString()))
                                        {
                                            f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBURSAMALAYSIAScripInfo3.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription);
                                        }
                                        else
                                        {
                                            arrstr = strExchSymbol.Split(':');
                                            double dbStrikePrice_BURMAALAYSIABROAD = objLorvaDexBURSAMALAYSIAScripInfo2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice;
                                            string strStrikePrice_BURMAALAYSIABROAD = "";
                                            strStrikePrice_BURMAALAYSIABROAD = dbStrikePrice_BURMAALAYSIABROAD.ToString();
                                            f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBURSAMALAYSIAScripInfo3.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription);
                                        }

                                        break;
                                    }
                            }
                            break;
                        }
                    // SMX key: 3 strike, 4 expiry, 5 decimal locator, 6 product code. A closed
                    // session is only logged.
                    case CCommonFunctions.SMX:
                        {
                            CTickerPlantSMXScripInfo objLorvaDexSMXScripInfo = new CTickerPlantSMXScripInfo();
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast: //broadcast
                                    {
                                        int nStrikePrice = Convert.ToInt32(strKeyStringArray[3]);
                                        byte[] bytProductCode = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[6]);
                                        int nExpiry = Convert.ToInt32(strKeyStringArray[4]);
                                        int nDecimalLocator = Convert.ToInt32(strKeyStringArray[5]);

                                        if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <SMX FAO> Failed . ", (Int16)TPErrorType.Inform);
                                        }
                                        if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <SMX FAO> Failed . ", (Int16)TPErrorType.Inform);
                                        }

                                        if (m_objSMXDataInfo.GetSMXFAOScripInfo(nToken, nStrikePrice, nExpiry, nDecimalLocator, bytProductCode, objLorvaDexSMXScripInfo) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "GetSMXFAOScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }
                                        // The display symbol is assigned first and then replaced
                                        // by the description. Only the description reaches the
                                        // caller and m_strSymbol.
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexSMXScripInfo.m_objSMXFAOScripDetail.m_btDisplaySymbol);
                                        strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexSMXScripInfo.m_objSMXFAOScripDetail.m_btDisplaySymbol);
                                        DateTime dteStartDate = new DateTime(1980, 01, 01);
                                        strSymbol = dteStartDate.AddSeconds(nExpiry).ToString("ddMMMyyyy").ToUpper();
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexSMXScripInfo.m_objSMXFAOScripDetail.m_btDescription);

                                        break;
                                    }
                            }
                            break;
                        }
                    // Insurance resolves the token and the scrip id in field 3 and labels the
                    // record by its policy name. No session check applies.
                    case CCommonFunctions.Insurance:
                        {
                            CTickerPlantInsuranceInfoScripInfo objLorvaDexInsuranceScripInfo = new CTickerPlantInsuranceInfoScripInfo();
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast: //broadcast
                                    {
                                        byte[] bytScripID = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);

                                        if (m_objInsuranceDataInfo.GetInsuranceScripInfo(nToken, bytScripID, ref objLorvaDexInsuranceScripInfo) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "GetInsuranceScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexInsuranceScripInfo.m_objInsuranceInfoScripDetail.m_btPolicyName);
                                        break;
                                    }
                            }
                            break;
                        }
                    // LIFFE reads expiry, session indicator, instrument id and exchange symbol
                    // from one record lookup. A closed session returns -1.
                    case CCommonFunctions.LIFFE:
                        {
                            CTickerPlantLIFFEScripInfo objLorvaDexLIFFEScripInfo = new CTickerPlantLIFFEScripInfo();
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast: //broadcast
                                    {
                                        byte[] bytInstrumentDescription = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);

                                        if (m_objLIFFEDataInfo.GetLIFFEFAOScripInfo(nToken, bytInstrumentDescription, ref objLorvaDexLIFFEScripInfo) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "GetLIFFEFAOScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }
                                        int nExpiry = objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nExpiryDate;

                                        if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <LIFFE FAO> Failed . ", (Int16)TPErrorType.Inform);
                                        }
                                        if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <LIFFE FAO> Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }

                                        string strSession = "";
                                        int nSessionIndicator = objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nSessionIndicator;
                                        int nInstrumentId = objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nInstrumentID;
                                        if (nSessionIndicator == 1)
                                        {
                                            strSession = "RTH";
                                        }
                                        else if (nSessionIndicator == 2)
                                        {
                                            strSession = "ETH";
                                        }

                                        strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btExchangeSymbol);
                                        // Instrument id 1 or 2 sets the label to the description.
                                        // Any other id leaves f_strSymbolInfo as the caller passed
                                        // it, and the method still returns 0. A description
                                        // containing "LIFFE" is shown without the segment prefix.
                                        if (nInstrumentId == 1)
                                        {
                                            f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btDescription);
                                        }
                                        else if (nInstrumentId == 2)
                                        { 
                                            double dbStrikePrice_LIFFEBROAD = objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nStrikePrice;
                                            string strStrikePrice_LIFFEBROAD = "";
                                            strStrikePrice_LIFFEBROAD = dbStrikePrice_LIFFEBROAD.ToString();
                                            f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btDescription);
                                        }

                                        break;
                                    }
                            }
                            break;
                        }
                    // Mutual funds resolve the token and the scrip id in field 3 and are labelled
                    // by scheme name. No session check applies.
                    case CCommonFunctions.MF:
                        {
                            CTickerPlantMFScripInfo objLorvaDexMFScripInfo = new CTickerPlantMFScripInfo();
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast: //broadcast
                                    {
                                        byte[] bytScripID = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);

                                        if (m_objMutualFundDataInfo.GetMFScripInfo(nToken, bytScripID, ref objLorvaDexMFScripInfo) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "GetMFScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMFScripInfo.m_objTickerPlantMFScripDetail.m_btSchemeName);
                                        break;
                                    }
                            }
                            break;
                        }
                    // GBOT has the same key layout and lookup shape as SMX, but a closed session
                    // here returns -1.
                    case CCommonFunctions.GBOT:
                        {
                            CTickerPlantGBOTScripInfo objLorvaDexGBOTScripInfo = new CTickerPlantGBOTScripInfo();
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast: //broadcast
                                    {
                                        int nStrikePrice = Convert.ToInt32(strKeyStringArray[3]);
                                        byte[] bytProductCode = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[6]);
                                        int nExpiry = Convert.ToInt32(strKeyStringArray[4]);
                                        int nDecimalLocator = Convert.ToInt32(strKeyStringArray[5]);

                                        if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <GBOT FAO> Failed . ", (Int16)TPErrorType.Inform);
                                        }
                                        if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <GBOT FAO> Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }

                                        if (m_objGBOTDataInfo.GetGBOTFAOScripInfo(nToken, nStrikePrice, nExpiry, nDecimalLocator, bytProductCode, objLorvaDexGBOTScripInfo) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "GetGBOTFAOScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }
                                        // As in SMX, the display symbol is overwritten by the
                                        // description, which becomes the whole label.
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexGBOTScripInfo.m_objGBOTFAOScripDetail.m_btDisplaySymbol);
                                        DateTime dteStartDate = new DateTime(1980, 01, 01);
                                        strSymbol = dteStartDate.AddSeconds(nExpiry).ToString("ddMMMyyyy").ToUpper();
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexGBOTScripInfo.m_objGBOTFAOScripDetail.m_btDescription);
                                        break;
                                    }
                            }
                            break;
                        }
                    // BFX follows SMX exactly: the same key fields, the same closed-session
                    // logging without a stop, and a description-only label.
                    case CCommonFunctions.BFX:
                        {
                            CTickerPlantBFXScripInfo objLorvaDexBFXScripInfo = new CTickerPlantBFXScripInfo();
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast: //broadcast
                                    {
                                        int nStrikePrice = Convert.ToInt32(strKeyStringArray[3]);
                                        byte[] bytProductCode = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[6]);
                                        int nExpiry = Convert.ToInt32(strKeyStringArray[4]);
                                        int nDecimalLocator = Convert.ToInt32(strKeyStringArray[5]);

                                        if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <BFX FAO> Failed . ", (Int16)TPErrorType.Inform);
                                        }
                                        if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <BFX FAO> Failed . ", (Int16)TPErrorType.Inform);
                                        }

                                        if (m_objBFXDataInfo.GetBFXFAOScripInfo(nToken, nStrikePrice, nExpiry, nDecimalLocator, bytProductCode, objLorvaDexBFXScripInfo) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "GetBFXFAOScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBFXScripInfo.m_objBFXFAOScripDetail.m_btDisplaySymbol);
                                        DateTime dteStartDate = new DateTime(1980, 01, 01);
                                        strSymbol = dteStartDate.AddSeconds(nExpiry).ToString("ddMMMyyyy").ToUpper();
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBFXScripInfo.m_objBFXFAOScripDetail.m_btDescription);

                                        break;
                                    }
                            }
                            break;
                        }
                    // USE resolves contracts through m_objBCXFAODataInfo. Field map: 3 strike, 4
                    // symbol, 5 instrument name, 6 expiry, 7 decimal locator, 8 product code. A
                    // closed session is only logged.
                    case CCommonFunctions.USE:
                        {
                            CTickerPlantBCXFAOScripInfo objLorvaDexUSEScripInfo = new CTickerPlantBCXFAOScripInfo();
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast: //broadcast
                                    {
                                        int nStrikePrice = Convert.ToInt32(strKeyStringArray[3]);
                                        byte[] bytProductCode = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[8]);
                                        int nExpiry = Convert.ToInt32(strKeyStringArray[6]);
                                        int nDecimalLocator = Convert.ToInt32(strKeyStringArray[7]);
                                        byte[] bytSymbol = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[4]);
                                        byte[] bytInstrumentName = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[5]);

                                        if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <USE FAO> Failed . ", (Int16)TPErrorType.Inform);
                                        }
                                        if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <USE FAO> Failed . ", (Int16)TPErrorType.Inform);
                                        }

                                        if (m_objBCXFAODataInfo.GetBCXFAOScripInfo(nToken, nStrikePrice, bytProductCode, bytSymbol,
                                            bytInstrumentName, nExpiry, nDecimalLocator, objLorvaDexUSEScripInfo) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "GetBCXFAOScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexUSEScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btSymbol);
                                        DateTime dteStartDate = new DateTime(1980, 01, 01);
                                        strSymbol = dteStartDate.AddSeconds(nExpiry).ToString("ddMMMyyyy").ToUpper();
                                        // The label is the record symbol followed by the expiry
                                        // date counted from 1980.
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexUSEScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btSymbol) + " " + strSymbol;

                                        break;
                                    }
                            }
                            break;
                        }
                    // INTL_FOREX reads field 3 before switching on the request type, so every
                    // request type needs at least four fields. Broadcast uses the forward lookup
                    // and Snapshot the spot lookup, and both return -1 without logging on failure.
                    case CCommonFunctions.INTL_FOREX:
                        {
                            CTickerPlantIntlFOREXScripInfo objLorvaDexIntlFOREXScripInfo = new CTickerPlantIntlFOREXScripInfo();
                            strExchSymbol = Convert.ToString(strKeyStringArray[3]);
                            byte[] bytInstrumentName = System.Text.Encoding.ASCII.GetBytes(strExchSymbol);
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast: //broadcast
                                    {
                                        if (m_objIntlFOREXDataInfo.GetIntlFOREXFwdScripInfo(nToken, bytInstrumentName, objLorvaDexIntlFOREXScripInfo) == -1)
                                        {
                                            return (-1);
                                        }
                                        string strInst = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol).ToString();
                                        // Broadcast splits the record's exchange symbol on
                                        // backslashes. With two or more parts, the label is the
                                        // segment name, the first part with every leading 'F'
                                        // removed, and the second part. Example: "FEURUSD\1M"
                                        // gives "EURUSD 1M" after the segment name. TrimStart
                                        // removes all leading F characters, not just one.
                                        arrstr = strInst.Split('\\');
                                        if (arrstr.Length > 1)
                                        {
                                            f_strSymbolInfo = CCommonFunctions.GetStringForSegment(nSegment) + " " + arrstr[0].TrimStart('F') + " " + arrstr[1];
                                        }
                                        else
                                        {
                                            // A single part has its leading 'S' characters trimmed
                                            // instead, again all of them. The segment name added
                                            // here is stripped and added back by the tail.
                                            f_strSymbolInfo = CCommonFunctions.GetStringForSegment(nSegment) + " " + arrstr[0].TrimStart('S');
                                        }
                                        break;
                                    }
                                case (int)TickerPlant_Common.Constants.Snapshot: // snapshot
                                    {
                                        // Snapshot resolves the spot record from the token and the
                                        // field 3 instrument name.
                                        if (m_objIntlFOREXDataInfo.GetIntlFOREXSpotScripInfo(nToken, bytInstrumentName, objLorvaDexIntlFOREXScripInfo) == -1)
                                        {
                                            return (-1);
                                        }
                                        string strInst = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol).ToString();
                                        arrstr = strInst.Split('\\');
                                        if (arrstr.Length > 1)
                                        {
                                            f_strSymbolInfo = CCommonFunctions.GetStringForSegment(nSegment) + " " + arrstr[0].TrimStart('F') + " " + arrstr[1];
                                        }
                                        else if (arrstr[0].ToString().StartsWith(("S").ToString()))
                                        {
                                            // A single part starting with "S" loses exactly one
                                            // character through Substring(1). A single part
                                            // without an "S" leaves the label as the caller passed
                                            // it.
                                            strSymbol = arrstr[0].ToString().Substring(1);
                                            f_strSymbolInfo = CCommonFunctions.GetStringForSegment(nSegment) + " " + strSymbol;
                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                    // TP_CONTRIBUTORS sends five request types to five contributor lookups. The
                    // lookups take only the field 3 instrument id, not the token. Each label is
                    // the segment name and the composite symbol.
                    case CCommonFunctions.TP_CONTRIBUTORS:
                        {
                            CTickerPlantTPContributorsFOREXScripInfo objLorvaDexTPContributorFOREXSpotScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                            strExchSymbol = Convert.ToString(strKeyStringArray[3]);
                            byte[] bytInstrumentID = System.Text.Encoding.ASCII.GetBytes(strExchSymbol);

                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Snapshot: //FWD
                                    {
                                        // A failed contributor lookup returns -1 before any label
                                        // is built.
                                        int nReturn = -1;
                                        nReturn = m_objTPContributorsDataInfo.GetTPContributorFWDScripInfo(bytInstrumentID, objLorvaDexTPContributorFOREXSpotScripInfo);
                                        if (nReturn == -1)
                                        {
                                            return -1;
                                        }
                                        // The segment name placed in front here is removed by the
                                        // tail before m_strSymbol is stored, then added again for
                                        // the returned text.
                                        f_strSymbolInfo = CCommonFunctions.GetStringForSegment(nSegment) + " " + CCommonFunctions.RemoveTrailingNullChar(objLorvaDexTPContributorFOREXSpotScripInfo.m_objScripDetail.m_btCompositeSymbol);
                                        break;
                                    }
                                // Spot contributors use the Market_Watch request type with the
                                // same instrument id and the same label form.
                                case (int)TickerPlant_Common.Constants.Market_Watch: //SPOT
                                    {
                                        int nReturn = -1;
                                        nReturn = m_objTPContributorsDataInfo.GetTPContributorSpotScripInfo(bytInstrumentID, objLorvaDexTPContributorFOREXSpotScripInfo);
                                        if (nReturn == -1)
                                        {
                                            return -1;
                                        }
                                        f_strSymbolInfo = CCommonFunctions.GetStringForSegment(nSegment) + " " + CCommonFunctions.RemoveTrailingNullChar(objLorvaDexTPContributorFOREXSpotScripInfo.m_objScripDetail.m_btCompositeSymbol);
                                        break;
                                    }
                                // Cross-currency contributors use Market_Watch_CC and the same
                                // label form.
                                case (int)TickerPlant_Common.Constants.Market_Watch_CC: //cross currency
                                    {
                                        int nReturn = -1;
                                        nReturn = m_objTPContributorsDataInfo.GetTPContributorCrossCurrencyScripInfo(bytInstrumentID, objLorvaDexTPContributorFOREXSpotScripInfo);
                                        if (nReturn == -1)
                                        {
                                            return -1;
                                        }
                                        f_strSymbolInfo = CCommonFunctions.GetStringForSegment(nSegment) + " " + CCommonFunctions.RemoveTrailingNullChar(objLorvaDexTPContributorFOREXSpotScripInfo.m_objScripDetail.m_btCompositeSymbol);
                                        break;
                                    }
                                // Broadcast_MF selects the MIFOR lookup, which is labelled like
                                // the others.
                                case (int)TickerPlant_Common.Constants.Broadcast_MF: //MIFOR
                                    {
                                        int nReturn = -1;
                                        nReturn = m_objTPContributorsDataInfo.GetTPContributorFOREXMIFORScripInfo(bytInstrumentID, objLorvaDexTPContributorFOREXSpotScripInfo);
                                        if (nReturn == -1)
                                        {
                                            return -1;
                                        }

                                        f_strSymbolInfo = CCommonFunctions.GetStringForSegment(nSegment) + " " + CCommonFunctions.RemoveTrailingNullChar(objLorvaDexTPContributorFOREXSpotScripInfo.m_objScripDetail.m_btCompositeSymbol);
                                        break;
                                    }
                                // Request_By_RBI_REFRATE selects the TDR lookup, which is labelled
                                // like the others.
                                case (int)TickerPlant_Common.Constants.Request_By_RBI_REFRATE: //TDR
                                    {
                                        int nReturn = -1;
                                        nReturn = m_objTPContributorsDataInfo.GetTPContributorFOREXTDRScripInfo(bytInstrumentID, objLorvaDexTPContributorFOREXSpotScripInfo);
                                        if (nReturn == -1)
                                        {
                                            return -1;
                                        }
                                        f_strSymbolInfo = CCommonFunctions.GetStringForSegment(nSegment) + " " + CCommonFunctions.RemoveTrailingNullChar(objLorvaDexTPContributorFOREXSpotScripInfo.m_objScripDetail.m_btCompositeSymbol);

                                        break;
                                    }
                            }
                            break;
                        }
                    // GlobalIndices needs two steps: the token gives an index symbol through
                    // GetGlobalIndicesSymbol, and that symbol gives the record through
                    // GetGlobalIndicesForQuickWatch.
                    case CCommonFunctions.GlobalIndices:
                        {
                            CTickerPlantGlobalIndicesScripInfo objLorvaDexGlobalIndicesScripInfo = new CTickerPlantGlobalIndicesScripInfo();
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast: //broadcast
                                    {
                                        if (m_objGlobalIndicesDataInfo.GetGlobalIndicesSymbol(nToken, ref strSymbol) != -1)
                                        {
                                            if (strSymbol != null && strSymbol != "")
                                            {
                                                // The second lookup's return value is not checked.
                                                // When either step fails, the label is still built
                                                // from the record as it stands, and the method
                                                // returns 0.
                                                m_objGlobalIndicesDataInfo.GetGlobalIndicesForQuickWatch(strSymbol, ref objLorvaDexGlobalIndicesScripInfo);
                                            }
                                        }

                                        // The label is the segment name and the index's long name.
                                        // The tail strips the segment name for m_strSymbol and
                                        // adds it back for display.
                                        f_strSymbolInfo = CCommonFunctions.GetStringForSegment(nSegment) + " " + CCommonFunctions.RemoveTrailingNullChar(objLorvaDexGlobalIndicesScripInfo.
                                            m_objTickerPlantGlobalIndicesScripDetail.m_btIndexLName);
                                        break;
                                    }
                            }
                            break;
                        }
                    // GeneralFeed handles only Broadcast_RBI_RefRate, resolving the token and the
                    // scrip id in field 3.
                    case CCommonFunctions.GeneralFeed:
                        {
                            CTickerPlantGeneralFeedScripInfo objLorvaDexGeneralFeedScripInfo = new CTickerPlantGeneralFeedScripInfo();
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast_RBI_RefRate: //broadcast
                                    {
                                        byte[] bytScripID = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);

                                        if (m_objGeneralFeedDataInfo.GetGeneralFeedRBIRefRateScripInfo(nToken, bytScripID, ref objLorvaDexGeneralFeedScripInfo) == -1)
                                        {
                                            return -1;
                                        }

                                        // The label is "FOREX", a space and the long description.
                                        // The tail never adds a segment prefix for GeneralFeed,
                                        // but still stores the segment name in m_strExchange.
                                        f_strSymbolInfo = "FOREX" + " " + CCommonFunctions.RemoveTrailingNullChar(objLorvaDexGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btLongDescription);//for forex        
                                        break;
                                    }
                            }
                            break;
                        }
                    // ECONOMICINDICATOR has two request types: DayEvent for world events and
                    // DayIndian for Indian indicators. Neither uses a session check.
                    case CCommonFunctions.ECONOMICINDICATOR:
                        {
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.EventIndicator_DayEvent:
                                    {           //dayevent
                                        CTickerPlantECONDayScripInfo objLorvaDexECONDayScripInfo = new CTickerPlantECONDayScripInfo();
                                        // Field map: 3 event id, 4 country name, 5 event frequency
                                        // name. The label is the event name, country and frequency
                                        // from the record.
                                        int nEconomicEventId = Convert.ToInt32(strKeyStringArray[3]);
                                        byte[] bytCountryName = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[4]);
                                        byte[] bytEventFrequencyName = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[5]);
                                        if (m_objECOINDDataInfo.GetECOINDWorldScripInfo(nToken, nEconomicEventId, bytCountryName,
                                            bytEventFrequencyName, objLorvaDexECONDayScripInfo) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "GetECOINDWorldScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventName) + " " +
                                                            CCommonFunctions.RemoveTrailingNullChar(objLorvaDexECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventCountryName) + " " +
                                                                CCommonFunctions.RemoveTrailingNullChar(objLorvaDexECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventFrequencyName);
                                        break;
                                    }
                                case (int)TickerPlant_Common.Constants.EventIndicator_DayIndian:
                                    {              //dayindian
                                        CTickerPlantECONDayIndianScripInfo objLorvaDexECONDayIndianScripInfo = new CTickerPlantECONDayIndianScripInfo();
                                        byte[] bytSymbolDescription = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);
                                        // DayIndian resolves the token and the symbol description
                                        // in field 3 and shows the record's symbol description.
                                        if (m_objECOINDDataInfo.GetECOINDIndiaScripInfo(nToken, bytSymbolDescription, ref objLorvaDexECONDayIndianScripInfo) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "GetECOINDIndiaScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btSymbolDescription);
                                        break;
                                    }
                            }
                            break;
                        }
                    // DCE resolves the token and the field 3 instrument description and labels by
                    // description. A closed session is only logged.
                    case CCommonFunctions.DCE:
                        {
                            CTickerPlantDCEScripInfo objLorvaDexDCEScripInfo = new CTickerPlantDCEScripInfo();
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast: //broadcast
                                    {
                                        byte[] bytInstrumentDescription = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);

                                        if (m_objDCEDataInfo.GetDCEFAOScripInfo(nToken, bytInstrumentDescription, objLorvaDexDCEScripInfo) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "GetDCEFAOScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(
                                            objLorvaDexDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btDescription);

                                        int nExpiry = objLorvaDexDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate;

                                        if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiry, ref nSessionOpen) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <DCE FAO> Failed . ", (Int16)TPErrorType.Inform);
                                        }
                                        // Because a closed session does not stop this path, the
                                        // description label is always returned once the lookup
                                        // succeeds.
                                        if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <DCE FAO> Failed . ", (Int16)TPErrorType.Inform);
                                        }

                                        strExchSymbol = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btExchangeSymbol);


                                        break;
                                    }
                            }
                            break;
                        }
                    // CSE Broadcast resolves equities behind the EQBroadCast right. Corp_BOND, in
                    // this segment, resolves an index master record.
                    case CCommonFunctions.CSE:
                        {
                            CTickerPlantCSEEQScripInfo objLorvaDexCSEEQScripInfo = new CTickerPlantCSEEQScripInfo();
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast: //broadcast
                                    {
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonFunctions.CSE, (int)TickerPlant_Common.Constants.EQBroadCast) == 0)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()", "User does Not have rights to View EQDerivativeBroadCast.", (Int16)TPErrorType.Inform);
                                            return (-1);
                                        }
                                        Int16 nScripFlagIndicator = 0;
                                        byte[] bytInstrumentID = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);
                                        // nScripFlagIndicator receives a value by ref from
                                        // GetCSEEQScrip. The label is the record symbol only.
                                        // Failures are logged under TERMINAL_EVENTAPP_FILENAME.
                                        if (m_objCSEDataInfo.GetCSEEQScrip(nToken, bytInstrumentID, ref nScripFlagIndicator, objLorvaDexCSEEQScripInfo) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " GetSymbolInfoforChart()", " GetCSEEQScrip() Failed.", (Int16)TPErrorType.Inform);
                                            return (-1);
                                        }
                                        f_strSymbolInfo = (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btSymbol));
                                        break;
                                    }
                                case (int)TickerPlant_Common.Constants.Corp_BOND:
                                    {
                                        switch (nCount)
                                        {
                                            case (int)TPCommon.EachRecord:  //Each Record 
                                                {
                                                    CTerminalCSEEQIndexMasterInfo objTerminalCSEEQIndexMasterInfo = new CTerminalCSEEQIndexMasterInfo();

                                                    // The index record is passed without ref. A failure
                                                    // returns -1 without logging; otherwise the index
                                                    // name becomes the label.
                                                    if (m_objCSEDataInfo.GetCSEEQIndexMasterRecord(nSegment, nRequestType, nToken, objTerminalCSEEQIndexMasterInfo) == -1)
                                                    {
                                                        return -1;
                                                    }
                                                    else
                                                    {
                                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objTerminalCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_btIndexName); //Set Index Id 
                                                    }
                                                }
                                                break;
                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                    // The ACE key carries no expiry. nExpiryDate is derived through two
                    // GetExpiryDates calls before the session check.
                    case CCommonFunctions.ACE:
                        {
                            CTickerPlantACEScripInfo objLorvaDexACEScripInfo = new CTickerPlantACEScripInfo();
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast: //broadcast
                                    {
                                        // Field 3 is the instrument type and field 4 the product
                                        // code. The null-trimmed product code also becomes the
                                        // start of the label.
                                        byte[] bytInstrumentType = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[3]);
                                        byte[] bytProductCode = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[4]);
                                        string strProductCode = CCommonFunctions.RemoveTrailingNullChar(bytProductCode);
                                        int nExpiryDate = 0;
                                        SortedList objSortedList = new SortedList();

                                        // The first overload fills objSortedList with the expiry
                                        // dates for the product code. The second picks nExpiryDate
                                        // for the instrument type from that list. Either failure
                                        // logs a CheckForExpiry message and returns -1.
                                        if (m_objACEDataInfo.GetExpiryDates(strProductCode, ref objSortedList) != -1)
                                        {
                                            if (m_objACEDataInfo.GetExpiryDates(strProductCode, bytInstrumentType, objSortedList, ref nExpiryDate) == -1)
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                    "CCommonFunctions.CheckForExpiry() <ACE FAO> Failed . ", (Int16)TPErrorType.Inform);
                                                return -1;
                                            }
                                        }
                                        else
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <ACE FAO> Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }

                                        // Only now, with the derived expiry, can the session be
                                        // checked. A closed session returns -1 before the scrip
                                        // lookup.
                                        if (CCommonFunctions.CheckForExpiry(nSegment, m_nTimeStamp, nExpiryDate, ref nSessionOpen) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <ACE FAO> Failed . ", (Int16)TPErrorType.Inform);
                                        }
                                        if (nSessionOpen == 0) //exchange not open to set the token no into wait state
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "CCommonFunctions.CheckForExpiry() <ACE FAO> Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }

                                        // The scrip lookup serves only as a gate here: no field of
                                        // the record is read into the label.
                                        if (m_objACEDataInfo.GetACEFAOScripInfo(nToken, bytProductCode, bytInstrumentType, objLorvaDexACEScripInfo) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                "GetACEFAOScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                            return -1;
                                        }
                                        // The label is the key's product code plus the expiry date
                                        // counted from 1980, so it shows the derived expiry rather
                                        // than any value from the record.
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(bytProductCode);
                                        DateTime dteStartDate = new DateTime(1980, 01, 01);
                                        strSymbol = dteStartDate.AddSeconds(nExpiryDate).ToString("ddMMMyyyy").ToUpper();
                                        f_strSymbolInfo = (f_strSymbolInfo) + " " + (strSymbol);
                                        break;
                                    }
                            }
                            break;
                        }
                    // NSEL Broadcast with EachRecord resolves a spot scrip.
                    case CCommonFunctions.NSEL:
                        {
                            CTickerPlantNSELScripInfo objLorvaDexNSELScripInfo = new CTickerPlantNSELScripInfo();
                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast: //broadcast
                                    {
                                        switch (nCount)
                                        {
                                            case (int)TPCommon.EachRecord: //each record
                                                {
                                                    // Field 3 is the product id and field 4 the product
                                                    // code. The label is the record's instrument code,
                                                    // with no session check.
                                                    int nProductID = Convert.ToInt32(strKeyStringArray[3]);
                                                    byte[] bytProductCode = System.Text.Encoding.ASCII.GetBytes(strKeyStringArray[4]);

                                                    if (m_objNSELDataInfo.GetNSELSPOTScripInfo(nToken, nProductID, bytProductCode, objLorvaDexNSELScripInfo) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()",
                                                            "GetNSELSPOTScripInfo() Failed . ", (Int16)TPErrorType.Inform);
                                                        return -1;
                                                    }
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNSELScripInfo.m_objScripDetail.m_btInstrumentCode);
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                            }
                            break;
                        }


                    // LME handles only Broadcast with EachRecord. The field 3 instrument name is
                    // read before the count switch.
                    case CCommonFunctions.LME:
                        {
                            CTickerPlantLMEScripInfo objLorvaDexLMEScripInfo = new CTickerPlantLMEScripInfo();

                            switch (nRequestType)
                            {
                                case (int)TickerPlant_Common.Constants.Broadcast: //broadcast
                                    {


                                        strExchSymbol = Convert.ToString(strKeyStringArray[3]);
                                        byte[] bytInstrumentName = System.Text.Encoding.ASCII.GetBytes(strExchSymbol);
                                        // nToken is parsed again from field 2, giving the same
                                        // value as before.
                                        nToken = Convert.ToInt32((strKeyStringArray[2]));
                                        switch (nCount)
                                        {
                                            case (int)TPCommon.EachRecord: //each record
                                                {
                                                    // GetLMEScripInfo receives the request type as well
                                                    // as the token and the instrument name. A failure
                                                    // returns -1 without logging.
                                                    if (m_objLMEDataInfo.GetLMEScripInfo(nRequestType, nToken, bytInstrumentName, ref objLorvaDexLMEScripInfo) == -1)
                                                    {
                                                        return -1;
                                                    }
                                                    string strInst = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexLMEScripInfo.m_objScripDetail.m_btSymbolDetailInfo).ToString();
                                                    // The label is set only when the symbol detail
                                                    // contains no backslash; it is then the segment name
                                                    // and the trimmed text. With a backslash, the label
                                                    // stays as the caller passed it.
                                                    arrstr = strInst.Split('\\');
                                                    if (arrstr.Length == 1)
                                                    {
                                                        f_strSymbolInfo = CCommonFunctions.GetStringForSegment(nSegment) + " " + arrstr[0].Trim();
                                                    }
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                            }
                            break;
                        }



                    // An unrecognised segment assigns nothing. The tail then runs on the caller's
                    // text, and the method returns 0.
                    default:
                        {
                            break;
                        }
                }
                // The tail removes a segment-name prefix, added by branches such as INTL_FOREX,
                // TP_CONTRIBUTORS, GlobalIndices and LME, so that m_strSymbol gets the bare name.
                // Tokens listed in m_objMBSymbolsHashTable keep the prefix. StartsWith(string)
                // compares using the current culture. A null f_strSymbolInfo throws here and
                // returns -1.
                if (f_strSymbolInfo.StartsWith(CCommonFunctions.GetStringForSegment(nSegment)) && !TickerPlant_Common.CCommonFunctions.m_objMBSymbolsHashTable.Contains(nToken))
                {
                    // Only the leading occurrence of the segment name is removed.
                    f_strSymbolInfo = f_strSymbolInfo.Substring(CCommonFunctions.GetStringForSegment(nSegment).Length);
                    // Trim removes the space that followed the segment name. It also removes
                    // trailing spaces left by blank strike or option parts, but only for labels
                    // that went through this stripping.
                    f_strSymbolInfo = f_strSymbolInfo.Trim();
                }
                // Only a non-empty label updates m_strSymbol and m_strExchange. After an empty
                // label both keep the values from the previous call. m_strExchange is the segment
                // name from GetStringForSegment alone.
                if (!string.IsNullOrEmpty(f_strSymbolInfo))
                {
                    m_strSymbol = f_strSymbolInfo;
                    m_strExchange = TickerPlant_Common.CCommonFunctions.GetStringForSegment(nSegment);
                }
                // The segment prefix is added back for display unless the label is empty, the
                // segment is 0, or the label contains "CME", "BURSAMALAYSIA" or "LIFFE" anywhere.
                // Contains is a case-sensitive substring test, so any label that merely includes
                // one of those words also goes without the prefix.
                if (f_strSymbolInfo != "" && nSegment != 0 && !f_strSymbolInfo.Contains("CME") && !f_strSymbolInfo.Contains("BURSAMALAYSIA") && !f_strSymbolInfo.Contains("LIFFE"))
                {
                    // GeneralFeed labels keep their own "FOREX" start and never get the segment
                    // name in front.
                    if (nSegment != CCommonFunctions.GeneralFeed)
                    {
                        f_strSymbolInfo = CCommonFunctions.GetStringForSegment(nSegment) + " " + f_strSymbolInfo;
                    }
                }
                else
                {
                    f_strSymbolInfo = f_strSymbolInfo;
                }
                // A return of 0 means control reached the tail, not that a label was built.
                // Unmatched cases also return 0, with f_strSymbolInfo changed only by the tail.
                return (0);
            }
            catch (Exception eException)
            {
                // Any exception is logged with its message and turned into -1. Examples include a
                // badly formatted number, a key with too few fields, an exchange symbol without a
                // colon, an expiry outside the DateTime range, or a failure inside a data object.
                // Only the message is written, not the exception type or stack trace.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart", eException.Message,
                    (Int16)TPErrorType.Inform);
                return (-1);
            }

        }
    }
}
