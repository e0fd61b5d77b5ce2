/*
 * Turns a list of saved arbitrage-watch entries into calls to ProcessArbitrageWatchKey, one call
 * per entry. It first maps the form's selected configuration string to two exchange and segment
 * pairs. It then parses each entry, which may carry an integer prefix before "@@" followed by
 * pipe-separated fields. For the commodity and currency pairs, short two-field entries are
 * completed through lookups on m_objMCXDataInfo, m_objMCXSEDataInfo and the expiry helper methods,
 * then rebuilt into a tagged field array that a switch reads back. Locals declared before the
 * loop, such as the count, identifier, symbol and expiry, carry from one entry to the next unless
 * a branch resets them.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_MCX;

namespace BriroDor
{
    /// <summary>
    /// Defines the Main Dekstop window in LorvaDexs.
    /// </summary>
    public partial class CMDITerminalApp : Form
    {
        #region Global

        /// <summary>
        /// Reads m_objfrmArbitrageWatch.m_strSelectedConfiguration for every decision, so the form
        /// must have its configuration set before this is called. Each list element is turned into
        /// text with ToString, so a null element throws.
        /// </summary>
        void ProcessArbitrageWatchConfiguredScrip(ArrayList f_objArrListConfiguredScrip)
        {
            // Side 1 and side 2 exchange names and segment IDs start empty. If the selected
            // configuration matches none of the chain below, they stay empty and are passed on
            // that way.
            string strMarketSegment1 = "";
            string strMarketSegmentID1 = "";
            string strMarketSegment2 = "";
            string strMarketSegmentID2 = "";
            // Only the configurations with a FWD ME side set this spot segment; every other pair
            // passes it empty.
            string strMarketSegmentID_Spot = "";
            // Per-entry values are shared across iterations: the count sent as
            // iMarketSegmentDetails1Cnt, the symbol text in trd_val and the expiry in seconds.
            // Only the branches that reset them start each entry fresh.
            int iMarketSegmentDetails1Cnt = 0;
            // The operator ID passed to ProcessArbitrageWatchKey is fixed at 1 for every entry.
            int iOperatorID = 1;
            int expiry = 0;
            string trd_val = "";
            // Set only in the tag 17 case of the FWD ME/MCX-SX branch, as the 6-character key for
            // the identifier lookup.
            string segid = "";
            // Holds the numeric identifier, either parsed from the entry or filled by reference
            // from a lookup.
            int iSpotOption = 0;
            // This is an exact, case-sensitive string comparison. The text before the slash
            // becomes side 1 and the text after it side 2, so each reversed pair such as BSE/NSE
            // simply swaps the two sides.
            if (m_objfrmArbitrageWatch.m_strSelectedConfiguration == "NSE/BSE")
            {
                strMarketSegment1 = "NSE";
                strMarketSegmentID1 = "EQUITY";

                strMarketSegment2 = "BSE";
                strMarketSegmentID2 = "EQUITY";
            }
            else if (m_objfrmArbitrageWatch.m_strSelectedConfiguration == "BSE/NSE")
            {
                strMarketSegment1 = "BSE";
                strMarketSegmentID1 = "EQUITY";

                strMarketSegment2 = "NSE";
                strMarketSegmentID2 = "EQUITY";
            }
            else if (m_objfrmArbitrageWatch.m_strSelectedConfiguration == "FWD ME/MCX-SX")
            {
                // FWD ME maps to the FOREX exchange with segment FWD, and it also sets the SPOT
                // segment.
                strMarketSegment1 = "FOREX";
                strMarketSegmentID1 = "FWD";
                strMarketSegmentID_Spot = "SPOT";

                strMarketSegment2 = "MCX-SX";
                strMarketSegmentID2 = "CDS";
            }
            else if (m_objfrmArbitrageWatch.m_strSelectedConfiguration == "MCX-SX/FWD ME")
            {
                strMarketSegment1 = "MCX-SX";
                strMarketSegmentID1 = "CDS";

                strMarketSegment2 = "FOREX";
                strMarketSegmentID2 = "FWD";
                strMarketSegmentID_Spot = "SPOT";
            }
            else if (m_objfrmArbitrageWatch.m_strSelectedConfiguration == "FWD ME/NSE-CUR")
            {
                strMarketSegment1 = "FOREX";
                strMarketSegmentID1 = "FWD";
                strMarketSegmentID_Spot = "SPOT";

                strMarketSegment2 = "NSE-CUR";
                strMarketSegmentID2 = "F&O";
            }
            else if (m_objfrmArbitrageWatch.m_strSelectedConfiguration == "NSE-CUR/FWD ME")
            {
                strMarketSegment1 = "NSE-CUR";
                strMarketSegmentID1 = "F&O";

                strMarketSegment2 = "FOREX";
                strMarketSegmentID2 = "FWD";
                strMarketSegmentID_Spot = "SPOT";
            }
            else if (m_objfrmArbitrageWatch.m_strSelectedConfiguration == "MCX-SX/NSE-CUR")
            {
                strMarketSegment1 = "MCX-SX";
                strMarketSegmentID1 = "CDS";

                strMarketSegment2 = "NSE-CUR";
                strMarketSegmentID2 = "F&O";
            }
            else if (m_objfrmArbitrageWatch.m_strSelectedConfiguration == "NSE-CUR/MCX-SX")
            {
                strMarketSegment1 = "NSE-CUR";
                strMarketSegmentID1 = "F&O";

                strMarketSegment2 = "MCX-SX";
                strMarketSegmentID2 = "CDS";
            }
            else if (m_objfrmArbitrageWatch.m_strSelectedConfiguration == "NSE/NSE FAO")
            {
                // An equity and a derivatives segment of the same exchange can be paired; only the
                // segment IDs differ.
                strMarketSegment1 = "NSE";
                strMarketSegmentID1 = "EQUITY";

                strMarketSegment2 = "NSE";
                strMarketSegmentID2 = "F&O";
            }
            else if (m_objfrmArbitrageWatch.m_strSelectedConfiguration == "BSE/NSE FAO")
            {
                strMarketSegment1 = "BSE";
                strMarketSegmentID1 = "EQUITY";

                strMarketSegment2 = "NSE";
                strMarketSegmentID2 = "F&O";
            }
            else if (m_objfrmArbitrageWatch.m_strSelectedConfiguration == "NSE FAO/NSE")
            {
                strMarketSegment1 = "NSE";
                strMarketSegmentID1 = "F&O";

                strMarketSegment2 = "NSE";
                strMarketSegmentID2 = "EQUITY";
            }
            else if (m_objfrmArbitrageWatch.m_strSelectedConfiguration == "NSE FAO/BSE")
            {
                strMarketSegment1 = "NSE";
                strMarketSegmentID1 = "F&O";

                strMarketSegment2 = "BSE";
                strMarketSegmentID2 = "EQUITY";
            }
            else if (m_objfrmArbitrageWatch.m_strSelectedConfiguration == "NSE FAO/NSE FAO")
            {
                strMarketSegment1 = "NSE";
                strMarketSegmentID1 = "F&O";

                strMarketSegment2 = "NSE";
                strMarketSegmentID2 = "F&O";
            }
            else if (m_objfrmArbitrageWatch.m_strSelectedConfiguration == "MCX FAO/MCX FAO")
            {
                strMarketSegment1 = "MCX";
                strMarketSegmentID1 = "F&O";

                strMarketSegment2 = "MCX";
                strMarketSegmentID2 = "F&O";
            }
            else if (m_objfrmArbitrageWatch.m_strSelectedConfiguration == "NCDEX FAO/NCDEX FAO")
            {
                strMarketSegment1 = "NCDEX";
                strMarketSegmentID1 = "F&O";

                strMarketSegment2 = "NCDEX";
                strMarketSegmentID2 = "F&O";
            }
            else if (m_objfrmArbitrageWatch.m_strSelectedConfiguration == "NCDEX FAO/MCX FAO")
            {
                strMarketSegment1 = "NCDEX";
                strMarketSegmentID1 = "F&O";

                strMarketSegment2 = "MCX";
                strMarketSegmentID2 = "F&O";
            }
            else if (m_objfrmArbitrageWatch.m_strSelectedConfiguration == "MCX FAO/NCDEX FAO")
            {
                strMarketSegment1 = "MCX";
                strMarketSegmentID1 = "F&O";

                strMarketSegment2 = "NCDEX";
                strMarketSegmentID2 = "F&O";
            }
            // Replaced by the split of each entry before it is read, so its initial size of 50
            // plays no part.
            string[] strarrSplit = new string[50];
            string strToken = "";
            // Integer prefix before "@@", passed through to ProcessArbitrageWatchKey; it is 0 when
            // the entry has no such prefix.
            int iMaxPainStatus = 0;
            for (int iIndex = 0; iIndex < f_objArrListConfiguredScrip.Count; iIndex++)
            {
                string temp_f_objArrListConfiguredScrip = f_objArrListConfiguredScrip[iIndex].ToString();
                // Example: "1@@2|1|500|7" gives iMaxPainStatus 1 and fields 2, 1, 500, 7. A
                // non-integer prefix makes Convert.ToInt32 throw out of the method. If "@@"
                // appears more than once, only the text between the first and second "@@" is used
                // as the token.
                if (temp_f_objArrListConfiguredScrip.Contains("@@".ToString()))
                {
                    iMaxPainStatus = Convert.ToInt32(temp_f_objArrListConfiguredScrip.Split((new string[] { "@@" }), StringSplitOptions.None)[0]);
                    strToken = temp_f_objArrListConfiguredScrip.Split((new string[] { "@@" }), StringSplitOptions.None)[1];
                    strarrSplit = strToken.Split('|');
                }
                else
                {
                    iMaxPainStatus = 0;
                    // Without "@@", the whole entry is split on '|'; for example "500" yields one
                    // field and "500|7" two.
                    strarrSplit = f_objArrListConfiguredScrip[iIndex].ToString().Split('|');
                }
                // Entries with one field skip all parsing, and that single field is taken as the
                // count in the else at the bottom.
                if (strarrSplit.Length > 1)
                {
                    // Inner branches exist only for the commodity and currency configurations; the
                    // equity and NSE FAO pairs have no branch here.
                    if (m_objfrmArbitrageWatch.m_strSelectedConfiguration == "MCX FAO/MCX FAO")
                    {
                        string temp = "";
                        iSpotOption = 0;
                        trd_val = "";
                        // Two fields mean the short form "count|identifier-or-text", such as
                        // "500|7" or "500|ABC". Longer entries are read as the tagged form, with
                        // the count in field 2 and the identifier in field 3.
                        if (strarrSplit.Length < 3)
                        {
                            iMarketSegmentDetails1Cnt = Convert.ToInt32(strarrSplit[0]);
                            try
                            {
                                // A non-numeric field makes Convert.ToInt32 throw, and the catch
                                // keeps the raw text as the underlying name. A numeric value of
                                // zero or less leaves iSpotOption at 0 and temp empty.
                                if (Convert.ToInt32(strarrSplit[1]) > 0)
                                    iSpotOption = Convert.ToInt32(strarrSplit[1]);
                            }
                            catch
                            {
                                // In this pair the text goes into temp first and reaches trd_val
                                // only after both input forms are handled.
                                temp = Convert.ToString(strarrSplit[1]);
                            }
                        }
                        else
                        {
                            iMarketSegmentDetails1Cnt = Convert.ToInt32(strarrSplit[2]);
                            try
                            {
                                if (Convert.ToInt32(strarrSplit[3]) > 0)
                                    iSpotOption = Convert.ToInt32(strarrSplit[3]);
                            }
                            catch
                            {
                                temp = Convert.ToString(strarrSplit[3]);
                            }
                        }
                        // trd_val holds text only when the field was non-numeric. A numeric
                        // identifier leaves it empty, and no symbol lookup follows in this branch.
                        trd_val = temp;
                        // With no usable identifier, the identifier is found from the underlying
                        // text and written into iSpotOption by reference; for "500|ABC" the lookup
                        // gets 500 and "ABC".
                        if (iSpotOption == 0)
                            m_objMCXDataInfo.GetMCXFAOIdentifierOfTheUnderlying(iMarketSegmentDetails1Cnt, ref iSpotOption, temp);
                        // Rebuilds the entry in the tagged form "2|1|count|identifier", so the
                        // array passed to ProcessArbitrageWatchKey has four fields whichever input
                        // form came in. For example, "500|7" becomes "2|1|500|7".
                        string strtemp = (2).ToString() + "|" + (1).ToString() + "|" + iMarketSegmentDetails1Cnt.ToString() + "|" + iSpotOption.ToString();
                        strarrSplit = strtemp.Split('|');
                        // Reads back the identifier just written into field 3, so iSpotOption
                        // equals the value used to build the string.
                        iSpotOption = Convert.ToInt32(strarrSplit[3]);
                    }
                    else if (m_objfrmArbitrageWatch.m_strSelectedConfiguration == "NCDEX FAO/NCDEX FAO")
                    {
                        // Unlike the MCX pair, this branch keeps the parsed fields as they are and
                        // does not rebuild the array.
                        iSpotOption = 0;
                        trd_val = "";
                        if (strarrSplit.Length < 3)
                        {
                            iMarketSegmentDetails1Cnt = Convert.ToInt32(strarrSplit[0]);
                            try
                            {
                                if (Convert.ToInt32(strarrSplit[1]) > 0)
                                    iSpotOption = Convert.ToInt32(strarrSplit[1]);
                            }
                            catch
                            {
                                // Non-numeric text goes straight into trd_val as the symbol.
                                trd_val = Convert.ToString(strarrSplit[1]);
                            }
                        }
                        else
                        {
                            iMarketSegmentDetails1Cnt = Convert.ToInt32(strarrSplit[2]);
                            try
                            {
                                if (Convert.ToInt32(strarrSplit[3]) > 0)
                                    iSpotOption = Convert.ToInt32(strarrSplit[3]);
                            }
                            catch
                            {
                                trd_val = Convert.ToString(strarrSplit[3]);
                            }
                        }
                        // With a numeric identifier, the symbol is filled into trd_val by
                        // reference from the MCX data. With text input, trd_val already holds it.
                        if (iSpotOption != 0)
                            m_objMCXDataInfo.GetMCXFAOSymbol(iMarketSegmentDetails1Cnt, iSpotOption, ref trd_val);
                    }
                    else if (m_objfrmArbitrageWatch.m_strSelectedConfiguration == "MCX FAO/NCDEX FAO" || m_objfrmArbitrageWatch.m_strSelectedConfiguration == "NCDEX FAO/MCX FAO")
                    {
                        // Mixed MCX/NCDEX pairs rebuild short entries with tag 2 when MCX is side
                        // 1, or tag 9 when NCDEX is side 1. The switch below then reads every
                        // entry by the tag in field 0.
                        iSpotOption = 0;
                        trd_val = "";
                        if (strarrSplit.Length < 3)
                        {
                            iMarketSegmentDetails1Cnt = Convert.ToInt32(strarrSplit[0]);
                            string temp_un = "";
                            try
                            {
                                if (Convert.ToInt32(strarrSplit[1]) > 0)
                                    iSpotOption = Convert.ToInt32(strarrSplit[1]);
                            }
                            catch
                            {
                                // The non-numeric field is kept as the underlying name for either
                                // side.
                                temp_un = Convert.ToString(strarrSplit[1]);
                            }

                            if (strMarketSegment1 == "MCX")
                            {
                                // With MCX on side 1, text input gives the identifier by lookup
                                // and numeric input gives the symbol. The rebuilt
                                // "2|1|count|identifier" form then goes to case 2.
                                if (iSpotOption == 0)
                                    m_objMCXDataInfo.GetMCXFAOIdentifierOfTheUnderlying(iMarketSegmentDetails1Cnt, ref iSpotOption, temp_un);
                                else
                                    m_objMCXDataInfo.GetMCXFAOSymbol(iMarketSegmentDetails1Cnt, iSpotOption, ref trd_val);
                                string strtemp = (2).ToString() + "|" + (1).ToString() + "|" + iMarketSegmentDetails1Cnt.ToString() + "|" + iSpotOption.ToString();
                                strarrSplit = strtemp.Split('|');
                            }
                            if (strMarketSegment1 == "NCDEX")
                            {
                                // With NCDEX on side 1, the rebuilt form carries the symbol rather
                                // than the identifier in field 3, so numeric input is first turned
                                // into its symbol. For "500|7" the result is "9|1|500|" followed
                                // by that symbol.
                                if (temp_un == "")
                                    m_objMCXDataInfo.GetMCXFAOSymbol(iMarketSegmentDetails1Cnt, iSpotOption, ref temp_un);
                                string strtemp = (9).ToString() + "|" + (1).ToString() + "|" + iMarketSegmentDetails1Cnt.ToString() + "|" + temp_un;
                                strarrSplit = strtemp.Split('|');
                            }
                        }
                        // Field 0 must be an integer tag; tags other than 2 and 9 match no case
                        // and set nothing here.
                        int id = Convert.ToInt32(strarrSplit[0]);
                        // The result is discarded; the only effect is an exception when field 1 is
                        // not an integer.
                        Convert.ToInt32(strarrSplit[1]);
                        switch (id)
                        {
                            case 2:
                                // Tag 2: field 3 is the identifier, and the symbol is fetched only
                                // if the MCX path above has not already filled trd_val.
                                iMarketSegmentDetails1Cnt = Convert.ToInt32(strarrSplit[2]);
                                iSpotOption = Convert.ToInt32(strarrSplit[3]);
                                if (trd_val == "")
                                    m_objMCXDataInfo.GetMCXFAOSymbol(iMarketSegmentDetails1Cnt, iSpotOption, ref trd_val);
                                break;

                            // Tag 9: field 3 is the symbol, and the identifier is looked up from
                            // it by reference.
                            case 9:
                                iMarketSegmentDetails1Cnt = Convert.ToInt32(strarrSplit[2]);
                                trd_val = Convert.ToString(strarrSplit[3]);
                                m_objMCXDataInfo.GetMCXFAOIdentifierOfTheUnderlying(iMarketSegmentDetails1Cnt, ref iSpotOption, trd_val);
                                break;
                        }
                    }
                    else if (m_objfrmArbitrageWatch.m_strSelectedConfiguration == "FWD ME/MCX-SX" || m_objfrmArbitrageWatch.m_strSelectedConfiguration == "MCX-SX/FWD ME")
                    {
                        // Forward and MCX-SX pairs take a short form that carries either a name
                        // containing USDINRCOMP or a symbol with expiry date text. It is rebuilt
                        // with tag 34 when MCX-SX is side 1, or tag 17 when FOREX is side 1.
                        iSpotOption = 0;
                        trd_val = "";
                        string trd_symbol1 = "";
                        string tempsymbol = "";
                        string tempscripname = "";
                        DateTime dtUTCBaseMcxse;
                        if (strarrSplit.Length < 3)
                        {
                            iMarketSegmentDetails1Cnt = Convert.ToInt32(strarrSplit[0]);
                            string strtempscripname = "";
                            // A USDINRCOMP name is kept whole in tempscripname, its first 6
                            // characters become the underlying, and no expiry is parsed from it.
                            if (strarrSplit[1].Contains("USDINRCOMP"))
                            {
                                tempscripname = Convert.ToString(strarrSplit[1]);
                                strtempscripname = tempscripname.Substring(0, 6);
                            }
                            else
                            {
                                // Otherwise the field must be at least 16 characters long.
                                // Characters 0 to 5 are the underlying, and the nine characters
                                // from index 7 are read as the expiry date.
                                trd_symbol1 = Convert.ToString(strarrSplit[1]);
                                strtempscripname = trd_symbol1.Substring(0, 6);
                                tempsymbol = trd_symbol1.Substring(7, 9);
                                // The base date for the seconds count depends on whether either
                                // side is MCX-SX, so the same date gives a different count under
                                // each base.
                                if (strMarketSegment1 == "MCX-SX" || strMarketSegment2 == "MCX-SX")
                                    dtUTCBaseMcxse = new DateTime(1970, 1, 1);
                                else
                                    dtUTCBaseMcxse = new DateTime(1980, 1, 1);

                                if (tempsymbol != "")
                                {
                                    // The expiry is the whole seconds from the base to the parsed
                                    // date, truncated by the int cast. FindMCXSESymbolFromExpiry
                                    // then fills tempscripname from that count.
                                    DateTime checkexpiry = Convert.ToDateTime(tempsymbol);
                                    TimeSpan spanmcxse = checkexpiry.Subtract(dtUTCBaseMcxse);
                                    expiry = (int)spanmcxse.TotalSeconds;
                                    FindMCXSESymbolFromExpiry(expiry, ref tempscripname);
                                }
                            }
                            // With MCX-SX on side 1, the expiry is recomputed on the MCX-SX base.
                            // For a USDINRCOMP name it is found from the name by
                            // FindMCXSEExpiryFromSymbol instead.
                            if (strMarketSegment1 == "MCX-SX")
                            {
                                if (tempsymbol != "")
                                {
                                    dtUTCBaseMcxse = new DateTime(1970, 1, 1);
                                    DateTime checkexpiry = Convert.ToDateTime(tempsymbol);
                                    TimeSpan spanmcxse = checkexpiry.Subtract(dtUTCBaseMcxse);
                                    expiry = (int)spanmcxse.TotalSeconds;
                                }
                                else
                                    FindMCXSEExpiryFromSymbol(tempscripname, ref expiry);
                                // iSpotOption was reset to 0 at the top of this branch and is not
                                // parsed from the short form, so the identifier comes from the
                                // 6-character underlying by lookup.
                                if (iSpotOption == 0)
                                    m_objMCXSEDataInfo.GetMCXSEFAOIdentifierOfTheUnderlying(iMarketSegmentDetails1Cnt, ref iSpotOption, strtempscripname);
                                else
                                    m_objMCXSEDataInfo.GetMCXSEFAOSymbol(iMarketSegmentDetails1Cnt, iSpotOption, ref trd_val);
                                // The tagged form "34|1|count|identifier|XX|expiry" has six
                                // fields, with the expiry at index 5, where case 34 reads it.
                                string strtemp = (34).ToString() + "|" + (1).ToString() + "|" + iMarketSegmentDetails1Cnt.ToString() + "|" + iSpotOption.ToString() + "|" + "XX" + "|" + (expiry).ToString();
                                strarrSplit = strtemp.Split('|');
                            }
                            if (strMarketSegment1 == "FOREX")
                            {
                                // strtempscripname is filled only while still empty. The rebuilt
                                // entry carries tempscripname, which is the whole USDINRCOMP name
                                // or the name found from the expiry.
                                if (strtempscripname == "")
                                    m_objMCXSEDataInfo.GetMCXSEFAOSymbol(iMarketSegmentDetails1Cnt, iSpotOption, ref strtempscripname);
                                // Tagged form "17|2|count|name"; case 17 below takes field 3 as
                                // trd_val.
                                string strtemp = (17).ToString() + "|" + (2).ToString() + "|" + iMarketSegmentDetails1Cnt.ToString() + "|" + tempscripname;
                                strarrSplit = strtemp.Split('|');
                            }
                        }
                        // Longer entries keep their own tag; tags other than 17 and 34 set nothing
                        // here.
                        int id = Convert.ToInt32(strarrSplit[0]);
                        // The result is discarded; this throws only if field 1 is not an integer.
                        Convert.ToInt32(strarrSplit[1]);
                        switch (id)
                        {
                            case 17:
                                iMarketSegmentDetails1Cnt = Convert.ToInt32(strarrSplit[2]);
                                trd_val = Convert.ToString(strarrSplit[3]);
                                // trd_val is used as given. For a non-empty value the segment key
                                // is its first 6 characters, and a value of 1 to 5 characters
                                // makes Substring throw. When trd_val is empty, segid is left
                                // empty.
                                segid = "";
                                if (trd_val != "")
                                    segid = trd_val.Substring(0, 6);
                                m_objMCXSEDataInfo.GetMCXSEFAOIdentifierOfTheUnderlying(iMarketSegmentDetails1Cnt, ref iSpotOption, segid);
                                break;

                            // Tag 34 reads the expiry at index 5 and the identifier at index 3,
                            // then fetches the symbol only if trd_val is still empty.
                            case 34:
                                iMarketSegmentDetails1Cnt = Convert.ToInt32(strarrSplit[2]);
                                expiry = Convert.ToInt32(strarrSplit[5]);
                                iSpotOption = Convert.ToInt32(strarrSplit[3]);
                                if (trd_val == "")
                                    m_objMCXSEDataInfo.GetMCXSEFAOSymbol(iMarketSegmentDetails1Cnt, iSpotOption, ref trd_val);
                                break;
                        }
                    }
                    else if (m_objfrmArbitrageWatch.m_strSelectedConfiguration == "FWD ME/NSE-CUR" || m_objfrmArbitrageWatch.m_strSelectedConfiguration == "NSE-CUR/FWD ME")
                    {
                        // Forward and NSE-CUR pairs use the same short-form parsing, but with the
                        // NSE-CUR base date, the NCX helper methods and tag 35 in place of 34.
                        iSpotOption = 0;
                        string trd_symbol1 = "";
                        trd_val = "";
                        string tempsymbol = "";
                        string tempscripname = "";
                        DateTime dtUTCBaseMcxse;
                        if (strarrSplit.Length < 3)
                        {
                            iMarketSegmentDetails1Cnt = Convert.ToInt32(strarrSplit[0]);
                            string strtempscripname = "";
                            if (strarrSplit[1].Contains("USDINRCOMP"))
                            {
                                tempscripname = Convert.ToString(strarrSplit[1]);
                                strtempscripname = tempscripname.Substring(0, 6);
                            }
                            else
                            {
                                trd_symbol1 = Convert.ToString(strarrSplit[1]);
                                strtempscripname = trd_symbol1.Substring(0, 6);
                                tempsymbol = trd_symbol1.Substring(7, 9);
                                // The base date is picked by whether either side is NSE-CUR.
                                if (strMarketSegment1 == "NSE-CUR" || strMarketSegment2 == "NSE-CUR")
                                    dtUTCBaseMcxse = new DateTime(1980, 1, 1);
                                else
                                    dtUTCBaseMcxse = new DateTime(1970, 1, 1);

                                if (tempsymbol != "")
                                {
                                    DateTime checkexpiry = Convert.ToDateTime(tempsymbol);
                                    TimeSpan spanmcxse = checkexpiry.Subtract(dtUTCBaseMcxse);
                                    expiry = (int)spanmcxse.TotalSeconds;
                                    // FindNCXSymbolFromExpiry fills tempscripname from the seconds
                                    // count.
                                    FindNCXSymbolFromExpiry(expiry, ref tempscripname);
                                }
                            }
                            // With NSE-CUR on side 1 no identifier lookup happens. iSpotOption
                            // stays 0 and is written into field 3 of "35|1|count|0|expiry", which
                            // has five fields with the expiry at index 4.
                            if (strMarketSegment1 == "NSE-CUR")
                            {
                                if (tempsymbol != "")
                                {
                                    dtUTCBaseMcxse = new DateTime(1980, 1, 1);
                                    DateTime checkexpiry = Convert.ToDateTime(tempsymbol);
                                    TimeSpan spanmcxse = checkexpiry.Subtract(dtUTCBaseMcxse);
                                    expiry = (int)spanmcxse.TotalSeconds;
                                }
                                else
                                    FindNCXExpiryFromSymbol(tempscripname, ref expiry);
                                string strtemp = (35).ToString() + "|" + (1).ToString() + "|" + iMarketSegmentDetails1Cnt.ToString() + "|" + iSpotOption.ToString() + "|" + (expiry).ToString();
                                strarrSplit = strtemp.Split('|');
                            }
                            // With FOREX on side 1, the name goes into "17|2|count|name" as in the
                            // MCX-SX branch, but with no fallback symbol lookup.
                            if (strMarketSegment1 == "FOREX")
                            {
                                string strtemp = (17).ToString() + "|" + (2).ToString() + "|" + iMarketSegmentDetails1Cnt.ToString() + "|" + tempscripname;
                                strarrSplit = strtemp.Split('|');
                            }
                        }
                        int id = Convert.ToInt32(strarrSplit[0]);
                        Convert.ToInt32(strarrSplit[1]);
                        switch (id)
                        {
                            // Here tag 17 only sets the count and trd_val; unlike the MCX-SX
                            // branch, no identifier is looked up.
                            case 17:
                                iMarketSegmentDetails1Cnt = Convert.ToInt32(strarrSplit[2]);
                                trd_val = Convert.ToString(strarrSplit[3]);
                                break;

                            // Tag 35 reads the expiry at index 4 and sets trd_val to the fixed
                            // symbol USDINR, whatever field 3 holds.
                            case 35:
                                iMarketSegmentDetails1Cnt = Convert.ToInt32(strarrSplit[2]);
                                expiry = Convert.ToInt32(strarrSplit[4]);
                                trd_val = "USDINR";
                                break;
                        }
                    }
                    else if (m_objfrmArbitrageWatch.m_strSelectedConfiguration == "MCX-SX/NSE-CUR" || m_objfrmArbitrageWatch.m_strSelectedConfiguration == "NSE-CUR/MCX-SX")
                    {
                        // In MCX-SX and NSE-CUR pairs, the short form's second field is tried
                        // first as a numeric identifier. Otherwise it is parsed as text in the
                        // same way as in the forward branches.
                        iSpotOption = 0;
                        trd_val = "";
                        string trd_symbol1 = "";
                        string tempsymbol = "";
                        string tempscripname = "";

                        if (strarrSplit.Length < 3)
                        {
                            iMarketSegmentDetails1Cnt = Convert.ToInt32(strarrSplit[0]);
                            string strtempscripname = "";
                            try
                            {
                                // Only a non-numeric field reaches the catch, where the USDINRCOMP
                                // name or the dated symbol is split; for a numeric field both
                                // names stay empty.
                                if (Convert.ToInt32(strarrSplit[1]) > 0)
                                    iSpotOption = Convert.ToInt32(strarrSplit[1]);
                            }
                            catch
                            {
                                if (strarrSplit[1].Contains("USDINRCOMP"))
                                {
                                    tempscripname = Convert.ToString(strarrSplit[1]);
                                    strtempscripname = tempscripname.Substring(0, 6);
                                }
                                else
                                {
                                    trd_symbol1 = Convert.ToString(strarrSplit[1]);
                                    strtempscripname = trd_symbol1.Substring(0, 6);
                                    tempsymbol = trd_symbol1.Substring(7, 9);
                                }
                            }
                            // MCX-SX on side 1 follows the same steps and tag 34 form as the
                            // forward branch, except that a parsed identifier leads to a symbol
                            // lookup into trd_val.
                            if (strMarketSegment1 == "MCX-SX")
                            {
                                if (tempsymbol != "")
                                {
                                    DateTime dtUTCBaseMcxse = new DateTime(1970, 1, 1);
                                    DateTime checkexpiry = Convert.ToDateTime(tempsymbol);
                                    TimeSpan spanmcxse = checkexpiry.Subtract(dtUTCBaseMcxse);
                                    expiry = (int)spanmcxse.TotalSeconds;
                                }
                                else
                                    FindMCXSEExpiryFromSymbol(tempscripname, ref expiry);
                                if (iSpotOption == 0)
                                    m_objMCXSEDataInfo.GetMCXSEFAOIdentifierOfTheUnderlying(iMarketSegmentDetails1Cnt, ref iSpotOption, strtempscripname);
                                else
                                    m_objMCXSEDataInfo.GetMCXSEFAOSymbol(iMarketSegmentDetails1Cnt, iSpotOption, ref trd_val);
                                // Six fields with the expiry at index 5, as case 34 expects.
                                string strtemp = (34).ToString() + "|" + (1).ToString() + "|" + iMarketSegmentDetails1Cnt.ToString() + "|" + iSpotOption.ToString() + "|" + "XX".ToString() + "|" + expiry;
                                strarrSplit = strtemp.Split('|');
                            }
                            if (strMarketSegment1 == "NSE-CUR")
                            {
                                if (tempsymbol != "")
                                {
                                    DateTime dtUTCBaseMcxse = new DateTime(1980, 1, 1);
                                    DateTime checkexpiry = Convert.ToDateTime(tempsymbol);
                                    TimeSpan spanmcxse = checkexpiry.Subtract(dtUTCBaseMcxse);
                                    expiry = (int)spanmcxse.TotalSeconds;
                                }
                                else
                                    FindNCXExpiryFromSymbol(tempscripname, ref expiry);
                                // For NSE-CUR the identifier is looked up from the
                                // 6-character underlying only when no numeric identifier was
                                // parsed. The entry is then normalised to
                                // "35|1|count|symbol|expiry".
                                if (iSpotOption == 0)
                                    m_objMCXDataInfo.GetMCXFAOIdentifierOfTheUnderlying(iMarketSegmentDetails1Cnt, ref iSpotOption, strtempscripname);
                                // With a parsed numeric identifier the name is still empty, so the
                                // symbol is fetched by that identifier.
                                if (strtempscripname == "")
                                    m_objMCXSEDataInfo.GetMCXSEFAOSymbol(iMarketSegmentDetails1Cnt, iSpotOption, ref strtempscripname);
                                // Unlike the tag 35 form in the forward branch, field 3 holds the
                                // symbol here, with the expiry at index 4.
                                string strtemp = (35).ToString() + "|" + (1).ToString() + "|" + iMarketSegmentDetails1Cnt.ToString() + "|" + strtempscripname + "|" + expiry;
                                strarrSplit = strtemp.Split('|');
                            }
                        }
                        // Tags other than 34 and 35 set nothing here.
                        int id = Convert.ToInt32(strarrSplit[0]);
                        Convert.ToInt32(strarrSplit[1]);
                        switch (id)
                        {
                            case 34:
                                iMarketSegmentDetails1Cnt = Convert.ToInt32(strarrSplit[2]);
                                expiry = Convert.ToInt32(strarrSplit[5]);
                                iSpotOption = Convert.ToInt32(strarrSplit[3]);
                                if (trd_val == "")
                                    m_objMCXSEDataInfo.GetMCXSEFAOSymbol(iMarketSegmentDetails1Cnt, iSpotOption, ref trd_val);
                                break;

                            // Tag 35 here takes field 3 as the symbol in trd_val and looks up the
                            // identifier from it.
                            case 35:
                                iMarketSegmentDetails1Cnt = Convert.ToInt32(strarrSplit[2]);
                                expiry = Convert.ToInt32(strarrSplit[4]);
                                trd_val = Convert.ToString(strarrSplit[3]);
                                m_objMCXSEDataInfo.GetMCXSEFAOIdentifierOfTheUnderlying(iMarketSegmentDetails1Cnt, ref iSpotOption, trd_val);
                                break;
                        }
                    }
                }
                else
                    iMarketSegmentDetails1Cnt = Convert.ToInt32(strarrSplit[0]);
                // Entries whose count is zero or negative are skipped. The full field array goes
                // along with the parsed values, with a fixed empty string as the eighth argument.
                if (iMarketSegmentDetails1Cnt > 0)
                {
                    // A return of -1 from ProcessArbitrageWatchKey is logged to the quick-watch
                    // log file, and the loop goes on with the next entry; other return values are
                    // not checked.
                    if (-1 == ProcessArbitrageWatchKey(trd_val, strMarketSegment1, strMarketSegmentID1, strMarketSegment2, strMarketSegmentID2, strMarketSegmentID_Spot, iOperatorID, "", iMarketSegmentDetails1Cnt, iSpotOption, expiry, iMaxPainStatus, strarrSplit))
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchConfiguredScrip()", "ProcessArbitrageWatchKey() Failed .", CErrorType.Normal);
                }
            }	//End - for loop
        }

        #endregion Global

    }

}
