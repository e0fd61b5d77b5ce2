/*
 * Turns the exchange, symbol, instrument type, series, expiry, instrument, option type, strike and
 * session picked in the quick-watch combo boxes into one feed key. That key goes, with a segment
 * number, an instrument-type number and an index flag, to the window given to DashBoardAdd through
 * a CQuickWatchTarget. The raw picks are normalised first: the strike through a table in the
 * strike combo's Tag, the exchange name through a FOREX table, and the index flag through two
 * index-name lists. The method then branches on exchange and instrument type, reads a scrip
 * record, rejects a zero FT code, builds the key and prefixes contract-relative picks with
 * "indicator@@". Shared state read includes the combo boxes, the lookup tables and m_nTimeStamp,
 * and the static CNSEScrip.m_nFlag is switched briefly for one NSE list lookup. It mostly returns
 * -1 when a lookup, FT-code check or key build fails, and returns 0 after a send and also in
 * several no-result cases.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_NCX;
using TickerPlant_NCDEX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_UI;
using TickerPlant_CCIL;
using TickerPlant_Global;
using TickerPlant_INTL_FOREX;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_LME;
using TickerPlant_ICEX;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_MCX_SE;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using VelviNor;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using NorviNor;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using SelveLor;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TorveZo;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_NSEL;
using TordaVia;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using DalvaRix;
using TickerPlant_ECOIND;
using TickerPlant_DCE;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Resolves the current quick-watch selection to a feed key and sends it to f_objDashBoard.
        /// It returns -1 when a data lookup, an FT-code check or a CreateKey call fails. It returns
        /// 0 after a send, and also when the exchange or instrument type has no case, when the
        /// index flag matches no inner case, or when too few live contracts remain for a near, next
        /// or far choice. The caller therefore cannot tell a send from a silent no-op by the return
        /// value alone.
        /// </summary>
        private short DashBoardAdd(object f_objDashBoard)
        {
            // Exchange, symbol and group/series are trimmed, but instrument type, expiry,
            // instrument and option type are taken raw. The string tests further down against
            // "N/A", " -SELECT- " (with its surrounding spaces), "OPTFUT", "CDS" or the CDefines
            // names must therefore match the combo text character for character.
            string l_strExchange = m_ComboBoxExchange.Text.Trim();
            string l_strSymbol = m_ComboBoxSymbol.Text.Trim();
            string l_strInstrumentType = m_ComboBoxInstrumentType.Text;
            string l_strGroupSeries = m_ComboBoxGroupSeries.Text.Trim();
            // The expiry text takes one of three shapes in the branches below: a SETDATE_AS_*
            // contract marker (pick by rank), a placeholder such as "N/A" or " -SELECT- ", or a
            // date string. A date string is parsed by Convert.ToDateTime in the current culture,
            // so its format must suit the machine's regional settings.
            string l_strExpiry = m_ComboBoxExpiryDate.Text;
            string l_strInstrument = m_ComboBoxInstrument.Text;
            string l_strOptionType = m_ComboBoxOptionType.Text;
            string l_strStrikePrice;
            // For these four exchange names the visible strike text is only a display value, and
            // the combo's Tag supplies the string the lookups expect. Both strike branches test
            // the exchange name before any FOREX override further down, so the override never
            // changes how the strike is read. The Items.Count test sends an empty strike combo to
            // the plain-text path instead of the table.
            if ((l_strExchange == "NSE-CUR" || l_strExchange == "CME" || l_strExchange == "LIFFE" || l_strExchange == "MCX-SX") && m_ComboBoxStrikePrice.Items.Count > 0)
            {
                // The Tag is cast straight to Hashtable. Whenever the combo has items, the Tag for
                // these exchanges must therefore be a Hashtable or null, because any other object
                // makes the cast throw InvalidCastException.
                Hashtable hasStrikePrice = new Hashtable();
                hasStrikePrice = (Hashtable)m_ComboBoxStrikePrice.Tag;
                l_strStrikePrice = hasStrikePrice[Convert.ToDouble(m_ComboBoxStrikePrice.Text)].ToString().Trim();
            }
            else if ((l_strExchange == "NYMEX" || l_strExchange == "COMEX") && m_ComboBoxStrikePrice.Items.Count > 0)
            {
                // NYMEX and COMEX tables are keyed by the strike text itself, not by a parsed
                // number. "105.50" and "105.5" are therefore different keys here, and the shown
                // text must equal the stored key exactly or the null result throws on ToString.
                Hashtable hasStrikePrice = new Hashtable();
                hasStrikePrice = (Hashtable)m_ComboBoxStrikePrice.Tag;
                l_strStrikePrice = hasStrikePrice[m_ComboBoxStrikePrice.Text].ToString().Trim();
            }
            else
            {
                // Every other exchange, and the four above when the strike combo is empty, passes
                // the strike text unchanged. That text may be empty, and the dated derivative
                // lookups receive it as it is.
                l_strStrikePrice = m_ComboBoxStrikePrice.Text;
            }
            // m_objFOREXHash maps a symbol to a category string. When the symbol is found with the
            // category "FOREX" or "DOMESTIC FOREX", that category replaces the exchange chosen in
            // the combo, and the switch further down routes by the new name. A symbol found with
            // any other category, or not found, keeps the combo's exchange.
            if (m_objFOREXHash.Contains(l_strSymbol))
            {
                // The stored value is cast to string for the comparison, so each value in the
                // FOREX table must be a string or null. Any other type throws InvalidCastException
                // here.
                if ("FOREX" == (string)m_objFOREXHash[l_strSymbol])
                {
                    l_strExchange = "FOREX";
                }
                else if ("DOMESTIC FOREX" == (string)m_objFOREXHash[l_strSymbol])
                {
                    l_strExchange = "DOMESTIC FOREX";
                }
            }
            // Only the COMEX and NYMEX branches read the session text. They map "ETH" and "RTH" to
            // session codes and leave the code at 0 for anything else.
            string l_strSession = m_ComboBoxSessionIndicator.Text;
            // The index flag starts at 1 and becomes 2 when the symbol is in the NSE or the BSE
            // equity index-name list, whatever exchange was chosen, so a BSE symbol that is also
            // an NSE index name gets 2. Inner switches compare it with NOT_AN_INDEX and
            // SPECIAL_INDEX, and a value matching neither sends nothing. The flag is passed on in
            // every send, including from branches that do not switch on it.
            int l_hIndexFlag = 1;
            if (m_objArrNSEEQIndexName.Contains(l_strSymbol))
            {
                l_hIndexFlag = 2;
            }
            // Both list checks run one after the other without an else, so a name in both lists
            // still ends at 2. The only possible results are 1 and 2.
            if (m_objArrBSEEQIndexName.Contains(l_strSymbol))
            {
                l_hIndexFlag = 2;
            }
            // The contract-type indicator stays 0 unless a near, next or far marker is chosen in a
            // derivative branch. The '> 0' tests before each send use it to decide whether the key
            // gets the "indicator@@" prefix.
            int l_iContractTypeIndicator = 0;
            // Segment and instrument-type numbers are set inside each branch and passed to
            // ShowInfoFromQuickWatch unchanged. An exchange without a case leaves them at 0, but
            // then nothing is sent.
            int l_nExchangeSegment = 0;
            int l_nInstrumentType = 0;
            // The FT code is filled from the record each branch reads. Most branches refuse a
            // record whose code is 0 before building a key, and the NSE and MCX-SX index paths
            // skip CreateKey in that case.
            int l_nFTCode = 0;
            // The key starts empty and is filled by a CreateKey call through ref. The NSE and
            // MCX-SX index paths skip CreateKey when the index FT code is 0 and then send this
            // initial value.
            string l_strKeyGenerated = "";
            // l_nflag is passed as the flag argument to the GetContractTypeRecords* lookups of
            // MCX-SX, MCX, NCDEX and NCX. Nothing in this method assigns it again.
            bool l_nflag = true;
            // Session code for COMEX and NYMEX. It stays 0 when the session text is neither "ETH"
            // nor "RTH", and the lookups then receive 0.
            int l_iSessionIndicator = 0;

            // The same selection goes to a dashboard, a tick watch, a market profile or the market depth
            // (TickWatchAdd, MarketProfileAdd and ProcessMarketDepthForQuickWatch come here): CQuickWatchTarget
            // hands the key to the window (QuickWatch.cs). Another window, or null, fails at the first
            // ShowInfoFromQuickWatch call.
            CQuickWatchTarget objFrmDashBoard = new CQuickWatchTarget(f_objDashBoard, this);
            // Routes by exchange name, which may be the FOREX category set above. An exchange
            // without a case falls to the final return of 0 with nothing sent. Inside each case a
            // second switch on the instrument-type text does the same for unlisted types.
            switch (l_strExchange)
            {
                case TickerPlant_Common.CDefines.EIDMC_BSE:
                    {
                        // BSE is sent as segment 3 and has only an equity case. Any other BSE
                        // instrument type leaves the inner switch with nothing sent and the method
                        // returns 0.
                        l_nExchangeSegment = 3;
                        switch (l_strInstrumentType)
                        {
                            #region BSE EQUITY
                            case TickerPlant_Common.CDefines.NAME_EQUITY:
                                {
                                    // BSE equity uses instrument type 1 for both ordinary scrips
                                    // and indices. The index flag decides which master record is
                                    // read and which key builder is used.
                                    l_nInstrumentType = 1;
                                    switch (l_hIndexFlag)
                                    {
                                        case TickerPlant_Common.CDefines.NOT_AN_INDEX:
                                            {
                                                // A fresh record object is handed to the data object
                                                // by ref, which may fill it or replace it.
                                                TickerPlant_BSE.CTickerPlantBSEEQScripInfo l_objBSEEQScripData = new TickerPlant_BSE.CTickerPlantBSEEQScripInfo();
                                                // The BSE scrip is looked up by symbol alone; the
                                                // group/series combo plays no part here. The data
                                                // object reports failure with -1, which is logged
                                                // and ends the request with -1.
                                                int l_iErrCode = m_objBSEDataInfo.GetBSEEQQuickWatchData(l_strSymbol, ref l_objBSEEQScripData);
                                                if (l_iErrCode == -1)
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "GetBSEEQQuickWatchData() Failed", (short)LOG_OPTIONS.ERROR_LOG);
                                                    return -1;
                                                }
                                                string l_strFTCode = l_objBSEEQScripData.m_objTickerPlantBSEEQScripDetail.m_nFTCode.ToString();
                                                // A record with FT code 0 is logged and refused with
                                                // -1 before any key is built. The same check guards
                                                // the index path below.
                                                if (l_objBSEEQScripData.m_objTickerPlantBSEEQScripDetail.m_nFTCode == 0)
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "Error FtCode do not Exists.", (short)LOG_OPTIONS.ERROR_LOG);
                                                    return -1;
                                                }

                                                // The BSE scrip key is built from segment 3,
                                                // instrument type 1 and the record's FT code only.
                                                // Scrip code and group name do not enter it, and a
                                                // -1 from CreateKey is logged and returned.
                                                l_iErrCode = CBSEEQScripInfo.CreateKey(l_nExchangeSegment, l_nInstrumentType, l_objBSEEQScripData.m_objTickerPlantBSEEQScripDetail.m_nFTCode, ref l_strKeyGenerated);
                                                if (l_iErrCode == -1)
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CBSEEQScripInfo.CreateKey() Failed", (short)LOG_OPTIONS.ERROR_LOG);
                                                    return -1;
                                                }
                                               
                                                string l_strInstName = Convert.ToString(l_objBSEEQScripData.m_objTickerPlantBSEEQScripDetail.m_nScripCode);
                                                string l_strGroupName = CCommonFunctions.RemoveTrailingNullChar(l_objBSEEQScripData.m_objTickerPlantBSEEQScripDetail.m_btGroupName);
                                                
                                                // to send the info to open t-watch
                                                objFrmDashBoard.ShowInfoFromQuickWatch(l_nExchangeSegment, l_nInstrumentType, l_hIndexFlag, l_strKeyGenerated);
                                                // Leaves the index-flag switch after the send; the
                                                // outer breaks then carry control to the final
                                                // return of 0.
                                                break;
                                            }
                                        // Symbols flagged as index names (flag 2) read the BSE
                                        // index master instead of the scrip master. The send has
                                        // the same shape and still carries the flag.
                                        case TickerPlant_Common.CDefines.SPECIAL_INDEX:
                                            {
                                                TickerPlant_BSE.CTerminalGarnoTecMasterInfo l_objBSEEQIndexData = new TickerPlant_BSE.CTerminalGarnoTecMasterInfo();
                                                // The index master is read by symbol with its record
                                                // passed by ref. A result of -1 is logged and
                                                // returns -1.
                                                int l_iErrCode = m_objBSEDataInfo.GetBSEEQIndexMasterRecord(l_strSymbol, ref l_objBSEEQIndexData);
                                                if (l_iErrCode == -1)
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "GetBSEEQQuickWatchData() Failed", (short)LOG_OPTIONS.ERROR_LOG);
                                                    return -1;
                                                }
                                                string l_strFTCode = l_objBSEEQIndexData.m_objTerminalGarnoTecMaster.m_nFTCode.ToString();
                                                // As with scrips, an index master record whose FT
                                                // code is 0 is logged and stops the request with -1
                                                // before CreateKey runs.
                                                if (l_objBSEEQIndexData.m_objTerminalGarnoTecMaster.m_nFTCode == 0)
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "Error FtCode do not Exists.", (short)LOG_OPTIONS.ERROR_LOG);
                                                    return -1;
                                                }

                                                // Index keys come from CBSEEQIndicesInfo.CreateKey
                                                // with the same three inputs as scrip keys: segment
                                                // 3, type 1 and the FT code. Whether the two
                                                // builders give different strings depends on those
                                                // classes.
                                                l_iErrCode = CBSEEQIndicesInfo.CreateKey(l_nExchangeSegment, l_nInstrumentType, l_objBSEEQIndexData.m_objTerminalGarnoTecMaster.m_nFTCode, ref l_strKeyGenerated);
                                                if (l_iErrCode == -1)
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CBSEEQScripInfo.CreateKey() Failed", (short)LOG_OPTIONS.ERROR_LOG);
                                                    return -1;
                                                }
                                                // to send the info to open t-watch
                                                objFrmDashBoard.ShowInfoFromQuickWatch(l_nExchangeSegment, l_nInstrumentType, l_hIndexFlag, l_strKeyGenerated);
                                                break;
                                            }
                                    }
                                }
                                // Breaks out of the BSE instrument-type switch. An index flag that
                                // matched neither inner case also lands here without a send.
                                break;
                            #endregion
                        }
                    }
                    break;
                #region NSE
                case TickerPlant_Common.CDefines.EIDMC_NSE:
                    {
                        // NSE is segment 4. Equity, debentures, warrants and preference shares all
                        // take the equity path with instrument type 1, and NAME_FUTURE_OPT takes
                        // the derivative path with instrument type 2.
                        l_nExchangeSegment = 4;

                        switch (l_strInstrumentType)
                        {
                            case TickerPlant_Common.CDefines.NAME_EQUITY:
                            case TickerPlant_Common.CDefines.NAME_DEBENTURES:
                            case TickerPlant_Common.CDefines.NAME_WARRANTS:
                            case TickerPlant_Common.CDefines.NAME_PREFERENCE:
                                #region NSE EQUITY
                                {
                                    // The four equity-like instrument types are not told apart in
                                    // the key's instrument type. Only the series read from the
                                    // record separates them.
                                    l_nInstrumentType = 1;
                                    switch (l_hIndexFlag)
                                    {
                                        case TickerPlant_Common.CDefines.NOT_AN_INDEX:
                                            {
                                                TickerPlant_NSE.CTickerPlantNSEEQScripInfo l_objNSEEQScripData = new TickerPlant_NSE.CTickerPlantNSEEQScripInfo();
                                                // Unlike BSE, the NSE scrip is looked up by
                                                // group/series and symbol together. The record is
                                                // passed without ref, so any result must be written
                                                // into the object created above. A -1 returns -1
                                                // without a log entry.
                                                if (m_objNSEDataInfo.GetNSEEQScripForQuickWatch(l_strGroupSeries, l_strSymbol, l_objNSEEQScripData) == -1)
                                                {
                                                    return -1;
                                                }
                                                // The exchange-indicator byte is the ASCII value of
                                                // 'N', which is 78. It goes into the NSE equity key
                                                // together with the series bytes from the record.
                                                byte l_exchgInd = Convert.ToByte('N');
                                                string l_InstrumentName = (Encoding.ASCII.GetString(l_objNSEEQScripData.m_objScripDetail.m_btSecurityDesc)).Trim('\0').Trim();
                                                // The FT code is copied to l_nFTCode only when it is
                                                // non-zero. A zero code is logged and ends the
                                                // request with -1, so CreateKey never sees a zero
                                                // code on this path.
                                                if (l_objNSEEQScripData.m_objScripDetail.m_nFTCode != 0)
                                                {
                                                    l_nFTCode = l_objNSEEQScripData.m_objScripDetail.m_nFTCode;
                                                    var l_strSymbol1 = l_objNSEEQScripData.m_objScripDetail.m_btSymbol;
                                                }
                                                else
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "NSE EQ FT CODE IS NULL", (short)LOG_OPTIONS.ERROR_LOG);
                                                    return -1;
                                                }
                                                // The NSE equity key combines segment 4, instrument
                                                // type 1, the FT code, the record's series bytes and
                                                // the 'N' indicator. The series therefore comes from
                                                // the stored record, not from the combo text.
                                                if (CNSEEQTouchlineDetail.CreateKey(l_nExchangeSegment, l_nInstrumentType, l_nFTCode, l_objNSEEQScripData.m_objScripDetail.m_btSeries, l_exchgInd, ref l_strKeyGenerated) == -1)
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CNCDEXSpotTouchlineDetail.CreateKey() Failed", (short)LOG_OPTIONS.ERROR_LOG);
                                                    return -1;
                                                }
                                                // to send the info to open t-watch
                                                objFrmDashBoard.ShowInfoFromQuickWatch(l_nExchangeSegment, l_nInstrumentType, l_hIndexFlag, l_strKeyGenerated);
                                                break;
                                            }
                                        // NSE index symbols take this path, chosen by flag 2 from
                                        // the index-name lists.
                                        case TickerPlant_Common.CDefines.SPECIAL_INDEX:
                                            {
                                                TickerPlant_NSE.CTickerPlantNSEEQIndexMasterInfo l_objNSEEQIndexData = new TickerPlant_NSE.CTickerPlantNSEEQIndexMasterInfo();
                                                // The NSE index master is read by symbol alone. A -1
                                                // returns -1 without logging.
                                                if (m_objNSEDataInfo.GetNSEIndexMasterRecord(l_strSymbol, ref l_objNSEEQIndexData) == -1)
                                                    return -1;
                                                // With an index FT code of 0, CreateKey is skipped
                                                // and l_strKeyGenerated keeps its initial value for
                                                // the send below, and the method returns 0.
                                                if (l_objNSEEQIndexData.m_objIndexMasterRecord.m_nFTCode != 0)
                                                {
                                                    int l_nFTCode1 = l_objNSEEQIndexData.m_objIndexMasterRecord.m_nFTCode;

                                                    // The NSE index key comes from
                                                    // CNSEEQMultipleIndicesBcast.CreateKey with segment
                                                    // 4, type 1 and the index FT code. A -1 is logged
                                                    // and returned.
                                                    if (CNSEEQMultipleIndicesBcast.CreateKey(l_nExchangeSegment, l_nInstrumentType, l_nFTCode1, ref l_strKeyGenerated) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "DashBoardAdd()", "CNSEEQMultipleIndicesBcast.CreateKey() Failed", (short)LOG_OPTIONS.ERROR_LOG);
                                                        return -1;
                                                    }
                                                }
                                                // to send the info to open t-watch
                                                objFrmDashBoard.ShowInfoFromQuickWatch(l_nExchangeSegment, l_nInstrumentType, l_hIndexFlag, l_strKeyGenerated);
                                                break;
                                            }
                                    }
                                    // Leaves the NSE instrument-type switch after either the scrip
                                    // or the index path. A flag value that matched neither inner
                                    // case also ends here without a send.
                                    break;
                                }
                                #endregion
                            case TickerPlant_Common.CDefines.NAME_FUTURE_OPT:
                                {
                                    #region NSE DERIVATIVE
                                    // NSE futures and options are sent as instrument type 2. The
                                    // key built below takes its instrument type from the record's
                                    // message header instead.
                                    l_nInstrumentType = 2;
                                    // A visible expiry combo left at "N/A" or " -SELECT- " is
                                    // logged. It aborts with -1 only when the symbol is not a
                                    // known index name or the index-name table is null. An index
                                    // name carries on, and on the dated path the placeholder then
                                    // leaves the product key at 0.
                                    if (m_ComboBoxExpiryDate.Visible == true)
                                    {
                                        if (m_ComboBoxExpiryDate.Text == "N/A" || m_ComboBoxExpiryDate.Text == " -SELECT- ")
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "DashBoardAdd()", "Expiry Date Evaluation Failed .", (short)LOG_OPTIONS.ERROR_LOG);
                                            // The null test comes first, so a missing index-name
                                            // table is treated as "not an index" instead of
                                            // throwing on Contains.
                                            if (m_objIndexNamesHash == null || (!(m_objIndexNamesHash.Contains(m_ComboBoxSymbol.Text.Trim()))))
                                                return -1;
                                        }
                                    }
                                    // This record is replaced either by the contract-rank pick or
                                    // by the dated lookup that fills it in place. The FT-code
                                    // check after both paths then reads whatever it holds.
                                    TickerPlant_NSE.CTickerPlantNSEFAOScripInfo l_objNSEScripData = new TickerPlant_NSE.CTickerPlantNSEFAOScripInfo();
                                    // On the dated path the product key holds seconds since
                                    // 1980-01-01, or 0 when there is no usable date. On the
                                    // contract path it holds the chosen list key.
                                    int l_nProductKey = 0;
                                    // Base date for the NSE product key: midnight, 1 January 1980.
                                    DateTime l_objDateTime1 = new DateTime(1980, 1, 1);
                                    // The linked list is filled through ref by the contract
                                    // lookup. Each node is a SortedList of records keyed by expiry
                                    // value.
                                    CLINKLIST lListExRecords = new CLINKLIST();
                                    CTickerPlantPortFolioInfo l_objLorvaDexPortFolioInfo = new CTickerPlantPortFolioInfo();
                                    // The three SETDATE_AS_* markers choose a contract by rank
                                    // among live expiries instead of by date. Near is the first,
                                    // next the second and far the third, and each maps to a
                                    // ContractType value kept in the indicator.
                                    if (l_strExpiry == TickerPlant_Common.CDefines.SETDATE_AS_NEAR_CONTRACT || l_strExpiry == TickerPlant_Common.CDefines.SETDATE_AS_NEXT_CONTRACT || l_strExpiry == TickerPlant_Common.CDefines.SETDATE_AS_FAR_CONTRACT)
                                    {
                                        if (l_strExpiry == TickerPlant_Common.CDefines.SETDATE_AS_NEAR_CONTRACT)
                                            l_iContractTypeIndicator = (int)CCommonConstants.ContractType.NEAR_CONTRACT;
                                        else if (l_strExpiry == TickerPlant_Common.CDefines.SETDATE_AS_NEXT_CONTRACT)
                                            l_iContractTypeIndicator = (int)CCommonConstants.ContractType.NEXT_CONTRACT;
                                        else if (l_strExpiry == TickerPlant_Common.CDefines.SETDATE_AS_FAR_CONTRACT)
                                            l_iContractTypeIndicator = (int)CCommonConstants.ContractType.FAR_CONTRACT;
                                        // The request object carries the NSE FAO segment and
                                        // index-futures instrument type from CCommonConstants, the
                                        // symbol and instrument text as ASCII bytes, and the
                                        // contract type.
                                        l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CCommonConstants.InstrumentTypess.NSEFAO;
                                        l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CCommonConstants.Segment.NSEFAO_INDEX_FUTURES;
                                        // These bytes come from the untrimmed combo text, unlike
                                        // l_strSymbol, so spaces around the symbol stay in the
                                        // request. ASCII encoding turns any non-ASCII character
                                        // into '?'.
                                        l_objLorvaDexPortFolioInfo.m_btCodeSymbol = Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                                        l_objLorvaDexPortFolioInfo.m_nContractType = l_iContractTypeIndicator;
                                        l_objLorvaDexPortFolioInfo.m_btInstrument = Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);
                                        // CNSEScrip.m_nFlag is a static value shared beyond this
                                        // method. It is set to NSEDER only for this call and set
                                        // back to NSEEQ right after, whether the call succeeded or
                                        // not. If the call throws, the reset line does not run and
                                        // the flag stays NSEDER.
                                        CNSEScrip.m_nFlag = (int)CCommonConstants.NSEScripValue.NSEDER;
                                        // A failed lookup is only logged and the method goes on to
                                        // walk whatever the list holds, which may be no nodes at
                                        // all. With no nodes, l_objNSEScripData remains the object
                                        // created above, and the FT-code check judges it.
                                        if (m_objNSEDataInfo.GetNSEFAOScrip(l_objLorvaDexPortFolioInfo, ref lListExRecords) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "NSE DERIVATIVE GetNSEFAOScrip() Failed .", (short)LOG_OPTIONS.ERROR_LOG);
                                        }
                                        // Puts back NSEEQ; this is the value the static flag holds
                                        // once this branch moves on.
                                        CNSEScrip.m_nFlag = (int)CCommonConstants.NSEScripValue.NSEEQ;

                                        // Near contract: each list node is a SortedList whose int
                                        // keys sort in ascending order and are treated as expiry
                                        // values. After dropping non-live entries, the first
                                        // remaining key is the nearest live expiry.
                                        if (l_iContractTypeIndicator == Convert.ToInt32(CCommonConstants.ContractType.NEAR_CONTRACT))
                                        {

                                            // Every node is processed in turn and each one
                                            // overwrites the selection, so with several nodes the
                                            // pick comes from the last node. Any node left empty
                                            // after filtering returns 0 at once, even if a later
                                            // node has live contracts.
                                            int l_nSize = lListExRecords.GetNoOfNodes();
                                            for (int nDx = 0; nDx < l_nSize; nDx++)
                                            {
                                                // The freshly created list is replaced by the node
                                                // from the linked list. GetFirstNode starts the walk
                                                // and GetNextNode continues it, so the nDx == 0 test
                                                // must stay ahead of every GetNextNode call.
                                                SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo> _objTreeMap = new SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>();
                                                if (nDx == 0)
                                                {
                                                    _objTreeMap = (SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>)lListExRecords.GetFirstNode();
                                                }
                                                else
                                                {
                                                    _objTreeMap = (SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>)lListExRecords.GetNextNode();
                                                }
                                                // Expired keys are gathered first and removed after
                                                // the scan. Removing from a SortedList while walking
                                                // it by index would shift later entries down and
                                                // skip some of them.
                                                ArrayList _objAList = new ArrayList();
                                                Int32 _nHashSize;
                                                for (_nHashSize = 0; _nHashSize < _objTreeMap.Count; _nHashSize++)
                                                {
                                                    // The expiry flag starts at 1, the value of
                                                    // Convert.ToInt16(true). CheckForExpiry compares the
                                                    // key with m_nTimeStamp for segment 4 and may set
                                                    // the flag to another value. A failing check is only
                                                    // logged, and if it leaves the flag at 1 the entry
                                                    // is kept.
                                                    Int16 l_bExpiry = Convert.ToInt16(true);
                                                    if (CCommonFunctions.CheckForExpiry(l_nExchangeSegment, m_nTimeStamp, _objTreeMap.Keys[_nHashSize], ref l_bExpiry) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for NSE  Failed.", (short)LOG_OPTIONS.ERROR_LOG);
                                                    }
                                                    // Only entries whose flag is exactly 1 survive; any
                                                    // other value marks the key for removal. Example:
                                                    // keys {A, B, C} with A set to 0 leave {B, C}, so
                                                    // near picks B.
                                                    if (l_bExpiry != 1)
                                                    {
                                                        _objAList.Add(_objTreeMap.Keys[_nHashSize]);
                                                    }
                                                }
                                                foreach (Int32 _nKey in _objAList)
                                                {
                                                    _objTreeMap.Remove(_nKey);
                                                }
                                                // After removal the list holds only live expiries,
                                                // still in ascending key order.
                                                if (_objTreeMap.Count > 0)
                                                {
                                                    // The earliest remaining expiry becomes the record,
                                                    // and its key becomes the product key, for the NSE
                                                    // FAO key below.
                                                    l_objNSEScripData = _objTreeMap.Values[0];
                                                    l_nProductKey = _objTreeMap.Keys[0];
                                                }
                                                else
                                                {
                                                    // No live expiry in this node, so the method returns
                                                    // 0 without sending. That is the same code a
                                                    // successful send returns.
                                                    return 0;
                                                }
                                            }
                                        }
                                        else if (l_iContractTypeIndicator == Convert.ToInt32(CCommonConstants.ContractType.NEXT_CONTRACT))
                                        {
                                            // Next contract: same walk and filtering as near, but
                                            // the second remaining entry is used, so each node
                                            // needs at least two live expiries.
                                            int l_nSize = lListExRecords.GetNoOfNodes();
                                            for (int nDx = 0; nDx < l_nSize; nDx++)
                                            {
                                                SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo> _objTreeMap = new SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>();
                                                if (nDx == 0)
                                                {
                                                    _objTreeMap = (SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>)lListExRecords.GetFirstNode();
                                                }
                                                else
                                                {
                                                    _objTreeMap = (SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>)lListExRecords.GetNextNode();
                                                }
                                                ArrayList _objAList = new ArrayList();
                                                Int32 _nHashSize;
                                                for (_nHashSize = 0; _nHashSize < _objTreeMap.Count; _nHashSize++)
                                                {
                                                    Int16 l_bExpiry = Convert.ToInt16(true);
                                                    // Liveness is judged as in the near walk: segment 4,
                                                    // the entry's key and m_nTimeStamp, with the flag
                                                    // starting at 1.
                                                    if (CCommonFunctions.CheckForExpiry(l_nExchangeSegment, m_nTimeStamp, _objTreeMap.Keys[_nHashSize], ref l_bExpiry) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for NSE Failed.", (short)LOG_OPTIONS.ERROR_LOG);
                                                    }
                                                    if (l_bExpiry != 1)
                                                    {
                                                        _objAList.Add(_objTreeMap.Keys[_nHashSize]);
                                                    }
                                                }
                                                foreach (Int32 _nKey in _objAList)
                                                {
                                                    _objTreeMap.Remove(_nKey);
                                                }
                                                // With {B, C} left after filtering, Count is 2 and
                                                // index 1 picks C. With only {B} left, the method
                                                // returns 0 without a send.
                                                if (_objTreeMap.Count > 1)
                                                {
                                                    l_objNSEScripData = _objTreeMap.Values[1];
                                                    l_nProductKey = _objTreeMap.Keys[1];
                                                }
                                                else
                                                {
                                                    return 0;
                                                }
                                            }
                                        }
                                        else if (l_iContractTypeIndicator == Convert.ToInt32(CCommonConstants.ContractType.FAR_CONTRACT))
                                        {
                                            // Far contract: the third remaining entry is used, so
                                            // at least three live expiries must survive the filter
                                            // in each node.
                                            int l_nSize = lListExRecords.GetNoOfNodes();
                                            for (int nDx = 0; nDx < l_nSize; nDx++)
                                            {
                                                SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo> _objTreeMap = new SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>();
                                                if (nDx == 0)
                                                {
                                                    _objTreeMap =
                                                        (SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>)lListExRecords.
                                                            GetFirstNode();
                                                }
                                                else
                                                {
                                                    _objTreeMap =
                                                        (SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>)lListExRecords.
                                                            GetNextNode();
                                                }
                                                ArrayList _objAList = new ArrayList();
                                                Int32 _nHashSize;
                                                for (_nHashSize = 0; _nHashSize < _objTreeMap.Count; _nHashSize++)
                                                {
                                                    Int16 l_bExpiry = Convert.ToInt16(true);
                                                    // A failed expiry check is logged and, if the flag
                                                    // was left at 1, the entry still counts as live.
                                                    if (CCommonFunctions.CheckForExpiry(l_nExchangeSegment, m_nTimeStamp, _objTreeMap.Keys[_nHashSize], ref l_bExpiry) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for NSE Failed.", (short)LOG_OPTIONS.ERROR_LOG);
                                                    }
                                                    if (l_bExpiry != 1)
                                                    {
                                                        _objAList.Add(_objTreeMap.Keys[_nHashSize]);
                                                    }
                                                }
                                                foreach (Int32 _nKey in _objAList)
                                                {
                                                    _objTreeMap.Remove(_nKey);
                                                }
                                                // Example: live keys {B, C, D} give Count 3, and
                                                // index 2 picks D as both record and product key.
                                                // Keys {B, C} alone return 0.
                                                if (_objTreeMap.Count > 2)
                                                {
                                                    l_objNSEScripData = _objTreeMap.Values[2];
                                                    l_nProductKey = _objTreeMap.Keys[2];
                                                }
                                                else
                                                {
                                                    return 0;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // An empty or placeholder expiry leaves the product key at 0 for the
                                        // lookup. Any other text must parse as a date in the
                                        // current culture, or Convert.ToDateTime throws
                                        // FormatException.
                                        if (l_strExpiry != null && l_strExpiry != "" && l_strExpiry != "N/A" && l_strExpiry != " -SELECT- ")
                                        {
                                            // The parse throws FormatException for text that is
                                            // not a date in the current culture. The marker and
                                            // placeholder strings never reach this call.
                                            DateTime l_objDate = Convert.ToDateTime(l_strExpiry);
                                            TimeSpan l_tsElapsedTime = l_objDate.Subtract(l_objDateTime1);
                                            // The product key is whole seconds since 1980-01-01
                                            // 00:00. A date of 1980-01-02 gives 86 400 and each
                                            // further day adds 86 400. The int cast drops any
                                            // fraction, and a date before the base gives a
                                            // negative key.
                                            l_nProductKey = (int)l_tsElapsedTime.TotalSeconds;
                                        }
                                        // The dated lookup uses symbol, instrument, option type,
                                        // the strike string resolved at the top, and the product
                                        // key, which is 0 when no date was given. A -1 returns -1
                                        // without a log entry.
                                        if (m_objNSEDataInfo.GetNSEFAOScripforQuickWatch(l_strSymbol,
                                            l_strInstrument, l_strOptionType, l_strStrikePrice,
                                            l_nProductKey, l_objNSEScripData) == -1)
                                            return -1;
                                    }
                                    // Both expiry paths meet here. A record with FT code 0, from
                                    // whichever path filled it, is logged and refused with -1.
                                    if (l_objNSEScripData.m_objTickerPlantScripDetail.m_nFTCode == 0)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "DashBoardAdd()", "NSE FAO FT Code is 0 .", (short)LOG_OPTIONS.ERROR_LOG);
                                        return -1;
                                    }
                                    // The FAO key is built from fields of the record, not from the
                                    // combo: header instrument type, FT code, instrument name
                                    // bytes, expiry date, strike price and option type bytes.
                                    // Segment 4 is the only local value in it.
                                    if (CNSEFAOTouchlineDetail.CreateKey(l_nExchangeSegment, l_objNSEScripData.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                        l_objNSEScripData.m_objTickerPlantScripDetail.m_nFTCode, l_objNSEScripData.m_objTickerPlantScripDetail.m_btInstrumentName,
                                        l_objNSEScripData.m_objTickerPlantScripDetail.m_nExpiryDate, l_objNSEScripData.m_objTickerPlantScripDetail.m_nStrikePrice,
                                        l_objNSEScripData.m_objTickerPlantScripDetail.m_btOptionType, ref l_strKeyGenerated) == -1)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CNSEFAOTouchlineDetail.CreateKey() Failed", (short)LOG_OPTIONS.ERROR_LOG);
                                        return -1;
                                    }
                                    // Only the contract-rank path sets the indicator, so only its
                                    // keys get the prefix and a dated selection sends the bare
                                    // key. For example, a contract-type value of 2 turns key K
                                    // into "2@@K".
                                    if (l_iContractTypeIndicator > 0)
                                    {
                                        l_strKeyGenerated = l_iContractTypeIndicator + "@@" + l_strKeyGenerated;
                                    }

                                    // to send the info to open t-watch
                                    objFrmDashBoard.ShowInfoFromQuickWatch(l_nExchangeSegment, l_nInstrumentType, l_hIndexFlag, l_strKeyGenerated);
                                    break;
                                    #endregion
                                }
                        }
                    }
                    break;
                #endregion
                #region MCX-SX
                // MCX-SX is sent as segment 34.
                case TickerPlant_Common.CDefines.EIDMC_MCXSE:
                    {
                        // The segment number is used in the expiry checks and in the sends of this
                        // exchange. The CDS and derivative keys take their segment from the record
                        // header instead, and the equity keys use this local value.
                        l_nExchangeSegment = 34;
                        // Three instrument types are handled: "CDS" (type 1), equity (type 3) and
                        // futures/options (type 4). Any other text sends nothing.
                        switch (l_strInstrumentType)
                        {
                            #region MCX-SX CURRENCY
                            // Currency derivatives are matched by the literal text "CDS" and not
                            // by a CDefines constant.
                            case "CDS":
                                {
                                    // Instrument type 1 is sent to the window and passed to both
                                    // MCX-SX lookups below. The key takes its instrument type from
                                    // the record header.
                                    l_nInstrumentType = 1;
                                    TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo l_objMCXSECurScripData = new TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo();
                                    Int32 l_eExpiryDate = 0;
                                    // Expiry seconds here count from 1970-01-01, not 1980-01-01.
                                    // The same date therefore gives a larger number than in the
                                    // NSE, NCDEX, COMEX, NYMEX and NCX branches: 1980-01-01 itself
                                    // is 315 532 800 seconds after the 1970 base.
                                    DateTime l_objDateTime1 = new DateTime(1970, 1, 1);
                                    CLINKLIST lListExRecords = new CLINKLIST();
                                    // This branch tests the expiry combo text directly. Any text
                                    // that is not one of the three markers takes the dated lookup,
                                    // and "N/A" or " -SELECT- " are not filtered out before
                                    // parsing here.
                                    if (m_ComboBoxExpiryDate.Text != Convert.ToString(TickerPlant_Common.CDefines.SETDATE_AS_NEAR_CONTRACT) &&
                                            m_ComboBoxExpiryDate.Text != Convert.ToString(TickerPlant_Common.CDefines.SETDATE_AS_NEXT_CONTRACT) &&
                                            m_ComboBoxExpiryDate.Text != Convert.ToString(TickerPlant_Common.CDefines.SETDATE_AS_FAR_CONTRACT))
                                    {
                                        // Only a null or empty text leaves l_eExpiryDate at 0. Any
                                        // other non-marker text goes to Convert.ToDateTime and
                                        // must parse as a date.
                                        if (l_strExpiry != null && l_strExpiry != "")
                                        {
                                            DateTime l_objDate = Convert.ToDateTime(l_strExpiry);
                                            TimeSpan l_tsElapsedTime = l_objDate.Subtract(l_objDateTime1);
                                            // Example: 1970-01-02 gives 86 400. Each extra day
                                            // adds 86 400, and the int cast drops fractions of a
                                            // second.
                                            l_eExpiryDate = (int)l_tsElapsedTime.TotalSeconds;
                                        }
                                        // The dated read passes instrument type 1, the symbol, the
                                        // expiry seconds, the instrument, the option type and the
                                        // resolved strike. A -1 returns -1 without logging.
                                        if (m_objMCXSEDataInfo.GetMCXSEScripInfo(l_nInstrumentType, l_strSymbol, l_eExpiryDate,
                                            l_strInstrument, l_strOptionType, l_strStrikePrice, ref l_objMCXSECurScripData) == -1)
                                        {
                                            return -1;
                                        }
                                    }
                                    else
                                    {
                                        // The marker is turned into a ContractType value, which
                                        // picks the rank below and later prefixes the key.
                                        if (m_ComboBoxExpiryDate.Text == Convert.ToString(TickerPlant_Common.CDefines.SETDATE_AS_NEAR_CONTRACT))
                                            l_iContractTypeIndicator = (int)CCommonConstants.ContractType.NEAR_CONTRACT;
                                        else if (m_ComboBoxExpiryDate.Text == Convert.ToString(TickerPlant_Common.CDefines.SETDATE_AS_NEXT_CONTRACT))
                                            l_iContractTypeIndicator = (int)CCommonConstants.ContractType.NEXT_CONTRACT;
                                        else if (m_ComboBoxExpiryDate.Text == Convert.ToString(TickerPlant_Common.CDefines.SETDATE_AS_FAR_CONTRACT))
                                            l_iContractTypeIndicator = (int)CCommonConstants.ContractType.FAR_CONTRACT;
                                        // The contract list is fetched by instrument type, symbol
                                        // and l_nflag. Unlike the NSE branch, a failure here is
                                        // logged and returns -1.
                                        if (m_objMCXSEDataInfo.GetContractTypeRecordsWithSymbol(l_nInstrumentType, l_strSymbol, l_nflag, ref lListExRecords) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
                                                "GetContractTypeRecordsWithSymbol() Failed.", (short)LOG_OPTIONS.ERROR_LOG);
                                            return -1;
                                        }
                                        // Near: walk every node, drop keys not flagged live and
                                        // keep the first survivor. As in the NSE branch, a later
                                        // node overwrites an earlier pick and an empty node
                                        // returns 0.
                                        if (l_iContractTypeIndicator == Convert.ToInt32(CCommonConstants.ContractType.NEAR_CONTRACT))
                                        {
                                            int l_nSize = lListExRecords.GetNoOfNodes();
                                            for (int l_nDx = 0; l_nDx < l_nSize; l_nDx++)
                                            {
                                                SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo> _objTreeMap = new SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo>();
                                                if (l_nDx == 0)
                                                {
                                                    // The first node has to be fetched with
                                                    // GetFirstNode, and GetNextNode follows for the
                                                    // rest; the node is cast to the MCX-SX scrip-info
                                                    // SortedList type.
                                                    _objTreeMap = (SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo>)lListExRecords.GetFirstNode();
                                                }
                                                else
                                                {
                                                    _objTreeMap = (SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo>)lListExRecords.GetNextNode();
                                                }
                                                ArrayList _objAList = new ArrayList();
                                                Int32 _nHashSize;
                                                for (_nHashSize = 0; _nHashSize < _objTreeMap.Count; _nHashSize++)
                                                {
                                                    // The flag starts at 1. This CheckForExpiry overload
                                                    // also gets the entry's delivery start date from its
                                                    // scrip detail, along with segment 34, m_nTimeStamp
                                                    // and the key.
                                                    Int16 l_nExpiry = Convert.ToInt16(true);
                                                    if (CCommonFunctions.CheckForExpiry(l_nExchangeSegment, m_nTimeStamp, _objTreeMap.Keys[_nHashSize],
                                                        _objTreeMap.Values[_nHashSize].m_objTickerPlantScripDetail.m_nDeliveryStartDate, ref l_nExpiry) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessTimeNSalesFromforQuickWatch()", "CCommonFunctions.CheckForExpiry() for MCXSE Failed.", (short)LOG_OPTIONS.ERROR_LOG);
                                                    }
                                                    // Only flag value 1 keeps an entry. Example: keys
                                                    // {X, Y, Z} with X flagged 0 leave {Y, Z}, and near
                                                    // picks Y.
                                                    if (l_nExpiry != 1)
                                                    {
                                                        _objAList.Add(_objTreeMap.Keys[_nHashSize]);
                                                    }
                                                }
                                                foreach (Int32 _nKey in _objAList)
                                                {
                                                    _objTreeMap.Remove(_nKey);
                                                }
                                                if (_objTreeMap.Count > 0)
                                                {
                                                    l_objMCXSECurScripData = _objTreeMap.Values[0];
                                                    // The key picked here is stored in l_eExpiryDate,
                                                    // but it is replaced below by the record's original
                                                    // expiry date before the key is built. Only the
                                                    // chosen record therefore reaches the key.
                                                    l_eExpiryDate = _objTreeMap.Keys[0];
                                                }
                                                else
                                                {
                                                    // No live CDS expiry in this node: returns 0 with
                                                    // nothing sent.
                                                    return 0;
                                                }
                                            }
                                        }
                                        else if (l_iContractTypeIndicator == Convert.ToInt32(CCommonConstants.ContractType.NEXT_CONTRACT))
                                        {
                                            // Next: same walk, filter and overwrite rules as near,
                                            // taking the second survivor of each node.
                                            int l_nSize = lListExRecords.GetNoOfNodes();
                                            for (int l_nDx = 0; l_nDx < l_nSize; l_nDx++)
                                            {
                                                SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo> _objTreeMap = new SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo>();
                                                if (l_nDx == 0)
                                                {
                                                    _objTreeMap = (SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo>)lListExRecords.GetFirstNode();
                                                }
                                                else
                                                {
                                                    _objTreeMap = (SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo>)lListExRecords.GetNextNode();
                                                }
                                                ArrayList _objAList = new ArrayList();
                                                Int32 _nHashSize;
                                                for (_nHashSize = 0; _nHashSize < _objTreeMap.Count; _nHashSize++)
                                                {
                                                    Int16 l_nExpiry = Convert.ToInt16(true);
                                                    // Delivery start date and key are checked against
                                                    // m_nTimeStamp exactly as in the near walk.
                                                    if (CCommonFunctions.CheckForExpiry(l_nExchangeSegment, m_nTimeStamp, _objTreeMap.Keys[_nHashSize],
                                                        _objTreeMap.Values[_nHashSize].m_objTickerPlantScripDetail.m_nDeliveryStartDate, ref l_nExpiry) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for MCXSE Failed.", (short)LOG_OPTIONS.ERROR_LOG);
                                                    }
                                                    if (l_nExpiry != 1)
                                                    {
                                                        _objAList.Add(_objTreeMap.Keys[_nHashSize]);
                                                    }
                                                }
                                                foreach (Int32 _nKey in _objAList)
                                                {
                                                    _objTreeMap.Remove(_nKey);
                                                }
                                                // Needs two survivors: keys {Y, Z} after filtering
                                                // give Z. A single survivor returns 0.
                                                if (_objTreeMap.Count > 1)
                                                {
                                                    l_objMCXSECurScripData = _objTreeMap.Values[1];
                                                    l_eExpiryDate = _objTreeMap.Keys[1];
                                                }
                                                else
                                                {
                                                    return 0;
                                                }
                                            }
                                        }
                                        else if (l_iContractTypeIndicator == Convert.ToInt32(CCommonConstants.ContractType.FAR_CONTRACT))
                                        {
                                            // Far: third survivor of each node, so at least three
                                            // live CDS expiries must remain.
                                            int l_nSize = lListExRecords.GetNoOfNodes();
                                            for (int l_nDx = 0; l_nDx < l_nSize; l_nDx++)
                                            {
                                                SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo> _objTreeMap = new SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo>();
                                                if (l_nDx == 0)
                                                {
                                                    _objTreeMap = (SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo>)lListExRecords.GetFirstNode();
                                                }
                                                else
                                                {
                                                    _objTreeMap = (SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo>)lListExRecords.GetNextNode();
                                                }
                                                ArrayList _objAList = new ArrayList();
                                                Int32 _nHashSize;
                                                for (_nHashSize = 0; _nHashSize < _objTreeMap.Count; _nHashSize++)
                                                {
                                                    Int16 l_nExpiry = Convert.ToInt16(true);
                                                    if (CCommonFunctions.CheckForExpiry(l_nExchangeSegment, m_nTimeStamp, _objTreeMap.Keys[_nHashSize],
                                                        _objTreeMap.Values[_nHashSize].m_objTickerPlantScripDetail.m_nDeliveryStartDate, ref l_nExpiry) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for MCXSE Failed.", (short)LOG_OPTIONS.ERROR_LOG);
                                                    }
                                                    if (l_nExpiry != 1)
                                                    {
                                                        _objAList.Add(_objTreeMap.Keys[_nHashSize]);
                                                    }
                                                }
                                                foreach (Int32 _nKey in _objAList)
                                                {
                                                    _objTreeMap.Remove(_nKey);
                                                }
                                                // Example: {Y, Z, W} after filtering gives W. With
                                                // {Y, Z} the method returns 0 without logging.
                                                if (_objTreeMap.Count > 2)
                                                {
                                                    l_objMCXSECurScripData = _objTreeMap.Values[2];
                                                    l_eExpiryDate = _objTreeMap.Keys[2];
                                                }
                                                else
                                                {
                                                    return 0;
                                                }
                                            }
                                        }
                                    }
                                    // The CDS key uses the record's underlying identifier as
                                    // product key.
                                    int l_nProductKey = l_objMCXSECurScripData.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying;
                                    // The record's original expiry date overwrites the expiry
                                    // value from either path, so a parsed date or a list key only
                                    // served to find the record.
                                    l_eExpiryDate = l_objMCXSECurScripData.m_objTickerPlantScripDetail.m_nOriginalExpiryDate;
                                    Int32 l_l_nStrikePrice = l_objMCXSECurScripData.m_objTickerPlantScripDetail.m_nStrikePrice;
                                    // Exactly the first three option-type bytes are copied.
                                    // Buffer.BlockCopy throws ArgumentException when the record's
                                    // array is shorter than three bytes, and a longer array is cut
                                    // to three.
                                    byte[] l_strOptionType1 = new byte[3];
                                    Buffer.BlockCopy(l_objMCXSECurScripData.m_objTickerPlantScripDetail.m_btOptionType, 0, l_strOptionType1, 0, l_strOptionType1.Length);

                                    l_nFTCode = l_objMCXSECurScripData.m_objTickerPlantScripDetail.m_nFTCode;

                                    // Segment and instrument type for this key come from the
                                    // record's message header, not from the local 34 and 1. The
                                    // send below uses the local values.
                                    if (CMCXSEFAOTouchlineDetail.CreateKey(l_objMCXSECurScripData.m_objTickerPlantMsgHeader.m_nSegmentId,
                                        l_objMCXSECurScripData.m_objTickerPlantMsgHeader.m_nInstrumentType, l_nFTCode, l_nProductKey,
                                        l_strOptionType1, l_eExpiryDate, l_objMCXSECurScripData.m_objTickerPlantScripDetail.m_nStrikePrice, ref l_strKeyGenerated) == -1)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CMCXSEFAOTouchlineDetail.CreateKey() Failed.", (short)LOG_OPTIONS.ERROR_LOG);
                                        return -1;
                                    }
                                    // The contract-rank path prefixes the key with the indicator
                                    // and "@@", while a dated CDS pick stays bare.
                                    if (l_iContractTypeIndicator > 0)
                                    {
                                        l_strKeyGenerated = l_iContractTypeIndicator + "@@" + l_strKeyGenerated;
                                    }

                                    // to send the info to open t-watch
                                    objFrmDashBoard.ShowInfoFromQuickWatch(l_nExchangeSegment, l_nInstrumentType, l_hIndexFlag, l_strKeyGenerated);
                                    break;
                                }
                            #endregion

                            #region MCX-SX CURRENCY EQUITY
                            case TickerPlant_Common.CDefines.NAME_EQUITY:
                                {
                                    // MCX-SX equity is instrument type 3, and the index flag picks
                                    // the scrip or index master as in the NSE branch.
                                    l_nInstrumentType = 3;
                                    switch (l_hIndexFlag)
                                    {
                                        case TickerPlant_Common.CDefines.NOT_AN_INDEX:
                                            {
                                                TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo l_objMCXSEEQScripData = new TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo();
                                                // The scrip is read by group/series and symbol, with
                                                // the result coming back by ref. A -1 returns -1
                                                // without a log entry.
                                                if (m_objMCXSEDataInfo.GetMCXSEEQScripForQuickWatch(l_strGroupSeries, l_strSymbol, ref l_objMCXSEEQScripData) == -1)
                                                {
                                                    return -1;
                                                }
                                                // The exchange indicator for MCX-SX equity keys is
                                                // the Int16 value 2, where the NSE equity key uses
                                                // the byte 'N'.
                                                Int16 l_iExchgInd = 2;
                                                // A zero FT code is logged and returns -1. Otherwise
                                                // the code is kept for the key.
                                                if (l_objMCXSEEQScripData.m_objScripDetail.m_nFTCode != 0)
                                                {
                                                    l_nFTCode = l_objMCXSEEQScripData.m_objScripDetail.m_nFTCode;
                                                    var l_strInstName = l_objMCXSEEQScripData.m_objScripDetail.m_btInstrumentCode;
                                                }
                                                else
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "MCXSE EQ FT CODE IS NULL", (short)LOG_OPTIONS.ERROR_LOG);
                                                    return -1;
                                                }
                                                // The key is built from segment 34, instrument type
                                                // 3, the FT code, the record's instrument series
                                                // bytes and indicator 2. A -1 is logged and
                                                // returned.
                                                if (CMCXSEEQTouchlineDetail.CreateKey(l_nExchangeSegment, l_nInstrumentType,
                                                    l_nFTCode, l_objMCXSEEQScripData.m_objScripDetail.m_btInstrumentSeries,
                                                    l_iExchgInd, ref l_strKeyGenerated) == -1)
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CMCXSEEQTouchlineDetail.CreateKey() Failed", (short)LOG_OPTIONS.ERROR_LOG);
                                                    return -1;
                                                }
                                                // to send the info to open t-watch
                                                objFrmDashBoard.ShowInfoFromQuickWatch(l_nExchangeSegment, l_nInstrumentType, l_hIndexFlag, l_strKeyGenerated);
                                                break;
                                            }
                                        case TickerPlant_Common.CDefines.SPECIAL_INDEX:
                                            {
                                                TickerPlant_MCX_SE.CTickerPlantMCXSEEQIndexMasterInfo l_objMCXSEEQIndexData = new TickerPlant_MCX_SE.CTickerPlantMCXSEEQIndexMasterInfo();
                                                // The index master is read by symbol. A -1 returns
                                                // -1 silently.
                                                if (m_objMCXSEDataInfo.GetMCXSEIndexMasterRecord(l_strSymbol, ref l_objMCXSEEQIndexData) == -1)
                                                    return -1;
                                                // A zero index FT code skips CreateKey, and the
                                                // initial key value is sent below, as in the NSE
                                                // index path.
                                                if (l_objMCXSEEQIndexData.m_objIndexMasterRecord.m_nFTCode != 0)
                                                {
                                                    int l_nFTCode1 = l_objMCXSEEQIndexData.m_objIndexMasterRecord.m_nFTCode;
                                                    // CMCXSE_EQIndexMasterInfo.CreateKey receives
                                                    // segment 34, type 3 and the index FT code. A
                                                    // failure is logged and returns -1.
                                                    if (CMCXSE_EQIndexMasterInfo.CreateKey(l_nExchangeSegment, l_nInstrumentType, l_nFTCode1, ref l_strKeyGenerated) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CMCXSE_EQIndexMasterInfo.CreateKey() Failed", (short)LOG_OPTIONS.ERROR_LOG);
                                                        return -1;
                                                    }
                                                }
                                                // to send the info to open t-watch
                                                objFrmDashBoard.ShowInfoFromQuickWatch(l_nExchangeSegment, l_nInstrumentType, l_hIndexFlag, l_strKeyGenerated);
                                                break;
                                            }
                                    }
                                    break;
                                }
                            #endregion

                            #region MCX-SX CURRENCY DERIVATIVE
                            case TickerPlant_Common.CDefines.NAME_FUTURE_OPT:
                                {
                                    // MCX-SX futures and options are instrument type 4. They use
                                    // the DER lookups and the DER record type.
                                    l_nInstrumentType = 4;
                                    TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo l_objMCXSEScripData = new TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo();
                                    Int32 l_eExpiryDate = 0;
                                    // As in the CDS branch, expiry seconds count from 1970-01-01.
                                    DateTime l_objDateTime1 = new DateTime(1970, 1, 1);
                                    CLINKLIST lListExRecords = new CLINKLIST();
                                    // Same marker test as CDS, on the raw combo text. Non-marker
                                    // text goes to the dated lookup, and only null or empty text
                                    // skips parsing.
                                    if (m_ComboBoxExpiryDate.Text != Convert.ToString(TickerPlant_Common.CDefines.SETDATE_AS_NEAR_CONTRACT) &&
                                            m_ComboBoxExpiryDate.Text != Convert.ToString(TickerPlant_Common.CDefines.SETDATE_AS_NEXT_CONTRACT) &&
                                            m_ComboBoxExpiryDate.Text != Convert.ToString(TickerPlant_Common.CDefines.SETDATE_AS_FAR_CONTRACT))
                                    {
                                        if (l_strExpiry != null && l_strExpiry != "")
                                        {
                                            DateTime l_objDate = Convert.ToDateTime(l_strExpiry);
                                            TimeSpan l_tsElapsedTime = l_objDate.Subtract(l_objDateTime1);
                                            l_eExpiryDate = (int)l_tsElapsedTime.TotalSeconds;
                                        }
                                        // The dated lookup uses instrument type 4, symbol, expiry
                                        // seconds since 1970-01-01, instrument, option type and
                                        // the resolved strike. A -1 returns -1.
                                        if (m_objMCXSEDataInfo.GetMCXSEDERScripInfo(l_nInstrumentType, l_strSymbol, l_eExpiryDate,
                                            l_strInstrument, l_strOptionType, l_strStrikePrice, ref l_objMCXSEScripData) == -1)
                                        {
                                            return -1;
                                        }
                                    }
                                    else
                                    {
                                        if (m_ComboBoxExpiryDate.Text == Convert.ToString(TickerPlant_Common.CDefines.SETDATE_AS_NEAR_CONTRACT))
                                            l_iContractTypeIndicator = (int)CCommonConstants.ContractType.NEAR_CONTRACT;
                                        else if (m_ComboBoxExpiryDate.Text == Convert.ToString(TickerPlant_Common.CDefines.SETDATE_AS_NEXT_CONTRACT))
                                            l_iContractTypeIndicator = (int)CCommonConstants.ContractType.NEXT_CONTRACT;
                                        else if (m_ComboBoxExpiryDate.Text == Convert.ToString(TickerPlant_Common.CDefines.SETDATE_AS_FAR_CONTRACT))
                                            l_iContractTypeIndicator = (int)CCommonConstants.ContractType.FAR_CONTRACT;
                                        // This contract-list request also passes the instrument
                                        // text, unlike the CDS branch. A failure is logged and
                                        // returns -1.
                                        if (m_objMCXSEDataInfo.GetContractTypeRecordsForSymbol(l_nInstrumentType,
                                            l_strSymbol, l_nflag, l_strInstrument, ref lListExRecords) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
                                                "GetContractTypeRecordsForSymbol() Failed.", (short)LOG_OPTIONS.ERROR_LOG);
                                            return -1;
                                        }
                                        // Unlike the other contract walks, this one filters every
                                        // node first and picks afterwards. TEMPTreeMap ends as the
                                        // last node after filtering, so earlier nodes do not
                                        // affect the pick.
                                        Int32 l_nSize = lListExRecords.GetNoOfNodes();
                                        // With no nodes at all, this empty list stays in place,
                                        // and every rank below then returns 0.
                                        SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo> TEMPTreeMap = new SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo>();
                                        for (Int32 l_nDx = 0; l_nDx < l_nSize; l_nDx++)
                                        {
                                            if (l_nDx == 0)
                                            {
                                                TEMPTreeMap = (SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo>)lListExRecords.GetFirstNode();
                                            }
                                            else
                                            {
                                                TEMPTreeMap = (SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo>)lListExRecords.GetNextNode();
                                            }
                                            ArrayList _objAList = new ArrayList();
                                            Int32 _nHashSize;
                                            for (_nHashSize = 0; _nHashSize < TEMPTreeMap.Count; _nHashSize++)
                                            {
                                                Int16 l_nExpiry = Convert.ToInt16(true);
                                                // The segment is written as the literal 34, the
                                                // value of l_nExchangeSegment in this case. This
                                                // overload takes no delivery date.
                                                if (CCommonFunctions.CheckForExpiry(34, m_nTimeStamp, TEMPTreeMap.Keys[_nHashSize], ref l_nExpiry) == -1)
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessTimeNSalesFromforQuickWatch()", "CCommonFunctions.CheckForExpiry() for MCXSE Failed.", (short)LOG_OPTIONS.ERROR_LOG);
                                                }
                                                // Entries whose flag is not 1 are queued and removed
                                                // after the scan, so the walk by index stays valid.
                                                if (l_nExpiry != 1)
                                                {
                                                    _objAList.Add(TEMPTreeMap.Keys[_nHashSize]);
                                                }
                                            }
                                            foreach (Int32 _nKey in _objAList)
                                            {
                                                TEMPTreeMap.Remove(_nKey);
                                            }
                                        }
                                        // The pick is made from the filtered last node. Near takes
                                        // index 0 and needs one survivor, next takes index 1 and
                                        // needs two, far takes index 2 and needs three; too few
                                        // survivors returns 0.
                                        if (l_iContractTypeIndicator == Convert.ToInt32(CCommonConstants.ContractType.NEAR_CONTRACT))
                                        {
                                            if (TEMPTreeMap.Count > 0)
                                            {
                                                l_objMCXSEScripData = TEMPTreeMap.Values[0];
                                                l_eExpiryDate = TEMPTreeMap.Keys[0];
                                            }
                                            else
                                            {
                                                return 0;
                                            }
                                        }
                                        else if (l_iContractTypeIndicator == Convert.ToInt32(CCommonConstants.ContractType.NEXT_CONTRACT))
                                        {
                                            // Example: survivors {P, Q} give Q for next. A single
                                            // survivor returns 0.
                                            if (TEMPTreeMap.Count > 1)
                                            {
                                                l_objMCXSEScripData = TEMPTreeMap.Values[1];
                                                l_eExpiryDate = TEMPTreeMap.Keys[1];
                                            }
                                            else
                                            {
                                                return 0;
                                            }
                                        }
                                        else if (l_iContractTypeIndicator == Convert.ToInt32(CCommonConstants.ContractType.FAR_CONTRACT))
                                        {
                                            // Far needs Count of at least 3. Survivors {P, Q, R}
                                            // give R.
                                            if (TEMPTreeMap.Count > 2)
                                            {
                                                l_objMCXSEScripData = TEMPTreeMap.Values[2];
                                                l_eExpiryDate = TEMPTreeMap.Keys[2];
                                            }
                                            else
                                            {
                                                return 0;
                                            }
                                        }
                                    }
                                    // As in the CDS branch, the record's underlying unique
                                    // identifier and expiry date replace the local values before
                                    // the key is built.
                                    int l_nProductKey = l_objMCXSEScripData.m_objScripDetail.m_nUnderlyingUniqueIdentifier;
                                    l_eExpiryDate = l_objMCXSEScripData.m_objScripDetail.m_nExpiryDate;
                                    Int32 l_l_nStrikePrice = l_objMCXSEScripData.m_objScripDetail.m_nStrikePrice;
                                    byte[] l_strOptionType1 = new byte[3];
                                    // Only the first three option-type bytes go into the key. A
                                    // shorter source array makes BlockCopy throw
                                    // ArgumentException.
                                    Buffer.BlockCopy(l_objMCXSEScripData.m_objScripDetail.m_btOptionType, 0, l_strOptionType1, 0, l_strOptionType1.Length);
                                   
                                    l_nFTCode = l_objMCXSEScripData.m_objScripDetail.m_nFTCode;

                                    // The record's header segment and instrument type feed
                                    // CMCXSEDERVTouchlineDetail.CreateKey, while the send uses the
                                    // local 34 and 4.
                                    if (CMCXSEDERVTouchlineDetail.CreateKey(l_objMCXSEScripData.m_objTickerPlantMsgHeader.m_nSegmentId,
                                        l_objMCXSEScripData.m_objTickerPlantMsgHeader.m_nInstrumentType, l_nFTCode, l_nProductKey,
                                        l_strOptionType1, l_eExpiryDate, l_objMCXSEScripData.m_objScripDetail.m_nStrikePrice, ref l_strKeyGenerated) == -1)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CMCXSEDERVTouchlineDetail.CreateKey() Failed.", (short)LOG_OPTIONS.ERROR_LOG);
                                        return -1;
                                    }
                                    // Contract-rank picks get the "indicator@@" prefix, and dated
                                    // picks stay bare.
                                    if (l_iContractTypeIndicator > 0)
                                    {
                                        l_strKeyGenerated = l_iContractTypeIndicator + "@@" + l_strKeyGenerated;
                                    }

                                    // to send the info to open t-watch
                                    objFrmDashBoard.ShowInfoFromQuickWatch(l_nExchangeSegment, l_nInstrumentType, l_hIndexFlag, l_strKeyGenerated);
                                    break;
                                }
                            #endregion
                        }
                    }
                    break;
                #endregion
                #region MCX
                case TickerPlant_Common.CDefines.EIDMC_MCX:
                    {
                        // MCX is segment 2. NAME_FUTURE_OPT is instrument type 1 and NAME_SPOT is
                        // type 2.
                        l_nExchangeSegment = 2;
                        switch (l_strInstrumentType)
                        {
                            #region MCX  FUTURE
                            case TickerPlant_Common.CDefines.NAME_FUTURE_OPT:
                                {
                                    l_nInstrumentType = 1;
                                    switch (l_hIndexFlag)
                                    {
                                        // Both index-flag values share the futures path, so index
                                        // symbols and other symbols are handled the same way here.
                                        case TickerPlant_Common.CDefines.NOT_AN_INDEX:
                                        case TickerPlant_Common.CDefines.SPECIAL_INDEX:
                                            {
                                                // This is the same placeholder rule as for NSE
                                                // derivatives, but without a log entry. A visible
                                                // expiry combo at "N/A" or " -SELECT- " returns -1
                                                // unless the symbol is a known index name.
                                                if (m_ComboBoxExpiryDate.Visible == true)
                                                {
                                                    if (m_ComboBoxExpiryDate.Text == "N/A" || m_ComboBoxExpiryDate.Text == " -SELECT- ")
                                                    {
                                                        if (m_objIndexNamesHash == null || (!(m_objIndexNamesHash.Contains(m_ComboBoxSymbol.Text.Trim()))))
                                                            return -1;
                                                    }
                                                }
                                                TickerPlant_MCX.CTickerPlantMCXScripInfo l_objMCXScripData = new TickerPlant_MCX.CTickerPlantMCXScripInfo();
                                                Int32 l_eExpiryDate = 0;
                                                // MCX expiry seconds count from 1970-01-01, as in
                                                // MCX-SX.
                                                DateTime l_objDateTime1 = new DateTime(1970, 1, 1);
                                                CLINKLIST lListExRecords = new CLINKLIST();
                                                CTickerPlantPortFolioInfo l_objLorvaDexPortFolioInfo = new CTickerPlantPortFolioInfo();
                                                // Any expiry that is not a contract marker takes the
                                                // dated lookup. Here the placeholders are kept away
                                                // from the parser and leave the expiry at 0.
                                                if (l_strExpiry != TickerPlant_Common.CDefines.SETDATE_AS_NEAR_CONTRACT && l_strExpiry != TickerPlant_Common.CDefines.SETDATE_AS_NEXT_CONTRACT && l_strExpiry != TickerPlant_Common.CDefines.SETDATE_AS_FAR_CONTRACT)
                                                {
                                                    if (l_strExpiry != null && l_strExpiry != "" && l_strExpiry != "N/A" && l_strExpiry != " -SELECT- ")
                                                    {
                                                        // Example: 1970-01-11 gives 10 × 86 400 = 864 000
                                                        // seconds.
                                                        DateTime l_objDate = Convert.ToDateTime(l_strExpiry);
                                                        TimeSpan l_tsElapsedTime = l_objDate.Subtract(l_objDateTime1);
                                                        l_eExpiryDate = (int)l_tsElapsedTime.TotalSeconds;
                                                    }
                                                    // Instruments "OPTFUT" and "OPTCOM" are refused with
                                                    // -1 on the dated path. The dated MCX lookup below
                                                    // takes only symbol and expiry, with no strike or
                                                    // option type.
                                                    if (l_strInstrument == ("OPTFUT") || l_strInstrument == ("OPTCOM"))
                                                        return -1;
                                                    // GetMCXFAOQuickWatch fills the record by symbol and
                                                    // expiry seconds. A -1 returns -1 without logging.
                                                    if (m_objMCXDataInfo.GetMCXFAOQuickWatch(l_strSymbol, l_eExpiryDate, ref l_objMCXScripData) == -1)
                                                    {
                                                        return -1;
                                                    }
                                                }

                                                else
                                                {
                                                    // The marker is turned into the ContractType value
                                                    // that picks the rank and prefixes the key.
                                                    if (l_strExpiry == TickerPlant_Common.CDefines.SETDATE_AS_NEAR_CONTRACT)
                                                        l_iContractTypeIndicator = (int)CCommonConstants.ContractType.NEAR_CONTRACT;
                                                    else if (l_strExpiry == TickerPlant_Common.CDefines.SETDATE_AS_NEXT_CONTRACT)
                                                        l_iContractTypeIndicator = (int)CCommonConstants.ContractType.NEXT_CONTRACT;
                                                    else if (l_strExpiry == TickerPlant_Common.CDefines.SETDATE_AS_FAR_CONTRACT)
                                                        l_iContractTypeIndicator = (int)CCommonConstants.ContractType.FAR_CONTRACT;
                                                    l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CCommonConstants.InstrumentTypess.MCXFAO;
                                                    l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CCommonConstants.Segment.MCXFAO_INDEX_FUTURE;
                                                    l_objLorvaDexPortFolioInfo.m_btCodeSymbol = Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                                                    l_objLorvaDexPortFolioInfo.m_nContractType = l_iContractTypeIndicator;
                                                    l_objLorvaDexPortFolioInfo.m_btInstrument = Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);
                                                    // The MCX contract list is fetched by symbol,
                                                    // l_nflag and instrument text. A failure is logged
                                                    // and returns -1.
                                                    if (m_objMCXDataInfo.GetContractTypeRecordsWithSymbol(l_strSymbol, l_nflag, l_strInstrument, ref lListExRecords) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetContractTypeRecordsWithSymbol()", "ProcessTimeNSalesFromforQuickWatch() Failed.", (short)LOG_OPTIONS.ERROR_LOG);
                                                        return -1;
                                                    }

                                                    // Near: per node, filter out non-live keys and take
                                                    // the first survivor. A later node overwrites the
                                                    // pick, and an empty node returns 0.
                                                    if (l_iContractTypeIndicator == Convert.ToInt32(CCommonConstants.ContractType.NEAR_CONTRACT))
                                                    {
                                                        int l_nSize = lListExRecords.GetNoOfNodes();
                                                        for (int l_nDx = 0; l_nDx < l_nSize; l_nDx++)
                                                        {
                                                            SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo> _objTreeMap = new SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>();
                                                            if (l_nDx == 0)
                                                            {
                                                                _objTreeMap = (SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>)lListExRecords.GetFirstNode();
                                                            }
                                                            else
                                                            {
                                                                _objTreeMap = (SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>)lListExRecords.GetNextNode();
                                                            }
                                                            ArrayList _objAList = new ArrayList();
                                                            Int32 _nHashSize;
                                                            for (_nHashSize = 0; _nHashSize < _objTreeMap.Count; _nHashSize++)
                                                            {
                                                                Int16 lExpiry = Convert.ToInt16(true);
                                                                // This MCX walk uses the CheckForExpiry overload
                                                                // without a delivery date, with segment 2,
                                                                // m_nTimeStamp and the entry's key. The flag starts
                                                                // at 1.
                                                                if (CCommonFunctions.CheckForExpiry(l_nExchangeSegment, m_nTimeStamp, _objTreeMap.Keys[_nHashSize], ref lExpiry) == -1)
                                                                {
                                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for MCX FAO Failed.", (short)LOG_OPTIONS.ERROR_LOG);
                                                                }
                                                                // Keys whose flag is not 1 are queued and removed
                                                                // after the scan.
                                                                if (lExpiry != 1)
                                                                {
                                                                    _objAList.Add(_objTreeMap.Keys[_nHashSize]);
                                                                }

                                                            }
                                                            foreach (Int32 nKey in _objAList)
                                                            {
                                                                _objTreeMap.Remove(nKey);
                                                            }
                                                            // The first survivor becomes the record, and its key
                                                            // becomes l_eExpiryDate.
                                                            if (_objTreeMap.Count > 0)
                                                            {
                                                                l_objMCXScripData = _objTreeMap.Values[0];
                                                                l_eExpiryDate = _objTreeMap.Keys[0];
                                                            }
                                                            else
                                                            {
                                                                // No live MCX contract in this node: returns 0 with
                                                                // nothing sent.
                                                                return 0;
                                                            }
                                                        }
                                                    }
                                                    else if (l_iContractTypeIndicator == Convert.ToInt32(CCommonConstants.ContractType.NEXT_CONTRACT))
                                                    {
                                                        // Next: same per-node walk, taking the second
                                                        // survivor.
                                                        int l_nSize = lListExRecords.GetNoOfNodes();
                                                        for (int l_nDx = 0; l_nDx < l_nSize; l_nDx++)
                                                        {
                                                            SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo> _objTreeMap = new SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>();
                                                            if (l_nDx == 0)
                                                            {
                                                                _objTreeMap = (SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>)lListExRecords.GetFirstNode();
                                                            }
                                                            else
                                                            {
                                                                _objTreeMap = (SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>)lListExRecords.GetNextNode();
                                                            }
                                                            ArrayList _objAList = new ArrayList();
                                                            Int32 _nHashSize;
                                                            for (_nHashSize = 0; _nHashSize < _objTreeMap.Count; _nHashSize++)
                                                            {
                                                                Int16 lExpiry = Convert.ToInt16(true);
                                                                if (CCommonFunctions.CheckForExpiry(l_nExchangeSegment, m_nTimeStamp, _objTreeMap.Keys[_nHashSize], ref lExpiry) == -1)
                                                                {
                                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for MCX FAO Failed.", (short)LOG_OPTIONS.ERROR_LOG);
                                                                }
                                                                if (lExpiry != 1)
                                                                {
                                                                    _objAList.Add(_objTreeMap.Keys[_nHashSize]);
                                                                }
                                                            }
                                                            foreach (Int32 nKey in _objAList)
                                                            {
                                                                _objTreeMap.Remove(nKey);
                                                            }
                                                            // Needs two survivors; with one, the method returns
                                                            // 0.
                                                            if (_objTreeMap.Count > 1)
                                                            {
                                                                l_objMCXScripData = _objTreeMap.Values[1];
                                                                l_eExpiryDate = _objTreeMap.Keys[1];
                                                            }
                                                            else
                                                            {
                                                                return 0;
                                                            }
                                                        }
                                                    }
                                                    else if (l_iContractTypeIndicator == Convert.ToInt32(CCommonConstants.ContractType.FAR_CONTRACT))
                                                    {
                                                        // Far: third survivor per node, so three live MCX
                                                        // expiries must remain.
                                                        int l_nSize = lListExRecords.GetNoOfNodes();
                                                        for (int l_nDx = 0; l_nDx < l_nSize; l_nDx++)
                                                        {
                                                            SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo> _objTreeMap = new SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>();
                                                            if (l_nDx == 0)
                                                            {
                                                                _objTreeMap = (SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>)lListExRecords.GetFirstNode();
                                                            }
                                                            else
                                                            {
                                                                _objTreeMap = (SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>)lListExRecords.GetNextNode();
                                                            }
                                                            ArrayList _objAList = new ArrayList();
                                                            Int32 _nHashSize;
                                                            for (_nHashSize = 0; _nHashSize < _objTreeMap.Count; _nHashSize++)
                                                            {
                                                                Int16 lExpiry = Convert.ToInt16(true);
                                                                if (CCommonFunctions.CheckForExpiry(l_nExchangeSegment, m_nTimeStamp, _objTreeMap.Keys[_nHashSize], ref lExpiry) == -1)
                                                                {
                                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for MCX FAO Failed.", (short)LOG_OPTIONS.ERROR_LOG);
                                                                }
                                                                if (lExpiry != 1)
                                                                {
                                                                    _objAList.Add(_objTreeMap.Keys[_nHashSize]);
                                                                }
                                                            }
                                                            foreach (Int32 nKey in _objAList)
                                                            {
                                                                _objTreeMap.Remove(nKey);
                                                            }
                                                            // Example: survivors {E, F, G} give G. Fewer than
                                                            // three return 0.
                                                            if (_objTreeMap.Count > 2)
                                                            {
                                                                l_objMCXScripData = _objTreeMap.Values[2];
                                                                l_eExpiryDate = _objTreeMap.Keys[2];
                                                            }
                                                            else
                                                            {
                                                                return 0;
                                                            }
                                                        }
                                                    }
                                                }
                                                // Whichever path filled the record, an FT code of 0
                                                // is logged and ends with -1.
                                                if (l_objMCXScripData.m_objScripDetail.m_nFTCode == 0)
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "MCX FAO FT Code is 0 .", (short)LOG_OPTIONS.ERROR_LOG);
                                                    return -1;
                                                }

                                                // The MCX key uses the local segment 2 with the
                                                // record's header instrument type, plus the FT code,
                                                // underlying identifier, original expiry date,
                                                // strike and option type bytes. The chosen list key
                                                // itself does not enter the key.
                                                if (CMCXFAOTouchlineDetail.CreateKey(l_nExchangeSegment, l_objMCXScripData.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                    l_objMCXScripData.m_objScripDetail.m_nFTCode, l_objMCXScripData.m_objScripDetail.m_nIdentifieroftheUnderlying,
                                                    l_objMCXScripData.m_objScripDetail.m_nOriginalExpiryDate, l_objMCXScripData.m_objScripDetail.m_nStrikePrice,
                                                    l_objMCXScripData.m_objScripDetail.m_btOptionType, ref l_strKeyGenerated) == -1)
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CNSEFAOTouchlineDetail.CreateKey() Failed", (short)LOG_OPTIONS.ERROR_LOG);
                                                    return -1;
                                                }

                                                // Only contract-rank picks are prefixed with the
                                                // indicator and "@@".
                                                if (l_iContractTypeIndicator > 0)
                                                {
                                                    l_strKeyGenerated = l_iContractTypeIndicator + "@@" + l_strKeyGenerated;
                                                }

                                                // to send the info to open t-watch
                                                objFrmDashBoard.ShowInfoFromQuickWatch(l_nExchangeSegment, l_nInstrumentType, l_hIndexFlag, l_strKeyGenerated);
                                                break;
                                            }
                                    }
                                    break;
                                }
                            #endregion
                            #region MCX EQUITY
                            case TickerPlant_Common.CDefines.NAME_SPOT:
                                {
                                    // MCX spot is instrument type 2 and has only a NOT_AN_INDEX
                                    // case. A symbol flagged as an index sends nothing and the
                                    // method returns 0.
                                    l_nInstrumentType = 2;
                                    switch (l_hIndexFlag)
                                    {
                                        case TickerPlant_Common.CDefines.NOT_AN_INDEX:
                                            {
                                                TickerPlant_MCX.CTickerPlantMCXScripInfo l_objMCXSpotScripData = new TickerPlant_MCX.CTickerPlantMCXScripInfo();
                                                // The spot record is read by symbol only. A -1
                                                // returns -1 without logging.
                                                if (m_objMCXDataInfo.GetMCXSpotQuickWatch(l_strSymbol, ref l_objMCXSpotScripData) == -1)
                                                {
                                                    return -1;
                                                }
                                                // A zero FT code is logged and returns -1. A
                                                // non-zero code is kept for the key.
                                                if (l_objMCXSpotScripData.m_objScripDetail.m_nFTCode != 0)
                                                {
                                                    l_nFTCode = l_objMCXSpotScripData.m_objScripDetail.m_nFTCode;
                                                    var l_strInstName = l_objMCXSpotScripData.m_objScripDetail.m_nInstrumentIdentifier;
                                                }
                                                else
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "MCX SPOT FT CODE IS NULL", (short)LOG_OPTIONS.ERROR_LOG);
                                                    return -1;
                                                }
                                                // The spot key is built from segment 2, type 2, the
                                                // FT code and the record's instrument identifier. A
                                                // failure is logged and returns -1.
                                                if (CMCXSpotTouchlineDetail.CreateKey(l_nExchangeSegment, l_nInstrumentType, l_nFTCode, l_objMCXSpotScripData.m_objScripDetail.m_nInstrumentIdentifier, ref l_strKeyGenerated) == -1)
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CMCXSpotTouchlineDetail.CreateKey() Failed", (short)LOG_OPTIONS.ERROR_LOG);
                                                    return -1;
                                                }
                                                // to send the info to open t-watch
                                                objFrmDashBoard.ShowInfoFromQuickWatch(l_nExchangeSegment, l_nInstrumentType, l_hIndexFlag, l_strKeyGenerated);
                                                break;
                                            }
                                    }
                                    break;
                                }
                            #endregion
                        }
                    }
                    break;
                #endregion
                #region NCDEX
                case TickerPlant_Common.CDefines.EIDMC_NCDEX:
                    {
                        // NCDEX is sent as segment 9.
                        l_nExchangeSegment = 9;
                        // One record object serves the dated and the contract-rank lookups of
                        // NCDEX.
                        TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo l_objNCDEXScripData = new TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo();
                        // Only the futures/options type (instrument type 1) is handled, so any
                        // other NCDEX instrument type sends nothing.
                        switch (l_strInstrumentType)
                        {
                            #region NCDEX FUTURE
                            case TickerPlant_Common.CDefines.NAME_FUTURE_OPT:
                                {
                                    l_nInstrumentType = 1;
                                    // An empty symbol combo text ends the request with -1.
                                    if (m_ComboBoxSymbol.Text == "" || m_ComboBoxSymbol.Text == "")
                                        return -1;
                                    // Only NOT_AN_INDEX is handled, so an index-flagged symbol
                                    // sends nothing and returns 0.
                                    switch (l_hIndexFlag)
                                    {
                                        case TickerPlant_Common.CDefines.NOT_AN_INDEX:
                                            {
                                                Int32 l_eExpiryDate = 0;
                                                // NCDEX expiry seconds count from 1980-01-01, as in
                                                // NSE.
                                                DateTime l_objDateTime1 = new DateTime(1980, 1, 1);
                                                CLINKLIST lListExRecords = new CLINKLIST();

                                                // For non-marker expiry text, only null or empty
                                                // skips the parse. Any other text, placeholders
                                                // included, goes to Convert.ToDateTime.
                                                if (l_strExpiry != TickerPlant_Common.CDefines.SETDATE_AS_NEAR_CONTRACT && l_strExpiry != TickerPlant_Common.CDefines.SETDATE_AS_NEXT_CONTRACT && l_strExpiry != TickerPlant_Common.CDefines.SETDATE_AS_FAR_CONTRACT)
                                                {
                                                    if (l_strExpiry != null && l_strExpiry != "")
                                                    {
                                                        DateTime l_objDate = Convert.ToDateTime(l_strExpiry);
                                                        TimeSpan l_tsElapsedTime = l_objDate.Subtract(l_objDateTime1);
                                                        // Example: 1980-01-31 gives 30 × 86 400 = 2 592 000
                                                        // seconds.
                                                        l_eExpiryDate = (int)l_tsElapsedTime.TotalSeconds;
                                                    }
                                                    // Instrument "OPTFUT" uses the option lookup, which
                                                    // also needs the strike string and option type.
                                                    // Every other instrument uses the plain FAO lookup
                                                    // by symbol and expiry. A -1 from either ends with
                                                    // -1.
                                                    if (l_strInstrument == "OPTFUT")
                                                    {
                                                        if (m_objNCDEXDataInfo.GetNCDEXOptionQuickWatch(l_strSymbol, l_eExpiryDate, l_strStrikePrice, l_strOptionType, ref l_objNCDEXScripData) == -1)
                                                        {
                                                            return -1;
                                                        }
                                                    }
                                                    else if (m_objNCDEXDataInfo.GetNCDEXFAOQuickWatch(l_strSymbol, l_eExpiryDate, ref l_objNCDEXScripData) == -1)
                                                    {
                                                        return -1;
                                                    }
                                                }
                                                else
                                                {
                                                    // The marker becomes the ContractType value used for
                                                    // the rank pick and the key prefix.
                                                    if (l_strExpiry == TickerPlant_Common.CDefines.SETDATE_AS_NEAR_CONTRACT)
                                                        l_iContractTypeIndicator = (int)CCommonConstants.ContractType.NEAR_CONTRACT;
                                                    else if (l_strExpiry == TickerPlant_Common.CDefines.SETDATE_AS_NEXT_CONTRACT)
                                                        l_iContractTypeIndicator = (int)CCommonConstants.ContractType.NEXT_CONTRACT;
                                                    else if (l_strExpiry == TickerPlant_Common.CDefines.SETDATE_AS_FAR_CONTRACT)
                                                        l_iContractTypeIndicator = (int)CCommonConstants.ContractType.FAR_CONTRACT;

                                                    // The NCDEX contract list is fetched by symbol and
                                                    // l_nflag only, with no instrument text. A failure
                                                    // is logged and returns -1.
                                                    if (m_objNCDEXDataInfo.GetContractTypeRecordsWithSymbol(l_strSymbol, l_nflag, ref lListExRecords) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "NCDEX  FAO GetContractTypeRecordsWithSymbol() Failed .", (short)LOG_OPTIONS.ERROR_LOG);
                                                        return -1;
                                                    }

                                                    // Near: per node, keep the first live expiry. A
                                                    // later node overwrites the pick, and an empty node
                                                    // returns 0.
                                                    if (l_iContractTypeIndicator == Convert.ToInt32(CCommonConstants.ContractType.NEAR_CONTRACT))
                                                    {
                                                        int l_nSize = lListExRecords.GetNoOfNodes();
                                                        for (int l_nDx = 0; l_nDx < l_nSize; l_nDx++)
                                                        {
                                                            SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo> _objTreeMap = new SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>();
                                                            if (l_nDx == 0)
                                                            {
                                                                _objTreeMap =
                                                                    (SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>)lListExRecords.
                                                                        GetFirstNode();
                                                            }
                                                            else
                                                            {
                                                                _objTreeMap =
                                                                    (SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>)lListExRecords.
                                                                        GetNextNode();
                                                            }
                                                            ArrayList _objAList = new ArrayList();
                                                            Int32 _nHashSize;
                                                            for (_nHashSize = 0; _nHashSize < _objTreeMap.Count; _nHashSize++)
                                                            {
                                                                // The flag starts at 1. This overload also gets the
                                                                // entry's no-delivery start date, along with segment
                                                                // 9, m_nTimeStamp and the key.
                                                                Int16 _bExpiry = Convert.ToInt16(true);
                                                                if (CCommonFunctions.CheckForExpiry(l_nExchangeSegment, m_nTimeStamp, _objTreeMap.Keys[_nHashSize],
                                                                    _objTreeMap.Values[_nHashSize].m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate, ref _bExpiry) == -1)
                                                                {
                                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for NCDEX  Failed.", (short)LOG_OPTIONS.ERROR_LOG);
                                                                }
                                                                // Flag value 1 keeps the entry, and any other value
                                                                // queues the key for removal after the scan.
                                                                if (_bExpiry != 1)
                                                                {
                                                                    _objAList.Add(_objTreeMap.Keys[_nHashSize]);
                                                                }

                                                            }
                                                            foreach (Int32 _nKey in _objAList)
                                                            {
                                                                _objTreeMap.Remove(_nKey);
                                                            }
                                                            if (_objTreeMap.Count > 0)
                                                            {
                                                                l_objNCDEXScripData = _objTreeMap.Values[0];
                                                                // The chosen key stays in l_eExpiryDate and goes
                                                                // into the NCDEX key as it is. Unlike MCX, it is not
                                                                // replaced from the record.
                                                                l_eExpiryDate = _objTreeMap.Keys[0];
                                                            }
                                                            else
                                                            {
                                                                // No live NCDEX contract in this node: returns 0.
                                                                return 0;
                                                            }
                                                        }
                                                    }
                                                    else if (l_iContractTypeIndicator == Convert.ToInt32(CCommonConstants.ContractType.NEXT_CONTRACT))
                                                    {
                                                        // Next: the same walk, taking the second survivor of
                                                        // each node.
                                                        int l_nSize = lListExRecords.GetNoOfNodes();
                                                        for (int l_nDx = 0; l_nDx < l_nSize; l_nDx++)
                                                        {
                                                            SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo> _objTreeMap = new SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>();
                                                            if (l_nDx == 0)
                                                            {
                                                                _objTreeMap =
                                                                    (SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>)lListExRecords.
                                                                        GetFirstNode();
                                                            }
                                                            else
                                                            {
                                                                _objTreeMap =
                                                                    (SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>)lListExRecords.
                                                                        GetNextNode();
                                                            }
                                                            ArrayList _objAList = new ArrayList();
                                                            Int32 _nHashSize;
                                                            for (_nHashSize = 0; _nHashSize < _objTreeMap.Count; _nHashSize++)
                                                            {
                                                                Int16 _bExpiry = Convert.ToInt16(true);
                                                                if (CCommonFunctions.CheckForExpiry(l_nExchangeSegment, m_nTimeStamp, _objTreeMap.Keys[_nHashSize],
                                                                    _objTreeMap.Values[_nHashSize].m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate, ref _bExpiry) == -1)
                                                                {
                                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", (short)LOG_OPTIONS.ERROR_LOG);
                                                                }
                                                                if (_bExpiry != 1)
                                                                {
                                                                    _objAList.Add(_objTreeMap.Keys[_nHashSize]);
                                                                }
                                                            }
                                                            foreach (Int32 _nKey in _objAList)
                                                            {
                                                                _objTreeMap.Remove(_nKey);
                                                            }
                                                            // Needs two survivors; with one, returns 0 without a
                                                            // send.
                                                            if (_objTreeMap.Count > 1)
                                                            {
                                                                l_objNCDEXScripData = _objTreeMap.Values[1];
                                                                l_eExpiryDate = _objTreeMap.Keys[1];
                                                            }
                                                            else
                                                            {
                                                                return 0;
                                                            }
                                                        }
                                                    }
                                                    else if (l_iContractTypeIndicator == Convert.ToInt32(CCommonConstants.ContractType.FAR_CONTRACT))
                                                    {
                                                        // Far: the same walk, taking the third survivor.
                                                        int l_nSize = lListExRecords.GetNoOfNodes();
                                                        for (int l_nDx = 0; l_nDx < l_nSize; l_nDx++)
                                                        {
                                                            SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo> _objTreeMap = new SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>();
                                                            if (l_nDx == 0)
                                                            {
                                                                _objTreeMap =
                                                                    (SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>)lListExRecords.
                                                                        GetFirstNode();
                                                            }
                                                            else
                                                            {
                                                                _objTreeMap =
                                                                    (SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>)lListExRecords.
                                                                        GetNextNode();
                                                            }
                                                            ArrayList _objAList = new ArrayList();
                                                            Int32 _nHashSize;
                                                            for (_nHashSize = 0; _nHashSize < _objTreeMap.Count; _nHashSize++)
                                                            {
                                                                Int16 _bExpiry = Convert.ToInt16(true);
                                                                if (CCommonFunctions.CheckForExpiry(l_nExchangeSegment, m_nTimeStamp, _objTreeMap.Keys[_nHashSize],
                                                                    _objTreeMap.Values[_nHashSize].m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate, ref _bExpiry) == -1)
                                                                {
                                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", (short)LOG_OPTIONS.ERROR_LOG);
                                                                }
                                                                if (_bExpiry != 1)
                                                                {
                                                                    _objAList.Add(_objTreeMap.Keys[_nHashSize]);
                                                                }


                                                            }
                                                            foreach (Int32 _nKey in _objAList)
                                                            {
                                                                _objTreeMap.Remove(_nKey);
                                                            }
                                                            // Example: survivors {H, I, J} give J. Two or fewer
                                                            // return 0.
                                                            if (_objTreeMap.Count > 2)
                                                            {
                                                                l_objNCDEXScripData = _objTreeMap.Values[2];
                                                                l_eExpiryDate = _objTreeMap.Keys[2];
                                                            }
                                                            else
                                                            {
                                                                return 0;
                                                            }
                                                        }
                                                    }
                                                }
                                                // These buffers are replaced by the record's own
                                                // arrays when the FT code is non-zero, so the sizes
                                                // given here do not limit what CreateKey receives.
                                                byte[] l_strInstName = new byte[7];
                                                byte[] l_btOptionType = new byte[3];
                                                byte[] l_btSymbol = new byte[11];
                                                byte l_exchgInd = 0;

                                                // Unlike most branches, an NCDEX record with FT code
                                                // 0 returns 0, not -1, and logs nothing. The caller
                                                // sees the same code as for a send.
                                                if (l_objNCDEXScripData.m_objTickerPlantSCripDetail.m_nFTCode != 0)
                                                {
                                                    l_nFTCode = l_objNCDEXScripData.m_objTickerPlantSCripDetail.m_nFTCode;
                                                    int l_l_nStrikePrice = l_objNCDEXScripData.m_objTickerPlantSCripDetail.m_nStrikePrice;
                                                    l_strInstName = l_objNCDEXScripData.m_objTickerPlantSCripDetail.m_btInstrumentName;
                                                    l_btOptionType = l_objNCDEXScripData.m_objTickerPlantSCripDetail.m_btOptionType;
                                                    l_btSymbol = l_objNCDEXScripData.m_objTickerPlantSCripDetail.m_btSymbol;
                                                    // NCDEX keys carry the 'N' indicator byte (78), as
                                                    // NSE equity keys do.
                                                    l_exchgInd = Convert.ToByte('N');
                                                }
                                                else
                                                    return 0;

                                                // The NCDEX key uses the local segment 9 and type 1,
                                                // the FT code, the instrument name, and
                                                // l_eExpiryDate as chosen: parsed seconds on the
                                                // dated path, the list key on the contract path. The
                                                // record's strike and option type, the 'N' indicator
                                                // and the symbol bytes complete it.
                                                if (CNCDEXFAOTouchlineDetail.CreateKey(l_nExchangeSegment, l_nInstrumentType, l_nFTCode,
                                                    l_strInstName, l_eExpiryDate, l_objNCDEXScripData.m_objTickerPlantSCripDetail.m_nStrikePrice, l_btOptionType, l_exchgInd,
                                                    l_btSymbol, ref l_strKeyGenerated) == -1)
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CNCDEXFAOTouchlineDetail.CreateKey() Failed", (short)LOG_OPTIONS.ERROR_LOG);
                                                    return -1;
                                                }
                                                // Contract-rank picks get the "indicator@@" prefix.
                                                if (l_iContractTypeIndicator > 0)
                                                {
                                                    l_strKeyGenerated = l_iContractTypeIndicator + "@@" + l_strKeyGenerated;
                                                }
                                                // to send the info to open t-watch.
                                                objFrmDashBoard.ShowInfoFromQuickWatch(l_nExchangeSegment, l_nInstrumentType, l_hIndexFlag, l_strKeyGenerated);
                                                break;
                                            }
                                    }
                                    break;
                                }
                                #endregion
                        }
                    }
                    break;
                #endregion
                #region COMEX
                case TickerPlant_Common.CDefines.EIDMC_COMEX:
                    {
                        // COMEX is sent as segment 5.
                        l_nExchangeSegment = 5;
                        // One COMEX record object is shared by the dated and the contract-rank
                        // paths.
                        TickerPlant_COMEX.CTickerPlantCOMEXScripInfo l_objCOMEXScripData = new TickerPlant_COMEX.CTickerPlantCOMEXScripInfo();
                        switch (l_strInstrumentType)
                        {
                            #region COMEX FUTURE
                            case TickerPlant_Common.CDefines.NAME_FUTURE_OPT:
                                {
                                    // COMEX has only a futures/options path (type 1). It adds a
                                    // session code and builds its key from the record's exchange
                                    // symbol bytes.
                                    l_nInstrumentType = 1;
                                    // An empty symbol combo ends with -1. The braces that follow
                                    // form a plain block, not the body of this if, and that block
                                    // runs whenever the symbol is non-empty.
                                    if (m_ComboBoxSymbol.Text == "" || m_ComboBoxSymbol.Text == "")
                                        return -1;
                                    {
                                        Int32 l_eExpiryDate = 0;
                                        byte[] l_btExchangeSymbol = new byte[21];
                                        // COMEX expiry seconds count from 1980-01-01.
                                        DateTime l_objDateTime1 = new DateTime(1980, 1, 1);
                                        CTickerPlantPortFolioInfo l_objLorvaDexPortFolioInfo = new CTickerPlantPortFolioInfo();
                                        CLINKLIST lListExRecords = new CLINKLIST();
                                        // Non-marker expiry text goes to the dated lookup. Only
                                        // null or empty text skips parsing there.
                                        if (l_strExpiry != TickerPlant_Common.CDefines.SETDATE_AS_NEAR_CONTRACT && l_strExpiry != TickerPlant_Common.CDefines.SETDATE_AS_NEXT_CONTRACT && l_strExpiry != TickerPlant_Common.CDefines.SETDATE_AS_FAR_CONTRACT)
                                        {
                                            if (l_strExpiry != null && l_strExpiry != "")
                                            {
                                                DateTime l_objDate = Convert.ToDateTime(l_strExpiry);
                                                TimeSpan l_tsElapsedTime = l_objDate.Subtract(l_objDateTime1);
                                                l_eExpiryDate = (int)l_tsElapsedTime.TotalSeconds;
                                            }
                                            // Session text "ETH" or "RTH" maps to the SessionTypes
                                            // values, and any other text, including empty, leaves
                                            // code 0 for the lookup.
                                            switch (l_strSession)
                                            {
                                                case "ETH":
                                                    {
                                                        l_iSessionIndicator = Convert.ToInt32(CCommonConstants.SessionTypes.ETH_SESSION);
                                                        break;
                                                    }
                                                case "RTH":
                                                    {
                                                        l_iSessionIndicator = Convert.ToInt32(CCommonConstants.SessionTypes.RTH_SESSION);
                                                        break;
                                                    }
                                            }
                                            // The dated COMEX read uses instrument, symbol, option
                                            // type, the strike resolved through the COMEX string
                                            // table, the expiry seconds and the session code. A -1
                                            // returns -1.
                                            if (m_objCOMEXDataInfo.GetCOMEXFAOQuickWatch(l_strInstrument, l_strSymbol, l_strOptionType, l_strStrikePrice, l_eExpiryDate,
                                                l_iSessionIndicator, ref l_objCOMEXScripData) == -1)
                                            {
                                                return -1;
                                            }
                                        }
                                        else
                                        {
                                            // The marker becomes the ContractType value for the
                                            // rank pick, the request object and the key prefix.
                                            if (l_strExpiry == TickerPlant_Common.CDefines.SETDATE_AS_NEAR_CONTRACT)
                                                l_iContractTypeIndicator = (int)CCommonConstants.ContractType.NEAR_CONTRACT;
                                            else if (l_strExpiry == TickerPlant_Common.CDefines.SETDATE_AS_NEXT_CONTRACT)
                                                l_iContractTypeIndicator = (int)CCommonConstants.ContractType.NEXT_CONTRACT;
                                            else if (l_strExpiry == TickerPlant_Common.CDefines.SETDATE_AS_FAR_CONTRACT)
                                                l_iContractTypeIndicator = (int)CCommonConstants.ContractType.FAR_CONTRACT;
                                            // The contract path maps the session again because the
                                            // mapping above sits only on the dated branch.
                                            switch (l_strSession)
                                            {
                                                case "ETH":
                                                    {
                                                        l_iSessionIndicator = Convert.ToInt32(CCommonConstants.SessionTypes.ETH_SESSION);
                                                        break;
                                                    }
                                                case "RTH":
                                                    {
                                                        l_iSessionIndicator = Convert.ToInt32(CCommonConstants.SessionTypes.RTH_SESSION);
                                                        break;
                                                    }
                                            }
                                            // The request object carries the COMEX segment, the
                                            // COMEXFAO instrument type, the raw symbol and
                                            // instrument bytes, the contract type and the session
                                            // code.
                                            l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CCommonConstants.InstrumentTypess.COMEX;
                                            l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CCommonConstants.Segment.COMEXFAO;
                                            l_objLorvaDexPortFolioInfo.m_btCodeSymbol = Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                                            l_objLorvaDexPortFolioInfo.m_nContractType = l_iContractTypeIndicator;
                                            l_objLorvaDexPortFolioInfo.m_nSessionIndicator = l_iSessionIndicator;
                                            l_objLorvaDexPortFolioInfo.m_btInstrument = Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);
                                            // The request object is what GetCOMEXFAOScripInfo
                                            // receives. A failure is logged and returns -1.
                                            if (m_objCOMEXDataInfo.GetCOMEXFAOScripInfo(l_objLorvaDexPortFolioInfo, ref lListExRecords) == -1)
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "COMEX FAO GetCOMEXFAOScripInfo() Failed .", (short)LOG_OPTIONS.ERROR_LOG);
                                                return -1;
                                            }
                                            // Near: per node, keep the first live expiry. A later
                                            // node overwrites the pick, and an empty node returns
                                            // 0.
                                            if (l_iContractTypeIndicator == Convert.ToInt32(CCommonConstants.ContractType.NEAR_CONTRACT))
                                            {
                                                int l_nSize = lListExRecords.GetNoOfNodes();
                                                for (int nDx = 0; nDx < l_nSize; nDx++)
                                                {
                                                    SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo> _objTreeMap = new SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo>();
                                                    if (nDx == 0)
                                                    {
                                                        _objTreeMap = (SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo>)lListExRecords.GetFirstNode();
                                                    }
                                                    else
                                                    {
                                                        _objTreeMap = (SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo>)lListExRecords.GetNextNode();
                                                    }
                                                    ArrayList _objAList = new ArrayList();
                                                    Int32 _nHashSize;
                                                    for (_nHashSize = 0; _nHashSize < _objTreeMap.Count; _nHashSize++)
                                                    {
                                                        Int16 _bExpiry = Convert.ToInt16(true);
                                                        // The flag starts at 1. Each entry's first delivery
                                                        // date goes to this CheckForExpiry overload with
                                                        // segment 5, m_nTimeStamp and the key.
                                                        if (CCommonFunctions.CheckForExpiry(l_nExchangeSegment, m_nTimeStamp, _objTreeMap.Keys[_nHashSize],
                                                            _objTreeMap.Values[_nHashSize].m_objTickerPlantCOMEXScripDetail.m_nFirstDeliveryDate, ref _bExpiry) == -1)
                                                        {
                                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for NSE  Failed.", (short)LOG_OPTIONS.ERROR_LOG);
                                                        }
                                                        // Only flag 1 keeps an entry, and the other keys are
                                                        // removed after the scan.
                                                        if (_bExpiry != 1)
                                                        {
                                                            _objAList.Add(_objTreeMap.Keys[_nHashSize]);
                                                        }
                                                    }
                                                    foreach (Int32 _nKey in _objAList)
                                                    {
                                                        _objTreeMap.Remove(_nKey);
                                                    }
                                                    // The first survivor becomes the record. Its key is
                                                    // stored but does not enter the COMEX key.
                                                    if (_objTreeMap.Count > 0)
                                                    {
                                                        l_objCOMEXScripData = _objTreeMap.Values[0];
                                                        l_eExpiryDate = _objTreeMap.Keys[0];
                                                    }
                                                    else
                                                    {
                                                        return 0;
                                                    }
                                                }
                                            }
                                            else if (l_iContractTypeIndicator == Convert.ToInt32(CCommonConstants.ContractType.NEXT_CONTRACT))
                                            {
                                                // Next: same walk, second survivor per node.
                                                int l_nSize = lListExRecords.GetNoOfNodes();
                                                for (int nDx = 0; nDx < l_nSize; nDx++)
                                                {
                                                    SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo> _objTreeMap = new SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo>();
                                                    if (nDx == 0)
                                                    {
                                                        _objTreeMap = (SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo>)lListExRecords.GetFirstNode();
                                                    }
                                                    else
                                                    {
                                                        _objTreeMap = (SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo>)lListExRecords.GetNextNode();
                                                    }
                                                    ArrayList _objAList = new ArrayList();
                                                    Int32 _nHashSize;
                                                    for (_nHashSize = 0; _nHashSize < _objTreeMap.Count; _nHashSize++)
                                                    {
                                                        Int16 _bExpiry = Convert.ToInt16(true);
                                                        if (CCommonFunctions.CheckForExpiry(l_nExchangeSegment, m_nTimeStamp, _objTreeMap.Keys[_nHashSize],
                                                            _objTreeMap.Values[_nHashSize].m_objTickerPlantCOMEXScripDetail.m_nFirstDeliveryDate, ref _bExpiry) == -1)
                                                        {
                                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for NSE Failed.", (short)LOG_OPTIONS.ERROR_LOG);
                                                        }
                                                        if (_bExpiry != 1)
                                                        {
                                                            _objAList.Add(_objTreeMap.Keys[_nHashSize]);
                                                        }
                                                    }
                                                    foreach (Int32 _nKey in _objAList)
                                                    {
                                                        _objTreeMap.Remove(_nKey);
                                                    }
                                                    // Needs two live entries; a single one returns 0.
                                                    if (_objTreeMap.Count > 1)
                                                    {
                                                        l_objCOMEXScripData = _objTreeMap.Values[1];
                                                        l_eExpiryDate = _objTreeMap.Keys[1];
                                                    }
                                                    else
                                                    {
                                                        return 0;
                                                    }
                                                }
                                            }
                                            else if (l_iContractTypeIndicator == Convert.ToInt32(CCommonConstants.ContractType.FAR_CONTRACT))
                                            {
                                                // Far: same walk, third survivor per node.
                                                int l_nSize = lListExRecords.GetNoOfNodes();
                                                for (int nDx = 0; nDx < l_nSize; nDx++)
                                                {
                                                    SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo> _objTreeMap = new SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo>();
                                                    if (nDx == 0)
                                                    {
                                                        _objTreeMap = (SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo>)lListExRecords.GetFirstNode();
                                                    }
                                                    else
                                                    {
                                                        _objTreeMap = (SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo>)lListExRecords.GetNextNode();
                                                    }
                                                    ArrayList _objAList = new ArrayList();
                                                    Int32 _nHashSize;
                                                    for (_nHashSize = 0; _nHashSize < _objTreeMap.Count; _nHashSize++)
                                                    {
                                                        Int16 _bExpiry = Convert.ToInt16(true);
                                                        if (CCommonFunctions.CheckForExpiry(l_nExchangeSegment, m_nTimeStamp, _objTreeMap.Keys[_nHashSize],
                                                            _objTreeMap.Values[_nHashSize].m_objTickerPlantCOMEXScripDetail.m_nFirstDeliveryDate, ref _bExpiry) == -1)
                                                        {
                                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for NSE Failed.", (short)LOG_OPTIONS.ERROR_LOG);
                                                        }
                                                        if (_bExpiry != 1)
                                                        {
                                                            _objAList.Add(_objTreeMap.Keys[_nHashSize]);
                                                        }
                                                    }
                                                    foreach (Int32 _nKey in _objAList)
                                                    {
                                                        _objTreeMap.Remove(_nKey);
                                                    }
                                                    // Example: survivors {K, L, M} give M. Fewer than
                                                    // three return 0.
                                                    if (_objTreeMap.Count > 2)
                                                    {
                                                        l_objCOMEXScripData = _objTreeMap.Values[2];
                                                        l_eExpiryDate = _objTreeMap.Keys[2];
                                                    }
                                                    else
                                                    {
                                                        return 0;
                                                    }
                                                }
                                            }
                                        }
                                        // The FT code must be non-zero. The record's exchange
                                        // symbol bytes are taken for the key, and a zero code is
                                        // logged and returns -1.
                                        if (l_objCOMEXScripData.m_objTickerPlantCOMEXScripDetail.m_nFTCode != 0)
                                        {
                                            l_nFTCode = l_objCOMEXScripData.m_objTickerPlantCOMEXScripDetail.m_nFTCode;
                                            l_btExchangeSymbol = l_objCOMEXScripData.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol;
                                            var l_btSymbol1 = l_objCOMEXScripData.m_objTickerPlantCOMEXScripDetail.m_btSymbol;
                                            string l_btCommodity = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btExchangeSymbol);
                                            l_btCommodity = l_btCommodity.Substring(l_btCommodity.LastIndexOf(':') + 1).Replace("\\", " ");
                                        }
                                        else
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "Error FtCode do not Exists.", (short)LOG_OPTIONS.ERROR_LOG);
                                            return -1;
                                        }
                                        // The COMEX key is built only from segment 5, type 1, the
                                        // FT code and the exchange symbol bytes. Expiry, strike
                                        // and session do not enter it directly. A failure is
                                        // logged and returns -1.
                                        if (CCOMEXFAOTouchlineDetail.CreateKey(l_nExchangeSegment, l_nInstrumentType, l_nFTCode,
                                            l_btExchangeSymbol, ref l_strKeyGenerated) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCOMEXFAOTouchlineDetail.CreateKey() Failed", (short)LOG_OPTIONS.ERROR_LOG);
                                            return -1;
                                        }
                                        // Contract-rank picks are prefixed with the indicator and
                                        // "@@", and dated picks stay bare.
                                        if (l_iContractTypeIndicator > 0)
                                        {
                                            l_strKeyGenerated = l_iContractTypeIndicator + "@@" + l_strKeyGenerated;
                                        }

                                        // to send the info to open t-watch.
                                        objFrmDashBoard.ShowInfoFromQuickWatch(l_nExchangeSegment, l_nInstrumentType, l_hIndexFlag, l_strKeyGenerated);
                                        break;
                                    }
                                }
                                #endregion
                        }
                    }
                    break;
                #endregion
                #region NYMEX
                case TickerPlant_Common.CDefines.EIDMC_NYMEX:
                    {
                        // NYMEX is sent as segment 8.
                        l_nExchangeSegment = 8;
                        // One NYMEX record object is shared by both expiry paths.
                        TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo l_objNYMEXScripData = new TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo();

                        switch (l_strInstrumentType)
                        {
                            #region NYMEX FUTURE
                            case TickerPlant_Common.CDefines.NAME_FUTURE_OPT:
                                {
                                    // NYMEX rejects the placeholders and an empty expiry with -1
                                    // before anything else, so its dated path parses only real
                                    // date text.
                                    if (l_strExpiry == " -SELECT- " || l_strExpiry == "N/A" || l_strExpiry == "")
                                        return -1;
                                    // Instrument type 1 is set only after the placeholder guard
                                    // has passed.
                                    l_nInstrumentType = 1;
                                    // Second guard: an empty symbol or expiry combo text returns
                                    // -1. As in COMEX, the block after it is a plain block, not
                                    // the if body.
                                    if (m_ComboBoxSymbol.Text == "" || m_ComboBoxExpiryDate.Text == "")
                                        return -1;
                                    {
                                        Int32 l_eExpiryDate = 0;
                                        byte[] l_btExchangeSymbol = new byte[21];
                                        CTickerPlantPortFolioInfo l_objLorvaDexPortFolioInfo = new CTickerPlantPortFolioInfo();
                                        CLINKLIST lListExRecords = new CLINKLIST();
                                        // Non-marker text goes to the dated lookup, while the
                                        // three markers choose a rank.
                                        if (l_strExpiry != TickerPlant_Common.CDefines.SETDATE_AS_NEAR_CONTRACT && l_strExpiry != TickerPlant_Common.CDefines.SETDATE_AS_NEXT_CONTRACT && l_strExpiry != TickerPlant_Common.CDefines.SETDATE_AS_FAR_CONTRACT)
                                        {
                                            if (l_strExpiry != null && l_strExpiry != "")
                                            {
                                                // NYMEX expiry seconds count from 1980-01-01.
                                                DateTime l_objDateTime1 = new DateTime(1980, 1, 1);
                                                DateTime l_objDate = Convert.ToDateTime(l_strExpiry);
                                                TimeSpan l_tsElapsedTime = l_objDate.Subtract(l_objDateTime1);
                                                l_eExpiryDate = (int)l_tsElapsedTime.TotalSeconds;
                                            }
                                            // "ETH" and "RTH" map to session codes, and anything
                                            // else leaves 0.
                                            switch (l_strSession)
                                            {
                                                case "ETH":
                                                    {
                                                        l_iSessionIndicator = Convert.ToInt32(CCommonConstants.SessionTypes.ETH_SESSION);
                                                        break;
                                                    }
                                                case "RTH":
                                                    {
                                                        l_iSessionIndicator = Convert.ToInt32(CCommonConstants.SessionTypes.RTH_SESSION);
                                                        break;
                                                    }
                                            }
                                            // The dated NYMEX read uses instrument, symbol, option
                                            // type, the resolved strike, the expiry seconds and
                                            // the session code. A -1 returns -1.
                                            if (m_objNYMEXDataInfo.GetNYMEXFAOQuickWatch(l_strInstrument, l_strSymbol, l_strOptionType, l_strStrikePrice, l_eExpiryDate,
                                                l_iSessionIndicator, ref l_objNYMEXScripData) == -1)
                                            {
                                                return -1;
                                            }
                                        }
                                        else
                                        {
                                            // The marker becomes the ContractType value for the
                                            // rank pick, the request and the key prefix.
                                            if (l_strExpiry == TickerPlant_Common.CDefines.SETDATE_AS_NEAR_CONTRACT)
                                                l_iContractTypeIndicator = (int)CCommonConstants.ContractType.NEAR_CONTRACT;
                                            else if (l_strExpiry == TickerPlant_Common.CDefines.SETDATE_AS_NEXT_CONTRACT)
                                                l_iContractTypeIndicator = (int)CCommonConstants.ContractType.NEXT_CONTRACT;
                                            else if (l_strExpiry == TickerPlant_Common.CDefines.SETDATE_AS_FAR_CONTRACT)
                                                l_iContractTypeIndicator = (int)CCommonConstants.ContractType.FAR_CONTRACT;
                                            // The session is mapped again for the contract path,
                                            // since the first mapping lies on the dated branch
                                            // only.
                                            switch (l_strSession)
                                            {
                                                case "ETH":
                                                    {
                                                        l_iSessionIndicator = Convert.ToInt32(CCommonConstants.SessionTypes.ETH_SESSION);
                                                        break;
                                                    }
                                                case "RTH":
                                                    {
                                                        l_iSessionIndicator = Convert.ToInt32(CCommonConstants.SessionTypes.RTH_SESSION);
                                                        break;
                                                    }
                                            }
                                            // The request object carries the NYMEX segment, the
                                            // NYMEXFAO instrument type, raw symbol and instrument
                                            // bytes, the contract type and the session code.
                                            l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CCommonConstants.InstrumentTypess.NYMEX;
                                            l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CCommonConstants.Segment.NYMEXFAO;
                                            l_objLorvaDexPortFolioInfo.m_btCodeSymbol = Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                                            l_objLorvaDexPortFolioInfo.m_nContractType = l_iContractTypeIndicator;
                                            l_objLorvaDexPortFolioInfo.m_nSessionIndicator = l_iSessionIndicator;
                                            l_objLorvaDexPortFolioInfo.m_btInstrument = Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);
                                            // The request object is what GetNYMEXFAOScripInfo
                                            // receives. A failure is logged and returns -1.
                                            if (m_objNYMEXDataInfo.GetNYMEXFAOScripInfo(l_objLorvaDexPortFolioInfo, ref lListExRecords) == -1)
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessTimeNSalesFromfroQuickWatch()", "GetNYMEXFAOScripInfo() Failed .", (short)LOG_OPTIONS.ERROR_LOG);
                                                return -1;
                                            }
                                            // Near: per node, keep the first live expiry. A later
                                            // node overwrites the pick, and an empty node returns
                                            // 0.
                                            if (l_iContractTypeIndicator == Convert.ToInt32(CCommonConstants.ContractType.NEAR_CONTRACT))
                                            {
                                                int l_nSize = lListExRecords.GetNoOfNodes();
                                                for (int nDx = 0; nDx < l_nSize; nDx++)
                                                {
                                                    SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo> _objTreeMap = new SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo>();
                                                    if (nDx == 0)
                                                    {
                                                        _objTreeMap = (SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo>)lListExRecords.GetFirstNode();
                                                    }
                                                    else
                                                    {
                                                        _objTreeMap = (SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo>)lListExRecords.GetNextNode();
                                                    }
                                                    ArrayList _objAList = new ArrayList();
                                                    Int32 _nHashSize;
                                                    for (_nHashSize = 0; _nHashSize < _objTreeMap.Count; _nHashSize++)
                                                    {
                                                        Int16 _bExpiry = Convert.ToInt16(true);
                                                        // The flag starts at 1. The entry's first delivery
                                                        // date, segment 8, m_nTimeStamp and the key decide
                                                        // liveness.
                                                        if (CCommonFunctions.CheckForExpiry(l_nExchangeSegment, m_nTimeStamp, _objTreeMap.Keys[_nHashSize],
                                                            _objTreeMap.Values[_nHashSize].m_objTickerPlantNYMEXScripDetail.m_nFirstDeliveryDate, ref _bExpiry) == -1)
                                                        {
                                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessTimeNSalesFromfroQuickWatch()", "CCommonFunctions.CheckForExpiry() for NSE  Failed.", (short)LOG_OPTIONS.ERROR_LOG);
                                                        }
                                                        // Keys whose flag is not 1 are queued and removed
                                                        // after the scan.
                                                        if (_bExpiry != 1)
                                                        {
                                                            _objAList.Add(_objTreeMap.Keys[_nHashSize]);
                                                        }

                                                    }
                                                    foreach (Int32 _nKey in _objAList)
                                                    {
                                                        _objTreeMap.Remove(_nKey);
                                                    }
                                                    if (_objTreeMap.Count > 0)
                                                    {
                                                        l_objNYMEXScripData = _objTreeMap.Values[0];
                                                        l_eExpiryDate = _objTreeMap.Keys[0];
                                                    }
                                                    else
                                                    {
                                                        return 0;
                                                    }
                                                }
                                            }
                                            else if (l_iContractTypeIndicator == Convert.ToInt32(CCommonConstants.ContractType.NEXT_CONTRACT))
                                            {
                                                // Next: same walk, second survivor per node.
                                                int l_nSize = lListExRecords.GetNoOfNodes();
                                                for (int nDx = 0; nDx < l_nSize; nDx++)
                                                {
                                                    SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo> _objTreeMap = new SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo>();
                                                    if (nDx == 0)
                                                    {
                                                        _objTreeMap =
                                                            (SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo>)lListExRecords.
                                                                GetFirstNode();
                                                    }
                                                    else
                                                    {
                                                        _objTreeMap =
                                                            (SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo>)lListExRecords.
                                                                GetNextNode();
                                                    }
                                                    ArrayList _objAList = new ArrayList();
                                                    Int32 _nHashSize;
                                                    for (_nHashSize = 0; _nHashSize < _objTreeMap.Count; _nHashSize++)
                                                    {
                                                        Int16 _bExpiry = Convert.ToInt16(true);
                                                        if (CCommonFunctions.CheckForExpiry(l_nExchangeSegment, m_nTimeStamp, _objTreeMap.Keys[_nHashSize],
                                                            _objTreeMap.Values[_nHashSize].m_objTickerPlantNYMEXScripDetail.m_nFirstDeliveryDate, ref _bExpiry) == -1)
                                                        {
                                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessTimeNSalesFromfroQuickWatch()", "CCommonFunctions.CheckForExpiry() for NSE Failed.", (short)LOG_OPTIONS.ERROR_LOG);
                                                        }
                                                        if (_bExpiry != 1)
                                                        {
                                                            _objAList.Add(_objTreeMap.Keys[_nHashSize]);
                                                        }
                                                    }
                                                    foreach (Int32 _nKey in _objAList)
                                                    {
                                                        _objTreeMap.Remove(_nKey);
                                                    }
                                                    // Needs two live entries; a single one returns 0.
                                                    if (_objTreeMap.Count > 1)
                                                    {
                                                        l_objNYMEXScripData = _objTreeMap.Values[1];
                                                        l_eExpiryDate = _objTreeMap.Keys[1];
                                                    }
                                                    else
                                                    {
                                                        return 0;
                                                    }
                                                }
                                            }
                                            else if (l_iContractTypeIndicator == Convert.ToInt32(CCommonConstants.ContractType.FAR_CONTRACT))
                                            {
                                                // Far: same walk, third survivor per node.
                                                int l_nSize = lListExRecords.GetNoOfNodes();
                                                for (int nDx = 0; nDx < l_nSize; nDx++)
                                                {
                                                    SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo> _objTreeMap = new SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo>();
                                                    if (nDx == 0)
                                                    {
                                                        _objTreeMap =
                                                            (SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo>)lListExRecords.
                                                                GetFirstNode();
                                                    }
                                                    else
                                                    {
                                                        _objTreeMap =
                                                            (SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo>)lListExRecords.
                                                                GetNextNode();
                                                    }
                                                    ArrayList _objAList = new ArrayList();
                                                    Int32 _nHashSize;
                                                    for (_nHashSize = 0; _nHashSize < _objTreeMap.Count; _nHashSize++)
                                                    {
                                                        Int16 _bExpiry = Convert.ToInt16(true);
                                                        if (CCommonFunctions.CheckForExpiry(l_nExchangeSegment, m_nTimeStamp, _objTreeMap.Keys[_nHashSize],
                                                            _objTreeMap.Values[_nHashSize].m_objTickerPlantNYMEXScripDetail.m_nFirstDeliveryDate, ref _bExpiry) == -1)
                                                        {
                                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessTimeNSalesFromfroQuickWatch()", "CCommonFunctions.CheckForExpiry() for NSE Failed.", (short)LOG_OPTIONS.ERROR_LOG);
                                                        }
                                                        if (_bExpiry != 1)
                                                        {
                                                            _objAList.Add(_objTreeMap.Keys[_nHashSize]);
                                                        }
                                                    }
                                                    foreach (Int32 _nKey in _objAList)
                                                    {
                                                        _objTreeMap.Remove(_nKey);
                                                    }
                                                    // Example: survivors {S, T, U} give U. Fewer than
                                                    // three return 0.
                                                    if (_objTreeMap.Count > 2)
                                                    {
                                                        l_objNYMEXScripData = _objTreeMap.Values[2];
                                                        l_eExpiryDate = _objTreeMap.Keys[2];
                                                    }
                                                    else
                                                    {
                                                        return 0;
                                                    }
                                                }
                                            }
                                        }

                                        // Whichever path filled the record, the FT code must be
                                        // non-zero. The exchange symbol bytes are taken for the
                                        // key, and a zero code is logged and returns -1.
                                        if (l_objNYMEXScripData.m_objTickerPlantNYMEXScripDetail.m_nFTCode != 0)
                                        {
                                            l_nFTCode = l_objNYMEXScripData.m_objTickerPlantNYMEXScripDetail.m_nFTCode;
                                            l_btExchangeSymbol = l_objNYMEXScripData.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol;
                                            var l_btSymbol1 = l_objNYMEXScripData.m_objTickerPlantNYMEXScripDetail.m_btSymbol;
                                            string l_btCommodity = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btExchangeSymbol);
                                            l_btCommodity = l_btCommodity.Substring(l_btCommodity.LastIndexOf(':') + 1).Replace("\\", " ");
                                        }
                                        else
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessTimeNSalesFromfroQuickWatch()", "Error FTCode do not Exists.", (short)LOG_OPTIONS.ERROR_LOG);
                                            return -1;
                                        }

                                        // The NYMEX key is built from segment 8, type 1, the FT
                                        // code and the exchange symbol bytes. A failure is logged
                                        // and returns -1.
                                        if (CNYMEXFAOTouchlineDetail.CreateKey(l_nExchangeSegment, l_nInstrumentType, l_nFTCode, l_btExchangeSymbol, ref l_strKeyGenerated) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessTimeNSalesFromfroQuickWatch()", "CNYMEXFAOTouchlineDetail.CreateKey() Failed", (short)LOG_OPTIONS.ERROR_LOG);
                                            return -1;
                                        }
                                        // The prefix is added only for contract-rank picks. The
                                        // send that follows sits outside the inner block but
                                        // inside this case.
                                        if (l_iContractTypeIndicator > 0)
                                        {
                                            l_strKeyGenerated = l_iContractTypeIndicator + "@@" + l_strKeyGenerated;
                                        }
                                    }

                                    // to send the info to open t-watch.
                                    objFrmDashBoard.ShowInfoFromQuickWatch(l_nExchangeSegment, l_nInstrumentType, l_hIndexFlag, l_strKeyGenerated);
                                    break;
                                }
                                #endregion
                        }
                    }
                    break;
                #endregion
                #region NCX
                case TickerPlant_Common.CDefines.EIDMC_NCX:
                    {
                        // NCX is segment 35, with futures/options as type 1 and IRD as type 2.
                        // Both use CNCXFAOTouchlineDetail for the key.
                        l_nExchangeSegment = 35;
                        switch (l_strInstrumentType)
                        {
                            #region NCX FUTUREOPTIONS
                            case TickerPlant_Common.CDefines.NAME_FUTURE_OPT:
                                {
                                    // NCX futures/options are instrument type 1.
                                    l_nInstrumentType = 1;
                                    TickerPlant_NCX.CTickerPlantNCXFAOScripInfo l_objNCXScripData = new TickerPlant_NCX.CTickerPlantNCXFAOScripInfo();
                                    Int32 l_eExpiryDate = 0;
                                    CLINKLIST lListExRecords = new CLINKLIST();
                                    // Non-marker expiry text goes to the dated lookup. Only null
                                    // or empty text skips parsing.
                                    if (l_strExpiry != TickerPlant_Common.CDefines.SETDATE_AS_NEAR_CONTRACT && l_strExpiry != TickerPlant_Common.CDefines.SETDATE_AS_NEXT_CONTRACT && l_strExpiry != TickerPlant_Common.CDefines.SETDATE_AS_FAR_CONTRACT)
                                    {
                                        if (l_strExpiry != null && l_strExpiry != "")
                                        {
                                            // NCX expiry seconds count from 1980-01-01.
                                            DateTime l_objDateTime1 = new DateTime(1980, 1, 1);
                                            DateTime l_objDate = Convert.ToDateTime(l_strExpiry);
                                            TimeSpan l_tsElapsedTime = l_objDate.Subtract(l_objDateTime1);
                                            l_eExpiryDate = (int)l_tsElapsedTime.TotalSeconds;
                                        }
                                        // The dated NCX read uses symbol, expiry seconds,
                                        // instrument, option type and the resolved strike. A -1
                                        // returns -1 without logging.
                                        if (m_objNCXDataInfo.GetNCXFAOScrip(l_strSymbol, l_eExpiryDate, l_strInstrument,
                                            l_strOptionType, l_strStrikePrice, ref l_objNCXScripData) == -1)
                                            return -1;
                                    }
                                    else
                                    {
                                        // The marker becomes the ContractType value for the rank
                                        // pick and the key prefix.
                                        if (l_strExpiry == TickerPlant_Common.CDefines.SETDATE_AS_NEAR_CONTRACT)
                                            l_iContractTypeIndicator = (int)CCommonConstants.ContractType.NEAR_CONTRACT;
                                        else if (l_strExpiry == TickerPlant_Common.CDefines.SETDATE_AS_NEXT_CONTRACT)
                                            l_iContractTypeIndicator = (int)CCommonConstants.ContractType.NEXT_CONTRACT;
                                        else if (l_strExpiry == TickerPlant_Common.CDefines.SETDATE_AS_FAR_CONTRACT)
                                            l_iContractTypeIndicator = (int)CCommonConstants.ContractType.FAR_CONTRACT;
                                        // The NCX contract list is fetched by symbol and l_nflag
                                        // only. A failure is logged and returns -1.
                                        if (m_objNCXDataInfo.GetContractTypeRecordsWithSymbol(l_strSymbol, l_nflag, ref lListExRecords) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "NCX FAO GetContractTypeRecordsWithSymbol() Failed .", (short)LOG_OPTIONS.ERROR_LOG);
                                            return -1;
                                        }
                                        // Near: per node, keep the first live expiry. A later node
                                        // overwrites the pick, and an empty node returns 0.
                                        if (l_iContractTypeIndicator == Convert.ToInt32(CCommonConstants.ContractType.NEAR_CONTRACT))
                                        {
                                            int l_nSize = lListExRecords.GetNoOfNodes();
                                            for (int l_nDx = 0; l_nDx < l_nSize; l_nDx++)
                                            {
                                                SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo> _objTreeMap = new SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>();
                                                if (l_nDx == 0)
                                                {
                                                    _objTreeMap = (SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>)lListExRecords.GetFirstNode();
                                                }
                                                else
                                                {
                                                    _objTreeMap = (SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>)lListExRecords.GetNextNode();
                                                }
                                                ArrayList _objAList = new ArrayList();
                                                Int32 _nHashSize;
                                                for (_nHashSize = 0; _nHashSize < _objTreeMap.Count; _nHashSize++)
                                                {
                                                    Int16 lExpiry = Convert.ToInt16(true);
                                                    // This walk uses the overload without a delivery
                                                    // date, with segment 35, m_nTimeStamp and the key.
                                                    // The flag starts at 1.
                                                    if (CCommonFunctions.CheckForExpiry(l_nExchangeSegment, m_nTimeStamp, _objTreeMap.Keys[_nHashSize], ref lExpiry) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", (short)LOG_OPTIONS.ERROR_LOG);
                                                    }
                                                    // Entries whose flag is not 1 are queued and removed
                                                    // after the scan.
                                                    if (lExpiry != 1)
                                                    {
                                                        _objAList.Add(_objTreeMap.Keys[_nHashSize]);
                                                    }
                                                }
                                                foreach (Int32 nKey in _objAList)
                                                {
                                                    _objTreeMap.Remove(nKey);
                                                }
                                                // The first survivor gives the record, and its key
                                                // becomes l_eExpiryDate for the key below.
                                                if (_objTreeMap.Count > 0)
                                                {
                                                    l_objNCXScripData = _objTreeMap.Values[0];
                                                    l_eExpiryDate = _objTreeMap.Keys[0];
                                                }
                                                else
                                                {
                                                    return 0;
                                                }
                                            }
                                        }
                                        else if (l_iContractTypeIndicator == Convert.ToInt32(CCommonConstants.ContractType.NEXT_CONTRACT))
                                        {
                                            // Next: same walk, second survivor per node.
                                            int l_nSize = lListExRecords.GetNoOfNodes();
                                            for (int l_nDx = 0; l_nDx < l_nSize; l_nDx++)
                                            {
                                                SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo> _objTreeMap = new SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>();
                                                if (l_nDx == 0)
                                                {
                                                    _objTreeMap = (SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>)lListExRecords.GetFirstNode();
                                                }
                                                else
                                                {
                                                    _objTreeMap = (SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>)lListExRecords.GetNextNode();
                                                }
                                                ArrayList _objAList = new ArrayList();
                                                Int32 _nHashSize;
                                                for (_nHashSize = 0; _nHashSize < _objTreeMap.Count; _nHashSize++)
                                                {
                                                    Int16 lExpiry = Convert.ToInt16(true);
                                                    if (CCommonFunctions.CheckForExpiry(l_nExchangeSegment, m_nTimeStamp, _objTreeMap.Keys[_nHashSize], ref lExpiry) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for NCX Failed.", (short)LOG_OPTIONS.ERROR_LOG);
                                                    }
                                                    if (lExpiry != 1)
                                                    {
                                                        _objAList.Add(_objTreeMap.Keys[_nHashSize]);
                                                    }
                                                }
                                                foreach (Int32 nKey in _objAList)
                                                {
                                                    _objTreeMap.Remove(nKey);
                                                }
                                                // Needs two survivors; a single one returns 0.
                                                if (_objTreeMap.Count > 1)
                                                {
                                                    l_objNCXScripData = _objTreeMap.Values[1];
                                                    l_eExpiryDate = _objTreeMap.Keys[1];
                                                }
                                                else
                                                {
                                                    return 0;
                                                }
                                            }
                                        }
                                        else if (l_iContractTypeIndicator == Convert.ToInt32(CCommonConstants.ContractType.FAR_CONTRACT))
                                        {
                                            // Far: same walk, third survivor per node.
                                            int l_nSize = lListExRecords.GetNoOfNodes();
                                            for (int l_nDx = 0; l_nDx < l_nSize; l_nDx++)
                                            {
                                                SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo> _objTreeMap = new SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>();
                                                if (l_nDx == 0)
                                                {
                                                    _objTreeMap = (SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>)lListExRecords.GetFirstNode();
                                                }
                                                else
                                                {
                                                    _objTreeMap = (SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>)lListExRecords.GetNextNode();
                                                }
                                                ArrayList _objAList = new ArrayList();
                                                Int32 _nHashSize;
                                                for (_nHashSize = 0; _nHashSize < _objTreeMap.Count; _nHashSize++)
                                                {
                                                    Int16 lExpiry = Convert.ToInt16(true);
                                                    if (CCommonFunctions.CheckForExpiry(l_nExchangeSegment, m_nTimeStamp, _objTreeMap.Keys[_nHashSize], ref lExpiry) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for NCX Failed.", (short)LOG_OPTIONS.ERROR_LOG);
                                                    }
                                                    if (lExpiry != 1)
                                                    {
                                                        _objAList.Add(_objTreeMap.Keys[_nHashSize]);
                                                    }
                                                }
                                                foreach (Int32 nKey in _objAList)
                                                {
                                                    _objTreeMap.Remove(nKey);
                                                }
                                                // Example: survivors {V, W, Y} give Y. Fewer than
                                                // three return 0.
                                                if (_objTreeMap.Count > 2)
                                                {
                                                    l_objNCXScripData = _objTreeMap.Values[2];
                                                    l_eExpiryDate = _objTreeMap.Keys[2];
                                                }
                                                else
                                                {
                                                    return 0;
                                                }
                                            }
                                        }
                                    }
                                    // Whichever path filled the record, an FT code of 0 is logged
                                    // and ends with -1.
                                    if (l_objNCXScripData.m_objTickerPlantScripDetail.m_nFTCode == 0)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "MCX FAO FT Code is 0 .", (short)LOG_OPTIONS.ERROR_LOG);
                                        return -1;
                                    }
                                    // These buffers are replaced by the record's arrays on the
                                    // next lines, so their sizes do not bound what CreateKey
                                    // receives.
                                    byte[] l_strInstName = new byte[7];
                                    byte[] l_btOptionType = new byte[3];
                                    l_strInstName = l_objNCXScripData.m_objTickerPlantScripDetail.m_btInstrumentName;
                                    l_btOptionType = l_objNCXScripData.m_objTickerPlantScripDetail.m_btOptionType;
                                    int l_l_nStrikePrice = l_objNCXScripData.m_objTickerPlantScripDetail.m_nStrikePrice;
                                    l_nFTCode = l_objNCXScripData.m_objTickerPlantScripDetail.m_nFTCode;
                                    // The NCX key uses segment 35, type 1, the FT code, the
                                    // instrument name, l_eExpiryDate as chosen (parsed seconds or
                                    // list key), and the record's strike and option type bytes. A
                                    // failure is logged and returns -1.
                                    if (CNCXFAOTouchlineDetail.CreateKey(l_nExchangeSegment, l_nInstrumentType, l_nFTCode,
                                        l_strInstName, l_eExpiryDate, l_objNCXScripData.m_objTickerPlantScripDetail.m_nStrikePrice,
                                        l_btOptionType, ref l_strKeyGenerated) == -1)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CNCXFAOTouchlineDetail.CreateKey() Failed.", (short)LOG_OPTIONS.ERROR_LOG);
                                        return -1;
                                    }
                                    // Contract-rank picks are prefixed with the indicator and
                                    // "@@".
                                    if (l_iContractTypeIndicator > 0)
                                    {
                                        l_strKeyGenerated = l_iContractTypeIndicator + "@@" + l_strKeyGenerated;
                                    }
                                    // to send the info to open t-watch
                                    objFrmDashBoard.ShowInfoFromQuickWatch(l_nExchangeSegment, l_nInstrumentType, l_hIndexFlag, l_strKeyGenerated);
                                    break;
                                }
                            #endregion
                            #region NCX IRD
                            case TickerPlant_Common.CDefines.NAME_IRD:
                                {
                                    // NCX IRD is instrument type 2, with the same record type and
                                    // key builder as NCX futures.
                                    l_nInstrumentType = 2;
                                    TickerPlant_NCX.CTickerPlantNCXFAOScripInfo l_objNCXScripData = new TickerPlant_NCX.CTickerPlantNCXFAOScripInfo();
                                    Int32 l_eExpiryDate = 0;
                                    CLINKLIST lListExRecords = new CLINKLIST();
                                    // Non-marker text goes to the dated lookup; the markers choose
                                    // a rank.
                                    if (l_strExpiry != TickerPlant_Common.CDefines.SETDATE_AS_NEAR_CONTRACT && l_strExpiry != TickerPlant_Common.CDefines.SETDATE_AS_NEXT_CONTRACT && l_strExpiry != TickerPlant_Common.CDefines.SETDATE_AS_FAR_CONTRACT)
                                    {
                                        if (l_strExpiry != null && l_strExpiry != "")
                                        {
                                            // IRD expiry seconds also count from 1980-01-01.
                                            DateTime l_objDateTime1 = new DateTime(1980, 1, 1);
                                            DateTime l_objDate = Convert.ToDateTime(l_strExpiry);
                                            TimeSpan l_tsElapsedTime = l_objDate.Subtract(l_objDateTime1);
                                            l_eExpiryDate = (int)l_tsElapsedTime.TotalSeconds;
                                        }
                                        // The dated IRD read uses symbol, instrument and expiry
                                        // only, with no strike or option type. A -1 returns -1.
                                        if (m_objNCXDataInfo.GetNCXIRDScrip(l_strSymbol, l_strInstrument, l_eExpiryDate, ref l_objNCXScripData) == -1)
                                        {
                                            return -1;
                                        }
                                    }
                                    else
                                    {
                                        if (l_strExpiry == TickerPlant_Common.CDefines.SETDATE_AS_NEAR_CONTRACT)
                                            l_iContractTypeIndicator = (int)CCommonConstants.ContractType.NEAR_CONTRACT;
                                        else if (l_strExpiry == TickerPlant_Common.CDefines.SETDATE_AS_NEXT_CONTRACT)
                                            l_iContractTypeIndicator = (int)CCommonConstants.ContractType.NEXT_CONTRACT;
                                        else if (l_strExpiry == TickerPlant_Common.CDefines.SETDATE_AS_FAR_CONTRACT)
                                            l_iContractTypeIndicator = (int)CCommonConstants.ContractType.FAR_CONTRACT;
                                        // The contract-list call is the same one the futures
                                        // branch makes. It receives neither the instrument text
                                        // nor the instrument type, only symbol and flag.
                                        if (m_objNCXDataInfo.GetContractTypeRecordsWithSymbol(l_strSymbol, l_nflag, ref lListExRecords) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "NCX FAO GetContractTypeRecordsWithSymbol() Failed .", (short)LOG_OPTIONS.ERROR_LOG);
                                            return -1;
                                        }
                                        // Near: per node, keep the first live expiry. An empty
                                        // node returns 0.
                                        if (l_iContractTypeIndicator == Convert.ToInt32(CCommonConstants.ContractType.NEAR_CONTRACT))
                                        {
                                            int l_nSize = lListExRecords.GetNoOfNodes();
                                            for (int l_nDx = 0; l_nDx < l_nSize; l_nDx++)
                                            {
                                                SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo> _objTreeMap = new SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>();
                                                if (l_nDx == 0)
                                                {
                                                    _objTreeMap = (SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>)lListExRecords.GetFirstNode();
                                                }
                                                else
                                                {
                                                    _objTreeMap = (SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>)lListExRecords.GetNextNode();
                                                }
                                                ArrayList _objAList = new ArrayList();
                                                Int32 _nHashSize;
                                                for (_nHashSize = 0; _nHashSize < _objTreeMap.Count; _nHashSize++)
                                                {
                                                    Int16 lExpiry = Convert.ToInt16(true);
                                                    // Liveness uses segment 35, m_nTimeStamp and the
                                                    // entry's key, with the flag starting at 1.
                                                    if (CCommonFunctions.CheckForExpiry(l_nExchangeSegment, m_nTimeStamp, _objTreeMap.Keys[_nHashSize], ref lExpiry) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", (short)LOG_OPTIONS.ERROR_LOG);
                                                    }
                                                    if (lExpiry != 1)
                                                    {
                                                        _objAList.Add(_objTreeMap.Keys[_nHashSize]);
                                                    }
                                                }
                                                foreach (Int32 nKey in _objAList)
                                                {
                                                    _objTreeMap.Remove(nKey);
                                                }
                                                if (_objTreeMap.Count > 0)
                                                {
                                                    l_objNCXScripData = _objTreeMap.Values[0];
                                                    l_eExpiryDate = _objTreeMap.Keys[0];
                                                }
                                                else
                                                {
                                                    return 0;
                                                }
                                            }
                                        }
                                        else if (l_iContractTypeIndicator == Convert.ToInt32(CCommonConstants.ContractType.NEXT_CONTRACT))
                                        {
                                            // Next: same walk, second survivor per node.
                                            int l_nSize = lListExRecords.GetNoOfNodes();
                                            for (int l_nDx = 0; l_nDx < l_nSize; l_nDx++)
                                            {
                                                SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo> _objTreeMap = new SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>();
                                                if (l_nDx == 0)
                                                {
                                                    _objTreeMap = (SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>)lListExRecords.GetFirstNode();
                                                }
                                                else
                                                {
                                                    _objTreeMap = (SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>)lListExRecords.GetNextNode();
                                                }
                                                ArrayList _objAList = new ArrayList();
                                                Int32 _nHashSize;
                                                for (_nHashSize = 0; _nHashSize < _objTreeMap.Count; _nHashSize++)
                                                {
                                                    Int16 lExpiry = Convert.ToInt16(true);
                                                    if (CCommonFunctions.CheckForExpiry(l_nExchangeSegment, m_nTimeStamp, _objTreeMap.Keys[_nHashSize], ref lExpiry) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for NCX Failed.", (short)LOG_OPTIONS.ERROR_LOG);
                                                    }
                                                    if (lExpiry != 1)
                                                    {
                                                        _objAList.Add(_objTreeMap.Keys[_nHashSize]);
                                                    }
                                                }
                                                foreach (Int32 nKey in _objAList)
                                                {
                                                    _objTreeMap.Remove(nKey);
                                                }
                                                // Needs two survivors; a single one returns 0.
                                                if (_objTreeMap.Count > 1)
                                                {
                                                    l_objNCXScripData = _objTreeMap.Values[1];
                                                    l_eExpiryDate = _objTreeMap.Keys[1];
                                                }
                                                else
                                                {
                                                    return 0;
                                                }
                                            }
                                        }
                                        else if (l_iContractTypeIndicator == Convert.ToInt32(CCommonConstants.ContractType.FAR_CONTRACT))
                                        {
                                            // Far: same walk, third survivor per node.
                                            int l_nSize = lListExRecords.GetNoOfNodes();
                                            for (int l_nDx = 0; l_nDx < l_nSize; l_nDx++)
                                            {
                                                SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo> _objTreeMap = new SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>();
                                                if (l_nDx == 0)
                                                {
                                                    _objTreeMap = (SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>)lListExRecords.GetFirstNode();
                                                }
                                                else
                                                {
                                                    _objTreeMap = (SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>)lListExRecords.GetNextNode();
                                                }
                                                ArrayList _objAList = new ArrayList();
                                                Int32 _nHashSize;
                                                for (_nHashSize = 0; _nHashSize < _objTreeMap.Count; _nHashSize++)
                                                {
                                                    Int16 lExpiry = Convert.ToInt16(true);
                                                    if (CCommonFunctions.CheckForExpiry(l_nExchangeSegment, m_nTimeStamp, _objTreeMap.Keys[_nHashSize], ref lExpiry) == -1)
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for NCX Failed.", (short)LOG_OPTIONS.ERROR_LOG);
                                                    }
                                                    if (lExpiry != 1)
                                                    {
                                                        _objAList.Add(_objTreeMap.Keys[_nHashSize]);
                                                    }
                                                }
                                                foreach (Int32 nKey in _objAList)
                                                {
                                                    _objTreeMap.Remove(nKey);
                                                }
                                                // Three survivors are needed; with fewer the method
                                                // returns 0 without a send.
                                                if (_objTreeMap.Count > 2)
                                                {
                                                    l_objNCXScripData = _objTreeMap.Values[2];
                                                    l_eExpiryDate = _objTreeMap.Keys[2];
                                                }
                                                else
                                                {
                                                    return 0;
                                                }
                                            }
                                        }
                                    }

                                    // An IRD record with FT code 0 is logged and refused with -1.
                                    if (l_objNCXScripData.m_objTickerPlantScripDetail.m_nFTCode == 0)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "MCX FAO FT Code is 0 .", (short)LOG_OPTIONS.ERROR_LOG);
                                        return -1;
                                    }
                                    byte[] l_strInstName = new byte[7];
                                    byte[] l_btOptionType = new byte[3];
                                    l_strInstName = l_objNCXScripData.m_objTickerPlantScripDetail.m_btInstrumentName;
                                    l_btOptionType = l_objNCXScripData.m_objTickerPlantScripDetail.m_btOptionType;
                                    int l_l_nStrikePrice = l_objNCXScripData.m_objTickerPlantScripDetail.m_nStrikePrice;
                                    l_nFTCode = l_objNCXScripData.m_objTickerPlantScripDetail.m_nFTCode;
                                    // IRD keys use the same NCX key builder with the same inputs,
                                    // differing from futures keys by instrument type 2. A failure
                                    // is logged and returns -1.
                                    if (CNCXFAOTouchlineDetail.CreateKey(l_nExchangeSegment, l_nInstrumentType, l_nFTCode,
                                        l_strInstName, l_eExpiryDate, l_objNCXScripData.m_objTickerPlantScripDetail.m_nStrikePrice,
                                        l_btOptionType, ref l_strKeyGenerated) == -1)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CNCXFAOTouchlineDetail.CreateKey() Failed.", (short)LOG_OPTIONS.ERROR_LOG);
                                        return -1;
                                    }
                                    // Only contract-rank picks get the "indicator@@" prefix.
                                    if (l_iContractTypeIndicator > 0)
                                    {
                                        l_strKeyGenerated = l_iContractTypeIndicator + "@@" + l_strKeyGenerated;
                                    }
                                    // to send the info to open t-watch
                                    objFrmDashBoard.ShowInfoFromQuickWatch(l_nExchangeSegment, l_nInstrumentType, l_hIndexFlag, l_strKeyGenerated);
                                    break;
                                }
                                #endregion
                        }
                    }
                    break;
                #endregion
                #region FOREX
                case TickerPlant_Common.CDefines.EIDMC_INTL_FOREX:
                    {
                        // International FOREX is segment 12, with forwards as type 1 and spots as
                        // type 2. Both build keys with CINTL_FOREXFwdTouchlineDetail.
                        l_nExchangeSegment = 12;
                        switch (l_strInstrumentType)
                        {
                            #region INTL FOREX FWD
                            case TickerPlant_Common.CDefines.NAME_FOREX_FWD:
                                {
                                    l_nInstrumentType = 1;
                                    // The forward name is formed by trimming trailing spaces,
                                    // turning each remaining space into a backslash and putting
                                    // the FOREX_FWD prefix in front. For example, "USD INR  "
                                    // becomes "USD\INR" behind that prefix. Leading spaces were
                                    // already removed when the symbol was read.
                                    l_strSymbol = l_strSymbol.TrimEnd(' ');
                                    l_strSymbol = l_strSymbol.Replace(" ", "\\");
                                    l_strSymbol = l_strSymbol.Insert(0, TickerPlant_Common.CDefines.FOREX_FWD.ToString());
                                    TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXScripInfo l_objINTLFOREXFWDScripData = new TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXScripInfo();
                                    byte[] l_strInstName = new byte[21];
                                    // The prefixed name becomes ASCII bytes, one per character,
                                    // whatever size was allocated above. Non-ASCII characters
                                    // become '?'.
                                    l_strInstName = Encoding.ASCII.GetBytes(l_strSymbol);
                                    // The lookup gets both the prefixed text and its bytes, and
                                    // the record is filled in place. A -1 returns -1 without
                                    // logging.
                                    if (m_objIntlFOREXDataInfo.GetIntlFOREXFwdScripforQuickWatch(l_strSymbol, l_strInstName, l_objINTLFOREXFWDScripData) == -1)
                                    {
                                        return -1;
                                    }
                                    // A zero FT code is logged and returns -1.
                                    if (l_objINTLFOREXFWDScripData.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode == 0)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "INTL FOREX Fwd FT Code is 0 .", (short)LOG_OPTIONS.ERROR_LOG);
                                        return -1;
                                    }
                                    l_nFTCode = l_objINTLFOREXFWDScripData.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode;
                                    // The forward key uses segment 12, type 1, the FT code and the
                                    // prefixed name bytes. A CreateKey failure returns -1 without
                                    // a log entry.
                                    if (CINTL_FOREXFwdTouchlineDetail.CreateKey(l_nExchangeSegment, l_nInstrumentType, l_nFTCode,
                                        l_strInstName, ref l_strKeyGenerated) == -1)
                                    {
                                        return -1;
                                    }
                                    // to send the info to open t-watch
                                    objFrmDashBoard.ShowInfoFromQuickWatch(l_nExchangeSegment, l_nInstrumentType, l_hIndexFlag, l_strKeyGenerated);
                                    break;
                                }
                            #endregion
                            #region INTL FOREX SPOT
                            case TickerPlant_Common.CDefines.NAME_FOREX_SPOT:
                                {
                                    // Spot names get the FOREX_SPOT prefix but are neither trimmed
                                    // nor rewritten with backslashes.
                                    l_nInstrumentType = 2;
                                    byte[] l_strSymbol1 = new byte[21];
                                    // String.Insert returns a new string, so l_strSymbol keeps the
                                    // unprefixed name while l_strSymbol1 holds the prefixed bytes.
                                    l_strSymbol1 = Encoding.ASCII.GetBytes(l_strSymbol.Insert(0, TickerPlant_Common.CDefines.FOREX_SPOT.ToString()));
                                    TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXScripInfo l_objINTLFOREXSpotScripData = new TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXScripInfo();
                                    // The spot lookup therefore gets the plain symbol text and the
                                    // prefixed bytes. A -1 returns -1.
                                    if (m_objIntlFOREXDataInfo.GetIntlFOREXSpotScripforQuickWatch(l_strSymbol, l_strSymbol1, l_objINTLFOREXSpotScripData) == -1)
                                    {
                                        return -1;
                                    }
                                    // A zero spot FT code is logged and returns -1.
                                    if (l_objINTLFOREXSpotScripData.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode == 0)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "INTL FOREX Fwd FT Code is 0 .", (short)LOG_OPTIONS.ERROR_LOG);
                                        return -1;
                                    }
                                    l_nFTCode = l_objINTLFOREXSpotScripData.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode;
                                    // Spot keys are built with the forward key builder and set
                                    // apart from forwards by instrument type 2 and the spot prefix
                                    // in the name bytes.
                                    if (CINTL_FOREXFwdTouchlineDetail.CreateKey(l_nExchangeSegment, l_nInstrumentType, l_nFTCode,
                                        l_strSymbol1, ref l_strKeyGenerated) == -1)
                                    {
                                        return -1;
                                    }
                                    // to send the info to open t-watch
                                    objFrmDashBoard.ShowInfoFromQuickWatch(l_nExchangeSegment, l_nInstrumentType, l_hIndexFlag, l_strKeyGenerated);
                                    break;
                                }
                            #endregion
                        }
                    }
                    break;
                #endregion
                #region TP Contributor

                case TickerPlant_Common.CDefines.EIDMC_TP_CONTRIBUTOR:
                    {
                        // TP contributor data is segment 17.
                        l_nExchangeSegment = 17;
                        // One record object is shared by every lookup in this case, so the
                        // cross-currency fallback reads into the same object the spot lookup used.
                        TickerPlant_TPContributors.CTickerPlantTPContributorsFOREXScripInfo l_objTPFOREXScripData = new TickerPlant_TPContributors.CTickerPlantTPContributorsFOREXScripInfo();
                        switch (l_strInstrumentType)
                        {
                            #region INTL FOREX FWD
                            case TickerPlant_Common.CDefines.NAME_FOREX_FWD:
                                {
                                    // Contributor forwards use instrument type 2 and spots type 1,
                                    // the reverse of the international FOREX numbering.
                                    l_nInstrumentType = 2;
                                    byte[] l_strInstName = new byte[41];
                                    // The symbol is encoded as ASCII bytes with no prefix or
                                    // rewriting. The buffer size above does not limit the length.
                                    l_strInstName = Encoding.ASCII.GetBytes(l_strSymbol);
                                    // The return value of the forward lookup is not checked, so
                                    // the FT-code test below alone decides whether to go on.
                                    m_objTPContributorsDataInfo.GetTPContributorFWDScripInfo(l_strInstName, l_objTPFOREXScripData);

                                    // A zero FT code after the forward lookup is logged and ends
                                    // with -1.
                                    if (l_objTPFOREXScripData.m_objScripDetail.m_nFTCode == 0)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "INTL FOREX Fwd FT Code is 0 .", (short)LOG_OPTIONS.ERROR_LOG);
                                        return -1;
                                    }
                                    l_nFTCode = l_objTPFOREXScripData.m_objScripDetail.m_nFTCode;
                                    // The forward key uses segment 17, type 2, the FT code and the
                                    // symbol bytes. A failure returns -1 without logging.
                                    if (-1 == CTPContributorFWDTouchlineDetail.CreateKey(l_nExchangeSegment, l_nInstrumentType, l_nFTCode,
                                        l_strInstName, ref l_strKeyGenerated))
                                    {

                                        return -1;
                                    }
                                    // to send the info to open t-watch
                                    objFrmDashBoard.ShowInfoFromQuickWatch(l_nExchangeSegment, l_nInstrumentType, l_hIndexFlag, l_strKeyGenerated);
                                    break;
                                }
                            #endregion
                            #region INTL FOREX SPOT
                            case TickerPlant_Common.CDefines.NAME_FOREX_SPOT:
                                {
                                    // Contributor spots start as instrument type 1. The
                                    // cross-currency fallback below switches to type 3.
                                    l_nInstrumentType = 1;
                                    byte[] l_strSymbol1 = new byte[41];
                                    l_strSymbol1 = Encoding.ASCII.GetBytes(l_strSymbol);
                                    // A failing spot lookup is only logged. The FT code then
                                    // chooses between the spot key and the cross-currency
                                    // fallback.
                                    if (-1 == m_objTPContributorsDataInfo.GetTPContributorSpotScripInfo(l_strSymbol1, l_objTPFOREXScripData))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", " GetTPContributorSpotScripInfo() .", (short)LOG_OPTIONS.ERROR_LOG);
                                    }
                                    // A non-zero FT code after the spot lookup leads to a spot key
                                    // with type 1 and a send.
                                    if (l_objTPFOREXScripData.m_objScripDetail.m_nFTCode != 0)
                                    {

                                        if (l_objTPFOREXScripData.m_objScripDetail.m_nFTCode == 0)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", " TP Contributor Fwd FT Code is 0 .", (short)LOG_OPTIONS.ERROR_LOG);
                                            return -1;
                                        }
                                        l_nFTCode = l_objTPFOREXScripData.m_objScripDetail.m_nFTCode;
                                        // The spot key uses segment 17, type 1, the FT code and
                                        // the symbol bytes. A failure returns -1 silently.
                                        if (-1 == CTPContributorSpotTouchlineDetail.CreateKey(l_nExchangeSegment, l_nInstrumentType, l_nFTCode,
                                            l_strSymbol1, ref l_strKeyGenerated))
                                        {
                                            return -1;
                                        }
                                        // to send the info to open t-watch
                                        objFrmDashBoard.ShowInfoFromQuickWatch(l_nExchangeSegment, l_nInstrumentType, l_hIndexFlag, l_strKeyGenerated);
                                    }
                                    else if (l_objTPFOREXScripData.m_objScripDetail.m_nFTCode == 0)
                                    {
                                        // With a zero spot FT code, the same record is handed to
                                        // the cross-currency lookup, whose failure is also only
                                        // logged.
                                        if (-1 == m_objTPContributorsDataInfo.GetTPContributorCrossCurrencyScripInfo(l_strSymbol1, l_objTPFOREXScripData))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", " GetTPContributorCrossCurrencyScripInfo()", (short)LOG_OPTIONS.ERROR_LOG);
                                        }
                                        // If the FT code is still 0 after the cross-currency
                                        // lookup, the request is logged and ends with -1.
                                        if (l_objTPFOREXScripData.m_objScripDetail.m_nFTCode == 0)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", " TP ContributorCrossCurrency FT Code is 0 .", (short)LOG_OPTIONS.ERROR_LOG);

                                            return -1;
                                        }
                                        l_nFTCode = l_objTPFOREXScripData.m_objScripDetail.m_nFTCode;
                                        // A cross-currency match is sent as instrument type 3. The
                                        // type is replaced before the key is built, so the key and
                                        // the send carry the same type.
                                        l_nInstrumentType = 3;
                                        // The cross-currency key uses segment 17, type 3, the FT
                                        // code and the symbol bytes. A failure returns -1 without
                                        // logging.
                                        if (-1 == CTPContributorCrossCurrencyTouchlineDetail.CreateKey(l_nExchangeSegment, l_nInstrumentType, l_nFTCode,
                                            l_strSymbol1, ref l_strKeyGenerated))
                                        {
                                            return -1;
                                        }
                                        // to send the info to open t-watch
                                        objFrmDashBoard.ShowInfoFromQuickWatch(l_nExchangeSegment, l_nInstrumentType, l_hIndexFlag, l_strKeyGenerated);
                                    }

                                    break;
                                }
                                #endregion
                        }
                    }
                    break;
                #endregion
            }
            // Reached after any branch that sent a key, and also when the exchange, the instrument
            // type or the index flag matched no case. A return of 0 alone therefore does not prove
            // a send.
            return 0;
        }
    }
}
