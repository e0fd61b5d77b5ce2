/*
 * Builds a readable instrument label for a pipe-delimited alert key by routing it to the right
 * per-market data store. GetSymbolInfo splits the key and reads its first four fields as file
 * type, segment code, instrument identifier and exchange code. Nested switches on these values
 * pick one branch, which parses any further key fields and passes them to a lookup on a member
 * data object. The branch then joins text fields from the returned record with spaces, sometimes
 * adding an expiry date, a scaled strike price or a session tag. A lookup that returns -1 ends the
 * call with -1, often after a log entry; otherwise the label is trimmed and 0 is returned.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;

using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using VelviNor;
using TickerPlant_TPContributors;
using TickerPlant_DGCX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_MCX_SE;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_SMX;
using TickerPlant_LIFFE;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;


namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns 0 after writing a label into f_strSymbolInfo, or -1 when key creation, an expiry
        /// check or a lookup reports failure. The caller must pass a non-null string: a key whose
        /// codes match no case leaves the label untouched, and the final Trim still runs on it.
        /// Nothing in this method catches exceptions, so parsing errors from Convert or from
        /// indexing past the last key field reach the caller. On each -1 path the return happens
        /// before the label is assigned, so the label is left as the caller passed it.
        /// </summary>
        public short GetSymbolInfo(String f_strKey, ref String f_strSymbolInfo)
        {
            // Filled only by the CreateKey helpers in the BSE branch. Those helpers signal failure
            // with -1, and the branch then aborts with a log entry before it does any data access.
            String _strKey = "";
            // Several BSE and CCIL lookups report a broadcast length through this ref value. The
            // BSE equity branch is the only one that reads it: a result of 0 there means no scrip
            // record was delivered and switches to the market breadth master.
            short _nBroadCastLength = 0;
            string l_strKey = f_strKey;
            // Fields are separated by '|'. Positions 0 to 3 are always read here; what positions 4
            // and up hold depends on the branch chosen. Example: a key starting 4|2|1|7 selects
            // NSE segment 2 with exchange code 7, and that branch never looks at the instrument
            // identifier 1.
            string[] token = l_strKey.Split('|');
            // Convert.ToInt32 throws FormatException for non-numeric text and OverflowException
            // for values outside int. A key with fewer than four fields makes the indexing throw
            // IndexOutOfRangeException. None of these are caught here.
            int nTDBFileType = Convert.ToInt32(token[0]);
            // Selects the sub-branch inside a market. A segment value not listed for the chosen
            // market matches no case, so the label keeps the value the caller passed and the
            // method still returns 0.
            int nSegmentCode = Convert.ToInt32(token[1]); ;
            // Many markets switch on this a second time to choose between a scrip lookup and an
            // index master lookup. COMEX, NYMEX, LIFFE, DCE, NSE segments 2 to 5 and several
            // others ignore it entirely.
            int nInstrumentIdentifier = Convert.ToInt32(token[2]);
            // Passed as the record identifier to most lookups. CCIL segments 3, 4, 5 and 7 parse
            // token[3] again and pass it as nSegmentIndicator, so they use the same number under a
            // different name.
            int nExchangeCode = Convert.ToInt32(token[3]);

            // The top-level switch picks the market by file type. Every case ends in break, so
            // exactly one market branch runs per call and control always reaches the final Trim
            // unless a branch returns -1 first.
            switch (nTDBFileType)
            {
                // File type 3 is handled only for segment 1, with instrument identifier 1 reading
                // an equity scrip and 3 reading an index master; every other combination falls
                // through.
                case 3:
                    {
                        switch (nSegmentCode)
                        {
                            case 1:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 1:
                                            {
                                                // A fresh object is created so the ref lookup has an
                                                // instance to fill. It is set to null later when the
                                                // breadth fallback runs, and the null test below
                                                // uses that to tell the two outcomes apart.
                                                TickerPlant_BSE.CTickerPlantBSEEQScripInfo objLorvaDexBSEEQScrip = new TickerPlant_BSE.CTickerPlantBSEEQScripInfo();

                                                // Key creation uses the file type, segment and
                                                // exchange code. A -1 result is logged and ends the
                                                // call before any lookup, so a bad code never
                                                // reaches the data store.
                                                if (-1 == CBSEEQScripInfo.CreateKey(nTDBFileType, nSegmentCode, nExchangeCode, ref _strKey))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "CBSEEQScripInfo.CreateKey() Failed.", 1);
                                                    return -1;
                                                }
                                                // Besides its return value, the lookup reports a
                                                // broadcast length through _nBroadCastLength, and
                                                // that length decides whether the scrip record or
                                                // the breadth record supplies the label.
                                                if (-1 == m_objBSEDataInfo.GetBSEEQScrip(nExchangeCode, ref _nBroadCastLength, ref objLorvaDexBSEEQScrip))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetBSEEQScrip() Failed.", 1);
                                                    return -1;
                                                }
                                                // A broadcast length of 0 is taken to mean no equity
                                                // scrip came back for this code, so the same
                                                // exchange code is looked up in the market breadth
                                                // master instead.
                                                if (_nBroadCastLength == 0)
                                                {
                                                    CTickerPlantEquityMarketBreadthIndicatorInfo objLorvaDexMarketBreadthIndicatorInfo = new CTickerPlantEquityMarketBreadthIndicatorInfo();
                                                    int ret = (-1);
                                                    // ret starts at -1 and is overwritten by the lookup,
                                                    // so only an explicit non-failure result lets
                                                    // processing continue to the symbol.
                                                    ret = m_objBSEDataInfo.GetBSEEQMarketBreadthMasterRecord(nExchangeCode, ref _nBroadCastLength, ref objLorvaDexMarketBreadthIndicatorInfo);
                                                    if (-1 == ret)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetBSEEQMarketBreadthMasterRecord() Failed.", 1);
                                                        return -1;
                                                    }
                                                    // In the fallback the label is only the breadth
                                                    // record's symbol, with no group name appended.
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMarketBreadthIndicatorInfo.m_btSymbol);
                                                    // Clearing the scrip reference stops the block below
                                                    // from overwriting the breadth symbol with fields of
                                                    // the scrip record that had a zero broadcast length.
                                                    objLorvaDexBSEEQScrip = null;
                                                }

                                                // Holds a non-null scrip here only when the
                                                // broadcast length was nonzero, so exactly one of
                                                // the two label forms is written.
                                                if (objLorvaDexBSEEQScrip != null)
                                                {
                                                    // Label is scrip id and group name with one space
                                                    // between, for example scrip id ABC and group A give
                                                    // ABC A.
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBSEEQScrip.m_objTickerPlantBSEEQScripDetail.m_btScripId) + " " +
                                                                      CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBSEEQScrip.m_objTickerPlantBSEEQScripDetail.m_btGroupName);
                                                }

                                            }
                                            break;
                                        // Instrument identifier 3 reads the BSE index master; the
                                        // broadcast length it reports is not inspected, unlike in
                                        // the equity path.
                                        case 3:
                                            {
                                                TickerPlant_BSE.CTerminalGarnoTecMasterInfo objLorvaDexBSEMasterInfo = new CTerminalGarnoTecMasterInfo();

                                                // Key creation uses the same three codes as the
                                                // equity path; a -1 result is logged and aborts
                                                // before the index lookup.
                                                if (-1 == CGarnoTecMasterInfo.CreateKey(nTDBFileType, nSegmentCode, (int)nExchangeCode, ref _strKey))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "CGarnoTecMasterInfo.CreateKey() Failed.", 1);
                                                    return -1;
                                                }
                                                // The index master lookup also fills
                                                // _nBroadCastLength, but this branch goes straight
                                                // on to the index name regardless of that length.
                                                if (-1 == m_objBSEDataInfo.GetBSEEQIndexMasterRecord(nExchangeCode, ref _nBroadCastLength, ref objLorvaDexBSEMasterInfo))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetBSEEQIndexMasterRecord() Failed.", 1);
                                                    return -1;
                                                }
                                                // The record is passed by ref, so this test covers
                                                // the lookup having cleared the reference; the label
                                                // is then the index name alone.
                                                if (objLorvaDexBSEMasterInfo != null)
                                                {
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBSEMasterInfo.m_objTerminalGarnoTecMaster.m_btIndexName);
                                                }
                                            }
                                            break;
                                    }
                                }
                                break;
                        }
                    }
                    break;

                // MCX
                case 2:
                    {
                        // Shared by both MCX segments. Each segment fills it through a different
                        // lookup, and the index master branches use their own record type instead.
                        TickerPlant_MCX.CTickerPlantMCXScripInfo objLorvaDexMCXScrip = new CTickerPlantMCXScripInfo();
                        // Segment 1 with instrument identifier 1 goes through the FAO scrip lookup
                        // and segment 2 with identifier 1 through the spot lookup. Identifier 2 in
                        // either segment reads the index master.
                        switch (nSegmentCode)
                        {
                            case 1:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 1:
                                            {
                                                // Key layout for this branch: token[4] expiry,
                                                // token[5] option type, token[6] strike price and
                                                // token[7] instrument name. All but the name are
                                                // parsed as integers, so a non-numeric value in
                                                // those positions throws.
                                                int nExpiry = Convert.ToInt32(token[4]);
                                                // The instrument name goes to the lookup as raw
                                                // ASCII bytes. Encoding.ASCII turns any character
                                                // outside ASCII into '?', so such a name cannot
                                                // match byte for byte.
                                                byte[] btInstrumentName = Encoding.ASCII.GetBytes(token[7]);
                                                int nOptionType = Convert.ToInt32(token[5]);
                                                int nStrikePrice = Convert.ToInt32(token[6]);

                                                // All five key values plus the exchange code are
                                                // passed to the lookup; a -1 result is logged and
                                                // aborts.
                                                if (-1 == m_objMCXDataInfo.GetMCXFAOScripInfo(nExchangeCode, nExpiry, btInstrumentName, nOptionType, nStrikePrice, ref objLorvaDexMCXScrip))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetMCXFAOScripInfo() Failed.", 1);
                                                    return -1;
                                                }
                                                // MCX expiry values are read as seconds from the
                                                // start of 1970, unlike the 1980 base used by most
                                                // other markets here. No culture is passed to
                                                // ToString, so the month abbreviation follows the
                                                // current culture before it is uppercased; an offset
                                                // of 86400 lands one day after the base.
                                                DateTime baseTime = new DateTime(1970, 1, 1);
                                                // The record's original expiry date is formatted,
                                                // not the expiry sent in the key, so the label
                                                // reflects the stored contract.
                                                DateTime timestamp = baseTime.AddSeconds(objLorvaDexMCXScrip.m_objScripDetail.m_nOriginalExpiryDate);
                                                String strDate = timestamp.ToString("ddMMMyyyy").ToUpper();

                                                // The label is set only when the record has a
                                                // non-empty instrument code. Otherwise the method
                                                // still returns 0 with the label left as the caller
                                                // passed it.
                                                if (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMCXScrip.m_objScripDetail.m_btInstrumentCode) != "")
                                                {
                                                    // Label shape is instrument code, one space, then
                                                    // the uppercased date, for example CODE followed by
                                                    // the base date when the stored expiry is 0.
                                                    f_strSymbolInfo =
                                                        CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMCXScrip.m_objScripDetail.m_btInstrumentCode)
                                                    + " " +
                                                    strDate;
                                                }
                                            }
                                            break;
                                        case 2:
                                            {
                                                // The index master lookup needs only file type,
                                                // segment and exchange code from the key; no fields
                                                // beyond token[3] are read here.
                                                TickerPlant_MCX.CTerminalMCXIndexMasterInfo objLorvaDexMCXMasterInfo = new CTerminalMCXIndexMasterInfo();
                                                // A -1 result is logged and aborts; on success the
                                                // label is the MCX index name alone.
                                                if (-1 == m_objMCXDataInfo.GetMCXIndexMasterRecord(nTDBFileType, nSegmentCode, nExchangeCode, ref objLorvaDexMCXMasterInfo))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetMCXIndexMasterRecord() Failed.", 1);
                                                    return -1;
                                                }
                                                f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMCXMasterInfo.m_objTerminalMCXIndexMaster.m_btMCXIndexName);
                                            }
                                            break;
                                    }
                                }
                                break;
                            case 2:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 1:
                                            {
                                                // For spot scrips token[4] is parsed as an integer
                                                // and passed as the scrip instrument name, together
                                                // with the exchange code.
                                                int nScripinstrumentname = Convert.ToInt32(token[4]);
                                                // A -1 result is logged and aborts. On success the
                                                // label is the instrument code alone, with no date,
                                                // unlike the segment 1 scrip branch.
                                                if (-1 == m_objMCXDataInfo.GetMCXSpotScripInfo((int)nExchangeCode, nScripinstrumentname, ref objLorvaDexMCXScrip))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetMCXSpotScripInfo() Failed.", 1);
                                                    return -1;
                                                }

                                                f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMCXScrip.m_objScripDetail.m_btInstrumentCode);
                                            }
                                            break;
                                        case 2:
                                            {
                                                // Same index master call as segment 1, with segment
                                                // code 2 passed through to the lookup.
                                                TickerPlant_MCX.CTerminalMCXIndexMasterInfo objLorvaDexMCXMasterInfo = new CTerminalMCXIndexMasterInfo();
                                                // A -1 result is logged and aborts; otherwise the
                                                // label is the index name.
                                                if (-1 == m_objMCXDataInfo.GetMCXIndexMasterRecord(nTDBFileType, nSegmentCode, nExchangeCode, ref objLorvaDexMCXMasterInfo))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetMCXIndexMasterRecord() Failed.", 1);
                                                    return -1;
                                                }
                                                f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMCXMasterInfo.m_objTerminalMCXIndexMaster.m_btMCXIndexName);
                                            }
                                            break;
                                    }
                                }
                                break;
                        }
                    }
                    break;

                // DGCX..
                case 10:
                    {
                        // Two record types are prepared up front: the scrip type used by segment 1
                        // and the FNO type used by segment 2. Only the one for the matching
                        // segment is filled.
                        TickerPlant_DGCX.CTickerPlantDGCXScripInfo objLorvaDexDGCXScrip = new TickerPlant_DGCX.CTickerPlantDGCXScripInfo();
                        TickerPlant_DGCX.CTickerPlantDGCXFNOScripInfo objLorvaDexDGCXFNOScrip = new TickerPlant_DGCX.CTickerPlantDGCXFNOScripInfo();
                        switch (nSegmentCode)
                        {
                            case 1:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 1:
                                            {
                                                // Key layout: token[4] numeric scrip instrument
                                                // name, token[5] option type, token[6] strike and
                                                // token[7] instrument name bytes. The same layout is
                                                // used by the SMX, GBOT and BFX branches further
                                                // down.
                                                int nScripinstrumentname = Convert.ToInt32(token[4]);
                                                byte[] btInstrumentName = Encoding.ASCII.GetBytes(token[7]);
                                                int nOptionType = Convert.ToInt32(token[5]);
                                                int nStrikePrice = Convert.ToInt32(token[6]);

                                                // The record is passed without ref, so the local
                                                // reference cannot be swapped and the object created
                                                // above is the one read afterwards. A -1 result is
                                                // logged and aborts.
                                                if (-1 == m_objDGCXDataInfo.GetDGCXFAOScripInfo(nExchangeCode, nScripinstrumentname, nOptionType, nStrikePrice, btInstrumentName, objLorvaDexDGCXScrip))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetDGCXFAOScripInfo() Failed.", 1);
                                                    return -1;
                                                }
                                                // DGCX expiry values count seconds from the start of
                                                // 1980; the date is formatted before the instrument
                                                // check and is left out of the label when the
                                                // display symbol is used alone.
                                                DateTime baseTime = new DateTime(1980, 1, 1);
                                                DateTime timestamp = baseTime.AddSeconds(objLorvaDexDGCXScrip.m_objLorvaDexDGCXScripDetail.m_nExpiryDate);
                                                String strDate = timestamp.ToString("ddMMMyyyy").ToUpper();

                                                // Instrument id 4 in the record gets the display
                                                // symbol alone, without date, strike or option type.
                                                // Any other id gets the full composite label built
                                                // below.
                                                if (objLorvaDexDGCXScrip.m_objLorvaDexDGCXScripDetail.m_nInstrumentID == 4)
                                                {
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexDGCXScrip.m_objLorvaDexDGCXScripDetail.m_btDisplaySymbol);
                                                }
                                                else
                                                {
                                                    String strOptionType = "";
                                                    String strStrikePrice = "";
                                                    // XX in the option type field is treated as no
                                                    // option type, so it is left out of the label rather
                                                    // than printed.
                                                    if (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexDGCXScrip.m_objLorvaDexDGCXScripDetail.m_btOptionType) != "XX")
                                                    {
                                                        strOptionType = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexDGCXScrip.m_objLorvaDexDGCXScripDetail.m_btOptionType);
                                                    }

                                                    // A zero strike is skipped, so the label never shows
                                                    // 0.00; the strike string then stays empty.
                                                    if (objLorvaDexDGCXScrip.m_objLorvaDexDGCXScripDetail.m_nStrikePrice != 0)
                                                    {
                                                        // Dividing by 1 and rounding to four places leaves
                                                        // the integer as it is, so the effective scaling is
                                                        // a multiply by 0.01. A stored 123456 becomes
                                                        // 1234.56, formatted with two decimals.
                                                        decimal dstrikeprice = Math.Round((decimal)objLorvaDexDGCXScrip.m_objLorvaDexDGCXScripDetail.m_nStrikePrice / 1, 4) * (decimal)0.01;
                                                        strStrikePrice = dstrikeprice.ToString("0.00");

                                                    }
                                                    // Parts are always joined with single spaces, so an
                                                    // empty strike and option type leave trailing
                                                    // spaces. For example symbol SYM, a date and option
                                                    // XX with strike 0 give SYM, the date and two
                                                    // spaces, and the final Trim removes those spaces.
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexDGCXScrip.m_objLorvaDexDGCXScripDetail.m_btDisplaySymbol)
                                                    + " " +
                                                    strDate
                                                    + " " +
                                                    strStrikePrice
                                                    + " " +
                                                    strOptionType;
                                                }
                                            }
                                            break;
                                    }
                                }
                                break;
                            case 2:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        // Segment 2 uses instrument identifier 7. token[4] carries
                                        // the exchange symbol and token[5] the instrument security
                                        // id, both passed as ASCII bytes.
                                        case 7:
                                            {
                                                byte[] btExchangeSymbol = Encoding.ASCII.GetBytes(token[4]);
                                                byte[] btInstrumentSecurityID = Encoding.ASCII.GetBytes(token[5]);

                                                // FNO lookup, again without ref, so the object
                                                // created at the top of this case is the one read. A
                                                // -1 result is logged and aborts.
                                                if (-1 == m_objDGCXDataInfo.GetDGCXFNOScripInfo(nExchangeCode, btExchangeSymbol, btInstrumentSecurityID, objLorvaDexDGCXFNOScrip))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetDGCXFNOScripInfo() Failed.", 1);
                                                    return -1;
                                                }
                                                // Same 1980 base as segment 1, read from the FNO
                                                // detail record's own expiry field.
                                                DateTime baseTime = new DateTime(1980, 1, 1);
                                                DateTime timestamp = baseTime.AddSeconds(objLorvaDexDGCXFNOScrip.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate);
                                                String strDate = timestamp.ToString("ddMMMyyyy").ToUpper();

                                                // The FNO record names the field m_nInstrumentId;
                                                // the value 4 again selects the display-symbol-only
                                                // label.
                                                if (objLorvaDexDGCXFNOScrip.m_objTickerPlantDGCXFNOScripDetail.m_nInstrumentId == 4)
                                                {
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexDGCXFNOScrip.m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol);
                                                }
                                                else
                                                {
                                                    String strOptionType = "";
                                                    String strStrikePrice = "";
                                                    // XX is dropped from the label, as in segment 1.
                                                    if (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexDGCXFNOScrip.m_objTickerPlantDGCXFNOScripDetail.m_btOptionType) != "XX")
                                                    {
                                                        strOptionType = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexDGCXFNOScrip.m_objTickerPlantDGCXFNOScripDetail.m_btOptionType);
                                                    }

                                                    if (objLorvaDexDGCXFNOScrip.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePrice != 0)
                                                    {
                                                        // Same 0.01 scaling as segment 1: a stored 5000
                                                        // becomes 50.00.
                                                        decimal dstrikeprice = Math.Round((decimal)objLorvaDexDGCXFNOScrip.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePrice / 1, 4) * (decimal)0.01;
                                                        strStrikePrice = dstrikeprice.ToString("0.00");

                                                    }
                                                    // Same four-part label as segment 1; empty parts
                                                    // leave spaces that only the final Trim can remove
                                                    // when they trail.
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexDGCXFNOScrip.m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol)
                                                    + " " +
                                                    strDate
                                                    + " " +
                                                    strStrikePrice
                                                    + " " +
                                                    strOptionType;
                                                }
                                            }
                                            break;
                                    }
                                }
                                break;
                        }
                    }
                    break;

                //NCDEX
                case 9:
                    {
                        // Shared by the FAO and spot branches, which both fill it by ref; the
                        // index master branches use a separate record type.
                        TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo objLorvaDexNcdexScrip = new CTickerPlantNCDEXScripInfo();
                        switch (nSegmentCode)
                        {
                            case 1:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 1:
                                            {
                                                // Key layout here: token[4] instrument group,
                                                // token[5] option type, token[6] strike, token[7]
                                                // instrument name and token[9] scrip instrument
                                                // name. token[8] is not read.
                                                byte[] btScripInstrumentName = Encoding.ASCII.GetBytes(token[9]);
                                                byte[] btInstrumentName = Encoding.ASCII.GetBytes(token[7]);
                                                int nOptionType = Convert.ToInt32(token[5]);
                                                int nStrikePrice = Convert.ToInt32(token[6]);
                                                // The instrument group is also compared as text
                                                // against OPTFUT below, so its exact spelling in the
                                                // key decides the label layout.
                                                byte[] btInstrumentGroup = Encoding.ASCII.GetBytes(token[4]);

                                                // Keeps the raw text of token[9] for the fallback
                                                // label used when the record lacks a symbol or an
                                                // expiry.
                                                string btsymboldata = token[9];

                                                // All key values go to the by-ref lookup; a -1
                                                // result is logged and aborts.
                                                if (-1 == m_objNCDEXDataInfo.GetNCDEXFAOScripInfo(nExchangeCode, btInstrumentGroup, nOptionType, nStrikePrice, btInstrumentName, btScripInstrumentName, ref objLorvaDexNcdexScrip))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetNCDEXFAOScripInfo() Failed.", 1);
                                                    return -1;
                                                }

                                                // NCDEX dates count seconds from the start of 1980.
                                                // The three strings start empty, so any part that is
                                                // not filled in drops out of the joined label.
                                                DateTime baseTime = new DateTime(1980, 1, 1);
                                                String strExpiryDate = "";
                                                String strOptionType = "";
                                                String strStrikePrice = "";

                                                // The instrument group from the key, not the record,
                                                // decides the layout. OPTFUT gets symbol, date,
                                                // strike and option type; any other group gets
                                                // symbol and date only. The comparison is ordinal
                                                // and case-sensitive.
                                                if (token[4] != "OPTFUT")
                                                {
                                                    // Record data is used only when the symbol is
                                                    // non-empty and the expiry is nonzero; either one
                                                    // missing switches to the key-based fallback.
                                                    if (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNcdexScrip.m_objTickerPlantSCripDetail.m_btSymbol) != ""
                                                        && objLorvaDexNcdexScrip.m_objTickerPlantSCripDetail.m_nExpiryDate != 0)
                                                    {
                                                        // Example: a stored expiry of 172800 seconds lands
                                                        // two days after the base and is formatted as day,
                                                        // uppercased month abbreviation and year.
                                                        DateTime timestamp = baseTime.AddSeconds(objLorvaDexNcdexScrip.m_objTickerPlantSCripDetail.m_nExpiryDate);
                                                        strExpiryDate = timestamp.ToString("ddMMMyyyy").ToUpper();
                                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNcdexScrip.m_objTickerPlantSCripDetail.m_btSymbol) + " " +
                                                        strExpiryDate;
                                                    }
                                                    else
                                                    {
                                                        // Fallback: the value parsed from token[5] as
                                                        // nOptionType is read as seconds from 1980 and
                                                        // token[9] supplies the symbol, so the whole label
                                                        // is built from the key.
                                                        DateTime timestamp = baseTime.AddSeconds(nOptionType);
                                                        strExpiryDate = timestamp.ToString("ddMMMyyyy").ToUpper();
                                                        f_strSymbolInfo = btsymboldata + " " +
                                                        strExpiryDate;
                                                    }
                                                }
                                                else
                                                {
                                                    // The option layout reads the record symbol, strike
                                                    // and option type in any case; only the date is
                                                    // skipped when symbol or expiry is missing.
                                                    if (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNcdexScrip.m_objTickerPlantSCripDetail.m_btSymbol) != ""
                                                        && objLorvaDexNcdexScrip.m_objTickerPlantSCripDetail.m_nExpiryDate != 0)
                                                    {
                                                        DateTime timestamp = baseTime.AddSeconds(objLorvaDexNcdexScrip.m_objTickerPlantSCripDetail.m_nExpiryDate);
                                                        strExpiryDate = timestamp.ToString("ddMMMyyyy").ToUpper();
                                                    }

                                                    // XX is dropped from the label, as in the other
                                                    // option layouts.
                                                    if (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNcdexScrip.m_objTickerPlantSCripDetail.m_btOptionType) != "XX")
                                                    {
                                                        strOptionType = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNcdexScrip.m_objTickerPlantSCripDetail.m_btOptionType);
                                                    }

                                                    if (objLorvaDexNcdexScrip.m_objTickerPlantSCripDetail.m_nStrikePrice != 0)
                                                    {
                                                        // NCDEX strikes are divided by 100 and rounded to
                                                        // two places: a stored 250050 becomes 2500.50.
                                                        decimal nNcdexscriptlocator = Convert.ToDecimal(objLorvaDexNcdexScrip.m_objTickerPlantSCripDetail.m_nStrikePrice) / 100;
                                                        decimal dstrikeprice = Math.Round(nNcdexscriptlocator, 2);
                                                        strStrikePrice = dstrikeprice.ToString("0.00");

                                                    }
                                                    // Parts are joined with spaces. When the date is
                                                    // empty the label holds a double space between
                                                    // symbol and strike, which stays because Trim only
                                                    // removes leading and trailing spaces.
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNcdexScrip.m_objTickerPlantSCripDetail.m_btSymbol)
                                                    + " " +
                                                    strExpiryDate.ToUpper()
                                                    + " " +
                                                    strStrikePrice
                                                    + " " +
                                                    strOptionType;
                                                }
                                            }
                                            break;
                                        case 2:
                                            {
                                                // NCDEX index master, keyed by file type, segment
                                                // and exchange code.
                                                TickerPlant_NCDEX.CTickerPlantNCDEXIndexMasterInfo objLorvaDexNCDEXIndexMasterInfo = new CTickerPlantNCDEXIndexMasterInfo();
                                                // A -1 result is logged and aborts; otherwise the
                                                // label is the NCDEX index name.
                                                if (-1 == m_objNCDEXDataInfo.GetNCDEXIndexMasterRecord(nTDBFileType, nSegmentCode, nExchangeCode, ref objLorvaDexNCDEXIndexMasterInfo))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetNCDEXIndexMasterRecord() Failed.", 1);
                                                    return -1;
                                                }
                                                f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNCDEXIndexMasterInfo.m_objNCDEXIndexMasterRecord.m_btNCDEXIndexName);
                                            }
                                            break;
                                    }

                                }
                                break;
                            case 2:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 1:
                                            {
                                                // Spot entries are keyed by token[4] alone, passed
                                                // as ASCII bytes.
                                                byte[] btSpotScripName = Encoding.ASCII.GetBytes(token[4]);

                                                // A -1 result is logged and aborts.
                                                if (-1 == m_objNCDEXDataInfo.GetNCDEXSpotScripInfo((int)nExchangeCode, btSpotScripName, ref objLorvaDexNcdexScrip))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetNCDEXSpotScripInfo() Failed.", 1);
                                                    return -1;
                                                }
                                                // When the record's symbol is empty the label falls
                                                // back to the bytes sent in the key, converted with
                                                // the same RemoveTrailingNullChar call, so a spot
                                                // key still yields a label.
                                                if (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNcdexScrip.m_objTickerPlantSCripDetail.m_btSymbol) != "")
                                                {
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNcdexScrip.m_objTickerPlantSCripDetail.m_btSymbol);
                                                }
                                                else
                                                {
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(btSpotScripName);
                                                }
                                            }
                                            break;
                                        case 2:
                                            {
                                                // Same index master call as segment 1, with segment
                                                // code 2 passed through.
                                                TickerPlant_NCDEX.CTickerPlantNCDEXIndexMasterInfo objLorvaDexNCDEXIndexMasterInfo = new CTickerPlantNCDEXIndexMasterInfo();
                                                // A -1 result is logged and aborts; otherwise the
                                                // label is the index name.
                                                if (-1 == m_objNCDEXDataInfo.GetNCDEXIndexMasterRecord(nTDBFileType, nSegmentCode, nExchangeCode, ref objLorvaDexNCDEXIndexMasterInfo))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetNCDEXIndexMasterRecord() Failed.", 1);
                                                    return -1;
                                                }
                                                f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNCDEXIndexMasterInfo.m_objNCDEXIndexMasterRecord.m_btNCDEXIndexName);
                                            }
                                            break;
                                    }
                                }
                                break;
                        }

                    }
                    break;

                // COMEX
                case 5:
                    {
                        switch (nSegmentCode)
                        {
                            case 1:
                                {
                                    // Only segment 1 is handled, and the instrument identifier is
                                    // not consulted. token[4] carries the exchange symbol used for
                                    // the lookup.
                                    TickerPlant_COMEX.CTickerPlantCOMEXScripInfo objLorvaDexCOMEXScripInfo = new CTickerPlantCOMEXScripInfo();
                                    String strSymbol = "";
                                    String strExchangeSymbol = "";
                                    byte[] szExchangeSymbol = Encoding.ASCII.GetBytes(token[4]);

                                    // By-ref lookup; a -1 result is logged and aborts.
                                    if (-1 == m_objCOMEXDataInfo.GetCOMEXFAOScripInfo(nExchangeCode, szExchangeSymbol, ref objLorvaDexCOMEXScripInfo))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetCOMEXFAOScripInfo() Failed.", 1);
                                        return -1;
                                    }
                                    // Covers the lookup clearing the reference; only a filled
                                    // record produces a label.
                                    if (objLorvaDexCOMEXScripInfo != null)
                                    {
                                        // Session indicator 1 adds RTH and 2 adds ETH. Any other
                                        // value leaves the tag empty, so the label ends in a space
                                        // until the final Trim.
                                        if (objLorvaDexCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nSessionIndicator == 1)
                                        {
                                            strSymbol = "RTH";
                                        }
                                        else if (objLorvaDexCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nSessionIndicator == 2)
                                        {
                                            strSymbol = "ETH";
                                        }
                                        // The record's exchange symbol, not the key text, is the
                                        // source for the middle part of the label.
                                        strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol);
                                        // Keeps only the text after the last colon. With no colon
                                        // LastIndexOf returns -1, so the cut starts at 0 and the
                                        // whole string is kept; A:B:C becomes C.
                                        strExchangeSymbol = strExchangeSymbol.Substring(strExchangeSymbol.LastIndexOf(':') + 1);
                                        // Each backslash becomes a space, so B\C becomes B C.
                                        strExchangeSymbol = strExchangeSymbol.Replace("\\", " ");
                                        // Label is record symbol, shortened exchange symbol and
                                        // session tag, each separated by one space.
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btSymbol) + " " +
                                        strExchangeSymbol + " " +
                                        strSymbol;
                                    }
                                }
                                break;
                        }
                    }
                    break;

                // NYMEX
                case 8:
                    {
                        switch (nSegmentCode)
                        {
                            case 1:
                                {
                                    // Same flow as COMEX with NYMEX types: token[4] exchange
                                    // symbol bytes key a by-ref lookup, and a -1 result is logged
                                    // and aborts.
                                    TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo objLorvaDexNYMEXScripInfo = new CTickerPlantNYMEXScripInfo();
                                    String strSymbol = "";
                                    byte[] szExchangeSymbol = Encoding.ASCII.GetBytes(token[4]);
                                    String strExchangeSymbol = "";

                                    if (-1 == m_objNYMEXDataInfo.GetNYMEXFAOScripInfo(nExchangeCode, szExchangeSymbol, ref objLorvaDexNYMEXScripInfo))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetNYMEXFAOScripInfo() Failed.", 1);
                                        return -1;
                                    }
                                    // Covers the lookup clearing the reference.
                                    if (objLorvaDexNYMEXScripInfo != null)
                                    {
                                        // A switch replaces the COMEX if-chain with the same
                                        // mapping: 2 to ETH, 1 to RTH, any other value to no tag.
                                        switch (objLorvaDexNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nSessionIndicator)
                                        {
                                            case 2:
                                                strSymbol = "ETH";
                                                break;
                                            case 1:
                                                strSymbol = "RTH";
                                                break;
                                        }
                                        strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol);
                                        // The part after the last colon is kept and backslashes
                                        // become spaces, exactly as for COMEX.
                                        strExchangeSymbol = strExchangeSymbol.Substring(strExchangeSymbol.LastIndexOf(':') + 1);
                                        strExchangeSymbol = strExchangeSymbol.Replace("\\", " ");
                                        // Label: symbol, shortened exchange symbol and session tag
                                        // with single spaces between them.
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btSymbol) + " " +
                                        strExchangeSymbol + " " +
                                        strSymbol;
                                    }
                                }
                                break;
                        }
                    }
                    break;

                //NSE
                case 4:
                    {
                        // Segments 1, 2, 4 and 5 are handled; segment 3 and any other value match
                        // no case and leave the label unchanged.
                        switch (nSegmentCode)
                        {
                            case 1:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 1:
                                            {
                                                // token[4] is the scrip id as ASCII bytes and is
                                                // reused unchanged for the breadth fallback.
                                                TickerPlant_NSE.CTickerPlantNSEEQScripInfo objLorvaDexNSEEQScrip = new CTickerPlantNSEEQScripInfo();
                                                byte[] btScripId = Encoding.ASCII.GetBytes(token[4]);

                                                // Convert.ToByte('N') passes the byte 78 to the
                                                // lookup. A -1 here does not abort: the market
                                                // breadth master is tried with the same scrip id
                                                // before giving up.
                                                if (-1 == m_objNSEDataInfo.GetNSEEQScrip(nExchangeCode, btScripId, Convert.ToByte('N'), ref objLorvaDexNSEEQScrip))
                                                {
                                                    CTickerPlantEquityMarketBreadthIndicatorInfo objLorvaDexMarketBreadthIndicatorInfo = new CTickerPlantEquityMarketBreadthIndicatorInfo();
                                                    // Only when both lookups fail is an error logged,
                                                    // and the message names GetNSEEQScrip even though
                                                    // the breadth lookup was the last one tried.
                                                    if (-1 == m_objNSEDataInfo.GetNSEEQMarketBreadthMasterRecord(nExchangeCode, btScripId, ref objLorvaDexMarketBreadthIndicatorInfo))
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetNSEEQScrip() Failed.", 1);
                                                        return -1;
                                                    }
                                                    // Breadth fallback label is the symbol alone,
                                                    // without a series.
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMarketBreadthIndicatorInfo.m_btSymbol);
                                                    // Nulling the scrip reference skips the
                                                    // symbol-and-series block below, so the breadth
                                                    // symbol stays as the label.
                                                    objLorvaDexNSEEQScrip = null;
                                                }
                                                if (objLorvaDexNSEEQScrip != null)
                                                {
                                                    // Normal label is symbol and series with one space,
                                                    // for example ABC and S1 give ABC S1.
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNSEEQScrip.m_objScripDetail.m_btSymbol) + " " +
                                                    CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNSEEQScrip.m_objScripDetail.m_btSeries);
                                                }
                                            }
                                            break;
                                        case 2:
                                            {
                                                // Index master lookup keyed by file type, segment
                                                // and exchange code.
                                                TickerPlant_NSE.CTickerPlantNSEEQIndexMasterInfo objLorvaDexNSEMasterInfo = new CTickerPlantNSEEQIndexMasterInfo();
                                                // A -1 result is logged and aborts; the label is the
                                                // index name when the record is present.
                                                if (-1 == m_objNSEDataInfo.GetNSEIndexMasterRecord(nTDBFileType, nSegmentCode, nExchangeCode, ref objLorvaDexNSEMasterInfo))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetNSEIndexMasterRecord() Failed.", 1);
                                                    return -1;
                                                }
                                                if (objLorvaDexNSEMasterInfo != null)
                                                {
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNSEMasterInfo.m_objIndexMasterRecord.m_btIndexName);
                                                }
                                            }
                                            break;
                                    }
                                }
                                break;
                            case 2:
                                {
                                    // Segment 2 reads a derivative scrip whose lookup takes scrip
                                    // id, expiry, strike and instrument type from the key together
                                    // with the exchange code.
                                    TickerPlant_NSE.CTickerPlantNSEFAOScripInfo objLorvaDexNSEFAOScrip = new CTickerPlantNSEFAOScripInfo();

                                    // The sized arrays are replaced by GetBytes two lines down, so
                                    // the 7 and 3 byte sizes do not limit the values taken from
                                    // the key.
                                    byte[] btScripId = new byte[7];
                                    byte[] btInstType = new byte[3];
                                    // Key layout: token[4] scrip id, token[5] expiry, token[6]
                                    // strike and token[7] instrument type; expiry and strike are
                                    // parsed as integers.
                                    btScripId = Encoding.ASCII.GetBytes(token[4]);
                                    btInstType = Encoding.ASCII.GetBytes(token[7]);
                                    int nStrikePrice = Convert.ToInt32(token[6]);
                                    int nExpiryDate = Convert.ToInt32(token[5]);

                                    // A -1 result is logged and aborts.
                                    if (-1 == m_objNSEDataInfo.GetNSEFAOScrip(nExchangeCode, btScripId, nExpiryDate, nStrikePrice, btInstType, ref objLorvaDexNSEFAOScrip))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetNSEFAOScrip() Failed.", 1);
                                        return -1;
                                    }
                                    if (objLorvaDexNSEFAOScrip != null)
                                    {
                                        // Expiry seconds use the 1980 base; option type and strike
                                        // start empty so they drop out when absent.
                                        DateTime baseTime = new DateTime(1980, 1, 1);
                                        String strOptionType = "";
                                        String strStrikePrice = "";

                                        // XX is dropped from the label.
                                        if (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNSEFAOScrip.m_objTickerPlantScripDetail.m_btOptionType) != "XX")
                                        {
                                            strOptionType = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNSEFAOScrip.m_objTickerPlantScripDetail.m_btOptionType);
                                        }

                                        if (objLorvaDexNSEFAOScrip.m_objTickerPlantScripDetail.m_nStrikePrice != 0)
                                        {
                                            // NSE strikes are divided by 100 and rounded to two
                                            // places: a stored 1850000 becomes 18500.00.
                                            decimal dstrikeprice = Math.Round((decimal)objLorvaDexNSEFAOScrip.m_objTickerPlantScripDetail.m_nStrikePrice / 100, 2);
                                            strStrikePrice = dstrikeprice.ToString("0.00");
                                        }

                                        // The date comes from the record expiry. Taking .Date
                                        // removes the time of day first, which does not change the
                                        // ddMMMyyyy text. Missing strike and option type leave
                                        // trailing spaces for the final Trim.
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNSEFAOScrip.m_objTickerPlantScripDetail.m_btSymbol)
                                        + " " +
                                        baseTime.AddSeconds(objLorvaDexNSEFAOScrip.m_objTickerPlantScripDetail.m_nExpiryDate).Date.ToString("ddMMMyyyy").ToUpper()
                                        + " " +
                                        strStrikePrice
                                        + " " +
                                        strOptionType;
                                    }
                                }
                                break;
                            case 4:
                                {
                                    // Segment 4 looks up by issue id from token[4]; the instrument
                                    // identifier is not consulted.
                                    TickerPlant_NSE.CTickerPlantNSEWDMScripInfo objLorvaDexNSEWDMScrip = new CTickerPlantNSEWDMScripInfo();
                                    // The 26-byte buffer is replaced by GetBytes on the next line,
                                    // so its size has no effect on the key value.
                                    byte[] btIssueID = new byte[26];
                                    btIssueID = Encoding.ASCII.GetBytes(token[4]);

                                    // A -1 result is logged and aborts; the label is the issue
                                    // description when the record is present.
                                    if (-1 == m_objNSEDataInfo.GetNSEWDMScrip(nExchangeCode, btIssueID, ref objLorvaDexNSEWDMScrip))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetNSEWDMScrip() Failed.", 1);
                                        return -1;
                                    }
                                    if (objLorvaDexNSEWDMScrip != null)
                                    {
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNSEWDMScrip.m_objScripDetail.m_btIssueDescription);
                                    }
                                }
                                break;

                            case 5:
                                {
                                    // Segment 5 uses token[4] as a security id; the 26-byte buffer
                                    // is replaced by GetBytes the same way.
                                    TickerPlant_NSE.CTickerPlantNSECORPBONDScripInfo objLorvaDexNSECORPBONDScrip = new CTickerPlantNSECORPBONDScripInfo();
                                    byte[] btSecurityId = new byte[26];
                                    btSecurityId = Encoding.ASCII.GetBytes(token[4]);

                                    // A -1 result is logged and aborts; the label is the record's
                                    // m_btFIMSymbol text.
                                    if (-1 == m_objNSEDataInfo.GetNSECORPBONDScrip(nExchangeCode, btSecurityId, ref objLorvaDexNSECORPBONDScrip))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetNSECORPBONDScrip() Failed.", 1);
                                        return -1;
                                    }
                                    if (objLorvaDexNSECORPBONDScrip != null)
                                    {
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNSECORPBONDScrip.m_objScripDetail.m_btFIMSymbol);
                                    }
                                }
                                break;
                        }
                    }
                    break;

                // NCX
                case 35:
                    {
                        switch (nSegmentCode)
                        {
                            case 1:
                                {
                                    // Segment 1 uses the same key layout as NSE segment 2:
                                    // token[4] scrip id, token[5] expiry, token[6] strike and
                                    // token[7] instrument type.
                                    TickerPlant_NCX.CTickerPlantNCXFAOScripInfo objLorvaDexNCXFAOScrip = new CTickerPlantNCXFAOScripInfo();

                                    // The sized buffers are replaced by GetBytes below, so their
                                    // sizes do not apply.
                                    byte[] btScripId = new byte[7];
                                    byte[] btInstType = new byte[3];
                                    btScripId = Encoding.ASCII.GetBytes(token[4]);
                                    btInstType = Encoding.ASCII.GetBytes(token[7]);
                                    int nStrikePrice = Convert.ToInt32(token[6]);
                                    int nExpiryDate = Convert.ToInt32(token[5]);

                                    // A -1 result is logged and aborts.
                                    if (-1 == m_objNCXDataInfo.GetNCXFAOScrip(nExchangeCode, btScripId, nExpiryDate, nStrikePrice, btInstType, ref objLorvaDexNCXFAOScrip))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetNCXFAOScrip() Failed.", 1);
                                        return -1;
                                    }
                                    if (objLorvaDexNCXFAOScrip != null)
                                    {
                                        // Dates use the 1980 base; option type and strike start
                                        // empty.
                                        DateTime baseTime = new DateTime(1980, 1, 1);
                                        String strOptionType = "";
                                        String strStrikePrice = "";

                                        // XX is dropped from the label.
                                        if (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNCXFAOScrip.m_objTickerPlantScripDetail.m_btOptionType) != "XX")
                                        {
                                            strOptionType = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNCXFAOScrip.m_objTickerPlantScripDetail.m_btOptionType);
                                        }

                                        if (objLorvaDexNCXFAOScrip.m_objTickerPlantScripDetail.m_nStrikePrice != 0)
                                        {
                                            // Segment 1 strikes carry four implied decimals: a
                                            // stored 825000 becomes 82.5000, formatted to four
                                            // places.
                                            decimal dstrikeprice = Math.Round((decimal)objLorvaDexNCXFAOScrip.m_objTickerPlantScripDetail.m_nStrikePrice / 10000, 4);
                                            strStrikePrice = dstrikeprice.ToString("0.0000");
                                        }

                                        // Label: symbol, date from the record expiry, strike and
                                        // option type, with single spaces between them.
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNCXFAOScrip.m_objTickerPlantScripDetail.m_btSymbol)
                                        + " " +
                                        baseTime.AddSeconds(objLorvaDexNCXFAOScrip.m_objTickerPlantScripDetail.m_nExpiryDate).Date.ToString("ddMMMyyyy").ToUpper()
                                        + " " +
                                        strStrikePrice
                                        + " " +
                                        strOptionType;
                                    }
                                }
                                break;
                            case 2:
                                {
                                    // Segment 2 reuses the FAO record type but fills it through
                                    // the IRD lookup, with the same key layout as segment 1.
                                    TickerPlant_NCX.CTickerPlantNCXFAOScripInfo objLorvaDexNCXFAOScrip = new CTickerPlantNCXFAOScripInfo();

                                    byte[] btScripId = new byte[7];
                                    byte[] btInstType = new byte[3];
                                    btScripId = Encoding.ASCII.GetBytes(token[4]);
                                    btInstType = Encoding.ASCII.GetBytes(token[7]);
                                    int nStrikePrice = Convert.ToInt32(token[6]);
                                    int nExpiryDate = Convert.ToInt32(token[5]);

                                    // A -1 result is logged and aborts.
                                    if (-1 == m_objNCXDataInfo.GetNCXIRDScrip(nExchangeCode, btScripId, nExpiryDate, nStrikePrice, btInstType, ref objLorvaDexNCXFAOScrip))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetNCXIRDScrip() Failed.", 1);
                                        return -1;
                                    }
                                    if (objLorvaDexNCXFAOScrip != null)
                                    {
                                        DateTime baseTime = new DateTime(1980, 1, 1);
                                        String strOptionType = "";
                                        String strStrikePrice = "";

                                        // XX is dropped from the label.
                                        if (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNCXFAOScrip.m_objTickerPlantScripDetail.m_btOptionType) != "XX")
                                        {
                                            strOptionType = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNCXFAOScrip.m_objTickerPlantScripDetail.m_btOptionType);
                                        }

                                        if (objLorvaDexNCXFAOScrip.m_objTickerPlantScripDetail.m_nStrikePrice != 0)
                                        {
                                            // Unlike segment 1 this scales by 100 to two places: a
                                            // stored 825000 becomes 8250.00.
                                            decimal dstrikeprice = Math.Round((decimal)objLorvaDexNCXFAOScrip.m_objTickerPlantScripDetail.m_nStrikePrice / 100, 2);
                                            strStrikePrice = dstrikeprice.ToString("0.00");
                                        }

                                        // Same four-part label as segment 1, differing only in how
                                        // the strike is scaled.
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexNCXFAOScrip.m_objTickerPlantScripDetail.m_btSymbol)
                                        + " " +
                                        baseTime.AddSeconds(objLorvaDexNCXFAOScrip.m_objTickerPlantScripDetail.m_nExpiryDate).Date.ToString("ddMMMyyyy").ToUpper()
                                        + " " +
                                        strStrikePrice
                                        + " " +
                                        strOptionType;
                                    }
                                }
                                break;
                        }
                    }
                    break;

                // PreciousMetal..
                case 13:
                    {
                        // Only one lookup exists for this file type, so segment code and
                        // instrument identifier are never consulted.
                        TickerPlant_PRECIOUSMETAL.CTickerPlantPreciousMetalScripInfo objLorvaDexPreciousMetalScrip = new CTickerPlantPreciousMetalScripInfo();
                        // token[4] holds the scrip symbol as ASCII bytes.
                        byte[] szScripSymbol = Encoding.ASCII.GetBytes(token[4]);

                        // A -1 result is logged and aborts; the lookup takes the record without
                        // ref.
                        if (-1 == m_objPRECIOUSMETALDataInfo.GetPreciousMetalScripInfo((int)nExchangeCode, szScripSymbol, objLorvaDexPreciousMetalScrip))
                        {
                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetPreciousMetalScripInfo() Failed.", 1);
                            return -1;
                        }

                        // Label is the record's symbol description.
                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexPreciousMetalScrip.m_objTickerPlantPreciousMetalScripDetail.m_btSymbolDescription);
                    }
                    break;

                // International FOREX..
                case 12:
                    {
                        // Shared by the forward and spot lookups; segment 3 reads into a
                        // TPContributors record instead.
                        TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXScripInfo objLorvaDexIntlFOREXScrip = new CTickerPlantIntlFOREXScripInfo();
                        switch (nSegmentCode)
                        {
                            case 1:
                                {
                                    byte[] btScripCode = new byte[21];
                                    // token[4] is the scrip code; the 21-byte buffer is replaced
                                    // by GetBytes, so its size is not enforced.
                                    btScripCode = Encoding.ASCII.GetBytes(token[4]);

                                    // A -1 result is logged and aborts; the log text reads
                                    // GetINTL_FOREXFwdScripRecord rather than the method's own
                                    // name, which matters when searching logs.
                                    if (-1 == m_objIntlFOREXDataInfo.GetIntlFOREXFwdScripInfo((int)nExchangeCode, btScripCode, objLorvaDexIntlFOREXScrip))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetINTL_FOREXFwdScripRecord() Failed.", 1);
                                        return -1;
                                    }
                                    if (objLorvaDexIntlFOREXScrip != null)
                                    {
                                        // The label comes from the key text, not the record:
                                        // backslashes become spaces and every leading F is
                                        // trimmed, so FAB\CD becomes AB CD and FFX becomes X.
                                        f_strSymbolInfo = token[4].Replace('\\', ' ').TrimStart('F');
                                    }
                                }
                                break;

                            case 2:
                                {
                                    byte[] btScripCode = new byte[21];
                                    btScripCode = Encoding.ASCII.GetBytes(token[4]);

                                    // Spot lookup into the same record; a -1 result is logged and
                                    // aborts.
                                    if (-1 == m_objIntlFOREXDataInfo.GetIntlFOREXSpotScripInfo((int)nExchangeCode, btScripCode, objLorvaDexIntlFOREXScrip))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetINTL_FOREXSpotScripRecord() Failed.", 1);
                                        return -1;
                                    }
                                    if (objLorvaDexIntlFOREXScrip != null)
                                    {
                                        // Spot label is the record's symbol.
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexIntlFOREXScrip.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol);
                                    }
                                }
                                break;

                            case 3:
                                {
                                    // Cross-currency scrips come from the TPContributors store, so
                                    // a TPContributors record is created here rather than reusing
                                    // the shared one.
                                    TickerPlant_TPContributors.CTickerPlantTPContributorsFOREXScripInfo objLorvaDexTPContributorsFOREXScrip = new TickerPlant_TPContributors.CTickerPlantTPContributorsFOREXScripInfo();

                                    // The 41-byte buffer is replaced by GetBytes, so its size is
                                    // not enforced.
                                    byte[] btScripCode = new byte[41];
                                    btScripCode = Encoding.ASCII.GetBytes(token[4]);

                                    // A -1 result is logged and aborts.
                                    if (-1 == m_objTPContributorsDataInfo.GetTPContributorsCrossCurrencyScripInfo((int)nExchangeCode, btScripCode, objLorvaDexTPContributorsFOREXScrip))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetTPContributorsCrossCurrencyScripInfo() Failed.", 1);
                                        return -1;
                                    }
                                    if (objLorvaDexIntlFOREXScrip != null)
                                    {
                                        // Label is the composite symbol of the TPContributors
                                        // record.
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexTPContributorsFOREXScrip.m_objScripDetail.m_btCompositeSymbol);
                                    }

                                    // This break sits inside the braces; it ends the case just as
                                    // the breaks placed after the braces do elsewhere.
                                    break;
                                }
                        }
                    }
                    break;

                //LME
                case 7:
                    {
                        // LME passes the segment code into the lookup instead of switching on it,
                        // so any segment value reaches the data store.
                        TickerPlant_LME.CTickerPlantLMEScripInfo objLorvaDexLMEScrip = new CTickerPlantLMEScripInfo();

                        byte[] btScripCode = new byte[21];
                        // token[4] is the scrip code; the sized buffer is replaced by GetBytes.
                        btScripCode = Encoding.ASCII.GetBytes(token[4]);

                        // A -1 result is logged and aborts; the log text names
                        // GetLMEMetalScripInfo.
                        if (-1 == m_objLMEDataInfo.GetLMEScripInfo(nSegmentCode, nExchangeCode, btScripCode, ref objLorvaDexLMEScrip))
                        {
                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetLMEMetalScripInfo() Failed.", 1);
                            return -1;
                        }
                        if (objLorvaDexLMEScrip != null)
                        {
                            // strData, read from the symbol detail field, is the text that becomes
                            // the label.
                            String strData = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexLMEScrip.m_objScripDetail.m_btSymbolDetailInfo);
                            String strCurrencyInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexLMEScrip.m_objScripDetail.m_btCurrencyName);
                            String strInstrumentName = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexLMEScrip.m_objScripDetail.m_btInstrumentName);
                            // FWD OFFICIAL, FWD UNOFFICIAL and FWD OUTRIGHT lose their FWD prefix.
                            // The comparisons are exact and case-sensitive, so any other spelling
                            // is kept as it is.
                            if ("FWD OFFICIAL".Equals(strInstrumentName))
                            {
                                strInstrumentName = "OFFICIAL";
                            }
                            else if ("FWD UNOFFICIAL".Equals(strInstrumentName))
                            {
                                strInstrumentName = "UNOFFICIAL";
                            }
                            else if ("FWD OUTRIGHT".Equals(strInstrumentName))
                            {
                                strInstrumentName = "OUTRIGHT";
                            }

                            // Label is the symbol detail text.
                            f_strSymbolInfo = strData;
                        }
                    }
                    break;

                //TPContributors
                case 17:
                    {
                        // One record serves segments 1 to 6; each segment calls its own lookup
                        // into it.
                        TickerPlant_TPContributors.CTickerPlantTPContributorsFOREXScripInfo objLorvaDexTPContributorsForexScrip = new CTickerPlantTPContributorsFOREXScripInfo();

                        // All six segments read token[4] as the scrip code, and most of them take
                        // the label from the key text rather than the record.
                        switch (nSegmentCode)
                        {
                            case 2:
                                {
                                    byte[] btScripCode = new byte[41];
                                    // The 41-byte buffer is replaced by GetBytes, so its size is
                                    // not enforced.
                                    btScripCode = Encoding.ASCII.GetBytes(token[4]);

                                    // Forward lookup; a -1 result is logged and aborts.
                                    if (-1 == m_objTPContributorsDataInfo.GetTPContributorsFWDScripInfo((int)nExchangeCode, btScripCode, objLorvaDexTPContributorsForexScrip))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetTPContributorsFWDScripInfo() Failed.", 1);
                                        return -1;
                                    }

                                    if (objLorvaDexTPContributorsForexScrip != null)
                                    {
                                        // The label is built from token[4] with backslashes turned
                                        // into spaces, so AB\CD becomes AB CD; unlike the forex
                                        // forward branch, no leading F is trimmed.
                                        f_strSymbolInfo = token[4].Replace('\\', ' ');
                                    }
                                }
                                break;
                            case 1:
                                {
                                    byte[] btScripCode = new byte[41];
                                    btScripCode = Encoding.ASCII.GetBytes(token[4]);

                                    // Spot lookup; a -1 result is logged and aborts.
                                    if (-1 == m_objTPContributorsDataInfo.GetTPContributorsSpotScripInfo((int)nExchangeCode, btScripCode, objLorvaDexTPContributorsForexScrip))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetTPContributorsSpotScripInfo() Failed.", 1);
                                        return -1;
                                    }
                                    if (objLorvaDexTPContributorsForexScrip != null)
                                    {

                                        // Same key-derived label as the forward branch.
                                        f_strSymbolInfo = token[4].Replace('\\', ' ');
                                    }
                                }
                                break;
                            case 3:
                                {
                                    byte[] btScripCode = new byte[41];
                                    btScripCode = Encoding.ASCII.GetBytes(token[4]);

                                    // Cross-currency lookup; a -1 result is logged and aborts.
                                    if (-1 == m_objTPContributorsDataInfo.GetTPContributorsCrossCurrencyScripInfo((int)nExchangeCode, btScripCode, objLorvaDexTPContributorsForexScrip))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetTPContributorsCrossCurrencyScripInfo() Failed.", 1);
                                        return -1;
                                    }
                                    if (objLorvaDexTPContributorsForexScrip != null)
                                    {
                                        // Same key-derived label.
                                        f_strSymbolInfo = token[4].Replace('\\', ' ');
                                    }
                                }
                                break;
                            case 5:
                                {
                                    byte[] btScripCode = new byte[41];
                                    btScripCode = Encoding.ASCII.GetBytes(token[4]);

                                    // Segment 5 is the only TPContributors case whose label comes
                                    // from the record, using its description field.
                                    if (-1 == m_objTPContributorsDataInfo.GetTPContributorsFOREXMIOISScripInfo((int)nExchangeCode, btScripCode, objLorvaDexTPContributorsForexScrip))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetTPContributorsFOREXMIOISScripInfo() Failed.", 1);
                                        // A -1 result ends the call before the description is
                                        // read.
                                        return -1;
                                    }
                                    if (objLorvaDexTPContributorsForexScrip != null)
                                    {
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexTPContributorsForexScrip.m_objScripDetail.m_btDescription);
                                    }
                                }
                                break;
                            case 4:
                                {
                                    byte[] btScripCode = new byte[41];
                                    btScripCode = Encoding.ASCII.GetBytes(token[4]);

                                    // A -1 result is logged and aborts.
                                    if (-1 == m_objTPContributorsDataInfo.GetTPContributorsFOREXMIFORScripInfo((int)nExchangeCode, btScripCode, objLorvaDexTPContributorsForexScrip))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetTPContributorsFOREXMIFORScripInfo() Failed.", 1);
                                        return -1;
                                    }
                                    if (objLorvaDexTPContributorsForexScrip != null)
                                    {
                                        // Key-derived label again, with backslashes as spaces.
                                        f_strSymbolInfo = token[4].Replace('\\', ' ');
                                    }
                                }
                                break;
                            case 6:
                                {
                                    byte[] btScripCode = new byte[41];
                                    btScripCode = Encoding.ASCII.GetBytes(token[4]);

                                    // A -1 result is logged and aborts.
                                    if (-1 == m_objTPContributorsDataInfo.GetTPContributorsFOREXTDRScripInfo((int)nExchangeCode, btScripCode, objLorvaDexTPContributorsForexScrip))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetTPContributorsFOREXTDRScripInfo() Failed.", 1);
                                        return -1;
                                    }
                                    if (objLorvaDexTPContributorsForexScrip != null)
                                    {
                                        // Key-derived label again, with backslashes as spaces.
                                        f_strSymbolInfo = token[4].Replace('\\', ' ');
                                    }
                                }
                                break;
                        }
                    }
                    break;

                // MCX SX
                case 34:
                    {
                        // Segments 1 and 2 use one lookup told apart by its first argument,
                        // segment 3 covers equity scrips and the index master, and segment 4 uses
                        // the DER lookup.
                        switch (nSegmentCode)
                        {
                            case 1:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 1:
                                            {
                                                TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo objLorvaDexMCXSEScrip = new CTickerPlantMCXSEScripInfo();

                                                // Key layout: token[4] option type, token[5]
                                                // instrument name, token[6] expiry and token[7]
                                                // strike. The order differs from the MCX branch,
                                                // where expiry sits in token[4].
                                                int token_opt_type = Convert.ToInt32(token[4]);
                                                int nExpiry = Convert.ToInt32(token[6]);
                                                int nStrikeprice = Convert.ToInt32(token[7]);
                                                byte[] btInstrumentName = Encoding.ASCII.GetBytes(token[5]);

                                                // Receives the result of the expiry check through
                                                // ref.
                                                short nIsExpired = 0;
                                                // CheckForExpiry receives the file type,
                                                // m_nTimeStamp and the key expiry; only its -1
                                                // result is acted on, with a log entry and a -1
                                                // return.
                                                if (-1 == CCommonFunctions.CheckForExpiry(nTDBFileType, m_nTimeStamp, nExpiry, ref nIsExpired))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "CCommonFunctions.CheckForExpiry() Failed .", 1);
                                                    return -1;
                                                }

                                                // The leading 1 selects the segment 1 form of the
                                                // lookup. A -1 result returns without a log entry.
                                                if (-1 == m_objMCXSEDataInfo.GetMCXSEScripInfo(1, nExchangeCode, token_opt_type, btInstrumentName, nExpiry, nStrikeprice, ref objLorvaDexMCXSEScrip))
                                                {
                                                    return -1;
                                                }
                                                if (objLorvaDexMCXSEScrip != null)
                                                {
                                                    // MCX SX dates use the 1970 base, like MCX.
                                                    DateTime baseTime = new DateTime(1970, 1, 1);
                                                    String strOptionType = "";
                                                    String strStrikePrice = "";
                                                    // XX is dropped from the label.
                                                    if (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMCXSEScrip.m_objTickerPlantScripDetail.m_btOptionType) != "XX")
                                                    {
                                                        strOptionType = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMCXSEScrip.m_objTickerPlantScripDetail.m_btOptionType);
                                                    }

                                                    if (objLorvaDexMCXSEScrip.m_objTickerPlantScripDetail.m_nStrikePrice != 0)
                                                    {
                                                        // Four implied decimals: a stored 1234500 becomes
                                                        // 123.4500.
                                                        decimal dstrikeprice = Math.Round((decimal)objLorvaDexMCXSEScrip.m_objTickerPlantScripDetail.m_nStrikePrice / 10000, 4);
                                                        strStrikePrice = dstrikeprice.ToString("0.0000");
                                                    }

                                                    // The date comes from the key's expiry value, not
                                                    // from the record.
                                                    DateTime timestamp = baseTime.AddSeconds(nExpiry);
                                                    String strDate = timestamp.ToString("ddMMMyyyy").ToUpper();

                                                    // Label: display symbol, date, strike and option
                                                    // type, each separated by one space.
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMCXSEScrip.m_objTickerPlantScripDetail.m_btMCXSEDisplaySymbol) + " " +
                                                    strDate + " " +
                                                    strStrikePrice + " " +
                                                    strOptionType;
                                                }
                                            }
                                            break;
                                    }
                                }
                                break;

                            case 2:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 1:
                                            {
                                                TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo objLorvaDexMCXSEScrip = new CTickerPlantMCXSEScripInfo();
                                                // token[4] sits where segment 1 passes the option
                                                // type; the other key positions match segment 1.
                                                int nInstrumentname = Convert.ToInt32(token[4]); // Scrip ID.
                                                int nExpiry = Convert.ToInt32(token[6]);
                                                int nStrikeprice = Convert.ToInt32(token[7]);
                                                byte[] btInstrumentName = Encoding.ASCII.GetBytes(token[5]);
                                                short nIsExpired = 0;
                                                // Same expiry check as segment 1; only its -1 result
                                                // stops processing, with a log entry.
                                                if (-1 == CCommonFunctions.CheckForExpiry(nTDBFileType, m_nTimeStamp, nExpiry, ref nIsExpired))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "CCommonFunctions.CheckForExpiry() Failed .", 1);
                                                    return -1;
                                                }

                                                // Segment form 2 of the lookup. A -1 result returns
                                                // without a log entry.
                                                if (-1 == m_objMCXSEDataInfo.GetMCXSEScripInfo(2, nExchangeCode, nInstrumentname, btInstrumentName, nExpiry, nStrikeprice, ref objLorvaDexMCXSEScrip))
                                                {
                                                    return -1;
                                                }

                                                // The date again comes from the key expiry on the
                                                // 1970 base.
                                                DateTime baseTime = new DateTime(1970, 1, 1);
                                                DateTime timestamp = baseTime.AddSeconds(nExpiry);
                                                String strDate = timestamp.ToString("ddMMMyyyy").ToUpper();

                                                // Label is display symbol and date only; there is no
                                                // null test here, and no strike or option type.
                                                f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMCXSEScrip.m_objTickerPlantScripDetail.m_btMCXSEDisplaySymbol)
                                                            + " " +
                                                            strDate;
                                            }
                                            break;
                                    }
                                }
                                break;

                            case 3:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 1:
                                            {
                                                TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo objLorvaDexMCXSEEQScrip = new CTickerPlantMCXSEEQScripInfo();

                                                // Equity key: token[5] scrip id bytes and token[4]
                                                // an indicator parsed as Int16, which throws
                                                // OverflowException outside its range.
                                                byte[] btScripId = Encoding.ASCII.GetBytes(token[5]);
                                                Int16 nInstrumentIdentifierIndicator = Convert.ToInt16(token[4]);

                                                // A failed scrip lookup falls back to the market
                                                // breadth master with the same scrip id, as in the
                                                // NSE equity branch.
                                                if (-1 == m_objMCXSEDataInfo.GetMCXSEEQScrip(nExchangeCode, btScripId, nInstrumentIdentifierIndicator, ref objLorvaDexMCXSEEQScrip))
                                                {
                                                    CTickerPlantEquityMarketBreadthIndicatorInfo objLorvaDexMarketBreadthIndicatorInfo = new CTickerPlantEquityMarketBreadthIndicatorInfo();
                                                    if (-1 == m_objMCXSEDataInfo.GetMCXSEEQMarketBreadthMasterRecord(nExchangeCode, btScripId, ref objLorvaDexMarketBreadthIndicatorInfo))
                                                    {
                                                        // Logged only when both lookups fail, with a message
                                                        // naming GetMCXSEEQScrip.
                                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetMCXSEEQScrip() Failed.", 1);
                                                        return -1;
                                                    }

                                                    // Breadth fallback label is the symbol alone.
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMarketBreadthIndicatorInfo.m_btSymbol);
                                                    // Nulling skips the code-and-series label below, so
                                                    // the breadth symbol stays.
                                                    objLorvaDexMCXSEEQScrip = null;
                                                }
                                                if (objLorvaDexMCXSEEQScrip != null)
                                                {
                                                    // Label is instrument code and instrument series
                                                    // with one space.
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMCXSEEQScrip.m_objScripDetail.m_btInstrumentCode) + " " +
                                                    CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMCXSEEQScrip.m_objScripDetail.m_btInstrumentSeries);
                                                }
                                            }
                                            break;
                                        case 2:
                                            {
                                                TickerPlant_MCX_SE.CTickerPlantMCXSEEQIndexMasterInfo objLorvaDexMCXSEMasterInfo = new CTickerPlantMCXSEEQIndexMasterInfo();
                                                // Index master lookup keyed by file type, segment
                                                // and exchange code; a -1 result is logged and
                                                // aborts.
                                                if (-1 == m_objMCXSEDataInfo.GetMCXSEIndexMasterRecord(nTDBFileType, nSegmentCode, nExchangeCode, ref objLorvaDexMCXSEMasterInfo))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetMCXSEIndexMasterRecord() Failed.", 1);
                                                    return -1;
                                                }
                                                if (objLorvaDexMCXSEMasterInfo != null)
                                                {
                                                    // Label is the index name when the record is
                                                    // present.
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMCXSEMasterInfo.m_objIndexMasterRecord.m_btIndexName);
                                                }
                                            }
                                            break;
                                    }
                                }
                                break;

                            case 4:
                                {
                                    TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo objLorvaDexMCXSEDERScrip = new CTickerPlantMCXSEDERScripInfo();

                                    // Key layout: token[4] indicator, token[5] instrument code,
                                    // token[6] expiry and token[7] strike.
                                    int nInstrumentIdentifierIndicator = Convert.ToInt32(token[4]);
                                    // The 3-byte buffer is replaced by GetBytes on the next line,
                                    // so its size has no effect.
                                    byte[] btInstrumentCode = new byte[3];
                                    btInstrumentCode = Encoding.ASCII.GetBytes(token[5]);
                                    int nStrikePrice = Convert.ToInt32(token[7]);
                                    int nExpiryDate = Convert.ToInt32(token[6]);

                                    // null is passed as the third argument and the remaining
                                    // values come from the key; a -1 result is logged and aborts.
                                    if (-1 == m_objMCXSEDataInfo.GetMCXSEDERScrip(nExchangeCode, nInstrumentIdentifierIndicator, null, nExpiryDate, nStrikePrice, btInstrumentCode, ref objLorvaDexMCXSEDERScrip))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetMCXSEDERScrip() Failed.", 1);
                                        return -1;
                                    }
                                    if (objLorvaDexMCXSEDERScrip != null)
                                    {
                                        // Dates use the 1970 base.
                                        DateTime baseTime = new DateTime(1970, 1, 1);
                                        String strOptionType = "";
                                        String strStrikePrice = "";

                                        // XX is dropped from the label.
                                        if (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMCXSEDERScrip.m_objScripDetail.m_btOptionType) != "XX")
                                        {
                                            strOptionType = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMCXSEDERScrip.m_objScripDetail.m_btOptionType);
                                        }

                                        if (objLorvaDexMCXSEDERScrip.m_objScripDetail.m_nStrikePrice != 0)
                                        {
                                            // The strike is divided by the record's own decimal
                                            // locator and rounded to two places: strike 12345 with
                                            // locator 100 gives 123.45. The multiply by 1 leaves
                                            // the value unchanged.
                                            double dstrikeprice = Math.Round((double)objLorvaDexMCXSEDERScrip.m_objScripDetail.m_nStrikePrice * 1 / objLorvaDexMCXSEDERScrip.m_objScripDetail.m_nDecimalLocator, 2);
                                            strStrikePrice = dstrikeprice.ToString("0.00");
                                        }

                                        // Label uses the instrument code rather than a symbol,
                                        // followed by the record expiry on the 1970 base, strike
                                        // and option type.
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMCXSEDERScrip.m_objScripDetail.m_btInstrumentCode)
                                        + " " +
                                        baseTime.AddSeconds(objLorvaDexMCXSEDERScrip.m_objScripDetail.m_nExpiryDate).Date.ToString("ddMMMyyyy").ToUpper()
                                        + " " +
                                        strStrikePrice
                                        + " " +
                                        strOptionType;
                                    }
                                }
                                break;
                        }
                    }
                    break;

                // CCIL
                case 24:
                    {
                        // One record per CCIL segment is created up front; only the one for the
                        // matching segment is filled and read.
                        TickerPlant_CCIL.CTickerPlantCCILRBINDSOMScripInfo objLorvaDexCCILRBINDSOMScrip = new CTickerPlantCCILRBINDSOMScripInfo();
                        TickerPlant_CCIL.CTickerPlantCCILRBINDSCALLMONEYScripInfo objLorvaDexCCILRBINDSCALLMONEYScrip = new CTickerPlantCCILRBINDSCALLMONEYScripInfo();
                        TickerPlant_CCIL.CTickerPlantCCILCBLOScripInfo objLorvaDexCcilCBLOScrip = new CTickerPlantCCILCBLOScripInfo();
                        TickerPlant_CCIL.CTickerPlantCCILREPOScripInfo objLorvaDexCCILREPOScrip = new CTickerPlantCCILREPOScripInfo();
                        TickerPlant_CCIL.CTickerPlantCCILCALLScripInfo objLorvaDexCCILCALLScrip = new CTickerPlantCCILCALLScripInfo();
                        TickerPlant_CCIL.CTickerPlantCCILFOREXSpotScripInfo objLorvaDexCCILFORESpotScrip = new CTickerPlantCCILFOREXSpotScripInfo();
                        TickerPlant_CCIL.CTickerPlantCCILCROMSScripInfo objLorvaDexCCILCROMSScrip = new CTickerPlantCCILCROMSScripInfo();
                        switch (nSegmentCode)
                        {
                            case 1:
                                {
                                    // Segment 1 key layout: token[4] description, token[5] date
                                    // zone, token[6] maturity date zone, token[7] instrument code,
                                    // token[8] original maturity zone, token[9] second leg
                                    // maturity zone and token[10] a one-character indicator.
                                    byte[] btScripInstrumentDescription = new byte[101];
                                    byte[] btScripDateZone = new byte[5];
                                    byte[] btScripMaturityDateZone = new byte[5];
                                    byte[] btScripInstrumentCode = new byte[21];
                                    byte[] btScripOriginalMaturityDateZone = new byte[5];
                                    byte[] btScripSecondLegMaturityDateZone = new byte[5];
                                    byte ScripDateZoneIndicator;

                                    // The sized buffers above are replaced by GetBytes here, so
                                    // their sizes do not bound the key values.
                                    btScripInstrumentDescription = Encoding.ASCII.GetBytes(token[4]);
                                    btScripDateZone = Encoding.ASCII.GetBytes(token[5]);
                                    btScripMaturityDateZone = Encoding.ASCII.GetBytes(token[6]);
                                    btScripInstrumentCode = Encoding.ASCII.GetBytes(token[7]);
                                    btScripOriginalMaturityDateZone = Encoding.ASCII.GetBytes(token[8]);
                                    btScripSecondLegMaturityDateZone = Encoding.ASCII.GetBytes(token[9]);
                                    // Convert.ToChar throws FormatException unless token[10] is
                                    // exactly one character, and Convert.ToByte throws for a
                                    // character code above 255.
                                    ScripDateZoneIndicator = Convert.ToByte(Convert.ToChar(token[10]));

                                    // The lookup also reports a broadcast length, which this
                                    // branch does not inspect. A -1 result is logged and aborts.
                                    if (-1 == m_objCCILDataInfo.GetCCILRBINDSOMScrip((int)nExchangeCode, btScripInstrumentDescription, btScripDateZone, btScripMaturityDateZone,
                                                                        btScripInstrumentCode, btScripOriginalMaturityDateZone, btScripSecondLegMaturityDateZone,
                                                                        ScripDateZoneIndicator, ref _nBroadCastLength, ref objLorvaDexCCILRBINDSOMScrip))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetCCILRBINDSOMScrip() Failed.", 1);
                                        return -1;
                                    }

                                    if (objLorvaDexCCILRBINDSOMScrip != null)
                                    {
                                        // SegmentName is inserted into the label after the
                                        // description.
                                        string SegmentName = "NDSOM" ;
                                        // Convert.ToDateTime parses with the current culture;
                                        // 01/01/1980 reads the same whether the culture puts day
                                        // or month first.
                                        DateTime baseTime = Convert.ToDateTime("01/01/1980");
                                        // The maturity date is added as seconds from that base and
                                        // then formatted as ddMMMyyyy in upper case.
                                        baseTime = baseTime.AddSeconds(objLorvaDexCCILRBINDSOMScrip.m_objTickerPlantCCILRBINDSOMScripDetail.m_nMaturityDate);
                                        String strDate = baseTime.Date.ToString("ddMMMyyyy").ToUpper();

                                        String InstrumentShortDescription = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCCILRBINDSOMScrip.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentShortDescription);
                                        // Substring(0,2) throws ArgumentOutOfRangeException if the
                                        // instrument text is shorter than two characters.
                                        String InstrumentIdentifierCode = (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCCILRBINDSOMScrip.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrument)).Substring(0,2);
                                        String Market = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCCILRBINDSOMScrip.m_objTickerPlantCCILRBINDSOMScripDetail.m_btTypeOfMarket);
                                        String Book = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCCILRBINDSOMScrip.m_objTickerPlantCCILRBINDSOMScripDetail.m_btBookIndicator);
                                        // Same two-character cut for the settlement indicator; the
                                        // exact value T1 is rewritten as T+1.
                                        String SettlementBasis = (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCCILRBINDSOMScrip.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSettlementIndicator)).Substring(0,2);
                                        if (SettlementBasis == "T1")
                                        {
                                            SettlementBasis = "T+1";
                                        }
                                        String InstrumentSymbolType = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCCILRBINDSOMScrip.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSymbolType);
                                        String InstrumentName = "";
                                        // Symbol type Y appends a Y to the short description and
                                        // uses the full layout, except for the exact text 10Y GSEC
                                        // YLD, which is used alone. Example: description 5 gives
                                        // 5Y NDSOM, then date, market, book and settlement basis.
                                        if (InstrumentSymbolType == "Y")
                                        {
                                            if (InstrumentShortDescription != "10Y GSEC YLD")
                                            {
                                                InstrumentName = InstrumentShortDescription + "Y " + SegmentName + " " + strDate + " " + Market + " " + Book + " " + SettlementBasis; ;
                                            }
                                            else
                                            {
                                                InstrumentName = InstrumentShortDescription;
                                            }
                                        }
                                        else
                                        {
                                            // Any other symbol type uses the description as is,
                                            // followed by segment name, maturity date, market,
                                            // book and settlement basis.
                                            InstrumentName = InstrumentShortDescription + " " + SegmentName + " " + strDate + " " + Market + " " + Book + " " + SettlementBasis; ;
                                        }

                                        f_strSymbolInfo = InstrumentName;
                                    }
                                }
                                break;
                            case 2:
                                {
                                    // Segment 2 key: token[4] description, token[5] maturity date
                                    // zone and token[6] date zone; the buffers are replaced by
                                    // GetBytes.
                                    byte[] btScripInstrumentDescription = new byte[21];
                                    byte[] btScripMaturityDateZone = new byte[5];
                                    byte[] btScripDateZone = new byte[5];

                                    btScripInstrumentDescription = Encoding.ASCII.GetBytes(token[4]);
                                    btScripMaturityDateZone = Encoding.ASCII.GetBytes(token[5]);
                                    btScripDateZone = Encoding.ASCII.GetBytes(token[6]);

                                    // A -1 result is logged and aborts.
                                    if (-1 == m_objCCILDataInfo.GetCCILRBINDSCALLMONEYScrip((int)nExchangeCode, btScripInstrumentDescription, btScripMaturityDateZone,
                                                                        btScripDateZone, ref _nBroadCastLength, ref objLorvaDexCCILRBINDSCALLMONEYScrip))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetCCILRBINDSCALLMONEYScrip() Failed.", 1);
                                        return -1;
                                    }
                                    if (objLorvaDexCCILRBINDSCALLMONEYScrip != null)
                                    {
                                        String InstrumentShortDescription = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCCILRBINDSCALLMONEYScrip.m_objScripDetail.m_btInstrumentIdentity);
                                        String Market = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCCILRBINDSCALLMONEYScrip.m_objScripDetail.m_btInstrumentIndicator);
                                        String SettlementBasis = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCCILRBINDSCALLMONEYScrip.m_objScripDetail.m_btSettlementIndicator);
                                        String InstrumentName = "";
                                        // Label: instrument identity, the fixed text NDS CALL
                                        // MONEY, market indicator and settlement indicator, each
                                        // separated by one space.
                                        InstrumentName = InstrumentShortDescription + " " + Convert.ToString("NDS CALL MONEY") + " " + Market + " " + SettlementBasis;

                                        f_strSymbolInfo = InstrumentName;
                                    }
                                }
                                break;
                            case 3:
                                {
                                    // Segment 3 key: token[4] scrip code and token[5] maturity
                                    // date zone; token[3] is reparsed as the segment indicator.
                                    byte[] btScripCode = new byte[12];
                                    byte[] btScripMaturityDateZone = new byte[5];
                                    btScripCode = Encoding.ASCII.GetBytes(token[4]);
                                    btScripMaturityDateZone = Encoding.ASCII.GetBytes(token[5]);
                                    int nSegmentIndicator = Convert.ToInt32(token[3]);

                                    // The segment indicator goes first in place of the exchange
                                    // code; a -1 result is logged and aborts.
                                    if (-1 == m_objCCILDataInfo.GetCCILCBLOScrip(nSegmentIndicator, btScripCode, btScripMaturityDateZone,
                                        ref _nBroadCastLength, ref objLorvaDexCcilCBLOScrip))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetCCILCBLOScrip() Failed.", 1);
                                        return -1;
                                    }
                                    if (objLorvaDexCcilCBLOScrip != null)
                                    {
                                        String InstrumentShortDescription = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCcilCBLOScrip.m_objScripDetail.m_btCBLOID);
                                        String SettlementBasis = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCcilCBLOScrip.m_objScripDetail.m_btSettlementIndicator);
                                        DateTime baseTime = Convert.ToDateTime("01/01/1980");
                                        baseTime = baseTime.AddSeconds(objLorvaDexCcilCBLOScrip.m_objScripDetail.m_nMaturityDate);
                                        String strDate = baseTime.Date.ToString("ddMMMyyyy").ToUpper();
                                        String InstrumentName = "";
                                        // Label is the CBLO id and settlement indicator only.
                                        InstrumentName = InstrumentShortDescription + " " + SettlementBasis;
                                        f_strSymbolInfo = InstrumentName;
                                    }
                                }
                                break;

                            case 4:
                                {
                                    // Segments 4, 5 and 7 each need only token[4] plus the
                                    // reparsed token[3].
                                    byte[] btScripCode = new byte[5];
                                    btScripCode = Encoding.ASCII.GetBytes(token[4]);
                                    int nSegmentIndicator = Convert.ToInt32(token[3]);

                                    // A -1 result is logged and aborts.
                                    if (-1 == m_objCCILDataInfo.GetCCILREPOScrip(nSegmentIndicator, btScripCode, ref _nBroadCastLength, ref objLorvaDexCCILREPOScrip))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetCCILREPOScrip() Failed.", 1);
                                        return -1;
                                    }
                                    if (objLorvaDexCCILREPOScrip != null)
                                    {
                                        String InstrumentShortDescription = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCCILREPOScrip.m_objScripDetail.m_btCCILSymbol);
                                        DateTime baseTime = Convert.ToDateTime("01/01/1980");
                                        String strDate = baseTime.Date.ToString("ddMMMyyyy").ToUpper();
                                        String InstrumentName = "";
                                        // Label is the CCIL symbol alone.
                                        InstrumentName = InstrumentShortDescription;
                                        f_strSymbolInfo = InstrumentName;
                                    }
                                }
                                break;
                            case 7:
                                {
                                    byte[] btScripCode = new byte[11];
                                    btScripCode = Encoding.ASCII.GetBytes(token[4]);
                                    int nSegmentIndicator = Convert.ToInt32(token[3]);

                                    // A -1 result is logged and aborts.
                                    if (-1 == m_objCCILDataInfo.GetCCILFOREXScrip(nSegmentIndicator, btScripCode, ref _nBroadCastLength, ref objLorvaDexCCILFORESpotScrip))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetCCILFOREXScrip() Failed.", 1);
                                        return -1;
                                    }
                                    if (objLorvaDexCCILFORESpotScrip != null)
                                    {
                                        // Label is the composite symbol alone.
                                        String InstrumentShortDescription = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCCILFORESpotScrip.m_objTickerPlantScripDetail.m_btCompositeSymbol);
                                        DateTime baseTime = Convert.ToDateTime("01/01/1980");
                                        String strDate = baseTime.Date.ToString("ddMMMyyyy").ToUpper();
                                        String InstrumentName = "";
                                        InstrumentName = InstrumentShortDescription;
                                        f_strSymbolInfo = InstrumentName;
                                    }
                                }
                                break;

                            case 5:
                                {
                                    byte[] btScripCode = new byte[5];
                                    btScripCode = Encoding.ASCII.GetBytes(token[4]);
                                    int nSegmentIndicator = Convert.ToInt32(token[3]);

                                    // A -1 result is logged and aborts.
                                    if (-1 == m_objCCILDataInfo.GetCCILCALLScrip(nSegmentIndicator, btScripCode, ref _nBroadCastLength, ref objLorvaDexCCILCALLScrip))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetCCILCALLScrip() Failed.", 1);
                                        return -1;
                                    }
                                    if (objLorvaDexCCILCALLScrip != null)
                                    {
                                        // Label is the CCIL symbol alone, as for segment 4.
                                        String InstrumentShortDescription = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCCILCALLScrip.m_objCCILCALLScripDetail.m_btCCILSymbol);
                                        DateTime baseTime = Convert.ToDateTime("01/01/1980");
                                        String strDate = baseTime.Date.ToString("ddMMMyyyy").ToUpper();
                                        String InstrumentName = "";
                                        InstrumentName = InstrumentShortDescription;
                                        f_strSymbolInfo = InstrumentName;
                                    }
                                }
                                break;

                            case 8:
                                {
                                    // Segment 8 key: token[4] description, token[5] date zone,
                                    // token[6] maturity date zone and token[7] date zone
                                    // indicator, all as bytes.
                                    byte[] btScripInstrumentDescription = new byte[21];
                                    byte[] btScripMaturityDateZone = new byte[5];
                                    byte[] btScripDateZone = new byte[5];
                                    byte[] btScripDateZoneIndicator = new byte[5];
                                    btScripInstrumentDescription = Encoding.ASCII.GetBytes(token[4]);
                                    btScripDateZoneIndicator = Encoding.ASCII.GetBytes(token[7]);
                                    btScripMaturityDateZone = Encoding.ASCII.GetBytes(token[6]);
                                    btScripDateZone = Encoding.ASCII.GetBytes(token[5]);

                                    // A -1 result is logged and aborts.
                                    if (-1 == m_objCCILDataInfo.GetCCILCROMSScrip((int)nExchangeCode, btScripInstrumentDescription, btScripDateZone, btScripMaturityDateZone,
                                        btScripDateZoneIndicator, ref _nBroadCastLength, ref objLorvaDexCCILCROMSScrip))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetCCILCROMSScrip() Failed.", 1);
                                        return -1;
                                    }
                                    if (objLorvaDexCCILCROMSScrip != null)
                                    {
                                        string SegmentName = "CROMS";
                                        DateTime baseTime = Convert.ToDateTime("01/01/1980");
                                        baseTime = baseTime.AddSeconds(objLorvaDexCCILCROMSScrip.m_objTickerPlantCCILCROMSScripDetail.m_nMaturityDate);
                                        String strDate = baseTime.Date.ToString("ddMMMyyyy").ToUpper();

                                        String InstrumentShortDescription = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCCILCROMSScrip.m_objTickerPlantCCILCROMSScripDetail.m_btInstrumentIdentifier);
                                        // Both two-character cuts here throw
                                        // ArgumentOutOfRangeException on shorter text.
                                        String InstrumentIdentifierCode = (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCCILCROMSScrip.m_objTickerPlantCCILCROMSScripDetail.m_btInstrumentIndicator)).Substring(0,2);
                                        String Market = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCCILCROMSScrip.m_objTickerPlantCCILCROMSScripDetail.m_btMarketIndicator);
                                        String Book = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCCILCROMSScrip.m_objTickerPlantCCILCROMSScripDetail.m_btBookIndicator);
                                        String REPO = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCCILCROMSScrip.m_objTickerPlantCCILCROMSScripDetail.m_btREPOIndicator);
                                        String SettlementBasis = (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCCILCROMSScrip.m_objTickerPlantCCILCROMSScripDetail.m_btSettlementIndicator)).Substring(0,2);
                                        // T1 is rewritten as T+1, as in segment 1.
                                        if (SettlementBasis == "T1")
                                        {
                                            SettlementBasis = "T+1";
                                        }
                                        String InstrumentName = "";
                                        // Label: instrument identifier, CROMS, repo indicator,
                                        // settlement basis and the two-character instrument code.
                                        InstrumentName = InstrumentShortDescription + " " + SegmentName + " " + REPO + " " + SettlementBasis + " " + InstrumentIdentifierCode;
                                        f_strSymbolInfo = InstrumentName;
                                    }
                                }
                                break;
                        }
                    }
                    break;

                // MONEY MARKET
                case 30:
                    // Declared without braces, so its scope is the whole top-level switch block;
                    // another case declaring the same name would not compile.
                    TickerPlant_MoneyMarket.CTickerPlantMoneyMarketScripInfo objLorvaDexMoneyMarketScripInfo = new CTickerPlantMoneyMarketScripInfo();
                    switch (nSegmentCode)
                    {
                        case 1:
                            {
                                switch (nInstrumentIdentifier)
                                {
                                    case 1:
                                        {
                                            // token[4] is the scrip symbol; the 21-byte buffer is
                                            // replaced by GetBytes.
                                            byte[] btScripSymbol = new byte[21];
                                            btScripSymbol = Encoding.ASCII.GetBytes(token[4]);

                                            // A -1 result is logged and aborts.
                                            if (-1 == m_objMoneyMarketDataInfo.GetMoneyMarketScripInfo(nExchangeCode, btScripSymbol, ref objLorvaDexMoneyMarketScripInfo))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetMoneyMarketScripInfo() Failed.", 1);
                                                return -1;
                                            }

                                            if (objLorvaDexMoneyMarketScripInfo != null)
                                            {
                                                // Label: symbol and symbol info with one space.
                                                f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMoneyMarketScripInfo.m_objTickerPlantMoneyMarketScripDetail.m_btSymbol) + " " +
                                                                  CCommonFunctions.RemoveTrailingNullChar(objLorvaDexMoneyMarketScripInfo.m_objTickerPlantMoneyMarketScripDetail.m_btSymbolInfo);
                                            }
                                        }
                                        break;
                                }
                            }
                            break;
                    }
                    break;

                // TULLETT
                case 41:
                    // Also declared at switch-block scope; each segment below calls its own lookup
                    // into this one record.
                    TickerPlant_Tullett.CTickerPlantTullettScripInfo objLorvaDexTullettScripInfo = new CTickerPlantTullettScripInfo();
                    // Each segment accepts one instrument identifier: 1 and 2 take 1, 3 takes 2, 4
                    // takes 3 and 5 takes 6. Any other pairing leaves the label unchanged.
                    switch (nSegmentCode)
                    {
                        case 1:
                            {
                                switch (nInstrumentIdentifier)
                                {
                                    case 1:
                                        {
                                            byte[] btScripSymbol = new byte[21];
                                            btScripSymbol = Encoding.ASCII.GetBytes(token[4]);

                                            // Forward lookup; a -1 result is logged and aborts.
                                            if (-1 == m_objTullettDataInfo.GetTulletFOREXFwdScripInfo(nExchangeCode, btScripSymbol, ref objLorvaDexTullettScripInfo))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetTulletFOREXFwdScripInfo() Failed.", 1);
                                                return -1;
                                            }

                                            if (objLorvaDexTullettScripInfo != null)
                                            {
                                                // Forward label: symbol and long description.
                                                f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol) + " " +
                                                                  CCommonFunctions.RemoveTrailingNullChar(objLorvaDexTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription);
                                            }
                                        }
                                        break;
                                }
                            }
                            break;

                        case 2:
                            {
                                switch (nInstrumentIdentifier)
                                {
                                    case 1:
                                        {
                                            byte[] btScripSymbol = new byte[21];
                                            btScripSymbol = Encoding.ASCII.GetBytes(token[4]);

                                            // Spot lookup; a -1 result is logged and aborts.
                                            if (-1 == m_objTullettDataInfo.GetTulletFOREXSpotScripInfo(nExchangeCode, btScripSymbol, ref objLorvaDexTullettScripInfo))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetTulletFOREXSpotScripInfo() Failed.", 1);
                                                return -1;
                                            }

                                            if (objLorvaDexTullettScripInfo != null)
                                            {
                                                // Spot label uses the same two fields as the forward
                                                // label.
                                                f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol) + " " +
                                                                  CCommonFunctions.RemoveTrailingNullChar(objLorvaDexTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription);
                                            }
                                        }
                                        break;
                                }
                            }
                            break;

                        case 3:
                            {
                                switch (nInstrumentIdentifier)
                                {
                                    case 2:
                                        {
                                            byte[] btScripSymbol = new byte[21];
                                            btScripSymbol = Encoding.ASCII.GetBytes(token[4]);

                                            // A -1 result is logged and aborts.
                                            if (-1 == m_objTullettDataInfo.GetTulletMMScripInfo(nExchangeCode, btScripSymbol, ref objLorvaDexTullettScripInfo))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetTulletMMScripInfo() Failed.", 1);
                                                return -1;
                                            }

                                            if (objLorvaDexTullettScripInfo != null)
                                            {
                                                // From segment 3 on, the label is the long
                                                // description alone.
                                                f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription);
                                            }
                                        }
                                        break;
                                }
                            }
                            break;

                        case 4:
                            {
                                switch (nInstrumentIdentifier)
                                {
                                    case 3:
                                        {
                                            byte[] btScripSymbol = new byte[21];
                                            btScripSymbol = Encoding.ASCII.GetBytes(token[4]);

                                            // A -1 result is logged and aborts.
                                            if (-1 == m_objTullettDataInfo.GetTulletBondScripInfo(nExchangeCode, btScripSymbol, ref objLorvaDexTullettScripInfo))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetTulletBondScripInfo() Failed.", 1);
                                                return -1;
                                            }

                                            if (objLorvaDexTullettScripInfo != null)
                                            {
                                                // Long description alone.
                                                f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription);
                                            }
                                        }
                                        break;
                                }
                            }
                            break;

                        case 5:
                            {
                                switch (nInstrumentIdentifier)
                                {
                                    case 6:
                                        {
                                            byte[] btScripSymbol = new byte[21];
                                            btScripSymbol = Encoding.ASCII.GetBytes(token[4]);

                                            // A -1 result is logged and aborts.
                                            if (-1 == m_objTullettDataInfo.GetTulletFXOptionScripInfo(nExchangeCode, btScripSymbol, ref objLorvaDexTullettScripInfo))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetTulletFXOptionScripInfo() Failed.", 1);
                                                return -1;
                                            }

                                            if (objLorvaDexTullettScripInfo != null)
                                            {
                                                // Long description alone.
                                                f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription);
                                            }
                                        }
                                        break;
                                }
                            }
                            break;
                    }
                    break;

                //FIMMDA
                case 26:
                    {
                        // Only segment 2 with instrument identifier 5 is handled.
                        switch (nSegmentCode)
                        {
                            case 2:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 5:
                                            {
                                                TickerPlant_FIMMDA.CTickerPlantFIMMDAScripInfo objLorvaDexFIMMDAScrip = new CTickerPlantFIMMDAScripInfo();
                                                // token[4] is the instrument code.
                                                byte[] btInstrumentCode = Encoding.ASCII.GetBytes(token[4]);

                                                // A -1 result returns without a log entry.
                                                if (-1 == m_objFIMMDADataInfo.GetFIMMDABenchmarkIndexScripInfo(nExchangeCode, btInstrumentCode, ref objLorvaDexFIMMDAScrip))
                                                {
                                                    return -1;
                                                }

                                                // Label is the short symbol description.
                                                f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexFIMMDAScrip.m_objTickerPlantFIMMDAScripDetail.m_btSymbolShortDescription);
                                            }
                                            break;
                                    }
                                }
                                break;
                        }
                    }
                    break;

                //GLOBAL INDICES
                case 42:
                    {
                        // Switches on the instrument identifier directly; the segment code is
                        // passed into the lookup instead.
                        switch (nInstrumentIdentifier)
                        {
                            case 1:
                                {
                                    // token[4] is parsed as Int16, so a value outside its range
                                    // throws OverflowException.
                                    Int16 nIndexID = Convert.ToInt16(token[4]);
                                    TickerPlant_GlobalIndices.CTickerPlantGlobalIndicesScripInfo objLorvaDexGlobalIndicesScrip = new CTickerPlantGlobalIndicesScripInfo();

                                    // A -1 result returns without a log entry.
                                    if (-1 == m_objGlobalIndicesDataInfo.GetGlobalIndicesScripInfo(nExchangeCode, nIndexID, nSegmentCode, objLorvaDexGlobalIndicesScrip))
                                    {
                                        return -1;
                                    }

                                    // Label is the index name.
                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexGlobalIndicesScrip.m_objTickerPlantGlobalIndicesScripDetail.m_btIndexName);
                                }
                                break;
                        }
                    }
                    break;

                //SGX.
                case 45:
                    {
                        switch (nSegmentCode)
                        {
                            case 1:
                                {
                                    // Same session-tag and exchange-symbol handling as COMEX and
                                    // NYMEX, through the SGX lookup keyed by token[4].
                                    TickerPlant_SGX.CTickerPlantSGXScripInfo objLorvaDexSGXScrip = new CTickerPlantSGXScripInfo();
                                    String strSymbol = "";
                                    String strExchangeSymbol = "";
                                    byte[] szExchangeSymbol = Encoding.ASCII.GetBytes(token[4]);

                                    // Non-ref lookup; a -1 result is logged and aborts.
                                    if (-1 == m_objSGXDataInfo.GetSGXFAOScripInfo(nExchangeCode, szExchangeSymbol, objLorvaDexSGXScrip))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetSGXFAOScripInfo() Failed.", 1);
                                        return -1;
                                    }
                                    if (objLorvaDexSGXScrip != null)
                                    {
                                        // 2 maps to ETH and 1 to RTH; other values give no tag.
                                        switch (objLorvaDexSGXScrip.m_objTickerPlantSGXScripDetail.m_nSessionIndicator)
                                        {
                                            case 2:
                                                strSymbol = "ETH";
                                                break;
                                            case 1:
                                                strSymbol = "RTH";
                                                break;
                                        }
                                        strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexSGXScrip.m_objTickerPlantSGXScripDetail.m_btExchangeSymbol);
                                        // Text after the last colon is kept and backslashes become
                                        // spaces, as in the other exchange-symbol branches.
                                        strExchangeSymbol = strExchangeSymbol.Substring(strExchangeSymbol.LastIndexOf(':') + 1);
                                        strExchangeSymbol = strExchangeSymbol.Replace("\\", " ");
                                        // Label: symbol, shortened exchange symbol and session
                                        // tag.
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexSGXScrip.m_objTickerPlantSGXScripDetail.m_btSymbol) + " " +
                                       strExchangeSymbol + " " +
                                        strSymbol;
                                    }
                                }
                                break;
                        }
                    }
                    break;

                // GENERAL FEED..
                case 47:
                    {
                        // One record is shared; segments 4, 5 and 8 each accept only instrument
                        // identifier 1 and differ only in the lookup called.
                        TickerPlant_GeneralFeed.CTickerPlantGeneralFeedScripInfo objLorvaDexGeneralFeedScrip = new CTickerPlantGeneralFeedScripInfo();
                        switch (nSegmentCode)
                        {
                            case 4:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 1:
                                            {
                                                byte[] btScripSymbol = new byte[26];
                                                // token[4] is the scrip symbol; the 26-byte size is
                                                // not enforced because GetBytes replaces the array.
                                                btScripSymbol = Encoding.ASCII.GetBytes(token[4]);

                                                // A -1 result is logged and aborts.
                                                if (-1 == m_objGeneralFeedDataInfo.GetGeneralFeedRBIRefRateScripInfo((int)nExchangeCode, btScripSymbol, ref objLorvaDexGeneralFeedScrip))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetGeneralFeedRBIRefRateScripInfo() Failed.", 1);
                                                    return -1;
                                                }

                                                if (objLorvaDexGeneralFeedScrip != null)
                                                {
                                                    // Label is the long description.
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexGeneralFeedScrip.m_objTickerPlantScripDetail.m_btLongDescription);
                                                }
                                            }
                                            break;
                                    }
                                }
                                break;

                            case 5:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 1:
                                            {
                                                byte[] btScripSymbol = new byte[26];
                                                btScripSymbol = Encoding.ASCII.GetBytes(token[4]);

                                                // A -1 result is logged and aborts.
                                                if (-1 == m_objGeneralFeedDataInfo.GetGeneralFeedMoneyMarketsScripInfo((int)nExchangeCode, btScripSymbol, ref objLorvaDexGeneralFeedScrip))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetGeneralFeedMoneyMarketsScripInfo() Failed.", 1);
                                                    return -1;
                                                }

                                                if (objLorvaDexGeneralFeedScrip != null)
                                                {
                                                    // Label is the long description.
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexGeneralFeedScrip.m_objTickerPlantScripDetail.m_btLongDescription);
                                                }
                                            }
                                            break;
                                    }
                                }
                                break;

                            case 8:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 1:
                                            {
                                                byte[] btScripSymbol = new byte[26];
                                                btScripSymbol = Encoding.ASCII.GetBytes(token[4]);

                                                // A -1 result is logged and aborts.
                                                if (-1 == m_objGeneralFeedDataInfo.GetGeneralFeedCommodityScripInfo((int)nExchangeCode, btScripSymbol, ref objLorvaDexGeneralFeedScrip))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetGeneralFeedCommodityScripInfo() Failed.", 1);
                                                    return -1;
                                                }

                                                if (objLorvaDexGeneralFeedScrip != null)
                                                {
                                                    // Label is the long description.
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexGeneralFeedScrip.m_objTickerPlantScripDetail.m_btLongDescription);
                                                }
                                            }
                                            break;
                                    }
                                }
                                break;
                        }
                    }
                    break;

                // ICEX..
                case 46:
                    {
                        // Segments 1 to 4 each take instrument identifier 1 and call a different
                        // lookup, but all fill the same ICE future record type and build the label
                        // the same way.
                        switch (nSegmentCode)
                        {
                            case 1:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 1:
                                            {
                                                // Future
                                                byte[] btScripSymbol = new byte[21];
                                                // token[4] is the scrip symbol; the sized buffer is
                                                // replaced.
                                                btScripSymbol = Encoding.ASCII.GetBytes(token[4]);
                                                String strSymbol = "";
                                                String strExchangeSymbol = "";
                                                String strInstrumentName = "";
                                                TickerPlant_ICE.CTickerPlantICEFutureScripInfo objICEFutureScrip = new CTickerPlantICEFutureScripInfo();
                                                // A -1 result returns without a log entry.
                                                if (-1 == m_objICEDataInfo.GetICEFAOScripInfo(nExchangeCode, btScripSymbol, objICEFutureScrip))
                                                {
                                                    return -1;
                                                }
                                                if (objICEFutureScrip != null)
                                                {

                                                    // Session indicator 2 maps to ETH and 1 to RTH;
                                                    // anything else leaves no tag.
                                                    switch (objICEFutureScrip.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator)
                                                    {
                                                        case 2:
                                                            strSymbol = "ETH";
                                                            break;
                                                        case 1:
                                                            strSymbol = "RTH";
                                                            break;
                                                    }
                                                    strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objICEFutureScrip.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                                                    // Text after the last colon is kept, then
                                                    // backslashes become spaces.
                                                    strExchangeSymbol = strExchangeSymbol.Substring(strExchangeSymbol.LastIndexOf(':') + 1);
                                                    strExchangeSymbol = strExchangeSymbol.Replace("\\", " ");
                                                    strInstrumentName = CCommonFunctions.RemoveTrailingNullChar(objICEFutureScrip.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                                                    // Label: instrument symbol, shortened exchange
                                                    // symbol and session tag.
                                                    f_strSymbolInfo = strInstrumentName + " " + strExchangeSymbol + " " + strSymbol;
                                                }
                                            }
                                            break;
                                    }
                                }
                                break;
                            case 2:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 1:
                                            {
                                                //Commodity
                                                byte[] btScripSymbol = new byte[21];
                                                btScripSymbol = Encoding.ASCII.GetBytes(token[4]);
                                                String strSymbol = "";
                                                String strExchangeSymbol = "";
                                                String strInstrumentName = "";
                                                TickerPlant_ICE.CTickerPlantICEFutureScripInfo objICEFutureScrip = new CTickerPlantICEFutureScripInfo();
                                                // Commodity lookup into the same record type; a -1
                                                // result returns without logging.
                                                if (-1 == m_objICEDataInfo.GetICECommodityScripInfo(nExchangeCode, btScripSymbol, objICEFutureScrip))
                                                {
                                                    return -1;
                                                }
                                                if (objICEFutureScrip != null)
                                                {

                                                    switch (objICEFutureScrip.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator)
                                                    {
                                                        case 2:
                                                            strSymbol = "ETH";
                                                            break;
                                                        case 1:
                                                            strSymbol = "RTH";
                                                            break;
                                                    }
                                                    strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objICEFutureScrip.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                                                    strExchangeSymbol = strExchangeSymbol.Substring(strExchangeSymbol.LastIndexOf(':') + 1);
                                                    strExchangeSymbol = strExchangeSymbol.Replace("\\", " ");
                                                    strInstrumentName = CCommonFunctions.RemoveTrailingNullChar(objICEFutureScrip.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                                                    // Same three-part label as segment 1.
                                                    f_strSymbolInfo = strInstrumentName + " " + strExchangeSymbol + " " + strSymbol;
                                                }
                                            }
                                            break;
                                    }
                                }
                                break;
                            case 3:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 1:
                                            {
                                                // Future
                                                byte[] btScripSymbol = new byte[21];
                                                btScripSymbol = Encoding.ASCII.GetBytes(token[4]);
                                                String strSymbol = "";
                                                String strExchangeSymbol = "";
                                                String strInstrumentName = "";
                                                TickerPlant_ICE.CTickerPlantICEFutureScripInfo objICEFutureScrip = new CTickerPlantICEFutureScripInfo();
                                                // ICE Europe futures lookup; a -1 result returns
                                                // without logging.
                                                if (-1 == m_objICEDataInfo.GetICEEUROPEFAOScripInfo(nExchangeCode, btScripSymbol, objICEFutureScrip))
                                                {
                                                    return -1;
                                                }
                                                if (objICEFutureScrip != null)
                                                {

                                                    switch (objICEFutureScrip.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator)
                                                    {
                                                        case 2:
                                                            strSymbol = "ETH";
                                                            break;
                                                        case 1:
                                                            strSymbol = "RTH";
                                                            break;
                                                    }
                                                    strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objICEFutureScrip.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                                                    strExchangeSymbol = strExchangeSymbol.Substring(strExchangeSymbol.LastIndexOf(':') + 1);
                                                    strExchangeSymbol = strExchangeSymbol.Replace("\\", " ");
                                                    strInstrumentName = CCommonFunctions.RemoveTrailingNullChar(objICEFutureScrip.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                                                    // Same three-part label.
                                                    f_strSymbolInfo = strInstrumentName + " " + strExchangeSymbol + " " + strSymbol;
                                                }
                                            }
                                            break;
                                    }
                                }
                                break;

                            case 4:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 1:
                                            {
                                                //Commodity
                                                byte[] btScripSymbol = new byte[21];
                                                btScripSymbol = Encoding.ASCII.GetBytes(token[4]);
                                                String strSymbol = "";
                                                String strExchangeSymbol = "";
                                                String strInstrumentName = "";
                                                TickerPlant_ICE.CTickerPlantICEFutureScripInfo objICEFutureScrip = new CTickerPlantICEFutureScripInfo();
                                                // ICE Europe commodity lookup; a -1 result returns
                                                // without logging.
                                                if (-1 == m_objICEDataInfo.GetICEEUROPECommodityScripInfo(nExchangeCode, btScripSymbol, objICEFutureScrip))
                                                {
                                                    return -1;
                                                }
                                                if (objICEFutureScrip != null)
                                                {

                                                    switch (objICEFutureScrip.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator)
                                                    {
                                                        case 2:
                                                            strSymbol = "ETH";
                                                            break;
                                                        case 1:
                                                            strSymbol = "RTH";
                                                            break;
                                                    }
                                                    strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objICEFutureScrip.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                                                    strExchangeSymbol = strExchangeSymbol.Substring(strExchangeSymbol.LastIndexOf(':') + 1);
                                                    strExchangeSymbol = strExchangeSymbol.Replace("\\", " ");
                                                    strInstrumentName = CCommonFunctions.RemoveTrailingNullChar(objICEFutureScrip.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                                                    // Same three-part label.
                                                    f_strSymbolInfo = strInstrumentName + " " + strExchangeSymbol + " " + strSymbol;
                                                }
                                            }
                                            break;
                                    }
                                }
                                break;
                        }
                    }
                    break;


                // NMCE..
                case 15:
                    {
                        switch (nSegmentCode)
                        {
                            case 1:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 1:
                                            {
                                                // Key layout runs from token[3] to token[10];
                                                // token[3] is reparsed here, as in CCIL.
                                                int nSegmentIndicator = Convert.ToInt32(token[3]);
                                                int nInstrumentName = Convert.ToInt32(token[4]);
                                                int nExpiryDate = Convert.ToInt32(token[5]);
                                                byte[] btInstrumentType = Encoding.ASCII.GetBytes(token[6]);
                                                int nOptionType = Convert.ToInt32(token[7]);
                                                int nStrikePrice = Convert.ToInt32(token[8]);
                                                byte[] btScripInstrumentName = Encoding.ASCII.GetBytes(token[9]);
                                                // token[10] must be a single character, since
                                                // Convert.ToChar(string) requires exactly one.
                                                byte cExerciseStyle = Convert.ToByte(Convert.ToChar(token[10]));
                                                // These three assignments only rename values:
                                                // token[4] goes in as nMarketType, token[5] as
                                                // nInstrumentGroup and token[10] as
                                                // cMarketSegmentID.
                                                int nMarketType = nInstrumentName;
                                                int nInstrumentGroup = nExpiryDate;
                                                byte cMarketSegmentID = cExerciseStyle;
                                                String strExpiryDate = "";
                                                String strScripInstrumentname = "";
                                                TickerPlant_NMCE.CTickerPlantNMCEScripInfo objNMCEFAOScrip = new CTickerPlantNMCEScripInfo();
                                                // A -1 result returns without a log entry.
                                                if (-1 == m_objNMCEDataInfo.GetNMCEFAOScripInfo(nExchangeCode, nMarketType, nInstrumentGroup, btInstrumentType, nOptionType,
                                                                      nStrikePrice, btScripInstrumentName, cMarketSegmentID, ref objNMCEFAOScrip))
                                                {
                                                    return -1;
                                                }
                                                if (objNMCEFAOScrip != null)
                                                {
                                                    strScripInstrumentname = CCommonFunctions.RemoveTrailingNullChar(objNMCEFAOScrip.m_objTickerPlantNMCEScripDetail.m_btSymbol);
                                                    // The series expiry goes through ConvertToDateTime
                                                    // with the file type as text, then ToString() with
                                                    // no format string, unlike the ddMMMyyyy formatting
                                                    // used in other branches.
                                                    strExpiryDate = (CCommonFunctions.ConvertToDateTime(objNMCEFAOScrip.m_objTickerPlantNMCEScripDetail.m_nSeriesExpiryDate, nTDBFileType.ToString())).ToString();

                                                    // Label: symbol and converted expiry with one space.
                                                    f_strSymbolInfo = strScripInstrumentname + " " + strExpiryDate;
                                                }
                                            }
                                            break;
                                    }
                                }
                                break;
                        }
                    }
                    break;

                // CBOT
                case 48:
                    {
                        switch (nSegmentCode)
                        {
                            case 1:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 1:
                                            {
                                                byte[] btScripSymbol = new byte[21];
                                                // token[4] is the scrip symbol for this lookup.
                                                btScripSymbol = Encoding.ASCII.GetBytes(token[4]);
                                                String strSymbol = "";
                                                String strExchangeSymbol = "";
                                                String strInstrumentName = "";
                                                TickerPlant_CBOT.CTickerPlantCBOTScripInfo objCBOTFXIDXScrip = new CTickerPlantCBOTScripInfo();
                                                // A -1 result returns without a log entry.
                                                if (-1 == m_objCBOTDataInfo.GetCBOTFXIDXScripInfo(nExchangeCode, btScripSymbol, objCBOTFXIDXScrip))
                                                {
                                                    return -1;
                                                }
                                                if (objCBOTFXIDXScrip != null)
                                                {
                                                    // CBOT adds a third tag: 0 becomes COMP, alongside 1
                                                    // for RTH and 2 for ETH; other values give no tag.
                                                    switch (objCBOTFXIDXScrip.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator)
                                                    {
                                                        case 2:
                                                            strSymbol = "ETH";
                                                            break;
                                                        case 1:
                                                            strSymbol = "RTH";
                                                            break;
                                                        case 0:
                                                            strSymbol = "COMP";
                                                            break;
                                                    }
                                                    strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objCBOTFXIDXScrip.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);
                                                    // Text after the last colon is kept and backslashes
                                                    // become spaces.
                                                    strExchangeSymbol = strExchangeSymbol.Substring(strExchangeSymbol.LastIndexOf(':') + 1);
                                                    strExchangeSymbol = strExchangeSymbol.Replace("\\", " ");
                                                    strInstrumentName = CCommonFunctions.RemoveTrailingNullChar(objCBOTFXIDXScrip.m_objTickerPlantCBOTScripDetail.m_btSymbol);
                                                    // Label: instrument symbol, shortened exchange
                                                    // symbol and session tag.
                                                    f_strSymbolInfo = strInstrumentName + " " + strExchangeSymbol + " " + strSymbol;
                                                }
                                            }
                                            break;
                                    }
                                }
                                break;
                            case 2:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 1:
                                            {
                                                byte[] btScripSymbol = new byte[21];
                                                btScripSymbol = Encoding.ASCII.GetBytes(token[4]);
                                                String strSymbol = "";
                                                String strExchangeSymbol = "";
                                                String strInstrumentName = "";
                                                TickerPlant_CBOT.CTickerPlantCBOTScripInfo objCBOTCommodityScrip = new CTickerPlantCBOTScripInfo();
                                                // Commodity lookup; a -1 result returns without
                                                // logging.
                                                if (-1 == m_objCBOTDataInfo.GetCBOTCommodityScripInfo(nExchangeCode, btScripSymbol, objCBOTCommodityScrip))
                                                {
                                                    return -1;
                                                }
                                                if (objCBOTCommodityScrip != null)
                                                {
                                                    // Same three-way session mapping as segment 1,
                                                    // including COMP for 0.
                                                    switch (objCBOTCommodityScrip.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator)
                                                    {
                                                        case 2:
                                                            strSymbol = "ETH";
                                                            break;
                                                        case 1:
                                                            strSymbol = "RTH";
                                                            break;
                                                        case 0:
                                                            strSymbol = "COMP";
                                                            break;
                                                    }
                                                    strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objCBOTCommodityScrip.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);
                                                    strExchangeSymbol = strExchangeSymbol.Substring(strExchangeSymbol.LastIndexOf(':') + 1);
                                                    strExchangeSymbol = strExchangeSymbol.Replace("\\", " ");
                                                    strInstrumentName = CCommonFunctions.RemoveTrailingNullChar(objCBOTCommodityScrip.m_objTickerPlantCBOTScripDetail.m_btSymbol);
                                                    // Same three-part label.
                                                    f_strSymbolInfo = strInstrumentName + " " + strExchangeSymbol + " " + strSymbol;
                                                }
                                            }
                                            break;
                                    }
                                }
                                break;
                        }
                    }
                    break;


                // CME..
                case 49:
                    {
                        switch (nSegmentCode)
                        {
                            case 1:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 1:
                                            {
                                                byte[] btScripSymbol = new byte[21];
                                                // token[4] keys the currency lookup.
                                                btScripSymbol = Encoding.ASCII.GetBytes(token[4]);

                                                TickerPlant_CME.CTickerPlantCMEScripInfo objCMECURFAOScrip = new CTickerPlantCMEScripInfo();
                                                // A -1 result returns without a log entry.
                                                if (-1 == m_objCMEDataInfo.GetCMECURFAOScripInfo(nExchangeCode, btScripSymbol, objCMECURFAOScrip))
                                                {
                                                    return -1;
                                                }
                                                if (objCMECURFAOScrip != null)
                                                {
                                                    CCommonFunctions.RemoveTrailingNullChar(objCMECURFAOScrip.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol);
                                                    // Label is the description.
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objCMECURFAOScrip.m_objTickerPlantCMEScripDetail.m_btDescription);
                                                }
                                            }
                                            break;
                                    }
                                }
                                break;

                            case 2:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 1:
                                            {
                                                byte[] btScripSymbol = new byte[21];
                                                btScripSymbol = Encoding.ASCII.GetBytes(token[4]);

                                                TickerPlant_CME.CTickerPlantCMEScripInfo objCMECURIRDScrip = new CTickerPlantCMEScripInfo();
                                                // Segment 2 uses the IRD currency lookup and is
                                                // otherwise identical; a -1 result returns silently.
                                                if (-1 == m_objCMEDataInfo.GetCMECURIRDScripInfo(nExchangeCode, btScripSymbol, objCMECURIRDScrip))
                                                {
                                                    return -1;
                                                }
                                                if (objCMECURIRDScrip != null)
                                                {
                                                    CCommonFunctions.RemoveTrailingNullChar(objCMECURIRDScrip.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol);
                                                    // Label is the description.
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objCMECURIRDScrip.m_objTickerPlantCMEScripDetail.m_btDescription);
                                                }
                                            }
                                            break;
                                    }
                                }
                                break;
                        }
                    }
                    break;


                // BURSAMALAYSIA..
                case 50:
                    {
                        // Four segments, each with instrument identifier 1: commodity, commodity
                        // spread, financial and financial spread lookups. The label is always the
                        // description.
                        switch (nSegmentCode)
                        {
                            case 1:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 1:
                                            {
                                                byte[] btScripSymbol = new byte[21];
                                                btScripSymbol = Encoding.ASCII.GetBytes(token[4]);

                                                TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIAScripInfo objBURSAMALAYSIA_CSM_FAOScrip = new CTickerPlantBURSAMALAYSIAScripInfo();
                                                // A -1 result returns without a log entry.
                                                if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommodityFAOScripInfo(nExchangeCode, btScripSymbol, objBURSAMALAYSIA_CSM_FAOScrip))
                                                {
                                                    return -1;
                                                }
                                                if (objBURSAMALAYSIA_CSM_FAOScrip != null)
                                                {
                                                    CCommonFunctions.RemoveTrailingNullChar(objBURSAMALAYSIA_CSM_FAOScrip.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                                                    // Label is the description.
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objBURSAMALAYSIA_CSM_FAOScrip.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription);
                                                }
                                            }
                                            break;
                                    }
                                }
                                break;

                            case 2:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 1:
                                            {
                                                byte[] btScripSymbol = new byte[21];
                                                btScripSymbol = Encoding.ASCII.GetBytes(token[4]);

                                                TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIAScripInfo objBURSAMALAYSIA_CSM_SpreadScrip = new CTickerPlantBURSAMALAYSIAScripInfo();
                                                // Commodity spread lookup; a -1 result returns
                                                // silently.
                                                if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommoditySPREADScripInfo(nExchangeCode, btScripSymbol, objBURSAMALAYSIA_CSM_SpreadScrip))
                                                {
                                                    return -1;
                                                }
                                                if (objBURSAMALAYSIA_CSM_SpreadScrip != null)
                                                {
                                                    CCommonFunctions.RemoveTrailingNullChar(objBURSAMALAYSIA_CSM_SpreadScrip.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                                                    // Label is the description.
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objBURSAMALAYSIA_CSM_SpreadScrip.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription);
                                                }
                                            }
                                            break;
                                    }
                                }
                                break;
                            case 3:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 1:
                                            {
                                                byte[] btScripSymbol = new byte[21];
                                                btScripSymbol = Encoding.ASCII.GetBytes(token[4]);

                                                TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIAScripInfo objBURSAMALAYSIA_CSM_FAOScrip = new CTickerPlantBURSAMALAYSIAScripInfo();
                                                // Financial lookup; a -1 result returns silently.
                                                if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALFAOScripInfo(nExchangeCode, btScripSymbol, objBURSAMALAYSIA_CSM_FAOScrip))
                                                {
                                                    return -1;
                                                }
                                                if (objBURSAMALAYSIA_CSM_FAOScrip != null)
                                                {
                                                    CCommonFunctions.RemoveTrailingNullChar(objBURSAMALAYSIA_CSM_FAOScrip.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                                                    // Label is the description.
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objBURSAMALAYSIA_CSM_FAOScrip.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription);
                                                }
                                            }
                                            break;
                                    }
                                }
                                break;
                            case 4:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 1:
                                            {
                                                byte[] btScripSymbol = new byte[21];
                                                btScripSymbol = Encoding.ASCII.GetBytes(token[4]);

                                                TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIAScripInfo objBURSAMALAYSIA_CSM_SpreadScrip = new CTickerPlantBURSAMALAYSIAScripInfo();
                                                // Financial spread lookup; a -1 result returns
                                                // silently.
                                                if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALSPREADScripInfo(nExchangeCode, btScripSymbol, objBURSAMALAYSIA_CSM_SpreadScrip))
                                                {
                                                    return -1;
                                                }
                                                if (objBURSAMALAYSIA_CSM_SpreadScrip != null)
                                                {
                                                    CCommonFunctions.RemoveTrailingNullChar(objBURSAMALAYSIA_CSM_SpreadScrip.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                                                    // Label is the description.
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objBURSAMALAYSIA_CSM_SpreadScrip.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription);
                                                }
                                            }
                                            break;
                                    }
                                }
                                break;
                        }
                    }
                    break;


                // SMX..
                case 52:
                    {
                        // Record used by the single SMX scrip branch.
                        TickerPlant_SMX.CTickerPlantSMXScripInfo objLorvaDexSMXScrip = new CTickerPlantSMXScripInfo();
                        switch (nSegmentCode)
                        {
                            case 1:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 1:
                                            {
                                                // Key layout matches DGCX segment 1: token[4]
                                                // numeric instrument name, token[5] option type,
                                                // token[6] strike and token[7] instrument name
                                                // bytes.
                                                int nScripinstrumentname = Convert.ToInt32(token[4]);
                                                byte[] btInstrumentName = Encoding.ASCII.GetBytes(token[7]);
                                                int nOptionType = Convert.ToInt32(token[5]);
                                                int nStrikePrice = Convert.ToInt32(token[6]);

                                                // A -1 result is logged and aborts.
                                                if (-1 == m_objSMXDataInfo.GetSMXFAOScripInfo(nExchangeCode, nScripinstrumentname, nOptionType, nStrikePrice, btInstrumentName, objLorvaDexSMXScrip))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetSMXFAOScripInfo() Failed.", 1);
                                                    return -1;
                                                }
                                                DateTime baseTime = new DateTime(1980, 1, 1);
                                                DateTime timestamp = baseTime.AddSeconds(objLorvaDexSMXScrip.m_objSMXFAOScripDetail.m_nContractExpiry);
                                                String strDate = timestamp.ToString("ddMMMyyyy").ToUpper();

                                                // Label is the description alone.
                                                f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexSMXScrip.m_objSMXFAOScripDetail.m_btDescription);
                                            }
                                            break;
                                    }
                                }
                                break;
                        }
                    }
                    break;
                // LIFFE..
                case 54:
                    {
                        switch (nSegmentCode)
                        {
                            case 1:
                                {
                                    String strExchangeSymbol = "";
                                    // Segment 1 only, keyed by token[4]; the instrument identifier
                                    // is not consulted.
                                    TickerPlant_LIFFE.CTickerPlantLIFFEScripInfo objLorvaDexLIFFEScripInfo = new CTickerPlantLIFFEScripInfo();
                                    byte[] btScripSymbol = Encoding.ASCII.GetBytes(token[4]);
                                    // By-ref lookup; a -1 result is logged and aborts.
                                    if (-1 == m_objLIFFEDataInfo.GetLIFFEFAOScripInfo((int)nExchangeCode, btScripSymbol, ref objLorvaDexLIFFEScripInfo))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetLIFFEFAOScripInfo() Failed.", 1);
                                        return -1;
                                    }
                                    if (objLorvaDexLIFFEScripInfo != null)
                                    {
                                        strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btExchangeSymbol);
                                        // Label is the description.
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btDescription);
                                    }
                                }
                                break;
                        }
                    }
                    break;
                // GBOT..
                case 55:
                    {
                        TickerPlant_GBOT.CTickerPlantGBOTScripInfo objLorvaDexGBOTScrip = new CTickerPlantGBOTScripInfo();
                        switch (nSegmentCode)
                        {
                            case 1:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 1:
                                            {
                                                // Same key layout as SMX and DGCX segment 1.
                                                int nScripinstrumentname = Convert.ToInt32(token[4]);
                                                byte[] btInstrumentName = Encoding.ASCII.GetBytes(token[7]);
                                                int nOptionType = Convert.ToInt32(token[5]);
                                                int nStrikePrice = Convert.ToInt32(token[6]);

                                                // A -1 result is logged and aborts.
                                                if (-1 == m_objGBOTDataInfo.GetGBOTFAOScripInfo(nExchangeCode, nScripinstrumentname, nOptionType, nStrikePrice, btInstrumentName, objLorvaDexGBOTScrip))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetGBOTFAOScripInfo() Failed.", 1);
                                                    return -1;
                                                }
                                                DateTime baseTime = new DateTime(1980, 1, 1);
                                                DateTime timestamp = baseTime.AddSeconds(objLorvaDexGBOTScrip.m_objGBOTFAOScripDetail.m_nContractExpiry);
                                                String strDate = timestamp.ToString("ddMMMyyyy").ToUpper();

                                                // Label is the description alone.
                                                f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexGBOTScrip.m_objGBOTFAOScripDetail.m_btDescription);
                                            }
                                            break;
                                        case 3:
                                            {
                                                // Instrument identifier 3 reads the GBOT index
                                                // master by file type, segment and exchange code.
                                                TickerPlant_GBOT.CTickerPlantGBOTIndexMasterInfo objLorvaDexGBOTMasterInfo = new CTickerPlantGBOTIndexMasterInfo();
                                                // A -1 result is logged and aborts.
                                                if (-1 == m_objGBOTDataInfo.GetGBOTIndexMasterRecord(nTDBFileType, nSegmentCode, nExchangeCode, objLorvaDexGBOTMasterInfo))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetGBOTIndexMasterRecord() Failed.", 1);
                                                    return -1;
                                                }
                                                // Label is the index name.
                                                f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexGBOTMasterInfo.m_objTickerPlantIndexMaster.m_btIndexName);
                                            }
                                            break;
                                    }
                                }
                                break;
                        }
                    }
                    break;
                // BFX FAO..
                case 56:
                    {
                        TickerPlant_BFX.CTickerPlantBFXScripInfo objLorvaDexBFXScrip = new CTickerPlantBFXScripInfo();
                        switch (nSegmentCode)
                        {
                            case 1:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 1:
                                            {
                                                // Same key layout as SMX and GBOT.
                                                int nScripinstrumentname = Convert.ToInt32(token[4]);
                                                byte[] btInstrumentName = Encoding.ASCII.GetBytes(token[7]);
                                                int nOptionType = Convert.ToInt32(token[5]);
                                                int nStrikePrice = Convert.ToInt32(token[6]);

                                                // A -1 result is logged and aborts.
                                                if (-1 == m_objBFXDataInfo.GetBFXFAOScripInfo(nExchangeCode, nScripinstrumentname, nOptionType, nStrikePrice, btInstrumentName, objLorvaDexBFXScrip))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetBFXFAOScripInfo() Failed.", 1);
                                                    return -1;
                                                }
                                                DateTime baseTime = new DateTime(1980, 1, 1);
                                                DateTime timestamp = baseTime.AddSeconds(objLorvaDexBFXScrip.m_objBFXFAOScripDetail.m_nContractExpiry);
                                                String strDate = timestamp.ToString("ddMMMyyyy").ToUpper();

                                                // Label is the description alone.
                                                f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBFXScrip.m_objBFXFAOScripDetail.m_btDescription);
                                            }
                                            break;
                                        case 3:
                                            {
                                                // Instrument identifier 3 reads the BFX index master
                                                // by file type, segment and exchange code.
                                                TickerPlant_BFX.CTickerPlantBFXIndexMasterInfo objLorvaDexBFXMasterInfo = new CTickerPlantBFXIndexMasterInfo();
                                                // A -1 result is logged and aborts.
                                                if (-1 == m_objBFXDataInfo.GetBFXIndexMasterRecord(nTDBFileType, nSegmentCode, nExchangeCode, objLorvaDexBFXMasterInfo))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetBFXIndexMasterRecord() Failed.", 1);
                                                    return -1;
                                                }
                                                // Label is the index name.
                                                f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBFXMasterInfo.m_objTickerPlantIndexMaster.m_btIndexName);
                                            }
                                            break;
                                    }
                                }
                                break;
                        }
                    }
                    break;
                // BCX FAO..
                case 36:
                    {
                        switch (nSegmentCode)
                        {
                            case 1:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 4:
                                            {
                                                // The record types for this case come from the
                                                // TickerPlant_USE namespace.
                                                TickerPlant_USE.CTickerPlantBCXFAOScripInfo objLorvaDexBCXFAOScrip = new CTickerPlantBCXFAOScripInfo();

                                                // Key layout: token[4] token number, token[5] option
                                                // type bytes, token[6] strike bytes, token[7]
                                                // expiry, token[8] decimal locator and token[9]
                                                // instrument code.
                                                int nTokenNo = Convert.ToInt32(token[4]);
                                                int nExpriy = Convert.ToInt32(token[7]);
                                                int nDecLoca = Convert.ToInt32(token[8]);
                                                byte[] btInstrumentCode = Encoding.ASCII.GetBytes(token[9]);
                                                byte[] btOptionType = Encoding.ASCII.GetBytes(token[5]);
                                                byte[] btStrikePrice = Encoding.ASCII.GetBytes(token[6]);
                                                Int16 nIsExpired = 0;
                                                // The expiry check gets the key expiry; only its -1
                                                // result stops processing, with a log entry.
                                                if (-1 == CCommonFunctions.CheckForExpiry(nTDBFileType, m_nTimeStamp, nExpriy, ref nIsExpired))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "CCommonFunctions.CheckForExpiry() Failed .", 1);
                                                    return -1;
                                                }

                                                // A -1 result returns without a log entry.
                                                if (-1 == m_objBCXFAODataInfo.GetBCXFAOScripInfo(nExchangeCode, nTokenNo, btInstrumentCode, btOptionType, btStrikePrice, nExpriy, nDecLoca, objLorvaDexBCXFAOScrip))
                                                {
                                                    return -1;
                                                }

                                                if (objLorvaDexBCXFAOScrip != null)
                                                {
                                                    // Dates use the 1980 base.
                                                    DateTime baseTime = new DateTime(1980, 1, 1);
                                                    String strOptionType = "";
                                                    String strStrikePrice = "";

                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBCXFAOScrip.m_objTickerPlantBCXFAOScripDetail.m_btSymbol);

                                                    // XX is kept out of strOptionType.
                                                    if (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBCXFAOScrip.m_objTickerPlantBCXFAOScripDetail.m_btOptionType) != "XX")
                                                    {
                                                        strOptionType = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBCXFAOScrip.m_objTickerPlantBCXFAOScripDetail.m_btOptionType);
                                                    }

                                                    if (objLorvaDexBCXFAOScrip.m_objTickerPlantBCXFAOScripDetail.m_nStrikePrice != 0)
                                                    {
                                                        // Four implied decimals: a stored 1250000 becomes
                                                        // 125.0000.
                                                        decimal dstrikeprice = Math.Round((decimal)objLorvaDexBCXFAOScrip.m_objTickerPlantBCXFAOScripDetail.m_nStrikePrice / 10000, 4);
                                                        strStrikePrice = dstrikeprice.ToString("0.0000");
                                                    }

                                                    // The date comes from the key expiry, not the
                                                    // record.
                                                    DateTime timestamp = baseTime.AddSeconds(nExpriy);
                                                    String strDate = timestamp.ToString("ddMMMyyyy").ToUpper();

                                                    // Base label: symbol, one space, then the key expiry
                                                    // date.
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBCXFAOScrip.m_objTickerPlantBCXFAOScripDetail.m_btSymbol) + " " +
                                                    strDate;

                                                    if (strOptionType != "" || strOptionType != "XX")
                                                    {
                                                        f_strSymbolInfo = f_strSymbolInfo + strOptionType;
                                                    }
                                                    if (strStrikePrice != "" || strStrikePrice != "0")
                                                    {
                                                        f_strSymbolInfo = f_strSymbolInfo + strStrikePrice;
                                                    }
                                                }
                                            }
                                            break;
                                    }
                                }
                                break;
                        }
                    }
                    break;

                //BSEINX..
                case 64:
                    {
                        switch (nSegmentCode)
                        {
                            case 1:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 5:
                                            {
                                                // Only segment 1 with instrument identifier 5 is
                                                // handled.
                                                TickerPlant_BSEINX.CTickerPlantBSEINXScripInfo objLorvaDexBSEINXScrip = new CTickerPlantBSEINXScripInfo();

                                                // Key layout reads token[3] through token[10];
                                                // token[8], held in MxBheadSize, serves as the
                                                // expiry seconds for the check and for the date.
                                                int TokenNo = Convert.ToInt32(token[3]);
                                                int Expriy = Convert.ToInt32(token[5]);
                                                int TokensNo = Convert.ToInt32(token[4]);
                                                int MxBheadSize = Convert.ToInt32(token[8]); 
                                                int RevNo = Convert.ToInt32(token[9]);
                                                byte[] btInstrumentCode = Encoding.ASCII.GetBytes(token[10]);
                                                byte[] btOptionType = Encoding.ASCII.GetBytes(token[7]);
                                                byte[] btStrikePrice = Encoding.ASCII.GetBytes(token[6]);
                                                Int16 nIsExpired = 0;
                                                // The file type is given as the literal 64, the same
                                                // value nTDBFileType holds in this case; only a -1
                                                // result stops processing.
                                                if (-1 == CCommonFunctions.CheckForExpiry(64, m_nTimeStamp, MxBheadSize, ref nIsExpired))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "CCommonFunctions.CheckForExpiry() Failed .", 1);
                                                    return -1;
                                                }

                                                // A -1 result returns without a log entry.
                                                if (-1 == m_objBSEINXDataInfo.GetBSEINXScripInfo(Expriy, TokensNo, btStrikePrice, Expriy, btOptionType, MxBheadSize, RevNo, btInstrumentCode, objLorvaDexBSEINXScrip))
                                                {
                                                    return -1;
                                                }

                                                if (objLorvaDexBSEINXScrip != null)
                                                {
                                                    DateTime baseTime = new DateTime(1980, 1, 1);
                                                    String strOptionType = "";
                                                    String strStrikePrice = "";

                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBSEINXScrip.m_objTickerPlantBSEINXScripDetail.m_btAssetSymbol);

                                                    // XX is kept out of strOptionType.
                                                    if (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBSEINXScrip.m_objTickerPlantBSEINXScripDetail.m_btOptionType) != "XX")
                                                    {
                                                        strOptionType = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBSEINXScrip.m_objTickerPlantBSEINXScripDetail.m_btOptionType);
                                                    }

                                                    if (objLorvaDexBSEINXScrip.m_objTickerPlantBSEINXScripDetail.m_nStrikePrice != 0)
                                                    {
                                                        // Integer division by 1000 truncates: 2500500
                                                        // becomes 2500, and values below 1000 give 0, which
                                                        // the later test keeps out of the label.
                                                        int dstrikeprice = objLorvaDexBSEINXScrip.m_objTickerPlantBSEINXScripDetail.m_nStrikePrice / 1000;
                                                        strStrikePrice = dstrikeprice.ToString();
                                                    }

                                                    // The date uses the 1980 base.
                                                    DateTime timestamp = baseTime.AddSeconds(MxBheadSize);
                                                    String strDate = timestamp.ToString("ddMMMyyyy").ToUpper();
                                                    // A zero expiry field would format as the base date
                                                    // itself, so it is replaced with an empty date.
                                                    if (MxBheadSize == 0)
                                                    {
                                                        strDate = "";
                                                    }

                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBSEINXScrip.m_objTickerPlantBSEINXScripDetail.m_btAssetSymbol) + " " +
                                                     strDate;

                                                    // EQUITY instruments replace the symbol-and-date
                                                    // label with the symbol and the suffix EQ.
                                                    if (CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBSEINXScrip.m_objTickerPlantBSEINXScripDetail.m_btInstrumentName) == "EQUITY")
                                                    {
                                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBSEINXScrip.m_objTickerPlantBSEINXScripDetail.m_btAssetSymbol) + " EQ";
                                                    }

                                                    // Option type and strike are appended with a space
                                                    // only when they carry a value; for example ABC, a
                                                    // date, PE and 2500 give ABC, the date, PE and 2500.
                                                    if (strOptionType != "" && strOptionType != "XX")
                                                    {
                                                        f_strSymbolInfo = f_strSymbolInfo + " " + strOptionType;
                                                    }
                                                    if (strStrikePrice != "" && strStrikePrice != "0")
                                                    {
                                                        f_strSymbolInfo = f_strSymbolInfo + " " + strStrikePrice;
                                                    }
                                                }
                                            }
                                            break;
                                    }
                                }
                                break;
                        }
                    }
                    break;


                // ECOIND..
                case 38:
                    {
                        switch (nSegmentCode)
                        {
                            case 2:
                                {
                                    // Segment 2 key: token[4] asset token, token[5] headline bytes
                                    // and token[6] date zone bytes.
                                    TickerPlant_ECOIND.CTickerPlantECONDayScripInfo objLorvaDexECODayScrip = new CTickerPlantECONDayScripInfo();

                                    int nAssetToken = Convert.ToInt32(token[4]);
                                    byte[] btScriptDateZone = Encoding.ASCII.GetBytes(token[6]);
                                    byte[] btScripHeadline = Encoding.ASCII.GetBytes(token[5]);

                                    // A -1 result is logged and aborts.
                                    if (-1 == m_objECOINDDataInfo.GetECOINDWorldScripInfo(nExchangeCode, nAssetToken, btScripHeadline, btScriptDateZone, objLorvaDexECODayScrip))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetECOINDWorldScripInfo() Failed.", 1);
                                        return -1;
                                    }
                                    if (objLorvaDexECODayScrip != null)
                                    {
                                        CCommonFunctions.RemoveTrailingNullChar(objLorvaDexECODayScrip.m_objTickerPlantECONDayScripDetail.m_btEventName);
                                        // Label: event name, country name and frequency name with
                                        // single spaces.
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexECODayScrip.m_objTickerPlantECONDayScripDetail.m_btEventName) + " " +
                                        CCommonFunctions.RemoveTrailingNullChar(objLorvaDexECODayScrip.m_objTickerPlantECONDayScripDetail.m_btEventCountryName) + " " +
                                        CCommonFunctions.RemoveTrailingNullChar(objLorvaDexECODayScrip.m_objTickerPlantECONDayScripDetail.m_btEventFrequencyName);
                                    }
                                }
                                break;
                            case 1:
                                {
                                    TickerPlant_ECOIND.CTickerPlantECONDayIndianScripInfo objLorvaDexECODayIndianScrip = new CTickerPlantECONDayIndianScripInfo();

                                    // Segment 1 keys on the headline from token[4].
                                    byte[] btScripHeadline = Encoding.ASCII.GetBytes(token[4]);

                                    // A -1 result is logged and aborts.
                                    if (-1 == m_objECOINDDataInfo.GetECOINDIndiaScripInfo(nExchangeCode, btScripHeadline, ref objLorvaDexECODayIndianScrip))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetECOINDIndiaScripInfo() Failed.", 1);
                                        return -1;
                                    }
                                    if (objLorvaDexECODayIndianScrip != null)
                                    {
                                        // Label is the symbol description.
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexECODayIndianScrip.m_objTickerPlantECONDayIndianScripDetail.m_btSymbolDescription);

                                    }
                                }
                                break;

                        }
                    }
                    break;

                //DCE
                case 57:
                    {
                        switch (nSegmentCode)
                        {
                            case 1:
                                {
                                    TickerPlant_DCE.CTickerPlantDCEScripInfo objLorvaDexDCEScrip = new CTickerPlantDCEScripInfo();
                                    // token[4] keys the lookup.
                                    byte[] btScripSymbol = Encoding.ASCII.GetBytes(token[4]);
                                    // A -1 result is logged and aborts.
                                    if (-1 == m_objDCEDataInfo.GetDCEFAOScripInfo(nExchangeCode, btScripSymbol, objLorvaDexDCEScrip))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetDCEFAOScripInfo() Failed.", 1);
                                        return -1;
                                    }
                                    if (objLorvaDexDCEScrip != null)
                                    {
                                        CCommonFunctions.RemoveTrailingNullChar(objLorvaDexDCEScrip.m_objTickerPlantDCEScripDetail.m_btExchangeSymbol);
                                        // Label is the description.
                                        f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexDCEScrip.m_objTickerPlantDCEScripDetail.m_btDescription);
                                    }
                                }
                                break;
                        }
                    }
                    break;

                // CSE...
                case 59:
                    {
                        switch (nSegmentCode)
                        {
                            case 1:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 1:
                                            {
                                                TickerPlant_CSE.CTickerPlantCSEEQScripInfo objLorvaDexCSEEQScrip = new CTickerPlantCSEEQScripInfo();
                                                // No store lookup is made: the label is the key's
                                                // token[4] bytes converted back through
                                                // RemoveTrailingNullChar.
                                                byte[] btScripId = Encoding.ASCII.GetBytes(token[4]);
                                                if (objLorvaDexCSEEQScrip != null)
                                                {
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(btScripId);
                                                }
                                            }
                                            break;
                                        case 2:
                                            {
                                                TickerPlant_CSE.CTerminalCSEEQIndexMasterInfo objLorvaDexCSEMasterInfo = new CTerminalCSEEQIndexMasterInfo();
                                                // Index master lookup; a -1 result is logged and
                                                // aborts.
                                                if (-1 == m_objCSEDataInfo.GetCSEEQIndexMasterRecord(nTDBFileType, nSegmentCode, nExchangeCode, objLorvaDexCSEMasterInfo))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetCSEEQIndexMasterRecord() Failed.", 1);
                                                    return -1;
                                                }
                                                // Label is the index name.
                                                f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexCSEMasterInfo.m_objTerminalCSEEQIndexMaster.m_btIndexName);
                                            }
                                            break;
                                    }
                                }
                                break;
                        }
                    }
                    break;


                // ACE..
                case 60:
                    {
                        TickerPlant_ACE.CTickerPlantACEScripInfo objLorvaDexACEScrip = new CTickerPlantACEScripInfo();
                        switch (nSegmentCode)
                        {
                            case 1:
                                {
                                    switch (nInstrumentIdentifier)
                                    {
                                        case 1:
                                            {
                                                // Key: token[4] instrument type and token[5] symbol;
                                                // the lookup takes them symbol first.
                                                byte[] btScripInstrumenttype = Encoding.ASCII.GetBytes(token[4]);
                                                byte[] btScripSymbol = Encoding.ASCII.GetBytes(token[5]);

                                                // A -1 result is logged and aborts.
                                                if (-1 == m_objACEDataInfo.GetACEFAOScripInfo(nExchangeCode, btScripSymbol, btScripInstrumenttype, objLorvaDexACEScrip))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetSymbolInfo()", "GetACEFAOScripInfo() Failed.", 1);
                                                    return -1;
                                                }
                                                // Dates use the 1980 base.
                                                DateTime baseTime = new DateTime(1980, 1, 1);
                                                DateTime timestamp = baseTime.AddSeconds(objLorvaDexACEScrip.m_objScripDetail.m_nExpiryDate);
                                                String strDate = timestamp.ToString("ddMMMyyyy").ToUpper();
                                                // Security type 1 labels with symbol and expiry
                                                // date; any other type labels with symbol and base
                                                // delivery center.
                                                if (Convert.ToInt32(objLorvaDexACEScrip.m_objScripDetail.m_nSecurityType) == 1)
                                                {
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexACEScrip.m_objScripDetail.m_btSymbol) + " " + strDate;
                                                }
                                                else
                                                {
                                                    f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexACEScrip.m_objScripDetail.m_btSymbol) + " " + CCommonFunctions.RemoveTrailingNullChar(objLorvaDexACEScrip.m_objScripDetail.m_btBaseDeliveryCenter);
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
            // Removes leading and trailing spaces left by empty optional parts; double spaces
            // inside the label stay. A null label passed in by the caller throws here.
            f_strSymbolInfo = f_strSymbolInfo.Trim();
            // 0 is also returned when no branch matched and the label was left as passed in.
            return 0;
        }
    }
}
