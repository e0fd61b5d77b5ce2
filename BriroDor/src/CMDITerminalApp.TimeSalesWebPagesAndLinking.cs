/*
 * Opens a time-and-sales child window for an instrument key made of '|'-separated fields, where
 * the first field is an exchange code and the second is a segment. Each exchange and segment
 * branch parses its own field layout and usually looks the instrument up in that exchange's data
 * object. From these it builds a detail string, and three branches also rewrite the key itself.
 * The resulting key is counted in m_objHashTimeNSalesKeyInfo, and a CFrmTimeSales form is created
 * from the key and the detail string. The form is primed through ProcessTimeNSellsInfo, joined to
 * the shared m_objMasterDelegateToPumpData chain, wired to the terminal's event handlers and shown
 * inside this MDI parent. Every failure ends in a log entry or a silent return rather than an
 * exception to the caller.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Builds and shows one time-and-sales window per call, and passes f_nContractType to the
        /// form unchanged. The key must hold at least the exchange and segment fields, plus
        /// whatever extra fields the matching branch indexes. A short or non-numeric field throws
        /// inside the try block, so the window is not opened and only a log line records it. Some
        /// branches return early on a failed lookup or key build, before the hash count or any form
        /// is touched.
        /// </summary>
        public void ApplyTimeAndSalesForWebPages(string f_strKey, int f_nContractType)
        {
            try
            {
                // A result of -1 from the worksheet window limit check stops the request before
                // any parsing, so no count is taken and no form is created.
                if (-1 == CheckMaxWindowsLimitInWorkSheet())
                    return;

                // Starts as the caller's key and stays so unless the exchange 9 segment 1 branch
                // or a CreateKey call replaces it. Whatever it holds after the switch is both the
                // hash key and the key handed to the form.
                string l_strKey = f_strKey;

                // Split keeps empty fields and applies no field limit, so "3|1|500" gives three
                // entries and "3||500" still gives three, with an empty middle one.
                string[] l_strParams = l_strKey.Split('|');

                // The first two fields are parsed before any branch runs. A key with fewer than
                // two fields, or a non-numeric one, throws here and ends in the catch block.
                int l_nExchange = Convert.ToInt32(l_strParams[0]);
                int l_nSegment = Convert.ToInt32(l_strParams[1]);
                // These locals are declared once so several branches can fill them. Any branch
                // that leaves one alone uses its empty default, for example the session text when
                // the indicator is neither 1 nor 2.
                int l_nSessionIndicator = 0;
                string l_strDerivExpMonth = "";
                string l_strSeries = "";
                string l_strMaturityMonth = "";
                string l_strDesc = "";
                string l_strScripId = "";
                string l_strSymbol = "";
                string l_strSessionValue = "";
                // Collects the detail text passed to the form and stored in the hash entry. If no
                // branch matches the exchange and segment, it stays empty and the window still
                // opens with the unchanged key.
                System.Text.StringBuilder l_strbldrKeyInfo = new System.Text.StringBuilder();

                // Dispatch on the exchange code, then mostly on the segment. Each branch decides
                // which fields it reads, so the required field count differs per branch.
                switch (l_nExchange)
                {
                    // Exchange 69 has no data-object lookup. Only segment 1 appends anything, and
                    // other segments fall through to the common tail with an empty detail.
                    case 69:

                        if (l_nSegment == 1)
                        {
                            // Layout used here: [2] instrument type, [3] expiry month text, [5]
                            // derivative expiry month, [6] option type, [7] strike. Field [4] is
                            // not read, but [7] must still parse as an integer or the call is
                            // abandoned.
                            int l_nInstrType = Convert.ToInt32(l_strParams[2]);
                            string l_strExpMonth = l_strParams[3];

                            int l_nOptionType = Convert.ToInt32(l_strParams[6]);
                            int l_nStrike = Convert.ToInt32(l_strParams[7]);

                            l_strDerivExpMonth = l_strParams[5];
                            // Detail order is exchange|instrument type|field 5|option type|field
                            // 3, so the two month fields appear in the opposite order to their
                            // positions in the key.
                            l_strbldrKeyInfo.Append(l_nExchange.ToString() + '|' + l_nInstrType.ToString() + '|' + l_strDerivExpMonth + '|' + l_nOptionType.ToString() + '|' + l_strExpMonth.ToString());
                        }
                        break;

                    // BSE equity
                    case 3:
                        // Only field [2], the scrip code, is read from the key. The session
                        // indicator is filled by the lookup through ref but is not used
                        // afterwards.
                        if (l_nSegment == 1)
                        {
                            short l_sSessionIndicator = 0;
                            int l_nScripCode = Convert.ToInt32(l_strParams[2]);
                            TickerPlant_BSE.CTickerPlantBSEEQScripInfo l_objTPBSEEQScripInfo = new TickerPlant_BSE.CTickerPlantBSEEQScripInfo();
                            // A failed lookup is only logged. The code then reads whatever the
                            // freshly constructed info object holds, so the detail may carry empty
                            // or default values.
                            if (-1 == m_objBSEDataInfo.GetBSEEQScrip(l_nScripCode, ref l_sSessionIndicator, ref l_objTPBSEEQScripInfo))
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " ApplyTimeAndSalesForWebPages()", " GetBSEEQScrip() Failed.", 1);

                            // RemoveTrailingNullChar turns the fixed-size byte fields of the
                            // lookup result into text for the detail.
                            l_strScripId = CCommonFunctions.RemoveTrailingNullChar(l_objTPBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btScripId);
                            l_strSeries = CCommonFunctions.RemoveTrailingNullChar(l_objTPBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btGroupName);
                            string l_strScripCode = (l_objTPBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nScripCode).ToString();
                            // Example: key "3|1|500" with looked-up id "ID", scrip code 500 and
                            // group "G" gives "3|1|500|ID 500 G". The last part is space-separated
                            // inside one pipe field.
                            l_strbldrKeyInfo.Append(l_nExchange.ToString() + '|' + l_nSegment.ToString() + '|' + l_nScripCode.ToString() + '|' + l_strScripId + " " + l_strScripCode + " " + l_strSeries);

                        }
                        break;

                    // MCX
                    case 2:
                        // Segment 1 takes the derivative lookup and segment 2 takes the spot
                        // lookup. Any other segment leaves the detail empty.
                        switch (l_nSegment)
                        {
                            case 1:
                                // Layout used here: [2] FT code, [3] CP flag, [4] expiry, [5]
                                // strike and [6] scrip key text. The integer fields are parsed in
                                // a different order from the one they are passed to the lookup in.
                                int l_nFTCode = Convert.ToInt32(l_strParams[2]);
                                int l_nExpDt = Convert.ToInt32(l_strParams[4]);
                                int l_nStrike = Convert.ToInt32(l_strParams[5]);

                                int l_nCpFlag = Convert.ToInt32(l_strParams[3]);
                                byte[] l_pbyScripKey = System.Text.Encoding.ASCII.GetBytes(l_strParams[6]);
                                TickerPlant_MCX.CTickerPlantMCXScripInfo l_objTPMCXFAOScripInfo = new TickerPlant_MCX.CTickerPlantMCXScripInfo();
                                // On failure the branch logs and continues with the
                                // default-constructed info object, so the instrument code and
                                // option type below may be empty.
                                if (-1 == m_objMCXDataInfo.GetMCXFAOScripInfo(l_nFTCode, l_nCpFlag, l_pbyScripKey, l_nExpDt, l_nStrike, ref l_objTPMCXFAOScripInfo))
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " ApplyTimeAndSalesForWebPages()", " GetMCXFAOScripInfo() Failed.", 1);

                                string l_strInstrumentId = CCommonFunctions.RemoveTrailingNullChar(l_objTPMCXFAOScripInfo.m_objScripDetail.m_btInstrumentCode);
                                string l_strOption = CCommonFunctions.RemoveTrailingNullChar(l_objTPMCXFAOScripInfo.m_objScripDetail.m_btOptionType);

                                // Detail starts with exchange|FT code and omits the segment.
                                // Request fields are mixed with the two looked-up text fields.
                                l_strbldrKeyInfo.Append(l_nExchange.ToString() + '|' + l_nFTCode.ToString() + '|' + l_strInstrumentId + '|' + l_nExpDt.ToString() + '|' + l_nCpFlag.ToString() + '|' + l_nStrike.ToString() + '|' + l_strOption);
                                break;
                            case 2:
                                // The spot layout needs only [2] FT code and [3] commodity trading
                                // code.
                                int l_nFTCodeSpot = Convert.ToInt32(l_strParams[2]);
                                int l_nCommTradingCode = Convert.ToInt32(l_strParams[3]);
                                TickerPlant_MCX.CTickerPlantMCXScripInfo l_objTPMCXFAOScripInfoSpot = new TickerPlant_MCX.CTickerPlantMCXScripInfo();
                                if (-1 == m_objMCXDataInfo.GetMCXSpotScripInfo(l_nFTCodeSpot, l_nCommTradingCode, ref l_objTPMCXFAOScripInfoSpot))
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " ApplyTimeAndSalesForWebPages()", " GetMCXSpotScripInfo() Failed.", 1);

                                string l_strUnderlyingCommodity =
                                    CCommonFunctions.RemoveTrailingNullChar(l_objTPMCXFAOScripInfoSpot.m_objScripDetail.m_btNameofUnderlyingCommodity);
                                // Detail is exchange|FT code|underlying commodity name from the
                                // lookup|trading code.
                                l_strbldrKeyInfo.Append(l_nExchange.ToString() + '|' + l_nFTCodeSpot.ToString() + '|' + l_strUnderlyingCommodity + '|' + l_nCommTradingCode.ToString());
                                break;
                        }
                        break;
                    case 9:
                        // Exchange 9 does no data-object lookup. Both segments build their detail
                        // purely from the key text.
                        switch (l_nSegment)
                        {
                            case 1:
                                // Layout used here: [2] FT code, [3] FT code text, [4] expiry, [5]
                                // strike, [6] index text and [8] symbol, so the key needs at least
                                // nine fields.
                                int l_nFTCode = Convert.ToInt32(l_strParams[2]);
                                string l_strFTCode = l_strParams[3].ToString();
                                int l_nExpiry = Convert.ToInt32(l_strParams[4]);
                                int l_nStrikePrice = Convert.ToInt32(l_strParams[5]);
                                string l_strInsertIndex = l_strParams[6].ToString();
                                string l_szSymbol = l_strParams[8].ToString();
                                l_strbldrKeyInfo.Append(l_nExchange.ToString() + '|' + l_nFTCode.ToString() + '|' + l_strFTCode + '|' + l_nExpiry.ToString() + '|' + l_nStrikePrice.ToString() + '|' + l_strInsertIndex + '|' + l_szSymbol);
                                // Rebuilds the window key with 'N' in place of field [7]. Example:
                                // "9|1|10|AB|20|300|X|Y|S" gives detail "9|10|AB|20|300|X|S" and
                                // key "9|1|10|AB|20|300|X|N|S".
                                string l_strkey = l_nExchange.ToString() + '|' + l_nSegment.ToString() + '|' + l_nFTCode.ToString() + '|' + l_strFTCode + '|' + l_nExpiry.ToString() + '|' + l_nStrikePrice.ToString() + '|' + l_strInsertIndex + '|' + 'N' + '|' + l_szSymbol;
                                l_strKey = l_strkey;
                                break;
                            case 2:
                                // Reuses l_strFTCode, declared in the segment 1 section. The whole
                                // switch block is one scope, so the variable is visible here and
                                // is assigned before use.
                                int l_nFTCodeSpot = Convert.ToInt32(l_strParams[2]);
                                l_strFTCode = l_strParams[3].ToString();
                                l_strbldrKeyInfo.Append(l_nExchange.ToString() + '|' + l_nFTCodeSpot.ToString() + '|' + l_strFTCode.ToString());
                                break;
                        }
                        break;
                    // NSE
                    case 4:
                        // Segment 1 rebuilds the key through CreateKey and looks up equity
                        // details, while segment 2 does a derivative lookup without changing the
                        // key.
                        switch (l_nSegment)
                        {
                            case 1:
                                int l_nFTCode = Convert.ToInt32(l_strParams[2]);
                                string l_strFTCode;
                                byte[] p_szSymbol;
                                // A three-field key carries no series; the empty series is looked
                                // up for the FT code below, as for the equity series.
                                if (l_strParams.Length == 3)
                                {
                                    l_strFTCode = "";
                                }
                                else
                                {
                                    l_strFTCode = l_strParams[3];
                                }
                                // Contains matches anywhere in the text, so any series holding EQ,
                                // BE, DR or BZ as a substring, or an empty series, goes through
                                // the FT-code lookup.
                                if ((l_strFTCode == "") || (l_strFTCode.Contains("EQ")) || (l_strFTCode.Contains("BE")) || (l_strFTCode.Contains("DR")) || (l_strFTCode.Contains("BZ")))
                                {
                                    // GetSeriesForFTCode writes back through ref, and the
                                    // resulting text becomes the symbol bytes for both CreateKey
                                    // and the scrip lookup.
                                    m_objNSEDataInfo.GetSeriesForFTCode(l_nFTCode, ref l_strFTCode);
                                    p_szSymbol = System.Text.Encoding.ASCII.GetBytes(l_strFTCode);
                                }
                                else
                                {
                                    // Any other series is used as given in field [3].
                                    p_szSymbol = System.Text.Encoding.ASCII.GetBytes(l_strParams[3]);
                                }

                                // CreateKey replaces l_strKey with its own form, built from
                                // exchange, segment, FT code, symbol bytes and 'N'. A -1 result
                                // returns silently, before any count or form exists.
                                if (-1 == TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey(l_nExchange,
                                                                 l_nSegment,
                                                                 l_nFTCode,
                                                                 p_szSymbol,
                                                                 Convert.ToByte('N'),
                                                             ref l_strKey))
                                {
                                    return;
                                }
                                TickerPlant_NSE.CTickerPlantNSEEQScripInfo l_objLorvaDexNSEEQScripInfo = new TickerPlant_NSE.CTickerPlantNSEEQScripInfo();
                                // Uses the same FT code, symbol bytes and 'N' byte as the key
                                // build, so the details match the key just created. A failure is
                                // only logged.
                                if (-1 == m_objNSEDataInfo.GetNSEEQScrip(l_nFTCode, p_szSymbol, Convert.ToByte('N'), ref l_objLorvaDexNSEEQScripInfo))
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " ApplyTimeAndSalesForWebPages()", " GetNSEEQScrip() Failed.", 1);

                                // Re-reads field [2]. This gives the value already parsed above,
                                // so the detail uses the key's FT code.
                                l_nFTCode = Convert.ToInt32(l_strParams[2]);
                                l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexNSEEQScripInfo.m_objScripDetail.m_btSymbol);
                                l_strSeries = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexNSEEQScripInfo.m_objScripDetail.m_btSeries);

                                // Example: key "4|1|22" with looked-up symbol "S" and series "EQ"
                                // gives "4|1|22|S|EQ".
                                l_strbldrKeyInfo.Append(l_nExchange.ToString() + '|' + l_nSegment.ToString() + '|' + l_nFTCode.ToString() + '|' + l_strSymbol + '|' + l_strSeries);
                                break;
                            case 2:
                                // Reuses the l_nFTCode local declared in segment 1 of this block.
                                // Layout used here: [2] FT code, [3] underlying, [4] expiry, [5]
                                // strike, [6] option type.
                                l_nFTCode = Convert.ToInt32(l_strParams[2]);
                                // These preset arrays are replaced by the GetBytes results below,
                                // so the arrays passed to the lookup are as long as the key text,
                                // not 7 and 3.
                                byte[] l_pL_szUnderlying = new byte[7];
                                byte[] l_pL_szOptionType = new byte[3];
                                l_pL_szUnderlying = System.Text.Encoding.ASCII.GetBytes(l_strParams[3]);
                                l_pL_szOptionType = System.Text.Encoding.ASCII.GetBytes(l_strParams[6]);

                                int l_nLExpiryDate = Convert.ToInt32(l_strParams[4]);
                                int l_nLStrikePrice = Convert.ToInt32(l_strParams[5]);
                                TickerPlant_NSE.CTickerPlantNSEFAOScripInfo l_objQScripInfo = new TickerPlant_NSE.CTickerPlantNSEFAOScripInfo();
                                if (-1 == m_objNSEDataInfo.GetNSEFAOScrip(l_nFTCode, l_pL_szUnderlying, l_nLExpiryDate, l_nLStrikePrice, l_pL_szOptionType, ref l_objQScripInfo))
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " ApplyTimeAndSalesForWebPages()", " GetNSEFAOScrip() Failed.", 1);

                                l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objQScripInfo.m_objTickerPlantScripDetail.m_btSymbol);
                                // The underlying and option-type texts in the detail come from the
                                // key itself. Only the symbol comes from the lookup.
                                l_strDerivExpMonth = l_strParams[3].ToString();
                                l_strMaturityMonth = l_strParams[6].ToString();
                                // Detail is exchange|segment|FT
                                // code|symbol|underlying|expiry|strike|option type.
                                l_strbldrKeyInfo.Append(l_nExchange.ToString() + '|' + l_nSegment.ToString() + '|' + l_nFTCode.ToString() + '|' + l_strSymbol + '|' + l_strDerivExpMonth + '|' + l_nLExpiryDate.ToString() + '|' + l_nLStrikePrice.ToString() + '|' + l_strMaturityMonth);

                                break;
                        }
                        break;
                    // NCX
                    case 35:
                        // Exchange 35 segment 1 uses the same field layout as the exchange 4
                        // segment 2 branch above, but takes the FT code for the detail from the
                        // lookup result.
                        switch (l_nSegment)
                        {
                            case 1:
                                l_strDerivExpMonth = l_strParams[3].ToString();
                                l_strMaturityMonth = l_strParams[6].ToString();

                                int l_nFTCodeEd = Convert.ToInt32(l_strParams[2]);
                                byte[] p_szUnderlying = new byte[7];
                                byte[] l_pL_szOptionType = new byte[3];
                                // As in the exchange 4 segment 2 branch, the sized arrays are
                                // replaced by the full GetBytes results.
                                p_szUnderlying = System.Text.Encoding.ASCII.GetBytes(l_strParams[3]);
                                l_pL_szOptionType = System.Text.Encoding.ASCII.GetBytes(l_strParams[6]);

                                int l_nExpiryDate = Convert.ToInt32(l_strParams[4]);
                                int l_nStrikePrice = Convert.ToInt32(l_strParams[5]);
                                TickerPlant_NCX.CTickerPlantNCXFAOScripInfo l_objQScripInfo = new TickerPlant_NCX.CTickerPlantNCXFAOScripInfo();
                                // A failed lookup is logged under the broadcast file name and the
                                // branch continues with default values.
                                if (-1 == m_objNCXDataInfo.GetNCXFAOScrip(l_nFTCodeEd, p_szUnderlying, l_nExpiryDate, l_nStrikePrice, l_pL_szOptionType, ref l_objQScripInfo))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ApplyTimeAndSalesForWebPages()", " GetNCXFAOScrip() Failed.", 1);

                                }

                                // Decodes the symbol as ASCII, then strips NUL padding and then
                                // surrounding whitespace.
                                l_strSymbol = System.Text.Encoding.ASCII.GetString(l_objQScripInfo.m_objTickerPlantScripDetail.m_btSymbol).Trim('\0').Trim();
                                // The FT code here is m_nFTCode from the looked-up detail, not
                                // field [2]. After a failed lookup it is whatever the new info
                                // object holds.
                                l_strbldrKeyInfo.Append(l_nExchange.ToString() + '|' + l_nSegment.ToString() + '|' + l_objQScripInfo.m_objTickerPlantScripDetail.m_nFTCode + '|' + l_strSymbol + '|' + l_strDerivExpMonth.Trim() + '|' + l_nExpiryDate.ToString() + '|' + l_nStrikePrice.ToString() + '|' + l_strMaturityMonth);
                                break;
                        }
                        break;
                    // MCX-SX
                    case 34:
                        // Exchange 34 has three segment layouts. Each returns early if its lookup
                        // fails, so a failed lookup never opens a window.
                        switch (l_nSegment)
                        {
                            case 1:
                                // Layout used here: [2] FT code, [3] CP flag, [4] maturity text
                                // and scrip key, [5] expiry, [6] strike. Field [4] serves as both
                                // the detail text and the lookup bytes.
                                int l_nFTCode = Convert.ToInt32(l_strParams[2]);
                                int l_nCpFlag = Convert.ToInt32(l_strParams[3]);
                                int l_nExpiry = Convert.ToInt32(l_strParams[5]);
                                l_strMaturityMonth = l_strParams[4].ToString();
                                int l_nStrike = Convert.ToInt32(l_strParams[6]);
                                byte[] l_pbyScripKey = System.Text.Encoding.ASCII.GetBytes(l_strParams[4]);
                                TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo l_objLorvaDexMCXSEScripInfo = new TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo();
                                // The first argument is the literal 1. Failure is logged under the
                                // MDI terminal file name and returns before the hash count or
                                // form.
                                if (-1 == m_objMCXSEDataInfo.GetMCXSEScripInfo(1, l_nFTCode, l_nCpFlag, l_pbyScripKey, l_nExpiry, l_nStrike, ref l_objLorvaDexMCXSEScripInfo))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " ApplyTimeAndSalesForWebPages()", " GetMCXSEScripInfo() Failed.", 1);
                                    return;
                                }

                                // The display symbol and underlying name are ASCII-decoded with
                                // NUL and whitespace trimmed.
                                l_strSymbol = System.Text.ASCIIEncoding.ASCII.GetString(l_objLorvaDexMCXSEScripInfo.m_objTickerPlantScripDetail.m_btMCXSEDisplaySymbol).Trim('\0').Trim();
                                string l_strUnderlyingCommodity =
                                    System.Text.Encoding.ASCII.GetString(l_objLorvaDexMCXSEScripInfo.m_objTickerPlantScripDetail.m_btNameofUnderlyingCommodity).Trim('\0').Trim();

                                // Detail is exchange|FT code|underlying|display symbol|CP
                                // flag|expiry|strike|maturity text, with no segment field.
                                l_strbldrKeyInfo.Append(l_nExchange.ToString() + '|' + l_nFTCode.ToString() + '|' + l_strUnderlyingCommodity + '|' + l_strSymbol + '|' + l_nCpFlag.ToString() + '|' + l_nExpiry.ToString() + '|' + l_nStrike.ToString() + '|' + l_strMaturityMonth);
                                break;
                            case 3:
                                TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo l_objTPMCXSEEQScripInfo = new TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo();

                                l_nFTCode = Convert.ToInt32(l_strParams[2]);
                                // Field [3] becomes a 16-bit CP value for CreateKey and the
                                // lookup, and field [4] is the series text.
                                Int16 l_cCp = Convert.ToInt16(l_strParams[3]);
                                string l_strLFTCode = l_strParams[4];
                                // Unlike the exchange 4 check, this one has no empty-series or BZ
                                // case, so those series are passed through as written.
                                if (l_strLFTCode.Contains("EQ") || l_strLFTCode.Contains("BE") || l_strLFTCode.Contains("DR"))
                                {
                                    // The series is resolved through the NSE data object, not the
                                    // exchange 34 one, using this branch's FT code.
                                    m_objNSEDataInfo.GetSeriesForFTCode(l_nFTCode, ref l_strLFTCode);
                                }
                                byte[] p_szSymbol = System.Text.Encoding.ASCII.GetBytes(l_strLFTCode);

                                // CreateKey rewrites l_strKey from exchange, segment, FT code,
                                // series bytes and CP value. A -1 result returns silently.
                                if (-1 == TickerPlant_MCX_SE.CMCXSEEQTouchlineDetail.CreateKey(l_nExchange, l_nSegment,
                                                            l_nFTCode, p_szSymbol, l_cCp, ref l_strKey))
                                {
                                    return;
                                }

                                // A failed equity lookup returns without a log entry. By this
                                // point the key has already been rewritten, but nothing has been
                                // counted or opened yet.
                                if (-1 == m_objMCXSEDataInfo.GetMCXSEEQScrip(l_nFTCode, p_szSymbol, l_cCp, ref l_objTPMCXSEEQScripInfo))
                                    return;

                                // Detail is exchange|segment|FT code|instrument code|instrument
                                // series, both texts taken from the lookup.
                                l_strbldrKeyInfo.Append(l_nExchange.ToString() + '|' + l_nSegment.ToString() + '|' + l_nFTCode.ToString() + '|' + System.Text.Encoding.ASCII.GetString(l_objTPMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentCode).Trim('\0').Trim() + '|' + System.Text.Encoding.ASCII.GetString(l_objTPMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentSeries).Trim('\0').Trim());
                                break;
                            case 4:
                                TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo l_objTPMCXSEDERScripInfo = new TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo();

                                // Layout used here: [2] FT code, [3] strike, [4] option type, [5]
                                // expiry, [6] CP flag. The strike and expiry are not adjacent in
                                // the key.
                                l_nFTCode = Convert.ToInt32(l_strParams[2]);
                                int l_nExpirydateDER = Convert.ToInt32(l_strParams[5]);
                                int l_nStrikedateDER = Convert.ToInt32(l_strParams[3]);

                                byte[] l_pchOptionType = new byte[3];
                                l_pchOptionType = System.Text.Encoding.ASCII.GetBytes(l_strParams[4]);
                                int l_nCpFlagDER = Convert.ToInt32(l_strParams[6]);
                                // The third argument is a typed null, and a failed lookup returns
                                // without logging.
                                if (-1 == m_objMCXSEDataInfo.GetMCXSEDERScrip(l_nFTCode, l_nStrikedateDER, (byte[])null, l_nExpirydateDER, l_nCpFlagDER, l_pchOptionType, ref l_objTPMCXSEDERScripInfo))
                                    return;

                                // Only the instrument code comes from the lookup. Strike, expiry,
                                // CP flag and option type are echoed from the key.
                                l_strbldrKeyInfo.Append(l_nExchange.ToString() + '|' + l_nSegment.ToString().Trim() + '|' + l_nFTCode.ToString().Trim() + '|' + System.Text.Encoding.ASCII.GetString(l_objTPMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentCode).Trim('\0').Trim() + '|' + l_nStrikedateDER.ToString().Trim() + '|' + l_nExpirydateDER.ToString() + '|' + l_nCpFlagDER.ToString().Trim() + '|' + System.Text.Encoding.ASCII.GetString(l_pchOptionType).Trim('\0').Trim());
                                break;
                        }
                        break;
                    case 24:
                        // Exchange 24 reads its key as a token plus text parts and does no lookup,
                        // except segment 2, which hands the work to a helper.
                        switch (l_nSegment)
                        {
                            case 1:
                                int l_nToken = Convert.ToInt32(l_strParams[2]);
                                byte[] l_pbyPart3 = System.Text.Encoding.ASCII.GetBytes(l_strParams[3]);
                                byte[] l_pbyPart4 = System.Text.Encoding.ASCII.GetBytes(l_strParams[4]);
                                byte[] l_pbyPart5 = System.Text.Encoding.ASCII.GetBytes(l_strParams[5]);
                                byte[] l_pbyPart6 = System.Text.Encoding.ASCII.GetBytes(l_strParams[6]);
                                byte[] l_pbyPart7 = System.Text.Encoding.ASCII.GetBytes(l_strParams[7]);
                                byte[] l_pbyPart8 = System.Text.Encoding.ASCII.GetBytes(l_strParams[8]);
                                // Convert.ToChar needs field [9] to be exactly one character, and
                                // the character must fit in a byte. Otherwise it throws into the
                                // catch block.
                                byte l_byFlag = Convert.ToByte(Convert.ToChar(l_strParams[9]));

                                // Parts are appended as 3, 4, 6, 5, 7, 8, so fields [5] and [6]
                                // swap places in the detail. The flag goes last as one character.
                                l_strbldrKeyInfo.Append(l_nExchange.ToString() + '|' + l_nSegment.ToString() + '|' + l_nToken.ToString() + '|'
                                    + System.Text.Encoding.ASCII.GetString(l_pbyPart3).Trim('\0').Trim() + '|'
                                    + System.Text.Encoding.ASCII.GetString(l_pbyPart4).Trim('\0').Trim() + '|'
                                    + System.Text.Encoding.ASCII.GetString(l_pbyPart6).Trim('\0').Trim() + '|'
                                    + System.Text.Encoding.ASCII.GetString(l_pbyPart5).Trim('\0').Trim() + '|'
                                    + System.Text.Encoding.ASCII.GetString(l_pbyPart7).Trim('\0').Trim() + '|'
                                    + System.Text.Encoding.ASCII.GetString(l_pbyPart8).Trim('\0').Trim() + '|'
                                    + Convert.ToChar(l_byFlag).ToString().Trim('\0').Trim());
                                break;
                            case 2:
                                string l_strKeyDetail = "";
                                // The detail comes entirely from GetTimeSellsSymbolDetailFromKey,
                                // applied to the caller's original key.
                                GetTimeSellsSymbolDetailFromKey(f_strKey, ref l_strKeyDetail);
                                l_strbldrKeyInfo.Append(l_strKeyDetail);
                                break;
                            case 3:
                                // l_nToken and the l_pbyPart arrays are declared in the segment 1
                                // section. They share the switch-block scope and are reassigned
                                // here before use.
                                l_nToken = Convert.ToInt32(l_strParams[2]);
                                l_pbyPart3 = System.Text.Encoding.ASCII.GetBytes(l_strParams[3]);
                                l_pbyPart4 = System.Text.Encoding.ASCII.GetBytes(l_strParams[4]);
                                // Segments 3, 4 and 5 leave the segment number out of the detail.
                                // Segment 8 keeps it.
                                l_strbldrKeyInfo.Append(l_nExchange.ToString() + '|' + l_nToken.ToString() + '|'
                                    + System.Text.Encoding.ASCII.GetString(l_pbyPart3).Trim('\0').Trim() + '|'
                                    + System.Text.Encoding.ASCII.GetString(l_pbyPart4).Trim('\0').Trim());
                                break;
                            case 4:
                            // Segments 4 and 5 share one layout: token in [2] and one text part in
                            // [3].
                            case 5:
                                l_nToken = Convert.ToInt32(l_strParams[2]);
                                l_pbyPart3 = System.Text.Encoding.ASCII.GetBytes(l_strParams[3]);
                                l_strbldrKeyInfo.Append(l_nExchange.ToString() + '|' + l_nToken.ToString() + '|'
                                    + System.Text.Encoding.ASCII.GetString(l_pbyPart3).Trim('\0').Trim());
                                break;
                            case 8:
                                l_nToken = Convert.ToInt32(l_strParams[2]);
                                // Fields are read in the order 6, 5, 4, but appended in key order
                                // 3, 4, 5, 6.
                                l_pbyPart3 = System.Text.Encoding.ASCII.GetBytes(l_strParams[3]);
                                l_pbyPart6 = System.Text.Encoding.ASCII.GetBytes(l_strParams[6]);
                                l_pbyPart5 = System.Text.Encoding.ASCII.GetBytes(l_strParams[5]);
                                l_pbyPart4 = System.Text.Encoding.ASCII.GetBytes(l_strParams[4]);
                                l_strbldrKeyInfo.Append(l_nExchange.ToString() + '|' + l_nSegment.ToString() + '|' + l_nToken.ToString() + '|'
                                    + System.Text.Encoding.ASCII.GetString(l_pbyPart3).Trim('\0').Trim() + '|'
                                    + System.Text.Encoding.ASCII.GetString(l_pbyPart4).Trim('\0').Trim() + '|'
                                    + System.Text.Encoding.ASCII.GetString(l_pbyPart5).Trim('\0').Trim() + '|'
                                    + System.Text.Encoding.ASCII.GetString(l_pbyPart6).Trim('\0').Trim());
                                break;
                        }
                        break;

                    case 15:
                        switch (l_nSegment)
                        {
                            case 1:
                                // Layout used here: [2] symbol token, [3] instrument type, [4]
                                // scrip code, [5] symbol, [6] expiry, [7] strike, [9]
                                // single-character CP flag. The key needs at least ten fields.
                                int l_nSymbolToken = Convert.ToInt32(l_strParams[2]);
                                int l_nInstrumentType = Convert.ToInt32(l_strParams[3]);
                                int l_nScripCode = Convert.ToInt32(l_strParams[4]);
                                int l_nExpiry = Convert.ToInt32(l_strParams[6]);
                                int l_nStrikePrice = Convert.ToInt32(l_strParams[7]);

                                // Field [4] is parsed as an integer first, so it must be numeric
                                // even though the detail uses its original text.
                                string l_szScripCodeHelper = Convert.ToString(l_strParams[4]);
                                byte l_cCPFlag = Convert.ToByte(Convert.ToChar(l_strParams[9]));
                                l_strSymbol = l_strParams[5];

                                // Detail is exchange|symbol token|instrument type|scrip code
                                // text|symbol|expiry. It has no segment, strike or CP flag.
                                l_strbldrKeyInfo.Append(l_nExchange.ToString() + '|' + l_nSymbolToken.ToString() + '|' + l_nInstrumentType.ToString() + '|' + l_szScripCodeHelper + '|' + l_strSymbol + '|' + l_nExpiry.ToString());
                                break;

                        }


                        break;

                    // DGCX
                    case 10:

                        // Segment 1 describes the instrument from the lookup's description.
                        // Segment 2 composes a description from display symbol, expiry, strike and
                        // option type.
                        switch (l_nSegment)
                        {
                            case 1:

                                // Layout used here: [2] FT code, [3] instrument type, [4] strike,
                                // [5] expiry, [6] scrip key text.
                                int l_nFTCodeDGCX = Convert.ToInt32(l_strParams[2]);
                                int l_nInstrumentTypeDGCX = Convert.ToInt32(l_strParams[3]);
                                int l_nStrikeDGCX = Convert.ToInt32(l_strParams[4]);
                                int l_nExpDtDGCX = Convert.ToInt32(l_strParams[5]);

                                byte[] l_pbyScripKeyDGCX = System.Text.Encoding.ASCII.GetBytes(l_strParams[6]);
                                TickerPlant_DGCX.CTickerPlantDGCXScripInfo l_objTPDGCXFAOScripInfo = new TickerPlant_DGCX.CTickerPlantDGCXScripInfo();
                                // This lookup takes the info object by value, not ref. A failure
                                // is logged and the description below may be empty.
                                if (-1 == m_objDGCXDataInfo.GetDGCXFAOScripInfo(l_nFTCodeDGCX, l_nInstrumentTypeDGCX, l_nStrikeDGCX, l_nExpDtDGCX, l_pbyScripKeyDGCX, l_objTPDGCXFAOScripInfo))
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " ApplyTimeAndSalesForWebPages()", " GetDGCXFAOScripInfo() Failed.", 1);

                                string l_strInstrumentId = CCommonFunctions.RemoveTrailingNullChar(l_objTPDGCXFAOScripInfo.m_objLorvaDexDGCXScripDetail.m_btDescription);

                                // Detail is exchange|FT code|description|strike|instrument type.
                                // The expiry is used for the lookup only.
                                l_strbldrKeyInfo.Append(l_nExchange.ToString() + '|' + l_nFTCodeDGCX.ToString() + '|' + l_strInstrumentId + '|' + l_nStrikeDGCX.ToString() + '|' + l_nInstrumentTypeDGCX.ToString());
                                break;

                            case 2:
                                int l_nFTCodeDGCXFNO = Convert.ToInt32(l_strParams[2]);

                                // Field [3] is the build-up key text and field [4] is the scrip
                                // key text.
                                byte[] l_pbyBuildUPKeyDGCX = System.Text.Encoding.ASCII.GetBytes(l_strParams[3]);
                                byte[] l_pbyScripKeyDGCXFNO = System.Text.Encoding.ASCII.GetBytes(l_strParams[4]);
                                TickerPlant_DGCX.CTickerPlantDGCXFNOScripInfo l_objTPDGCXFNOScripInfo = new TickerPlant_DGCX.CTickerPlantDGCXFNOScripInfo();
                                // The lookup's result code is not checked, so a failed lookup
                                // leads straight to the formatting below with default values.
                                m_objDGCXDataInfo.GetDGCXFNOScripInfo(l_nFTCodeDGCXFNO, l_pbyBuildUPKeyDGCX, l_pbyScripKeyDGCXFNO, l_objTPDGCXFNOScripInfo);

                                string l_strOptiontype = "";
                                string l_strStrikeprice = "";
                                string l_strSriptDesc = "";
                                // Base point for expiry values, which are treated as a count of
                                // seconds added to it.
                                DateTime dt = new DateTime(1980, 01, 01);

                                // An option type of "XX" is treated as no option, and the text
                                // stays empty.
                                if (CCommonFunctions.RemoveTrailingNullChar(l_objTPDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btOptionType) != "XX")
                                    l_strOptiontype = CCommonFunctions.RemoveTrailingNullChar(l_objTPDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btOptionType);

                                if (l_objTPDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePrice != 0)
                                {
                                    double l_dStrikePrice;
                                    // A stored strike of 12345 becomes 12345 × 0.01 = 123.45,
                                    // formatted as "123.4500". A zero strike leaves the text
                                    // empty.
                                    l_dStrikePrice = Math.Round(Convert.ToDouble(l_objTPDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePrice), 4) * 0.01;
                                    l_strStrikeprice = l_dStrikePrice.ToString("0.0000");
                                }

                                // The description is built only when the display symbol is
                                // non-empty. It is symbol, expiry in upper-cased
                                // day/month-name/year form, strike and option, separated by
                                // spaces. The month name follows the current culture.
                                if (CCommonFunctions.RemoveTrailingNullChar(l_objTPDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol) != "")
                                    l_strSriptDesc = CCommonFunctions.RemoveTrailingNullChar(l_objTPDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol) + " "
                                                   + dt.AddSeconds(Convert.ToDouble(l_objTPDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate)).ToString("ddMMMyyyy").ToUpper() + " "
                                                   + l_strStrikeprice + " " + l_strOptiontype;

                                // With an empty display symbol the detail ends in an empty third
                                // field, for example "10|FT|".
                                l_strbldrKeyInfo.Append(l_nExchange.ToString() + '|' + l_nFTCodeDGCXFNO.ToString() + '|' + l_strSriptDesc);


                                break;

                        }
                        break;
                    // LIFFE
                    case 54:
                        // The exchange 54 layout is just [2] FT code and [3] scrip key text.
                        switch (l_nSegment)
                        {
                            case 1:
                                int l_nFTCode = Convert.ToInt32(l_strParams[2]);
                                byte[] l_pbyScripKey = System.Text.Encoding.ASCII.GetBytes(l_strParams[3]);
                                TickerPlant_LIFFE.CTickerPlantLIFFEScripInfo l_objTPLIFFEScripInfo = new TickerPlant_LIFFE.CTickerPlantLIFFEScripInfo();
                                // A failed lookup is logged and the branch continues, so expiry
                                // and description may be defaults.
                                if (-1 == m_objLIFFEDataInfo.GetLIFFEFAOScripInfo(l_nFTCode, l_pbyScripKey, ref l_objTPLIFFEScripInfo))
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " ApplyTimeAndSalesForWebPages()", " GetLIFFEFAOScripInfo() Failed.", 1);

                                // The expiry comes from the lookup result, not from the key.
                                int l_nExpDt = Convert.ToInt32(l_objTPLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nExpiryDate);
                                l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTPLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btDescription);

                                // Detail is exchange|FT code|expiry|description.
                                l_strbldrKeyInfo.Append(l_nExchange.ToString() + '|' + l_nFTCode.ToString() + '|' + l_nExpDt + '|' + l_strSymbol);
                                break;
                        }
                        break;
                    // GBOT
                    case 55:
                        switch (l_nSegment)
                        {
                            case 1:
                                // The same five-field layout is used by exchanges 55, 56 and 52:
                                // [2] FT code, [3] instrument type, [4] strike, [5] expiry, [6]
                                // scrip key text.
                                int l_nFTCode = Convert.ToInt32(l_strParams[2]);
                                int l_nInstrumentType = Convert.ToInt32(l_strParams[3]);
                                int l_nStrike = Convert.ToInt32(l_strParams[4]);
                                byte[] l_pbyScripKey = System.Text.Encoding.ASCII.GetBytes(l_strParams[6]);
                                int l_nExpDt = Convert.ToInt32(l_strParams[5]);
                                TickerPlant_GBOT.CTickerPlantGBOTScripInfo l_objTPGBOTScripInfo = new TickerPlant_GBOT.CTickerPlantGBOTScripInfo();
                                // The info object is passed by value. A failure is only logged.
                                if (-1 == m_objGBOTDataInfo.GetGBOTFAOScripInfo(l_nFTCode, l_nInstrumentType, l_nStrike, l_nExpDt, l_pbyScripKey, l_objTPGBOTScripInfo))
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " ApplyTimeAndSalesForWebPages()", " GetGBOTFAOScripInfo() Failed.", 1);

                                l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTPGBOTScripInfo.m_objGBOTFAOScripDetail.m_btDescription);

                                // Detail is exchange|FT code|description, with no segment.
                                l_strbldrKeyInfo.Append(l_nExchange.ToString() + '|' + l_nFTCode.ToString() + '|' + l_strSymbol);
                                break;
                        }
                        break;
                    // BCX
                    case 36:
                        // Exchange 36 derives a readable description with an expiry date and an
                        // optional scaled strike.
                        switch (l_nSegment)
                        {
                            case 1:
                                string l_strScripDesc = "";
                                double l_dStrike = 0;
                                // Layout used here: [2] FT code, [3] instrument type, [4] symbol,
                                // [5] scrip code, [6] expiry, [7] strike, [8] option type. Symbol,
                                // scrip code and option type go to the lookup as ASCII bytes.
                                int l_nFTCode = Convert.ToInt32(l_strParams[2]);
                                int l_nInstrumentType = Convert.ToInt32(l_strParams[3]);
                                int l_nExpiry = Convert.ToInt32(l_strParams[6]);
                                int l_nStrike = Convert.ToInt32(l_strParams[7]);
                                byte[] l_pbyOptionType = System.Text.Encoding.ASCII.GetBytes(l_strParams[8]);
                                string l_strOptionType = l_strParams[8].ToString();
                                byte[] l_pbyScripCode = System.Text.Encoding.ASCII.GetBytes(l_strParams[5]);
                                string l_strScripCode = l_strParams[5].ToString();
                                byte[] l_pbySymbol = System.Text.Encoding.ASCII.GetBytes(l_strParams[4]);

                                TickerPlant_USE.CTickerPlantBCXFAOScripInfo l_objTPBCXFAOScripInfo = new TickerPlant_USE.CTickerPlantBCXFAOScripInfo();
                                // A failed lookup is logged and returns, so no count is taken and
                                // no window opens.
                                if (-1 == m_objBCXFAODataInfo.GetBCXFAOScripInfo(l_nFTCode, l_nInstrumentType, l_pbyOptionType, l_pbySymbol, l_pbyScripCode, l_nExpiry, l_nStrike, l_objTPBCXFAOScripInfo))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSTimeNSellsInfo()", " GetBCXFAOScripInfo() Failed.", 1);
                                    return;
                                }

                                DateTime l_dtBase = new DateTime(1980, 1, 1);
                                // The expiry shown is the looked-up expiry in seconds, added to
                                // the base point and formatted in the upper-cased
                                // day/month-name/year form.
                                string l_strExpiry = l_dtBase.AddSeconds(Convert.ToDouble(l_objTPBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nExpiryDate)).ToString("ddMMMyyyy").ToUpper();
                                // Futures-like cases skip the strike part: an empty or "XX" option
                                // type, or a zero strike. In that case l_dStrike stays 0.
                                if (l_strOptionType == "" || l_strOptionType == "XX" || l_nStrike == 0)
                                {
                                    l_strScripDesc = CCommonFunctions.RemoveTrailingNullChar(l_objTPBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btSymbol) + " " + l_strExpiry;
                                }
                                else
                                {
                                    // The strike is scaled by 10000 from the key text. For
                                    // example, "1250000" gives 125 and is shown as "125.0000".
                                    l_dStrike = Convert.ToDouble(Convert.ToString(l_strParams[7]));
                                    l_dStrike /= 10000d;
                                    l_strScripDesc = CCommonFunctions.RemoveTrailingNullChar(l_objTPBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btSymbol) + " " + l_strExpiry + " " + l_strOptionType + " " + l_dStrike.ToString("0.0000");
                                }

                                // The detail always carries a strike field. It shows "0.0000" when
                                // the description skipped it.
                                l_strbldrKeyInfo.Append(l_nExchange.ToString() + '|' + l_nSegment.ToString() + '|' + l_nFTCode + '|' + l_strScripDesc + '|' + l_nInstrumentType.ToString() + '|' + l_nExpiry.ToString() + '|' + l_strOptionType + '|' + l_dStrike.ToString("0.0000") + '|' + l_strScripCode);
                                break;
                        }
                        break;
                    // BFX
                    case 56:
                        // Exchange 56 uses the same layout and detail as exchange 55, with its own
                        // data object.
                        switch (l_nSegment)
                        {
                            case 1:
                                int l_nFTCode = Convert.ToInt32(l_strParams[2]);
                                int l_nInstrumentType = Convert.ToInt32(l_strParams[3]);
                                int l_nStrike = Convert.ToInt32(l_strParams[4]);
                                byte[] l_pbyScripKey = System.Text.Encoding.ASCII.GetBytes(l_strParams[6]);
                                int l_nExpDt = Convert.ToInt32(l_strParams[5]);
                                TickerPlant_BFX.CTickerPlantBFXScripInfo l_objTPBFXScripInfo = new TickerPlant_BFX.CTickerPlantBFXScripInfo();
                                // A failed lookup is only logged, and the branch goes on with
                                // default values.
                                if (-1 == m_objBFXDataInfo.GetBFXFAOScripInfo(l_nFTCode, l_nInstrumentType, l_nStrike, l_nExpDt, l_pbyScripKey, l_objTPBFXScripInfo))
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " ApplyTimeAndSalesForWebPages()", " GetGBOTFAOScripInfo() Failed.", 1);

                                l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTPBFXScripInfo.m_objBFXFAOScripDetail.m_btDescription);

                                // Detail is exchange|FT code|description.
                                l_strbldrKeyInfo.Append(l_nExchange.ToString() + '|' + l_nFTCode.ToString() + '|' + l_strSymbol);
                                break;
                        }
                        break;
                    // SMX
                    case 52:
                        // Exchange 52 has the same layout as exchanges 55 and 56 but stops when
                        // the lookup fails.
                        switch (l_nSegment)
                        {
                            case 1:
                                TickerPlant_SMX.CTickerPlantSMXScripInfo l_objTPSMXScripInfo = new TickerPlant_SMX.CTickerPlantSMXScripInfo();
                                int l_nFTCode = Convert.ToInt32(l_strParams[2]);
                                int l_nInstrumentType = Convert.ToInt32(l_strParams[3]);
                                int l_nStrike = Convert.ToInt32(l_strParams[4]);
                                byte[] l_pbyScripKey = System.Text.Encoding.ASCII.GetBytes(l_strParams[6]);
                                int l_nExpDt = Convert.ToInt32(l_strParams[5]);
                                // Failure is logged and returns before any hash count or window.
                                if (-1 == m_objSMXDataInfo.GetSMXFAOScripInfo(l_nFTCode, l_nInstrumentType, l_nStrike, l_nExpDt, l_pbyScripKey, l_objTPSMXScripInfo))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "GetTimeSalesKeyDetails()", "GetSMXFAOScripInfo() Failed.", 1);
                                    return;
                                }

                                l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTPSMXScripInfo.m_objSMXFAOScripDetail.m_btDescription);

                                // Detail is exchange|FT code|description.
                                l_strbldrKeyInfo.Append(l_nExchange.ToString() + '|' + l_nFTCode.ToString() + '|' + l_strSymbol);
                                break;
                        }
                        break;
                    // DCE
                    case 57:
                        // Exchange 57 reads [2] FT code and [3] scrip key text.
                        switch (l_nSegment)
                        {
                            case 1:
                                int l_nFTCode = Convert.ToInt32(l_strParams[2]);
                                byte[] l_pbyScripKey = System.Text.Encoding.ASCII.GetBytes(l_strParams[3]);
                                TickerPlant_DCE.CTickerPlantDCEScripInfo l_objTPDCEScripInfo = new TickerPlant_DCE.CTickerPlantDCEScripInfo();
                                // A failed lookup is only logged, and the description and starting
                                // expiry may be defaults.
                                if (-1 == m_objDCEDataInfo.GetDCEFAOScripInfo(l_nFTCode, l_pbyScripKey, l_objTPDCEScripInfo))
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " ApplyTimeAndSalesForWebPages()", " GetDCEFAOScripInfo() Failed.", 1);

                                l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTPDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btDescription);

                                int l_nExpDt = l_objTPDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate;
                                // GetExpiryDate may overwrite the looked-up expiry through ref, so
                                // the detail shows the value left after that call.
                                m_objDCEDataInfo.GetExpiryDate(l_nFTCode, l_pbyScripKey, ref l_nExpDt);

                                l_strDesc = l_strParams[3].ToString();
                                // Takes the text after the last ':' and turns backslashes into
                                // spaces. For example, "A:B\C" gives "B C". With no ':',
                                // LastIndexOf returns -1 and the whole text is used.
                                string l_strInstrumentId = l_strDesc.Substring(l_strDesc.LastIndexOf(':') + 1).Replace('\\', ' ');
                                // Detail is exchange|FT code|expiry|description|instrument id.
                                l_strbldrKeyInfo.Append(l_nExchange.ToString() + '|' + l_nFTCode.ToString() + '|' + l_nExpDt.ToString() + '|' + l_strSymbol + '|' + l_strInstrumentId);
                                break;
                        }
                        break;

                    // COMEX
                    case 5:
                        // Exchange 5 segment 1 adds a trading-session tag taken from the looked-up
                        // session indicator.
                        switch (l_nSegment)
                        {
                            case 1:
                                int l_nFTCode = Convert.ToInt32(l_strParams[2]);


                                byte[] l_pbyScripKey = System.Text.Encoding.ASCII.GetBytes(l_strParams[3]);

                                TickerPlant_COMEX.CTickerPlantCOMEXScripInfo l_objTPCOMEXFAOScripInfo = new TickerPlant_COMEX.CTickerPlantCOMEXScripInfo();
                                if (-1 == m_objCOMEXDataInfo.GetCOMEXFAOScripInfo(l_nFTCode, l_pbyScripKey, ref l_objTPCOMEXFAOScripInfo))
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " ApplyTimeAndSalesForWebPages()", " GetCOMEXFAOScripInfo() Failed.", 1);

                                l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTPCOMEXFAOScripInfo.m_objTickerPlantCOMEXScripDetail.m_btSymbol);
                                l_nSessionIndicator = Convert.ToInt32(l_objTPCOMEXFAOScripInfo.m_objTickerPlantCOMEXScripDetail.m_nSessionIndicator);
                                // Indicator 2 maps to "ETH" and 1 maps to "RTH". Any other value
                                // leaves the tag empty, so the description ends with a trailing
                                // space.
                                if (l_nSessionIndicator == 2)
                                {
                                    l_strSessionValue = "ETH";
                                }
                                else if (l_nSessionIndicator == 1)
                                {
                                    l_strSessionValue = "RTH";
                                }


                                // These bytes are built from the same field [3] as the scrip key
                                // and are used only for the expiry query.
                                byte[] l_pISIN = System.Text.Encoding.ASCII.GetBytes(l_strParams[3]);

                                int l_nExpDt = l_objTPCOMEXFAOScripInfo.m_objTickerPlantCOMEXScripDetail.m_nExpiryDate;
                                // As in the exchange 57 branch, the expiry may be replaced through
                                // ref before it is used.
                                m_objCOMEXDataInfo.GetExpiryDate(l_nFTCode, l_pISIN, ref l_nExpDt);

                                l_strDesc = l_strParams[3].ToString();
                                string l_strInstrumentId = l_strDesc.Substring(l_strDesc.LastIndexOf(':') + 1).Replace('\\', ' ');
                                // Example: symbol "S", field [3] "P:Q" and indicator 1 give
                                // "5|FT|expiry|S Q RTH|Q". The instrument id appears twice.
                                l_strbldrKeyInfo.Append(l_nExchange.ToString() + '|' + l_nFTCode.ToString() + '|' + l_nExpDt.ToString() + '|' + l_strSymbol + ' ' + l_strInstrumentId + ' ' + l_strSessionValue + '|'
                                             + l_strInstrumentId);

                                break;

                        }
                        break;
                    // NYMEX
                    case 8:
                        // Exchange 8 follows the exchange 5 pattern but adds no trailing
                        // instrument id field.
                        switch (l_nSegment)
                        {
                            case 1:
                                int l_nFTCode = Convert.ToInt32(l_strParams[2]);

                                byte[] l_pbyScripKey = System.Text.Encoding.ASCII.GetBytes(l_strParams[3]);

                                TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo l_objTPNYMEXFAOScripInfo = new TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo();
                                // A failed lookup is only logged, and its default values flow into
                                // the detail.
                                if (-1 == m_objNYMEXDataInfo.GetNYMEXFAOScripInfo(l_nFTCode, l_pbyScripKey, ref l_objTPNYMEXFAOScripInfo))
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " ApplyTimeAndSalesForWebPages()", " GetCOMEXFAOScripInfo() Failed.", 1);

                                l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTPNYMEXFAOScripInfo.m_objTickerPlantNYMEXScripDetail.m_btSymbol);
                                int l_nExpDt = l_objTPNYMEXFAOScripInfo.m_objTickerPlantNYMEXScripDetail.m_nExpiryDate;

                                byte[] l_pISIN = System.Text.Encoding.ASCII.GetBytes(l_strParams[3]);

                                // The expiry may be replaced through ref before the detail is
                                // built.
                                m_objNYMEXDataInfo.GetExpiryDate(l_nFTCode, l_pISIN, ref l_nExpDt);
                                l_nSessionIndicator = Convert.ToInt32(l_objTPNYMEXFAOScripInfo.m_objTickerPlantNYMEXScripDetail.m_nSessionIndicator);
                                // Indicator 1 maps to "RTH" and 2 maps to "ETH". Any other value
                                // leaves the tag empty.
                                if (l_nSessionIndicator == 1)
                                {
                                    l_strSessionValue = "RTH";
                                }
                                else if (l_nSessionIndicator == 2)
                                {
                                    l_strSessionValue = "ETH";
                                }

                                l_strDesc = l_strParams[3].ToString();
                                string l_strInstrumentId = l_strDesc.Substring(l_strDesc.LastIndexOf(':') + 1).Replace('\\', ' ');
                                // Detail is exchange|FT code|expiry|symbol, instrument id and
                                // session joined by spaces.
                                l_strbldrKeyInfo.Append(l_nExchange.ToString() + '|' + l_nFTCode.ToString() + '|' + l_nExpDt.ToString() + '|' + l_strSymbol + ' ' + l_strInstrumentId + ' ' + l_strSessionValue);
                                break;

                        }
                        break;
                    // LME
                    case 7:
                        // Exchange 7 is not split by segment. The segment is passed to the lookup
                        // instead, so any segment value reaches it.
                        TickerPlant_LME.CTickerPlantLMEScripInfo l_objTPLMEScripInfo = new TickerPlant_LME.CTickerPlantLMEScripInfo();
                        int l_nFTCodeLME = Convert.ToInt32(l_strParams[2]);
                        byte[] l_pbyScripKeyLME = System.Text.Encoding.ASCII.GetBytes(l_strParams[3]);

                        // A failed lookup is logged and returns before any count or window.
                        if (-1 == m_objLMEDataInfo.GetLMEScripInfo(l_nSegment, l_nFTCodeLME, l_pbyScripKeyLME, ref l_objTPLMEScripInfo))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "ApplyTimeAndSalesForWebPages()", "GetLMEMetalScripInfo() Failed.", 1);
                            return;
                        }

                        // When the info object is null, the detail stays empty, but the window is
                        // still opened.
                        if (l_objTPLMEScripInfo != null)
                        {
                            l_strScripId = CCommonFunctions.RemoveTrailingNullChar(l_objTPLMEScripInfo.m_objScripDetail.m_btSymbolDetailInfo);
                            string l_strScripTicker = l_strScripId;

                            // Detail is exchange|segment|FT code|symbol detail text from the
                            // lookup.
                            l_strbldrKeyInfo.Append(l_nExchange.ToString() + '|' + l_nSegment.ToString() + '|' + l_nFTCodeLME.ToString() + '|' + l_strScripTicker);
                        }
                        break;

                    // ACE
                    case 60:

                        switch (l_nSegment)
                        {
                            case 1:
                                // Layout used here: [2] FT code, [3] underlying, [4] scrip key.
                                int l_nFTCode = Convert.ToInt32(l_strParams[2]);

                                byte[] l_pAceScripKey = System.Text.Encoding.ASCII.GetBytes(l_strParams[4]);
                                byte[] l_pAceUnderlying = System.Text.Encoding.ASCII.GetBytes(l_strParams[3]);
                                // The symbol and underlying are taken from the key's own text, not
                                // from the lookup.
                                l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_pAceScripKey);
                                string l_strUnderlying = CCommonFunctions.RemoveTrailingNullChar(l_pAceUnderlying);
                                TickerPlant_ACE.CTickerPlantACEScripInfo l_objLorvaDexACEScripInfo = new TickerPlant_ACE.CTickerPlantACEScripInfo();
                                // The info object is passed by value. A failure is only logged,
                                // and the expiry below may be a default.
                                if (-1 == m_objACEDataInfo.GetACEFAOScripInfo(l_nFTCode, l_pAceScripKey, l_pAceUnderlying, l_objLorvaDexACEScripInfo))
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " ApplyTimeAndSalesForWebPages()", " GetACEFAOScripInfo() Failed.", 1);

                                // Detail is exchange|segment|FT code|underlying|symbol|expiry.
                                // Only the expiry comes from the lookup.
                                l_strbldrKeyInfo.Append(l_nExchange.ToString() + '|' + l_nSegment.ToString() + '|' + l_nFTCode.ToString() + '|' + l_strUnderlying + '|' + l_strSymbol + '|' + l_objLorvaDexACEScripInfo.m_objScripDetail.m_nExpiryDate);
                                break;
                        }

                        break;
                    // NSEL
                    case 40:
                        switch (l_nSegment)
                        {
                            case 1:
                                // Layout used here: [2] FT code, [3] CP flag, [4] scrip key. The
                                // underlying text is the scrip key itself.
                                int l_nFTCode = Convert.ToInt32(l_strParams[2]);
                                byte[] l_pAceScripKey = System.Text.Encoding.ASCII.GetBytes(l_strParams[4]);
                                int l_nCPFlag = Convert.ToInt32(l_strParams[3]);
                                string l_strUnderlying = CCommonFunctions.RemoveTrailingNullChar(l_pAceScripKey);
                                TickerPlant_NSEL.CTickerPlantNSELScripInfo l_objLorvaDexNSELScripInfo = new TickerPlant_NSEL.CTickerPlantNSELScripInfo();

                                // A failure is only logged. The detail is built from key fields
                                // alone, so it does not depend on this lookup's result.
                                if (-1 == m_objNSELDataInfo.GetNSELSPOTScripInfo(l_nFTCode, l_nCPFlag, l_pAceScripKey, l_objLorvaDexNSELScripInfo))
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " ApplyTimeAndSalesForWebPages()", " GetNSELSPOTScripInfo() Failed.", 1);

                                // Detail is exchange|segment|FT code|CP flag|underlying.
                                l_strbldrKeyInfo.Append(l_nExchange.ToString() + '|' + l_nSegment.ToString() + '|' + l_nFTCode.ToString() + '|' + l_nCPFlag.ToString() + '|' + l_strUnderlying);
                                break;
                        }

                        break;
                    // Unlisted exchanges add no detail but still reach the hash update and window
                    // creation.
                    default:
                        break;
                }

                // Counts how many windows were opened per final key. When the key is already
                // present, only the count changes and the first detail string is kept.
                if (m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
                {
                    TickerPlant_Global.tagInfoFeedTimeNSalesKeyDetailInfo l_objtpTimeNsalesKeyinfo = (TickerPlant_Global.tagInfoFeedTimeNSalesKeyDetailInfo)m_objHashTimeNSalesKeyInfo[l_strKey];
                    // The entry is copied out, incremented and stored back, so the new count is
                    // kept whether the entry type is a struct or a class.
                    l_objtpTimeNsalesKeyinfo.m_nSameKeyCount += 1;
                    m_objHashTimeNSalesKeyInfo[l_strKey] = l_objtpTimeNsalesKeyinfo;
                }
                else
                {
                    TickerPlant_Global.tagInfoFeedTimeNSalesKeyDetailInfo l_objtpTimeNsalesKeyinfo = new TickerPlant_Global.tagInfoFeedTimeNSalesKeyDetailInfo();
                    // A first window for a key starts the count at 1 and records the detail built
                    // above.
                    l_objtpTimeNsalesKeyinfo.m_nSameKeyCount = 1;
                    l_objtpTimeNsalesKeyinfo.m_strKeyDetail = l_strbldrKeyInfo.ToString();
                    m_objHashTimeNSalesKeyInfo.Add(l_strKey, l_objtpTimeNsalesKeyinfo);
                }

                // The form receives the final key, the caller's contract type and the detail text.
                // The last two arguments are fixed at 0.
                TickerPlant_UI.CFrmTimeSales frmTimeSales = new TickerPlant_UI.CFrmTimeSales(l_strKey, f_nContractType, l_strbldrKeyInfo.ToString(), 0, 0);


                // Primes the new form for its key before it is attached to the live message chain.
                ProcessTimeNSellsInfo(frmTimeSales, l_strKey);
                // The first form starts the multicast delegate, and each later form is combined
                // onto it. A single invocation then reaches every open time-and-sales form's
                // ProcessMessage.
                if (m_objMasterDelegateToPumpData == null)
                {
                    m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(frmTimeSales.ProcessMessage);
                }
                else
                {
                    CMDITerminalApp.m_objDelegateToPumpData m_objDelegateTemp = new m_objDelegateToPumpData(frmTimeSales.ProcessMessage);
                    m_objMasterDelegateToPumpData += m_objDelegateTemp;
                }
                // Besides the shared UI events, the time-and-sales form's delete, drag-drop, link,
                // unlink and CSV events are routed to handlers on this class.
                AttachUIFormEvents(frmTimeSales);
                frmTimeSales.BcastDeleteRequestevent += new TickerPlant_UI.CFrmTimeSales.BcastDeleteRequest(l_objFrmTimeSales_BcastDeleteRequestevent);
                frmTimeSales.m_EvntProcessTimeSalesOnDragDrop += new TickerPlant_UI.CFrmTimeSales.m_DelProcessTimeSalesOnDragDrop(l_objFrmTimeSales_m_EvntProcessTimeSalesOnDragDrop);
                frmTimeSales.m_eventLinked +=
                   new TickerPlant_UI.CFrmTimeSales.m_DelLinked(f_objfrm_m_eventBtnClickLinked);
                frmTimeSales.m_eventUnlinked +=
                    new TickerPlant_UI.CFrmTimeSales.m_DelUnlinked(f_objfrm_m_eventBtnClickUnlinked);

                frmTimeSales.m_objEventGetCSVString +=
                  new TickerPlant_UI.CFrmTimeSales.m_objGetCSVString(l_objFrmTimeAndSales_m_objEventGetCSVString);



                frmTimeSales.StartPosition = FormStartPosition.CenterScreen;
                // Setting MdiParent before Show makes the form open as a child inside this window,
                // centred as set just above.
                frmTimeSales.MdiParent = this;
                frmTimeSales.Show();

            }
            catch (Exception)
            {
                // Any exception in parsing, lookup, form creation or wiring lands here and is only
                // logged. The caller gets no signal, and any count already added to the hash
                // stays.
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "ApplyTimeAndSalesForWebPages()", "ApplyTimeAndSalesForWebPages() failed.", 1);
            }
        }
    }
}
