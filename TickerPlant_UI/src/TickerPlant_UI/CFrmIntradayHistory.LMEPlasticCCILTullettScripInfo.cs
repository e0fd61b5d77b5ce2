/*
 * Turns linked lists of scrip records from several feeds into rows of the form's seven-column grid
 * table: exchange, symbol, instrument, date, expiry, strike and option type. Each Display method
 * walks its list by index and casts each node to that feed's scrip-info type. It skips nodes whose
 * m_nFTCode is zero, builds a display symbol from trimmed byte fields, and appends one row to
 * m_objDataTable. Each time a row is added, the caller's key f_strKey is appended to
 * m_objArrayGridViewDataList in the same step, so the two collections grow together. The LME and
 * MCX-SX methods also ask m_eventGetTimeStamp for the packet time and hide contracts whose expiry
 * has passed; every method returns 0.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmIntradayHistory : frmUIBase
    {
        /// <summary>
        /// Adds one grid row per LME plastics node that has a nonzero m_nFTCode and an instrument
        /// name matching one of the six switch cases; any other name adds nothing. Forward and
        /// warehouse rows carry no expiry, strike or option type. OPTION and TAPO rows appear only
        /// while their expiry lies after the packet time, and then carry all three. Each node must
        /// be a CTickerPlantLMEScripInfo, since the cast below is unchecked.
        /// </summary>
        private short DisplayLMEPlasticScripInfo(CLINKLIST f_objLMEPlasticScripInfo, string f_strKey)
        {
            // These locals are declared once, outside the loop, and reused for every node; each
            // switch case sets every column value it writes, so a row never shows a previous
            // node's strike or option type.
            string v_strExchange = "";
            string v_strInstrumentSymbol = "";
            string v_strInstrument = "";
            string v_strDate = "";
            string v_strExpiryDate = "";
            string v_strStrikePrice = "";
            string v_strOptionType = "";

            int v_nPacketTime = 0;
            // Base date for expiry seconds in the OPTION and TAPO cases. "01/01/1980" reads the
            // same under day-first and month-first culture settings, so Convert.ToDateTime gives
            // the same date either way.
            DateTime v_MitraTime = Convert.ToDateTime("01/01/1980");
            DateTime v_dtLTT = Convert.ToDateTime("01/01/1980");

            string v_strLTTDate = "";

            // With no handler attached, v_nPacketTime stays 0 and v_dtLTT stays at the base date,
            // so every option with a nonzero expiry compares as unexpired and is listed.
            if (m_eventGetTimeStamp != null)
            {
                // Fetched once before the loop, so every node in this list is judged against the
                // same packet time.
                m_eventGetTimeStamp(ref v_nPacketTime);
            }

            // Packet time counts seconds from the same 1980 base as v_MitraTime, so both sides of
            // the expiry comparison share one origin; the time of day is kept in v_dtLTT.
            v_dtLTT = v_dtLTT.AddSeconds(v_nPacketTime);

            Int32 iDiff = 0;

            // This instance is replaced by the cast on the first iteration. The list must hold
            // only this type, because the cast throws InvalidCastException for any other node
            // type.
            TickerPlant_LME.CTickerPlantLMEScripInfo v_objLMEScriptInfo = new TickerPlant_LME.CTickerPlantLMEScripInfo();

            for (int i = 0; i < f_objLMEPlasticScripInfo.GetNoOfNodes(); i++)
            {
                object nTempData;
                nTempData = f_objLMEPlasticScripInfo.GetNode(i);

                v_objLMEScriptInfo = (TickerPlant_LME.CTickerPlantLMEScripInfo)nTempData;

                // Reset for each node. An option whose expiry field is 0 then keeps iDiff at 0 and
                // is not listed, instead of reusing the previous node's comparison result.
                iDiff = 0;

                if (v_objLMEScriptInfo.m_objScripDetail.m_nFTCode != 0)
                {
                    // Session indicator values 1 to 7 become the segment word that ends the
                    // symbol. Any other value leaves v_strSeg empty, and the symbol then ends with
                    // a trailing space.
                    Int32 v_nSegment = v_objLMEScriptInfo.m_objScripDetail.m_nSessionIndicator;
                    string v_strSeg = "";

                    if (v_nSegment == 5)
                    {
                        v_strSeg = "ADMINISTRATION";
                    }
                    else if (v_nSegment == 3)
                    {
                        v_strSeg = "INTER OFFICE";
                    }
                    else if (v_nSegment == 4)
                    {
                        v_strSeg = "REPORT";
                    }
                    else if (v_nSegment == 2)
                    {
                        v_strSeg = "SELECT";
                    }
                    else if (v_nSegment == 6)
                    {
                        v_strSeg = "RING";
                    }
                    else if (v_nSegment == 7)
                    {
                        v_strSeg = "KERB";
                    }
                    else if (v_nSegment == 1)
                    {
                        v_strSeg = "RING KERB";
                    }

                    // The trimmed instrument name picks the switch case. The matches are exact and
                    // case-sensitive, so any other spelling falls through and adds no row.
                    string v_strInstName = CCommonFunctions.RemoveTrailingNullChar(v_objLMEScriptInfo.m_objScripDetail.m_btInstrumentName);

                    v_strInstrumentSymbol = "";
                    v_strStrikePrice = "";
                    // Read before the switch because only OPTION and TAPO keep this value; the
                    // forward and warehouse cases clear it to empty before adding their rows.
                    v_strOptionType = CCommonFunctions.RemoveTrailingNullChar(v_objLMEScriptInfo.m_objScripDetail.m_btOptionType);

                    // Every case ends with continue, which closes the switch section and moves to
                    // the next node; nothing after the switch runs for a matched name.
                    switch (v_strInstName)
                    {
                        case "FWD OFFICIAL":
                            {
                                // Replace turns "FWD OFFICIAL" into "  OFFICIAL", and Trim leaves
                                // "OFFICIAL". The symbol then reads "<symbol> <detail> OFFICIAL
                                // <segment>"; for example, session indicator 6 ends it with
                                // "OFFICIAL RING".
                                v_strInstName = v_strInstName.Replace("FWD", " ").Trim();

                                v_strInstrument = CCommonFunctions.RemoveTrailingNullChar(v_objLMEScriptInfo.m_objScripDetail.m_btSymbolDetailInfo);

                                // v_strInstrument briefly holds the symbol-detail text so it can
                                // be placed in the symbol; it is then overwritten with "PLASTIC"
                                // for the Instrument column.
                                v_strInstrumentSymbol = CCommonFunctions.RemoveTrailingNullChar(v_objLMEScriptInfo.m_objScripDetail.m_btSymbol) + " " + v_strInstrument + " " + v_strInstName + " " + v_strSeg;
                                v_strExchange = "LME".ToString();
                                v_strInstrument = "PLASTIC".ToString();
                                v_strDate = "";
                                v_strExpiryDate = "";
                                v_strStrikePrice = "";
                                v_strOptionType = "";

                                // The row and the key are appended together, so the Nth table row
                                // added here matches the Nth key in m_objArrayGridViewDataList.
                                m_objDataTable.Rows.Add(v_strExchange, v_strInstrumentSymbol, v_strInstrument, v_strDate, v_strExpiryDate, v_strStrikePrice, v_strOptionType);
                                m_objArrayGridViewDataList.Add(f_strKey);
                                continue;
                            }

                        case "FWD OUTRIGHT":
                            {
                                // "FWD OUTRIGHT" becomes "OUTRIGHT" in the same way as the
                                // official case.
                                v_strInstName = v_strInstName.Replace("FWD", " ").Trim();

                                v_strInstrument = CCommonFunctions.RemoveTrailingNullChar(v_objLMEScriptInfo.m_objScripDetail.m_btSymbolDetailInfo);

                                // An outright contract whose detail text is exactly "Expired" is
                                // skipped with no row. The other forward cases do not make this
                                // check.
                                if (v_strInstrument == "Expired")
                                {
                                    continue;
                                }

                                v_strInstrumentSymbol = CCommonFunctions.RemoveTrailingNullChar(v_objLMEScriptInfo.m_objScripDetail.m_btSymbol) + " " + v_strInstrument + " " + v_strInstName + " " + v_strSeg;
                                v_strExchange = "LME".ToString();
                                v_strInstrument = "PLASTIC".ToString();
                                v_strDate = "";
                                v_strExpiryDate = "";
                                v_strStrikePrice = "";
                                v_strOptionType = "";

                                m_objDataTable.Rows.Add(v_strExchange, v_strInstrumentSymbol, v_strInstrument, v_strDate, v_strExpiryDate, v_strStrikePrice, v_strOptionType);
                                m_objArrayGridViewDataList.Add(f_strKey);
                                continue;
                            }

                        case "FWD UNOFFICIAL":
                            {
                                // "FWD UNOFFICIAL" becomes "UNOFFICIAL", which is the word shown
                                // in the symbol.
                                v_strInstName = v_strInstName.Replace("FWD", " ").Trim();

                                v_strInstrument = CCommonFunctions.RemoveTrailingNullChar(v_objLMEScriptInfo.m_objScripDetail.m_btSymbolDetailInfo);

                                v_strInstrumentSymbol = CCommonFunctions.RemoveTrailingNullChar(v_objLMEScriptInfo.m_objScripDetail.m_btSymbol) + " " + v_strInstrument + " " + v_strInstName + " " + v_strSeg;
                                v_strExchange = "LME".ToString();
                                v_strInstrument = "PLASTIC".ToString();
                                v_strDate = "";
                                v_strExpiryDate = "";
                                v_strStrikePrice = "";
                                v_strOptionType = "";

                                m_objDataTable.Rows.Add(v_strExchange, v_strInstrumentSymbol, v_strInstrument, v_strDate, v_strExpiryDate, v_strStrikePrice, v_strOptionType);
                                m_objArrayGridViewDataList.Add(f_strKey);
                                continue;
                            }

                        case "OPTION":
                            {
                                // An expiry of 0 skips the comparison; iDiff then stays at its
                                // reset value of 0, and the option is not listed.
                                if (v_objLMEScriptInfo.m_objScripDetail.m_nExpiryDate != 0)
                                {
                                    // Expiry seconds count from the same base as the packet time.
                                    // The "dd MMM yyyy" format, upper-cased, gives a two-digit
                                    // day, the month abbreviation and the year, separated by
                                    // spaces. This text is also the Expiry column value.
                                    DateTime MitraOptExp = v_MitraTime.AddSeconds(v_objLMEScriptInfo.m_objScripDetail.m_nExpiryDate);
                                    v_strExpiryDate = MitraOptExp.ToString("dd MMM yyyy").ToUpper();
                                    // Parsing the formatted text back drops the time of day, so
                                    // ExpMonth is midnight at the start of the expiry day. Both
                                    // the formatting and the parse use the current culture's month
                                    // names.
                                    DateTime ExpMonth = Convert.ToDateTime(v_strExpiryDate);
                                    DateTime CurrentDate = v_dtLTT.Date;
                                    v_strLTTDate = CurrentDate.ToString();
                                    DateTime LTTDATE = Convert.ToDateTime(v_strLTTDate);
                                    // v_dtLTT still carries its time of day. On the expiry day
                                    // itself, any packet time after midnight compares greater, so
                                    // the option is dropped. Only contracts expiring on a later
                                    // day give a negative result; for example, a packet at noon
                                    // two days before expiry gives -1, and a row is added.
                                    iDiff = v_dtLTT.CompareTo(ExpMonth);
                                }

                                // The result is negative only when the comparison above ran and
                                // the packet time was earlier than the expiry. A zero expiry or a
                                // past expiry adds no row.
                                if (iDiff < 0)
                                {
                                    v_strInstrument = CCommonFunctions.RemoveTrailingNullChar(v_objLMEScriptInfo.m_objScripDetail.m_btSymbolDetailInfo);

                                    // OPTION and TAPO keep the unchanged instrument name, so the
                                    // symbol reads "<symbol> <detail> OPTION <segment>" or the
                                    // same with TAPO.
                                    v_strInstrumentSymbol = CCommonFunctions.RemoveTrailingNullChar(v_objLMEScriptInfo.m_objScripDetail.m_btSymbol) + " " + v_strInstrument + " " + v_strInstName + " " + v_strSeg;

                                    // The strike is the third space-separated word of the detail
                                    // text, so that text must contain at least two spaces. Two
                                    // adjacent spaces produce an empty entry. For example, "A B
                                    // C" yields "" at index 2, and the check below then leaves the
                                    // strike empty, while "A B 1200" yields "1200.0000".
                                    string[] x = v_strInstrument.Split(' ');

                                    v_strStrikePrice = x[2].ToString();

                                    if (v_strStrikePrice != "")
                                    {
                                        v_strStrikePrice = v_strStrikePrice + ".0000";
                                    }

                                    v_strExchange = "LME".ToString();
                                    v_strInstrument = "PLASTIC".ToString();
                                    v_strDate = "";
                                    // These two self-assignments keep the expiry text computed
                                    // above and the option type read before the switch for this
                                    // row.
                                    v_strExpiryDate = v_strExpiryDate;
                                    v_strOptionType = v_strOptionType;

                                    m_objDataTable.Rows.Add(v_strExchange, v_strInstrumentSymbol, v_strInstrument, v_strDate, v_strExpiryDate, v_strStrikePrice, v_strOptionType);
                                    m_objArrayGridViewDataList.Add(f_strKey);
                                }
                                continue;
                            }

                        case "TAPO":
                            {
                                // TAPO uses the same expiry comparison, strike parsing and row
                                // layout as OPTION; only the instrument name in the symbol
                                // differs.
                                if (v_objLMEScriptInfo.m_objScripDetail.m_nExpiryDate != 0)
                                {
                                    DateTime MitraOptExp = v_MitraTime.AddSeconds(v_objLMEScriptInfo.m_objScripDetail.m_nExpiryDate);
                                    v_strExpiryDate = MitraOptExp.ToString("dd MMM yyyy").ToUpper();
                                    DateTime expMonth = Convert.ToDateTime(v_strExpiryDate);
                                    DateTime currentDate = v_dtLTT.Date;
                                    v_strLTTDate = currentDate.ToString();
                                    iDiff = v_dtLTT.CompareTo(expMonth);
                                }

                                if (iDiff < 0)
                                {
                                    v_strInstrument = CCommonFunctions.RemoveTrailingNullChar(v_objLMEScriptInfo.m_objScripDetail.m_btSymbolDetailInfo);

                                    v_strInstrumentSymbol = CCommonFunctions.RemoveTrailingNullChar(v_objLMEScriptInfo.m_objScripDetail.m_btSymbol) + " " + v_strInstrument + " " + v_strInstName + " " + v_strSeg;

                                    // The detail text must again contain at least three
                                    // space-separated entries, and y[2] supplies the strike text.
                                    string[] y = v_strInstrument.Split(' ');

                                    v_strStrikePrice = y[2].ToString();

                                    if (v_strStrikePrice != "")
                                    {
                                        v_strStrikePrice = v_strStrikePrice + ".0000";
                                    }

                                    v_strExchange = "LME".ToString();
                                    v_strInstrument = "PLASTIC".ToString();
                                    v_strDate = "";
                                    v_strExpiryDate = v_strExpiryDate;
                                    v_strOptionType = v_strOptionType;
                                    m_objDataTable.Rows.Add(v_strExchange, v_strInstrumentSymbol, v_strInstrument, v_strDate, v_strExpiryDate, v_strStrikePrice, v_strOptionType);
                                    m_objArrayGridViewDataList.Add(f_strKey);
                                }
                                continue;
                            }

                        // Warehouse rows are added with no expiry check and no strike or option
                        // type; the unchanged name "WAREHOUSE" appears in the symbol before the
                        // segment word.
                        case "WAREHOUSE":
                            {
                                v_strInstrument = CCommonFunctions.RemoveTrailingNullChar(v_objLMEScriptInfo.m_objScripDetail.m_btSymbolDetailInfo);

                                v_strInstrumentSymbol = CCommonFunctions.RemoveTrailingNullChar(v_objLMEScriptInfo.m_objScripDetail.m_btSymbol) + " " + v_strInstrument + " " + v_strInstName + " " + v_strSeg;
                                v_strExchange = "LME".ToString();
                                v_strInstrument = "PLASTIC".ToString();
                                v_strDate = "";
                                v_strExpiryDate = "";
                                v_strStrikePrice = "";
                                v_strOptionType = "";

                                m_objDataTable.Rows.Add(v_strExchange, v_strInstrumentSymbol, v_strInstrument, v_strDate, v_strExpiryDate, v_strStrikePrice, v_strOptionType);
                                m_objArrayGridViewDataList.Add(f_strKey);
                                continue;
                            }
                    }
                }
            }

            // Returns 0 in every case; the caller is not told how many nodes were skipped.
            return 0;
        }

        /// <summary>
        /// Lists MCX-SX scrips that have not expired as of the packet time, including those
        /// expiring on that day. Nodes of any type other than CTickerPlantMCXSEScripInfo are
        /// skipped rather than cast, and nodes with a zero m_nFTCode add no row.
        /// </summary>
        private short DisplayMCXSEScripInfo(CLINKLIST f_objMCXSEScripInfo, string f_strKey)
        {
            string v_strExchange = "";
            string v_strInstrumentSymbol = "";
            string v_strInstrument = "";
            string v_strDate = "";
            string v_strExpiryDate = "";
            string v_strStrikePrice = "";
            string v_strOptionType = "";

            for (int i = 0; i < f_objMCXSEScripInfo.GetNoOfNodes(); i++)
            {
                object nTempData;
                nTempData = f_objMCXSEScripInfo.GetNode(i);

                // A fresh instance is created only to get the type for the comparison. Because the
                // check is exact GetType equality, a node of a subclass is skipped too.
                TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo v_objTickerPlantMCXSEScripInfo = new TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo();

                if (nTempData.GetType() == v_objTickerPlantMCXSEScripInfo.GetType())
                {
                    // Expiry seconds count from the Unix epoch, while packet time counts from the
                    // 1980 base. Both dates are recreated for each node, so the AddSeconds on
                    // dtLTTTime does not build up across iterations.
                    DateTime m_MitraTime = new DateTime(1970, 1, 1);
                    DateTime dtLTTTime = new DateTime(1980, 1, 1);

                    v_strExpiryDate = "";

                    int v_nPacketTime = 0;
                    string v_strLTTDate = "";

                    // This call is made again for each matching node, so different nodes can be
                    // compared against different packet times if the handler's value changes
                    // during the loop. With no handler, the packet time is 0 and dtLTTTime stays
                    // at the 1980 base.
                    if (m_eventGetTimeStamp != null)
                    {
                        m_eventGetTimeStamp(ref v_nPacketTime);
                    }

                    v_objTickerPlantMCXSEScripInfo = (TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo)nTempData;

                    // Both branches leave v_strOptionType equal to the trimmed field; "XX" is
                    // cleared to empty only when the row is built below.
                    if (CCommonFunctions.RemoveTrailingNullChar(v_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btOptionType) != "XX")
                    {
                        v_strOptionType = CCommonFunctions.RemoveTrailingNullChar(v_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btOptionType);
                    }
                    else
                    {
                        v_strOptionType = "XX";
                    }

                    v_strStrikePrice = "";

                    // The strike is stored scaled by 10000, and a zero strike leaves the column
                    // empty. For example, 745000 / 10000.0 = 74.5, which displays as "74.50", and
                    // 745678 gives 74.5678, which "0.00" rounds to "74.57".
                    if (v_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice != 0)
                    {
                        v_strStrikePrice = Math.Round(v_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice / 10000.0, 4).ToString("0.00");
                    }

                    if (v_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nFTCode != 0)
                    {
                        // The expiry is taken from m_nOriginalExpiryDate and formatted as
                        // "ddMMMyyyy", upper-cased, with no spaces; the same text goes into both
                        // the symbol and the Expiry column.
                        DateTime expireDate = m_MitraTime.AddSeconds(v_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nOriginalExpiryDate);
                        v_strExpiryDate = expireDate.ToString("ddMMMyyyy").ToUpper();

                        // Parsing the text back gives the expiry day at midnight under the current
                        // culture. .Date is applied to both sides below, so only calendar days are
                        // compared.
                        DateTime API_ExpDate = Convert.ToDateTime(v_strExpiryDate);

                        dtLTTTime = dtLTTTime.AddSeconds(v_nPacketTime);
                        DateTime MCXSElttdate = dtLTTTime.Date;
                        v_strLTTDate = MCXSElttdate.ToString();

                        DateTime MCXSE_Date = Convert.ToDateTime(v_strLTTDate);

                        // The comparison is between dates only, so a packet on the expiry day
                        // gives 0 and the row is still listed. The LME options, by contrast,
                        // compare the full packet time.
                        Int32 nDiff = dtLTTTime.Date.CompareTo(API_ExpDate.Date);

                        // A positive result, meaning the packet day is after the expiry day, adds
                        // nothing for this node.
                        if (nDiff < 0 || nDiff == 0)
                        {
                            v_strExchange = "MCX-SX".ToString();
                            v_strInstrument = "CDS".ToString();
                            v_strDate = "";
                            v_strStrikePrice = v_strStrikePrice;

                            if (v_strOptionType == "XX")
                            {
                                // An option type of "XX" is blanked so that neither the symbol nor
                                // the Option column shows it.
                                v_strOptionType = "";
                            }

                            // The symbol is "<underlying> <expiry> <strike> <option type>". When
                            // the strike and option type are empty, their separators remain,
                            // leaving trailing spaces after the expiry.
                            v_strInstrumentSymbol = CCommonFunctions.RemoveTrailingNullChar(v_objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btNameofUnderlyingCommodity) + " " + v_strExpiryDate + " " + v_strStrikePrice + " " + v_strOptionType;
                            m_objDataTable.Rows.Add(v_strExchange, v_strInstrumentSymbol, v_strInstrument, v_strDate, v_strExpiryDate, v_strStrikePrice, v_strOptionType);
                            m_objArrayGridViewDataList.Add(f_strKey);
                        }
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Adds one row per node with a nonzero m_nFTCode, with exchange CCIL and instrument NDSOM.
        /// The symbol is built from the short description, a two-letter instrument prefix, a type
        /// label, the maturity date, the market and book fields, and the settlement term when that
        /// term is recognised. The date, expiry, strike and option columns are left empty.
        /// </summary>
        private short DisplayCCILRBINDSOMScripInfo(CLINKLIST f_objLinkListCCILRBINDSOMScripInfo, string f_strKey)
        {
            string v_strExchange = "";
            string v_strInstrumentSymbol = "";
            string v_strInstrument = "";
            string v_strDate = "";
            string v_strExpiryDate = "";
            string v_strStrikePrice = "";
            string v_strOptionType = "";

            for (int i = 0; i < f_objLinkListCCILRBINDSOMScripInfo.GetNoOfNodes(); i++)
            {
                object nTempData;
                nTempData = f_objLinkListCCILRBINDSOMScripInfo.GetNode(i);
                TickerPlant_CCIL.CTickerPlantCCILRBINDSOMScripInfo v_objScripDetail = new TickerPlant_CCIL.CTickerPlantCCILRBINDSOMScripInfo();
                v_objScripDetail = (TickerPlant_CCIL.CTickerPlantCCILRBINDSOMScripInfo)nTempData;

                if (v_objScripDetail.m_objTickerPlantCCILRBINDSOMScripDetail.m_nFTCode != 0)
                {
                    v_strExchange = "CCIL".ToString();
                    v_strInstrument = "NDSOM".ToString();

                    // Only the first two characters of the trimmed instrument field are kept, so
                    // that field must hold at least two characters or Substring throws
                    // ArgumentOutOfRangeException.
                    string v_strInstIdentity = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrument).Substring(0, 2);

                    DateTime dtExpireTime = Convert.ToDateTime("01/01/1980");
                    // Maturity seconds count from the 1980 base. The date is shown upper-cased in
                    // "ddMMMyyyy" form inside the symbol only, not in the Expiry column.
                    dtExpireTime = dtExpireTime.AddSeconds(v_objScripDetail.m_objTickerPlantCCILRBINDSOMScripDetail.m_nMaturityDate);
                    DateTime dt = dtExpireTime.Date;
                    string dtMaturityDate = dt.ToString("ddMMMyyyy").ToUpper();
                    string v_strInsShortDesp = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentShortDescription);

                    // The instrument type comes from the message header, not the scrip detail.
                    // Type 1 gives the label NDSOM and type 2 gives NDS CALL MONEY; any other
                    // value leaves the label empty, which puts two adjacent spaces in the symbol.
                    Int32 Inst_type = v_objScripDetail.m_objTickerPlantMsgHeader.m_nInstrumentType;

                    string v_strInst_Type = "";

                    switch (Inst_type)
                    {
                        case 1:
                            {
                                v_strInst_Type = "NDSOM";
                                break;
                            }

                        case 2:
                            {
                                v_strInst_Type = "NDS CALL MONEY";
                                break;
                            }
                    }

                    string v_strTypeOfMarket = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objTickerPlantCCILRBINDSOMScripDetail.m_btTypeOfMarket); ;
                    string v_strBookIndicator = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objTickerPlantCCILRBINDSOMScripDetail.m_btBookIndicator);

                    // The first two characters of the settlement field map T0, T1 and T2 to T+0,
                    // T+1 and T+2; anything else becomes empty. The same two-character minimum
                    // applies as for the instrument field.
                    string v_strSettlement = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSettlementIndicator).Substring(0, 2);

                    if (v_strSettlement == "T1")
                    {
                        v_strSettlement = "T+1";
                    }
                    else if (v_strSettlement == "T0")
                    {
                        v_strSettlement = "T+0";
                    }
                    else if (v_strSettlement == "T2")
                    {
                        v_strSettlement = "T+2";
                    }
                    else
                    {
                        v_strSettlement = "";
                    }

                    string v_strSymbolType = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSymbolType);

                    if (v_strSettlement == "T+1" || v_strSettlement == "T+0" || v_strSettlement == "T+2")
                    {
                        // A symbol type of "Y" is appended directly onto the short description
                        // with no space, for example "<desc>Y <prefix> NDSOM <maturity> <market>
                        // <book> T+1".
                        if (v_strSymbolType == "Y")
                        {
                            v_strInstrumentSymbol = v_strInsShortDesp + "Y" + " " + v_strInstIdentity + " " + v_strInst_Type + " " + dtMaturityDate + " " + v_strTypeOfMarket + " " + v_strBookIndicator + " " + v_strSettlement;
                        }
                        else
                        {
                            v_strInstrumentSymbol = v_strInsShortDesp + " " + v_strInstIdentity + " " + v_strInst_Type + " " + dtMaturityDate + " " + v_strTypeOfMarket + " " + v_strBookIndicator + " " + v_strSettlement;
                        }
                    }
                    else if (v_strSymbolType == "Y")
                    {
                        // When the settlement code is not recognised, the symbol uses the same
                        // layout but omits the final settlement word, so it does not end with a
                        // stray space.
                        v_strInstrumentSymbol = v_strInsShortDesp + "Y" + " " + v_strInstIdentity + " " + v_strInst_Type + " " + dtMaturityDate + " " + v_strTypeOfMarket + " " + v_strBookIndicator;
                    }
                    else
                    {
                        v_strInstrumentSymbol = v_strInsShortDesp + " " + v_strInstIdentity + " " + v_strInst_Type + " " + dtMaturityDate + " " + v_strTypeOfMarket + " " + v_strBookIndicator;
                    }

                    v_strDate = "";
                    v_strExpiryDate = "";
                    v_strStrikePrice = "";
                    v_strOptionType = "";

                    m_objDataTable.Rows.Add(v_strExchange, v_strInstrumentSymbol, v_strInstrument, v_strDate, v_strExpiryDate, v_strStrikePrice, v_strOptionType);
                    m_objArrayGridViewDataList.Add(f_strKey);
                }
            }

            return 0;
        }

        /// <summary>
        /// Adds one row per node with a nonzero m_nFTCode, with exchange CCIL and instrument CROMS.
        /// The symbol's shape depends on the REPO indicator, and only the "SPCL" form adds the
        /// two-letter instrument prefix at the end.
        /// </summary>
        private short DisplayCCILCROMSScripInfo(CLINKLIST f_objLinkListCCILCROMSScripInfo, string f_strKey)
        {
            string v_strExchange = "";
            string v_strInstrumentSymbol = "";
            string v_strInstrument = "";
            string v_strDate = "";
            string v_strExpiryDate = "";
            string v_strStrikePrice = "";
            string v_strOptionType = "";

            for (int i = 0; i < f_objLinkListCCILCROMSScripInfo.GetNoOfNodes(); i++)
            {
                object nTempData;
                nTempData = f_objLinkListCCILCROMSScripInfo.GetNode(i);

                TickerPlant_CCIL.CTickerPlantCCILCROMSScripInfo v_objScripDetail = new TickerPlant_CCIL.CTickerPlantCCILCROMSScripInfo();
                v_objScripDetail = (TickerPlant_CCIL.CTickerPlantCCILCROMSScripInfo)nTempData;

                if (v_objScripDetail.m_objTickerPlantCCILCROMSScripDetail.m_nFTCode != 0)
                {
                    v_strExchange = "CCIL".ToString();
                    v_strInstrument = "CROMS".ToString();

                    // The prefix is the first two characters of the trimmed instrument-indicator
                    // field, which must therefore hold at least two characters.
                    string v_strInstIdentity = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objTickerPlantCCILCROMSScripDetail.m_btInstrumentIndicator).Substring(0, 2);

                    DateTime dtExpireTime = Convert.ToDateTime("01/01/1980");
                    dtExpireTime = dtExpireTime.AddSeconds(v_objScripDetail.m_objTickerPlantCCILCROMSScripDetail.m_nMaturityDate);
                    DateTime dts = dtExpireTime.Date;
                    string dtMaturityDate = dts.ToString("ddMMMyyyy").ToUpper();
                    string v_strInsShortDesp = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objTickerPlantCCILCROMSScripDetail.m_btInstrumentIdentifier);

                    Int32 Inst_type = v_objScripDetail.m_objTickerPlantMsgHeader.m_nInstrumentType;

                    string v_strMarketIndicator = "";
                    string v_strSettlement = "";

                    switch (Inst_type)
                    {
                        case 1:
                            {
                                v_strMarketIndicator = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objTickerPlantCCILCROMSScripDetail.m_btMarketIndicator);
                                v_strSettlement = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objTickerPlantCCILCROMSScripDetail.m_btBookIndicator);
                                break;
                            }
                        case 2:
                            {
                                v_strMarketIndicator = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objTickerPlantCCILCROMSScripDetail.m_btMarketIndicator);
                                v_strSettlement = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objTickerPlantCCILCROMSScripDetail.m_btBookIndicator);
                                break;
                            }
                    }

                    string v_strTypeOfMarket = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objTickerPlantCCILCROMSScripDetail.m_btMarketIndicator);
                    string v_strBookIndicator = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objTickerPlantCCILCROMSScripDetail.m_btBookIndicator);

                    // Settlement code T1 becomes T+1 and T0 becomes T+0. Unlike the NDS-OM method,
                    // T2 and every other code become empty. The field needs at least two
                    // characters.
                    string v_strSR = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objTickerPlantCCILCROMSScripDetail.m_btSettlementIndicator).Substring(0, 2);
                    string v_sREPOIndicator = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objTickerPlantCCILCROMSScripDetail.m_btREPOIndicator);

                    if (v_strSR == "T1")
                    {
                        v_strSR = "T+1";
                    }
                    else if (v_strSR == "T0")
                    {
                        v_strSR = "T+0";
                    }
                    else
                    {
                        v_strSR = "";
                    }

                    string v_strSymbolType = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objTickerPlantCCILCROMSScripDetail.m_btSymbolType);

                    // Only "SPCL" and "FREE" assign the symbol. For any other REPO indicator,
                    // v_strInstrumentSymbol, which is declared outside the loop, still holds the
                    // previous node's symbol, or empty for the first node, when the row is added.
                    // Examples are "<id> CROMS SPCL T+1 <prefix>" and "<id> CROMS FREE T+0".
                    if (v_sREPOIndicator == "SPCL")
                    {
                        v_strInstrumentSymbol = v_strInsShortDesp + " " + v_strInstrument + " " + v_sREPOIndicator + " " + v_strSR + " " + v_strInstIdentity;
                    }
                    else if (v_sREPOIndicator == "FREE")
                    {
                        v_strInstrumentSymbol = v_strInsShortDesp + " " + v_strInstrument + " " + v_sREPOIndicator + " " + v_strSR;
                    }

                    v_strDate = "";
                    v_strExpiryDate = "";
                    v_strStrikePrice = "";
                    v_strOptionType = "";

                    m_objDataTable.Rows.Add(v_strExchange, v_strInstrumentSymbol, v_strInstrument, v_strDate, v_strExpiryDate, v_strStrikePrice, v_strOptionType);
                    m_objArrayGridViewDataList.Add(f_strKey);
                }
            }

            return 0;
        }

        /// <summary>
        /// Adds one row per node with a nonzero m_nFTCode, with exchange CCIL and instrument NDS
        /// CALL MONEY. The symbol is the trimmed instrument identity followed by the fixed label
        /// and the settlement term.
        /// </summary>
        private short DisplayCCILRBINDSCALLMONEYScripInfo(CLINKLIST f_objLinkListCCILRBINDSCALLMONEYScripInfo, string f_strKey)
        {
            string v_strExchange = "";
            string v_strInstrumentSymbol = "";
            string v_strInstrument = "";
            string v_strDate = "";
            string v_strExpiryDate = "";
            string v_strStrikePrice = "";
            string v_strOptionType = "";

            for (int i = 0; i < f_objLinkListCCILRBINDSCALLMONEYScripInfo.GetNoOfNodes(); i++)
            {
                object nTempData;
                nTempData = f_objLinkListCCILRBINDSCALLMONEYScripInfo.GetNode(i);

                TickerPlant_CCIL.CTickerPlantCCILRBINDSCALLMONEYScripInfo v_objScripDetail = new TickerPlant_CCIL.CTickerPlantCCILRBINDSCALLMONEYScripInfo();
                v_objScripDetail = (TickerPlant_CCIL.CTickerPlantCCILRBINDSCALLMONEYScripInfo)nTempData;

                if (v_objScripDetail.m_objScripDetail.m_nFTCode != 0)
                {
                    v_strExchange = "CCIL".ToString();
                    v_strInstrument = "NDS CALL MONEY";

                    string v_strInstIdentity = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objScripDetail.m_btInstrumentIdentity);
                    string v_strInst_Indicator = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objScripDetail.m_btInstrumentIndicator);

                    DateTime dtExpireTime = Convert.ToDateTime("01/01/1980");
                    dtExpireTime = dtExpireTime.AddSeconds(v_objScripDetail.m_objScripDetail.m_nMaturityDate);
                    DateTime Dt = dtExpireTime.Date;
                    string dtMaturityDate = Dt.ToString("ddMMMyyyy").ToUpper();

                    string v_strInst_Type = "NDS CALL MONEY";

                    // The settlement field needs at least two characters. T0 and T1 are expanded;
                    // any other two-character code is kept as read, so "T2" stays "T2" in the
                    // symbol.
                    string v_strSettlement = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objScripDetail.m_btSettlementIndicator).Substring(0, 2);

                    if (v_strSettlement == "T0")
                    {
                        v_strSettlement = "T+0";
                    }
                    else if (v_strSettlement == "T1")
                    {
                        v_strSettlement = "T+1";
                    }

                    // For example, "<identity> NDS CALL MONEY T+0".
                    v_strInstrumentSymbol = v_strInstIdentity + " " + v_strInst_Type + " " + v_strSettlement;

                    v_strDate = "";
                    v_strExpiryDate = "";
                    v_strStrikePrice = "";
                    v_strOptionType = "";

                    m_objDataTable.Rows.Add(v_strExchange, v_strInstrumentSymbol, v_strInstrument, v_strDate, v_strExpiryDate, v_strStrikePrice, v_strOptionType);
                    m_objArrayGridViewDataList.Add(f_strKey);
                }
            }

            return 0;
        }

        /// <summary>
        /// Adds one row per node with a nonzero m_nFTCode, with exchange CCIL and instrument TREPS.
        /// The symbol is "&lt;CBLO id&gt; TREPS &lt;settlement&gt;".
        /// </summary>
        private short DisplayCCILCBLOScripInfo(CLINKLIST f_objLinkListCCILCBLOScripInfo, string f_strKey)
        {
            string v_strExchange = "";
            string v_strInstrumentSymbol = "";
            string v_strInstrument = "";
            string v_strDate = "";
            string v_strExpiryDate = "";
            string v_strStrikePrice = "";
            string v_strOptionType = "";

            for (int i = 0; i < f_objLinkListCCILCBLOScripInfo.GetNoOfNodes(); i++)
            {
                object nTempData;
                nTempData = f_objLinkListCCILCBLOScripInfo.GetNode(i);

                TickerPlant_CCIL.CTickerPlantCCILCBLOScripInfo v_objScripDetail = new TickerPlant_CCIL.CTickerPlantCCILCBLOScripInfo();
                v_objScripDetail = (TickerPlant_CCIL.CTickerPlantCCILCBLOScripInfo)nTempData;

                if (v_objScripDetail.m_objScripDetail.m_nFTCode != 0)
                {
                    v_strExchange = "CCIL".ToString();
                    v_strInstrument = "TREPS";

                    string v_strInstIdentity = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objScripDetail.m_btCBLOID);

                    string v_strBookIndicator = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objScripDetail.m_btBookIndicator);

                    string v_strSettlement = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objScripDetail.m_btSettlementIndicator);
                    // The first two characters are mapped as in the call-money method: T0 and T1
                    // are expanded, and other codes stay as read. The field needs at least two
                    // characters.
                    string v_strSR = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objScripDetail.m_btSettlementIndicator).Substring(0, 2);

                    if (v_strSR == "T0")
                    {
                        v_strSR = "T+0";
                    }
                    else if (v_strSR == "T1")
                    {
                        v_strSR = "T+1";
                    }

                    v_strInstrumentSymbol = v_strInstIdentity + " " + v_strInstrument + " " + v_strSR;

                    v_strDate = "";
                    v_strExpiryDate = "";
                    v_strStrikePrice = "";
                    v_strOptionType = "";

                    m_objDataTable.Rows.Add(v_strExchange, v_strInstrumentSymbol, v_strInstrument, v_strDate, v_strExpiryDate, v_strStrikePrice, v_strOptionType);
                    m_objArrayGridViewDataList.Add(f_strKey);
                }
            }

            return 0;
        }

        /// <summary>
        /// Adds one row per node with a nonzero m_nFTCode, with exchange CCIL and instrument REPO;
        /// the displayed symbol is the trimmed CCIL symbol alone.
        /// </summary>
        private short DisplayCCILREPOScripInfo(CLINKLIST f_objLinkListCCILREPOScripInfo, string f_strKey)
        {
            string v_strExchange = "";
            string v_strInstrumentSymbol = "";
            string v_strInstrument = "";
            string v_strDate = "";
            string v_strExpiryDate = "";
            string v_strStrikePrice = "";
            string v_strOptionType = "";

            for (int i = 0; i < f_objLinkListCCILREPOScripInfo.GetNoOfNodes(); i++)
            {
                object nTempData;
                nTempData = f_objLinkListCCILREPOScripInfo.GetNode(i);

                TickerPlant_CCIL.CTickerPlantCCILREPOScripInfo v_objScripDetail = new TickerPlant_CCIL.CTickerPlantCCILREPOScripInfo();
                v_objScripDetail = (TickerPlant_CCIL.CTickerPlantCCILREPOScripInfo)nTempData;

                if (v_objScripDetail.m_objScripDetail.m_nFTCode != 0)
                {
                    v_strExchange = "CCIL".ToString();
                    v_strInstrument = "REPO";

                    string v_strInstIdentity = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objScripDetail.m_btCCILSymbol);

                    DateTime dtExpireTime = Convert.ToDateTime("01/01/1980");
                    dtExpireTime = dtExpireTime.AddSeconds(v_objScripDetail.m_objScripDetail.m_nCreationTime);
                    DateTime dt = dtExpireTime.Date;
                    string dtCreationTime = dt.ToString("ddMMMyyyy").ToUpper();

                    // The symbol is only the CCIL symbol, so two nodes with the same symbol
                    // produce two identical rows, each with its own key entry.
                    v_strInstrumentSymbol = v_strInstIdentity;
                    v_strDate = "";
                    v_strExpiryDate = "";
                    v_strStrikePrice = "";
                    v_strOptionType = "";

                    m_objDataTable.Rows.Add(v_strExchange, v_strInstrumentSymbol, v_strInstrument, v_strDate, v_strExpiryDate, v_strStrikePrice, v_strOptionType);
                    m_objArrayGridViewDataList.Add(f_strKey);
                }
            }

            return 0;
        }

        /// <summary>
        /// Works like the REPO method but reads the call scrip detail, and writes CALL in the
        /// Instrument column; the symbol is again the trimmed CCIL symbol alone.
        /// </summary>
        private short DisplayCCILCALLScripInfo(CLINKLIST f_objLinkListCCILCALLScripInfo, string f_strKey)
        {
            string v_strExchange = "";
            string v_strInstrumentSymbol = "";
            string v_strInstrument = "";
            string v_strDate = "";
            string v_strExpiryDate = "";
            string v_strStrikePrice = "";
            string v_strOptionType = "";

            for (int i = 0; i < f_objLinkListCCILCALLScripInfo.GetNoOfNodes(); i++)
            {
                object nTempData;
                nTempData = f_objLinkListCCILCALLScripInfo.GetNode(i);

                TickerPlant_CCIL.CTickerPlantCCILCALLScripInfo v_objScripDetail = new TickerPlant_CCIL.CTickerPlantCCILCALLScripInfo();
                v_objScripDetail = (TickerPlant_CCIL.CTickerPlantCCILCALLScripInfo)nTempData;

                if (v_objScripDetail.m_objCCILCALLScripDetail.m_nFTCode != 0)
                {
                    v_strExchange = "CCIL".ToString();
                    v_strInstrument = "CALL";

                    string v_strInstIdentity = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objCCILCALLScripDetail.m_btCCILSymbol);

                    DateTime dtExpireTime = Convert.ToDateTime("01/01/1980");
                    dtExpireTime = dtExpireTime.AddSeconds(v_objScripDetail.m_objCCILCALLScripDetail.m_nCreationTime);
                    DateTime dt = dtExpireTime.Date;
                    string dtCreationTime = dt.ToString("ddMMMyyyy").ToUpper();

                    v_strInstrumentSymbol = v_strInstIdentity;
                    v_strDate = "";
                    v_strExpiryDate = "";
                    v_strStrikePrice = "";
                    v_strOptionType = "";

                    m_objDataTable.Rows.Add(v_strExchange, v_strInstrumentSymbol, v_strInstrument, v_strDate, v_strExpiryDate, v_strStrikePrice, v_strOptionType);
                    m_objArrayGridViewDataList.Add(f_strKey);
                }
            }

            return 0;
        }

        /// <summary>
        /// Adds one row per node with a nonzero m_nFTCode, with exchange CCIL and instrument FOREX.
        /// The symbol combines a fixed prefix with the exchange and composite symbols.
        /// </summary>
        private short DisplayCCILFOREXSPOTScripInfo(CLINKLIST f_objLinkListCCILFOREXSPOTScripInfo, string f_strKey)
        {
            string v_strExchange = "";
            string v_strInstrumentSymbol = "";
            string v_strInstrument = "";
            string v_strDate = "";
            string v_strExpiryDate = "";
            string v_strStrikePrice = "";
            string v_strOptionType = "";

            for (int i = 0; i < f_objLinkListCCILFOREXSPOTScripInfo.GetNoOfNodes(); i++)
            {
                object nTempData;
                nTempData = f_objLinkListCCILFOREXSPOTScripInfo.GetNode(i);
                TickerPlant_CCIL.CTickerPlantCCILFOREXSpotScripInfo v_objScripDetail = new TickerPlant_CCIL.CTickerPlantCCILFOREXSpotScripInfo();
                v_objScripDetail = (TickerPlant_CCIL.CTickerPlantCCILFOREXSpotScripInfo)nTempData;

                if (v_objScripDetail.m_objTickerPlantScripDetail.m_nFTCode != 0)
                {
                    v_strExchange = "CCIL".ToString();
                    v_strInstrument = "FOREX";

                    string v_strSymbol = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objTickerPlantScripDetail.m_btCompositeSymbol);
                    string v_strSourceCode = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objTickerPlantScripDetail.m_btExchangeSymbol);
                    string v_strSource = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objTickerPlantScripDetail.m_btSource);
                    string v_strTradeType = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objTickerPlantScripDetail.m_btTradeType);

                    string v_strTrdType = "CALL";

                    // The symbol always starts with the fixed word CALL, for example "CALL
                    // <exchange symbol> <composite symbol>".
                    v_strInstrumentSymbol = v_strTrdType + " " + v_strSourceCode + " " + v_strSymbol;

                    v_strDate = "";
                    v_strExpiryDate = "";
                    v_strStrikePrice = "";
                    v_strOptionType = "";

                    m_objDataTable.Rows.Add(v_strExchange, v_strInstrumentSymbol, v_strInstrument, v_strDate, v_strExpiryDate, v_strStrikePrice, v_strOptionType);
                    m_objArrayGridViewDataList.Add(f_strKey);
                }
            }

            return 0;
        }

        /// <summary>
        /// Adds one row per node with a nonzero m_nFTCode, with exchange MoneyMkt and instrument
        /// MONEY. The symbol-info field is used unchanged apart from trimming trailing nulls.
        /// </summary>
        private short DisplayMoneyMarketScripInfo(CLINKLIST f_objLinkListMoneyMarketScripInfo, string f_strKey)
        {
            string v_strExchange = "";
            string v_strInstrumentSymbol = "";
            string v_strInstrument = "";
            string v_strDate = "";
            string v_strExpiryDate = "";
            string v_strStrikePrice = "";
            string v_strOptionType = "";

            for (int i = 0; i < f_objLinkListMoneyMarketScripInfo.GetNoOfNodes(); i++)
            {
                object nTempData;
                nTempData = f_objLinkListMoneyMarketScripInfo.GetNode(i);

                TickerPlant_MoneyMarket.CTickerPlantMoneyMarketScripInfo v_objScripDetail = new TickerPlant_MoneyMarket.CTickerPlantMoneyMarketScripInfo();
                v_objScripDetail = (TickerPlant_MoneyMarket.CTickerPlantMoneyMarketScripInfo)nTempData;

                if (v_objScripDetail.m_objTickerPlantMoneyMarketScripDetail.m_nFTCode != 0)
                {
                    v_strExchange = "MoneyMkt".ToString();
                    v_strInstrumentSymbol = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objTickerPlantMoneyMarketScripDetail.m_btSymbolInfo);
                    v_strInstrument = "MONEY";

                    v_strDate = "";
                    v_strExpiryDate = "";
                    v_strStrikePrice = "";
                    v_strOptionType = "";

                    m_objDataTable.Rows.Add(v_strExchange, v_strInstrumentSymbol, v_strInstrument, v_strDate, v_strExpiryDate, v_strStrikePrice, v_strOptionType);
                    m_objArrayGridViewDataList.Add(f_strKey);
                }
            }

            return 0;
        }

        /// <summary>
        /// Adds one row per node with a nonzero m_nFTCode, with exchange TULLETT and instrument
        /// FWD. The trimmed long description is the whole symbol.
        /// </summary>
        private short DisplayTullettForexFWDScripInfo(CLINKLIST f_objLinkListTullettForexFWDScripInfo, string f_strKey)
        {
            string v_strExchange = "";
            string v_strInstrumentSymbol = "";
            string v_strInstrument = "";
            string v_strDate = "";
            string v_strExpiryDate = "";
            string v_strStrikePrice = "";
            string v_strOptionType = "";

            for (int i = 0; i < f_objLinkListTullettForexFWDScripInfo.GetNoOfNodes(); i++)
            {
                object nTempData;
                nTempData = f_objLinkListTullettForexFWDScripInfo.GetNode(i);

                TickerPlant_Tullett.CTickerPlantTullettScripInfo v_objScripDetail = new TickerPlant_Tullett.CTickerPlantTullettScripInfo();
                v_objScripDetail = (TickerPlant_Tullett.CTickerPlantTullettScripInfo)nTempData;

                if (v_objScripDetail.m_objTickerPlantTullettScripDetail.m_nFTCode != 0)
                {
                    v_strExchange = "TULLETT".ToString();
                    v_strInstrumentSymbol = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objTickerPlantTullettScripDetail.m_btLongDescription);
                    v_strInstrument = "FWD";

                    v_strDate = "";
                    v_strExpiryDate = "";
                    v_strStrikePrice = "";
                    v_strOptionType = "";

                    m_objDataTable.Rows.Add(v_strExchange, v_strInstrumentSymbol, v_strInstrument, v_strDate, v_strExpiryDate, v_strStrikePrice, v_strOptionType);
                    m_objArrayGridViewDataList.Add(f_strKey);
                }//if
            }//for

            return 0;
        }

        /// <summary>
        /// Reads the same Tullett scrip-info type and builds the same symbol as the forward method.
        /// Only the Instrument column differs, taking its value from TERMINAL_SPOT, so the list the
        /// caller passes in decides which label appears.
        /// </summary>
        private short DisplayTullettForexSpotScripInfo(CLINKLIST f_objLinkListTullettForexSpotScripInfo, string f_strKey)
        {
            string v_strExchange = "";
            string v_strInstrumentSymbol = "";
            string v_strInstrument = "";
            string v_strDate = "";
            string v_strExpiryDate = "";
            string v_strStrikePrice = "";
            string v_strOptionType = "";

            for (int i = 0; i < f_objLinkListTullettForexSpotScripInfo.GetNoOfNodes(); i++)
            {
                object nTempData;
                nTempData = f_objLinkListTullettForexSpotScripInfo.GetNode(i);

                TickerPlant_Tullett.CTickerPlantTullettScripInfo v_objScripDetail = new TickerPlant_Tullett.CTickerPlantTullettScripInfo();
                v_objScripDetail = (TickerPlant_Tullett.CTickerPlantTullettScripInfo)nTempData;

                if (v_objScripDetail.m_objTickerPlantTullettScripDetail.m_nFTCode != 0)
                {
                    v_strExchange = "TULLETT".ToString();
                    v_strInstrumentSymbol = CCommonFunctions.RemoveTrailingNullChar(v_objScripDetail.m_objTickerPlantTullettScripDetail.m_btLongDescription);
                    v_strInstrument = TERMINAL_SPOT;

                    v_strDate = "";
                    v_strExpiryDate = "";
                    v_strStrikePrice = "";
                    v_strOptionType = "";

                    m_objDataTable.Rows.Add(v_strExchange, v_strInstrumentSymbol, v_strInstrument, v_strDate, v_strExpiryDate, v_strStrikePrice, v_strOptionType);
                    m_objArrayGridViewDataList.Add(f_strKey);
                }//if
            }//for

            // Returns 0 whether or not any rows were added.
            return 0;
        }
    }
}
