/*
 * Resolves a '|'-separated instrument key that names a relative contract (marker N1, N2 or N3)
 * into a concrete expiry date and, for some type codes, a concrete symbol, then rewrites the key
 * to hold the result. The first three fields are parsed as integer type codes and the marker is
 * turned into a ContractType value. A switch on those codes reads the remaining fields at
 * positions that differ per code. It gets candidate expiries from an overload of
 * m_objfrmPortfolio_m_eventGetExpiry or a per-code data object, and uses the contract to pick
 * entry 0, 1 or 2. All three parameters are ref and act as both input and output, so the final key
 * rewrite sees whatever f_nExpiryDate and f_strSymbol hold afterwards, including the caller's own
 * values when a branch leaves them unset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using TickerPlant_Common;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// f_strKey needs at least three '|'-separated fields whose first three parse as integers,
        /// or Split and Convert.ToInt32 throw IndexOutOfRangeException or FormatException before
        /// any lookup. Most branches read further fixed positions, up to field 10 for type 64, and
        /// throw the same way when the key is shorter. Nothing is returned; callers read the three
        /// ref arguments afterwards. f_nExpiryDate and f_strSymbol are only written on some paths,
        /// so their incoming values can survive to the final rewrite.
        /// </summary>
        public void GetExpiryWithSymbol(ref string f_strKey, ref int f_nExpiryDate, ref string f_strSymbol)
        {
            int nSessionNumber = 0;
            int nSymbolLength = 0;
            // nSpreadOption holds the chosen relative contract. It stays 0 when no marker is
            // found; otherwise it is one of the three ContractType values, which later selects
            // entry 0, 1 or 2 among the candidate expiries.
            int nSpreadOption = 0;
            string strSessionMode = "";

            // Marker checks and field splitting read strSessionMode; f_strKey itself is only
            // changed in the final block.
            strSessionMode = f_strKey;

            // A marker is recognised either as a whole middle field ('|N1|') or as a backslash
            // suffix at the very end ('\N1'). The three checks run in the order N1, N2, N3 with no
            // else, so a key carrying more than one marker keeps the last one that matched. For
            // example 'x|N1|y\N3' first selects FrontMonth and then FarMonth.
            if ((strSessionMode.Contains("|N1|")) || (strSessionMode.EndsWith("\\N1")))
            {
                nSpreadOption = (int)(CCommonConstants.ContractType.FrontMonth);
            }

            if ((strSessionMode.Contains("|N2|")) || (strSessionMode.EndsWith("\\N2")))
            {
                nSpreadOption = (int)(CCommonConstants.ContractType.NextMonth);
            }
            if ((strSessionMode.Contains("|N3|")) || (strSessionMode.EndsWith("\\N3")))
            {
                nSpreadOption = (int)(CCommonConstants.ContractType.FarMonth);
            }

            int nExchangeType1;
            int nExchangeType2;
            int nExchangeType3;
            // Split keeps empty fields, so a key such as '66||1' yields an empty second field, and
            // Convert.ToInt32 of an empty string throws FormatException.
            string[] strArray = strSessionMode.Split('|');
            // Field 0 chooses the outer case of the switch below, and fields 1 and 2 narrow it
            // inside most cases, so a key is handled only when all three codes match a branch.
            nExchangeType1 = Convert.ToInt32(strArray[0]);
            nExchangeType2 = Convert.ToInt32(strArray[1]);
            nExchangeType3 = Convert.ToInt32(strArray[2]);
            // When no marker was found, only the type pairs 46/3 and 46/4 go on. Every other key
            // leaves here with f_nExpiryDate forced to 0, f_strKey and f_strSymbol untouched, and
            // no lookup made.
            if ((nSpreadOption == 0))
            {

                // Because && binds tighter than ||, this reads as (46 and 3) or (46 and 4).
                if ((nExchangeType1 == 46)
                            && (nExchangeType2 == 3)
                || (nExchangeType1 == 46)
                            && (nExchangeType2 == 4))
                {
                    if ((strSessionMode.EndsWith("\\N1")))
                        nSpreadOption = (int)(CCommonConstants.ContractType.FrontMonth);
                    if ((strSessionMode.EndsWith("\\N2")))
                        nSpreadOption = (int)(CCommonConstants.ContractType.NextMonth);
                    if ((strSessionMode.EndsWith("\\N3")))
                        nSpreadOption = (int)(CCommonConstants.ContractType.FarMonth);
                }
                else
                {
                    // Assigning 0 overrides whatever expiry the caller passed in, so on this path
                    // the caller always sees 0 as the result.
                    f_nExpiryDate = 0;
                    return;
                }
            }

            // Each case reads its fields at fixed positions, fetches candidate expiries, and
            // guards every index with Count, so a list that is too short leaves the expiry at 0.
            // Codes with no matching case fall to default and change none of the ref arguments.
            switch (nExchangeType1)
            {
                case 66:
                    switch (nExchangeType2)
                    {
                        case 1:
                            switch (nExchangeType3)
                            {
                                // Field layout for 66/1/1: 3 session number, 4 text, 5 product
                                // name, 6 expiry date, 7 symbol length, 8 future symbol.
                                case 1:
                                    nSessionNumber = (Convert.ToInt32(strArray[3]));
                                    byte[] bytActualBytes = System.Text.Encoding.ASCII.GetBytes(strArray[4]);
                                    int nFutureContractExpiryDate = 0;

                                    if ((nSpreadOption <= 0))
                                    {
                                        // Field 6 is parsed as the expiry only when no positive
                                        // contract is selected. With a selection the date comes
                                        // from the lookup instead, and field 6 may then hold
                                        // anything.
                                        nFutureContractExpiryDate = (Convert.ToInt32(strArray[6]));
                                    }

                                    nSymbolLength = (Convert.ToInt32(strArray[7]));
                                    byte[] bytesFutureSymbol = System.Text.Encoding.ASCII.GetBytes(strArray[8]);

                                    byte[] bytCommodityProductName = System.Text.Encoding.ASCII.GetBytes(strArray[5]);

                                    if ((nSpreadOption > 0))
                                    {
                                        // The expiries are stored keyed by their own date, so
                                        // GetKey(i) below returns the i-th earliest expiry date.
                                        // What f_nExpiryDate receives here is that date.
                                        SortedList objMapExpDetails = new SortedList();
                                        ArrayList objExpiryDateList = new ArrayList();

                                        // The filler receives the trimmed future symbol and
                                        // product name with the flag true, and appends candidate
                                        // dates to objExpiryDateList through the ref argument.
                                        m_objfrmPortfolio_m_eventGetExpiry(CCommonFunctions.RemoveTrailingNullChar(bytesFutureSymbol), CCommonFunctions.RemoveTrailingNullChar(bytCommodityProductName), true, ref objExpiryDateList);
                                        for (int nloop = 0; nloop < objExpiryDateList.Count; nloop++)
                                        {
                                            // Each date is used as both key and value. A date
                                            // repeated in the list makes SortedList.Add throw
                                            // ArgumentException, which ends the whole call.
                                            objMapExpDetails.Add(objExpiryDateList[nloop], objExpiryDateList[nloop]);
                                        }

                                        if ((nSpreadOption == (int)CCommonConstants.ContractType.FrontMonth))
                                        {
                                            if (objMapExpDetails.Count > 0)
                                            {
                                                // Example: filled dates 300, 100, 200 sort to 100,
                                                // 200, 300, so FrontMonth gets 100, NextMonth 200
                                                // and FarMonth 300. With only two dates, FarMonth
                                                // keeps the initial 0.
                                                nFutureContractExpiryDate = Convert.ToInt32(objMapExpDetails.GetKey(0));
                                            }
                                        }
                                        else if ((nSpreadOption == (int)CCommonConstants.ContractType.NextMonth))
                                        {
                                            if (objMapExpDetails.Count > 1)
                                            {
                                                nFutureContractExpiryDate = Convert.ToInt32(objMapExpDetails.GetKey(1));
                                            }
                                        }
                                        else if ((nSpreadOption == (int)CCommonConstants.ContractType.FarMonth))
                                        {
                                            if (objMapExpDetails.Count > 2)
                                            {
                                                nFutureContractExpiryDate = Convert.ToInt32(objMapExpDetails.GetKey(2));
                                            }
                                        }
                                        // f_nExpiryDate is written only inside the
                                        // positive-selection branch; otherwise the value the
                                        // caller passed in reaches the final block unchanged.
                                        f_nExpiryDate = nFutureContractExpiryDate;
                                    }
                                    break;

                                default:
                                    break;
                            }
                            break;

                        // 66/2/1 parses the same layout as 66/1/1 but writes none of the ref
                        // arguments. The final block therefore acts on the expiry and symbol the
                        // caller passed in.
                        case 2:
                            switch (nExchangeType3)
                            {
                                case 1:
                                    nSessionNumber = (Convert.ToInt32(strArray[3]));
                                    byte[] bytActualBytes = System.Text.Encoding.ASCII.GetBytes(strArray[4]);

                                    if ((nSpreadOption <= 0))
                                    {
                                        Convert.ToInt32(strArray[6]);
                                    }

                                    nSymbolLength = (Convert.ToInt32(strArray[7]));
                                    byte[] bytesFutureSymbol = System.Text.Encoding.ASCII.GetBytes(strArray[8]);
                                    byte[] bytCommodityProductName = System.Text.Encoding.ASCII.GetBytes(strArray[5]);
                                    break;

                                default:
                                    break;
                            }
                            break;
                        default:
                            break;
                    }
                    break;

                case 4:
                    switch (nExchangeType2)
                    {
                        // For 4/2 and 4/8 with field 2 equal to 1, the layout is: 3 token, 4
                        // symbol, 6 symbol length, 7 text.
                        case 2:
                        case 8:
                            if (nExchangeType3 == 1)
                            {
                                int nToken = Convert.ToInt32(strArray[3]);
                                byte[] bytSymbol = System.Text.Encoding.ASCII.GetBytes(strArray[4]);
                                int nExpDt = 0;
                                nSymbolLength = Convert.ToInt32(strArray[6]);
                                System.Text.Encoding.ASCII.GetBytes(strArray[7]);
                                ArrayList objExpiryDateList = new ArrayList();
                                // The lookup runs even when no contract is selected. Unlike the
                                // SortedList branches, entries are picked straight from
                                // objExpiryDateList, so FrontMonth means the first date the filler
                                // appended, not necessarily the earliest.
                                m_objfrmPortfolio_m_eventGetExpiry(nExchangeType1, nExchangeType2, CCommonFunctions.RemoveTrailingNullChar(bytSymbol), nToken, ref objExpiryDateList);
                                if (nSpreadOption > 0)
                                {
                                    if (nSpreadOption == (int)CCommonConstants.ContractType.FrontMonth)
                                    {
                                        if (objExpiryDateList.Count > 0)
                                        {
                                            nExpDt = Convert.ToInt32(objExpiryDateList[0]);
                                        }
                                    }
                                    else if (nSpreadOption == (int)CCommonConstants.ContractType.NextMonth)
                                    {
                                        if (objExpiryDateList.Count > 1)
                                        {
                                            nExpDt = Convert.ToInt32(objExpiryDateList[1]);
                                        }
                                    }
                                    else if (nSpreadOption == (int)CCommonConstants.ContractType.FarMonth)
                                    {
                                        if (objExpiryDateList.Count > 2)
                                        {
                                            nExpDt = Convert.ToInt32(objExpiryDateList[2]);
                                        }
                                    }
                                    // Written only with a positive selection; 0 here means the
                                    // list had too few entries for the chosen contract.
                                    f_nExpiryDate = nExpDt;
                                }
                            }
                            break;

                        default:
                            break;
                    }
                    break;

                case 2:
                case 52:
                case 55:
                case 56:
                    // For codes 2, 52, 55 and 56 with fields 1 and 2 equal to 1, the layout is: 3
                    // security id, 4 underlying number, 5 expiry (read only without a positive
                    // selection), 6 symbol length, 7 text.
                    if (nExchangeType2 == 1 && nExchangeType3 == 1)
                    {
                        int nSecurityID = Convert.ToInt32(strArray[3]);
                        int nUnderlying = Convert.ToInt32(strArray[4]);
                        int nExpDt = 0;
                        if (nSpreadOption <= 0)
                        {
                            nExpDt = Convert.ToInt32(strArray[5]);
                        }
                        nSymbolLength = Convert.ToInt32(strArray[6]);
                        System.Text.Encoding.ASCII.GetBytes(strArray[7]);
                        if (nSpreadOption > 0)
                        {
                            SortedList objMapExpDetails = new SortedList();
                            // The underlying passes through an int before being turned back into
                            // text, so a field '0042' is looked up as '42'.
                            m_objfrmPortfolio_m_eventGetExpiry(nExchangeType1, nExchangeType2, nUnderlying.ToString(), ref objMapExpDetails);
                            if (nSpreadOption == (int)CCommonConstants.ContractType.FrontMonth)
                            {
                                if (objMapExpDetails.Count > 0)
                                {
                                    // The map comes back from the lookup already keyed, so
                                    // GetKey(0) is its lowest key; the same index rule applies for
                                    // 1 and 2.
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(0));
                                }
                            }
                            else if (nSpreadOption == (int)CCommonConstants.ContractType.NextMonth)
                            {
                                if (objMapExpDetails.Count > 1)
                                {
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(1));
                                }
                            }
                            else if (nSpreadOption == (int)CCommonConstants.ContractType.FarMonth)
                            {
                                if (objMapExpDetails.Count > 2)
                                {
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(2));
                                }
                            }
                            // With no positive selection, field 5 was parsed into nExpDt, but
                            // f_nExpiryDate is only assigned here, inside the selection branch.
                            f_nExpiryDate = nExpDt;
                        }
                    }
                    break;

                case 5:
                case 54:
                case 57:
                    // For 5, 54 and 57, token comes from field 3 and the symbol from field 4. The
                    // filled map stores, under each expiry key, an object array whose element 0 is
                    // read as the concrete symbol.
                    if (nExchangeType2 == 1 && nExchangeType3 == 1)
                    {
                        int nExpDt = 0;
                        int nToken = Convert.ToInt32(strArray[3]);
                        byte[] bytSymbol = System.Text.Encoding.ASCII.GetBytes(strArray[4]);
                        string strSymbol = CCommonFunctions.RemoveTrailingNullChar(bytSymbol);
                        SortedList objMapExpDetails = new SortedList();
                        // This lookup runs before the selection check, so every matching key
                        // triggers it, whether or not a contract was chosen.
                        m_objfrmPortfolio_m_eventGetExpiry(nExchangeType1, nExchangeType2, strSymbol, nToken, ref objMapExpDetails);
                        if (nSpreadOption > 0)
                        {
                            if (nSpreadOption == (int)CCommonConstants.ContractType.FrontMonth)
                            {
                                if (objMapExpDetails.Count > 0)
                                {
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(0));
                                    // The entry is fetched again by the int nExpDt, which only
                                    // finds it when the map's keys compare as ints. Its element 0
                                    // replaces f_strSymbol, which later makes the final block
                                    // replace the key's last field rather than the marker.
                                    f_strSymbol = Convert.ToString(((object[])objMapExpDetails[nExpDt])[0]);
                                }
                            }
                            else if (nSpreadOption == (int)CCommonConstants.ContractType.NextMonth)
                            {
                                if (objMapExpDetails.Count > 1)
                                {
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(1));
                                    f_strSymbol = Convert.ToString(((object[])objMapExpDetails[nExpDt])[0]);
                                }
                            }
                            else if (nSpreadOption == (int)CCommonConstants.ContractType.FarMonth)
                            {
                                if (objMapExpDetails.Count > 2)
                                {
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(2));
                                    f_strSymbol = Convert.ToString(((object[])objMapExpDetails[nExpDt])[0]);
                                }
                            }
                            // f_strSymbol is changed only when an entry was found; otherwise the
                            // caller's symbol is kept while the expiry becomes 0.
                            f_nExpiryDate = nExpDt;
                        }
                    }
                    break;

                case 9:
                    if (nExchangeType2 == 1 && nExchangeType3 == 1)
                    {
                        // Field layout for 9/1/1: 3 session number, 4 and 7 text, 5 expiry
                        // fallback, 6 symbol length, 9 product name used as the lookup key.
                        nSessionNumber = Convert.ToInt32(strArray[3]);
                        System.Text.Encoding.ASCII.GetBytes(strArray[4]);
                        int nExpDt = 0;
                        nSymbolLength = Convert.ToInt32(strArray[6]);
                        System.Text.Encoding.ASCII.GetBytes(strArray[7]);
                        byte[] bytProductName = System.Text.Encoding.ASCII.GetBytes(strArray[9]);
                        SortedList objMapExpDetails = new SortedList();
                        string strProductName = CCommonFunctions.RemoveTrailingNullChar(bytProductName);
                        // The product-name lookup runs before the selection check, so it happens
                        // for every 9/1/1 key.
                        m_objfrmPortfolio_m_eventGetExpiry(nExchangeType1, nExchangeType2, strProductName, ref objMapExpDetails);
                        if (nSpreadOption > 0)
                        {
                            if (nSpreadOption == (int)CCommonConstants.ContractType.FrontMonth)
                            {
                                if (objMapExpDetails.Count > 0)
                                {
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(0));
                                }
                            }
                            else if (nSpreadOption == (int)CCommonConstants.ContractType.NextMonth)
                            {
                                if (objMapExpDetails.Count > 1)
                                {
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(1));
                                }
                            }
                            else if (nSpreadOption == (int)CCommonConstants.ContractType.FarMonth)
                            {
                                if (objMapExpDetails.Count > 2)
                                {
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(2));
                                }
                            }
                            f_nExpiryDate = nExpDt;
                        }
                        else
                        {
                            // Without a positive selection, field 5 is taken as the expiry and
                            // written straight to f_nExpiryDate, so this branch sets the output on
                            // both paths.
                            nExpDt = Convert.ToInt32(strArray[5]);
                            f_nExpiryDate = nExpDt;
                        }
                    }
                    break;

                case 8:
                    if (nExchangeType2 == 1 && nExchangeType3 == 1)
                    {
                        // For 8/1/1 the lookup uses token field 3 and field 4 exactly as split,
                        // without trailing-null trimming.
                        int nToken = Convert.ToInt32(strArray[3]);
                        string strSymbol = strArray[4].ToString();
                        System.Text.Encoding.ASCII.GetBytes(strArray[4]);
                        int nExpDt = 0;
                        SortedList objMapExpDetails = new SortedList();
                        m_objfrmPortfolio_m_eventGetExpiry(nExchangeType1, nExchangeType2, strSymbol, nToken, ref objMapExpDetails);
                        if (nSpreadOption > 0)
                        {
                            if (nSpreadOption == (int)CCommonConstants.ContractType.FrontMonth)
                            {
                                if (objMapExpDetails.Count > 0)
                                {
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(0));
                                    // As in the 5/54/57 branch, element 0 of the stored array
                                    // becomes the output symbol, and this then decides how the
                                    // final block rewrites the key.
                                    f_strSymbol = Convert.ToString(((object[])objMapExpDetails[nExpDt])[0]);
                                }
                            }
                            else if (nSpreadOption == (int)CCommonConstants.ContractType.NextMonth)
                            {
                                if (objMapExpDetails.Count > 1)
                                {
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(1));
                                    f_strSymbol = Convert.ToString(((object[])objMapExpDetails[nExpDt])[0]);
                                }
                            }
                            else if (nSpreadOption == (int)CCommonConstants.ContractType.FarMonth)
                            {
                                if (objMapExpDetails.Count > 2)
                                {
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(2));
                                    f_strSymbol = Convert.ToString(((object[])objMapExpDetails[nExpDt])[0]);
                                }
                            }
                            f_nExpiryDate = nExpDt;
                        }
                    }
                    break;

                case 34:
                    switch (nExchangeType2)
                    {
                        case 1:
                        case 2:
                        case 4:
                            // For 34 with field 1 equal to 1, 2 or 4 and field 2 equal to 1, the
                            // layout is: 3 session number, 4 underlying number, 5 text, 6 expiry
                            // fallback, 7 symbol length.
                            if (nExchangeType3 == 1)
                            {
                                nSessionNumber = Convert.ToInt32(strArray[3]);
                                int nUnderlying = Convert.ToInt32(strArray[4]);
                                System.Text.Encoding.ASCII.GetBytes(strArray[5]);
                                int nExpDt = 0;
                                nSymbolLength = Convert.ToInt32(strArray[7]);
                                SortedList objMapExpDetails = new SortedList();
                                // As with codes 2 and 10, the underlying is converted through int,
                                // so any leading zeros in field 4 are dropped from the lookup
                                // text.
                                m_objfrmPortfolio_m_eventGetExpiry(nExchangeType1, nExchangeType2, nUnderlying.ToString(), ref objMapExpDetails);
                                if (nSpreadOption > 0)
                                {
                                    if (nSpreadOption == (int)CCommonConstants.ContractType.FrontMonth)
                                    {
                                        if (objMapExpDetails.Count > 0)
                                        {
                                            nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(0));
                                        }
                                    }
                                    else if (nSpreadOption == (int)CCommonConstants.ContractType.NextMonth)
                                    {
                                        if (objMapExpDetails.Count > 1)
                                        {
                                            nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(1));
                                        }
                                    }
                                    else if (nSpreadOption == (int)CCommonConstants.ContractType.FarMonth)
                                    {
                                        if (objMapExpDetails.Count > 2)
                                        {
                                            nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(2));
                                        }
                                    }
                                    f_nExpiryDate = nExpDt;
                                }
                                else
                                {
                                    // Without a positive selection, field 6 becomes the expiry. It
                                    // is parsed only here, so a marker text in field 6 is harmless
                                    // when a contract is selected.
                                    nExpDt = Convert.ToInt32(strArray[6]);
                                    f_nExpiryDate = nExpDt;
                                }
                            }
                            break;

                        default:
                            break;
                    }
                    break;

                case 69:
                    if (nExchangeType2 == 1 && nExchangeType3 == 1)
                    {
                        // Field layout for 69/1/1: 3 token, 4 strike price, 5 symbol, 6 option
                        // type, 8 expiry, 9 text. The lookup is narrowed by token, strike and the
                        // raw option-type bytes.
                        int nToken = Convert.ToInt32(strArray[3]);
                        byte[] bytSymbol = System.Text.Encoding.ASCII.GetBytes(strArray[5]);
                        int nExpDt = 0;
                        Convert.ToInt32(strArray[8]);
                        int nStrikePrice = Convert.ToInt32(strArray[4]);
                        System.Text.Encoding.ASCII.GetBytes(strArray[9]);
                        byte[] bytOptionType = System.Text.Encoding.ASCII.GetBytes(strArray[6]);
                        SortedList objExpiryKeys = new SortedList();
                        SortedList objMapExpDetails = new SortedList();
                        m_objfrmPortfolio_m_eventGetExpiry(nExchangeType1, nExchangeType2, CCommonFunctions.RemoveTrailingNullChar(bytSymbol), nToken, nStrikePrice, bytOptionType, ref objMapExpDetails);
                        // Each key is copied into objExpiryKeys through an (int) cast, which
                        // throws InvalidCastException if the filler stored keys of another type.
                        IDictionaryEnumerator objEnumerator = objMapExpDetails.GetEnumerator();
                        while (objEnumerator.MoveNext())
                        {
                            objExpiryKeys.Add((int)objEnumerator.Key, (int)objEnumerator.Key);
                        }
                        if (nSpreadOption > 0)
                        {
                            if (nSpreadOption == (int)CCommonConstants.ContractType.FrontMonth)
                            {
                                if (objMapExpDetails.Count > 0)
                                {
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(0));
                                    // The value stored under the chosen expiry is turned into text
                                    // and parsed as the new strike price. Convert.ToInt32 throws
                                    // FormatException if that text is not an integer.
                                    nStrikePrice = Convert.ToInt32(objMapExpDetails[nExpDt].ToString());
                                }
                            }
                            else if (nSpreadOption == (int)CCommonConstants.ContractType.NextMonth)
                            {
                                if (objMapExpDetails.Count > 1)
                                {
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(1));
                                    nStrikePrice = Convert.ToInt32(objMapExpDetails[nExpDt].ToString());
                                }
                            }
                            else if (nSpreadOption == (int)CCommonConstants.ContractType.FarMonth)
                            {
                                if (objMapExpDetails.Count > 2)
                                {
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(2));
                                    nStrikePrice = Convert.ToInt32(objMapExpDetails[nExpDt].ToString());
                                }
                            }
                            f_nExpiryDate = nExpDt;
                        }
                        else
                        {
                            // Without a positive selection, field 8, which was already parsed once
                            // above, becomes the expiry.
                            nExpDt = Convert.ToInt32(strArray[8]);
                            f_nExpiryDate = nExpDt;
                        }
                    }
                    break;

                case 68:
                    if (nExchangeType2 == 1 && nExchangeType3 == 1)
                    {
                        // Field layout for 68/1/1: 3 token, 4 symbol, 5 product name passed to the
                        // lookup as raw bytes, 7 expiry fallback, 8 text.
                        int nToken = Convert.ToInt32(strArray[3]);
                        byte[] bytSymbol = System.Text.Encoding.ASCII.GetBytes(strArray[4]);
                        int nExpDt = 0;
                        Convert.ToInt32(strArray[7]);
                        System.Text.Encoding.ASCII.GetBytes(strArray[8]);
                        byte[] bytProductName = System.Text.Encoding.ASCII.GetBytes(strArray[5]);
                        ArrayList objExpiryDateList = new ArrayList();
                        SortedList objMapExpDetails = new SortedList();
                        m_objfrmPortfolio_m_eventGetExpiry(nExchangeType1, nExchangeType2, CCommonFunctions.RemoveTrailingNullChar(bytSymbol), nToken, bytProductName, ref objExpiryDateList);
                        // Copying into objMapExpDetails throws ArgumentException on a repeated
                        // date. The selection below, however, reads objExpiryDateList in the
                        // filler's own order rather than the sorted map.
                        for (int nloop = 0; nloop < objExpiryDateList.Count; nloop++)
                        {
                            objMapExpDetails.Add(objExpiryDateList[nloop], objExpiryDateList[nloop]);
                        }
                        if (nSpreadOption > 0)
                        {
                            if (nSpreadOption == (int)CCommonConstants.ContractType.FrontMonth)
                            {
                                if (objExpiryDateList.Count > 0)
                                {
                                    nExpDt = Convert.ToInt32(objExpiryDateList[0]);
                                }
                            }
                            else if (nSpreadOption == (int)CCommonConstants.ContractType.NextMonth)
                            {
                                if (objExpiryDateList.Count > 1)
                                {
                                    nExpDt = Convert.ToInt32(objExpiryDateList[1]);
                                }
                            }
                            else if (nSpreadOption == (int)CCommonConstants.ContractType.FarMonth)
                            {
                                if (objExpiryDateList.Count > 2)
                                {
                                    nExpDt = Convert.ToInt32(objExpiryDateList[2]);
                                }
                            }
                            f_nExpiryDate = nExpDt;
                        }
                        else
                        {
                            // Without a positive selection, field 7 becomes the expiry and is
                            // written on this path too.
                            nExpDt = Convert.ToInt32(strArray[7]);
                            f_nExpiryDate = nExpDt;
                        }
                    }
                    break;

                case 35:
                    switch (nExchangeType2)
                    {
                        case 1:
                        case 2:
                            if (nExchangeType3 == 1)
                            {
                                // For 35 with field 1 equal to 1 or 2 and field 2 equal to 1, the
                                // layout is: 3 token, 4 symbol, 6 expiry fallback, 7 text.
                                int nToken = Convert.ToInt32(strArray[3]);
                                byte[] bytSymbol = System.Text.Encoding.ASCII.GetBytes(strArray[4]);
                                int nExpDt = 0;
                                Convert.ToInt32(strArray[6]);
                                System.Text.Encoding.ASCII.GetBytes(strArray[7]);
                                ArrayList objExpiryDateList = new ArrayList();
                                SortedList objMapExpDetails = new SortedList();
                                m_objfrmPortfolio_m_eventGetExpiry(nExchangeType1, nExchangeType2, CCommonFunctions.RemoveTrailingNullChar(bytSymbol), nToken, ref objExpiryDateList);
                                // Same copy into a SortedList as the 68 branch: a repeated date
                                // throws, while the index below still follows the list order.
                                for (int nloop = 0; nloop < objExpiryDateList.Count; nloop++)
                                {
                                    objMapExpDetails.Add(objExpiryDateList[nloop], objExpiryDateList[nloop]);
                                }
                                if (nSpreadOption > 0)
                                {
                                    if (nSpreadOption == (int)CCommonConstants.ContractType.FrontMonth)
                                    {
                                        if (objExpiryDateList.Count > 0)
                                        {
                                            nExpDt = Convert.ToInt32(objExpiryDateList[0]);
                                        }
                                    }
                                    else if (nSpreadOption == (int)CCommonConstants.ContractType.NextMonth)
                                    {
                                        if (objExpiryDateList.Count > 1)
                                        {
                                            nExpDt = Convert.ToInt32(objExpiryDateList[1]);
                                        }
                                    }
                                    else if (nSpreadOption == (int)CCommonConstants.ContractType.FarMonth)
                                    {
                                        if (objExpiryDateList.Count > 2)
                                        {
                                            nExpDt = Convert.ToInt32(objExpiryDateList[2]);
                                        }
                                    }
                                    f_nExpiryDate = nExpDt;
                                }
                                else
                                {
                                    // Without a positive selection, field 6 is the expiry written
                                    // to the output.
                                    nExpDt = Convert.ToInt32(strArray[6]);
                                    f_nExpiryDate = nExpDt;
                                }
                            }
                            break;

                        default:
                            break;
                    }
                    break;

                case 45:
                    if (nExchangeType2 == 1 && nExchangeType3 == 1)
                    {
                        // 45/1/1 matches the 8/1/1 layout, but only the expiry is resolved;
                        // f_strSymbol is left as the caller passed it.
                        int nToken = Convert.ToInt32(strArray[3]);
                        string strSymbol = strArray[4].ToString();
                        System.Text.Encoding.ASCII.GetBytes(strArray[4]);
                        int nExpDt = 0;
                        SortedList objMapExpDetails = new SortedList();
                        m_objfrmPortfolio_m_eventGetExpiry(nExchangeType1, nExchangeType2, strSymbol, nToken, ref objMapExpDetails);
                        if (nSpreadOption > 0)
                        {
                            if (nSpreadOption == (int)CCommonConstants.ContractType.FrontMonth)
                            {
                                if (objMapExpDetails.Count > 0)
                                {
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(0));
                                }
                            }
                            else if (nSpreadOption == (int)CCommonConstants.ContractType.NextMonth)
                            {
                                if (objMapExpDetails.Count > 1)
                                {
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(1));
                                }
                            }
                            else if (nSpreadOption == (int)CCommonConstants.ContractType.FarMonth)
                            {
                                if (objMapExpDetails.Count > 2)
                                {
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(2));
                                }
                            }
                            // Written only with a positive selection, as in most branches; the
                            // fallback field is not consulted here.
                            f_nExpiryDate = nExpDt;
                        }
                    }
                    break;

                case 46:
                    switch (nExchangeType2)
                    {
                        case 1:
                        case 3:
                            // 46/1 and 46/3 share this path and differ only in how the symbol from
                            // field 4 is cleaned before the lookup.
                            if (nExchangeType3 == 1)
                            {
                                int nToken = Convert.ToInt32(strArray[3]);
                                string strSymbol = strArray[4].ToString();
                                int nExpDt = 0;
                                SortedList objMapExpDetails = new SortedList();
                                if (nExchangeType2 == 1)
                                {
                                    // For 46/1, everything from the last backslash on is cut, so
                                    // 'ABC\N1' becomes 'ABC'. A symbol with no backslash makes
                                    // LastIndexOf return -1 and Remove throw
                                    // ArgumentOutOfRangeException.
                                    m_objfrmPortfolio_m_eventGetExpiry(nExchangeType1, nExchangeType2, strSymbol.Remove(strSymbol.LastIndexOf("\\")), nToken, ref objMapExpDetails);
                                }
                                else
                                {
                                    // For 46/3, every backslash is deleted but the letters after
                                    // it stay, so 'ABC\N1' is looked up as 'ABCN1'.
                                    m_objfrmPortfolio_m_eventGetExpiry(nExchangeType1, nExchangeType2, strSymbol.Replace("\\", ""), nToken, ref objMapExpDetails);
                                }
                                if (nSpreadOption > 0)
                                {
                                    if (nSpreadOption == (int)CCommonConstants.ContractType.FrontMonth)
                                    {
                                        if (objMapExpDetails.Count > 0)
                                        {
                                            nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(0));
                                            // The chosen entry's element 0 becomes f_strSymbol, so
                                            // the final block replaces the key's last field with
                                            // it.
                                            f_strSymbol = Convert.ToString(((object[])objMapExpDetails[nExpDt])[0]);
                                        }
                                    }
                                    else if (nSpreadOption == (int)CCommonConstants.ContractType.NextMonth)
                                    {
                                        if (objMapExpDetails.Count > 1)
                                        {
                                            nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(1));
                                            f_strSymbol = Convert.ToString(((object[])objMapExpDetails[nExpDt])[0]);
                                        }
                                    }
                                    else if (nSpreadOption == (int)CCommonConstants.ContractType.FarMonth)
                                    {
                                        if (objMapExpDetails.Count > 2)
                                        {
                                            nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(2));
                                            f_strSymbol = Convert.ToString(((object[])objMapExpDetails[nExpDt])[0]);
                                        }
                                    }
                                    f_nExpiryDate = nExpDt;
                                }
                            }
                            break;

                        case 2:
                        case 4:
                            // 46/2 and 46/4 take token from field 3 and the symbol from field 4.
                            // bytSymbol starts as the unstripped field 4 and is replaced only when
                            // an entry is chosen.
                            if (nExchangeType3 == 1)
                            {
                                int nToken = Convert.ToInt32(strArray[3]);
                                string strSymbol = strArray[4].ToString();
                                byte[] bytSymbol = System.Text.Encoding.ASCII.GetBytes(strArray[4]);
                                int nExpDt = 0;
                                SortedList objMapExpDetails = new SortedList();
                                // The contract is taken again from the key's suffix, so a trailing
                                // '\Nx' overrides an earlier '|Nx|' selection. The 3-character
                                // suffix is stripped from the symbol only when field 4 carries it,
                                // i.e. field 4 is the last field. For example '46|2|1|900|ABC\N1'
                                // looks up 'ABC' as FrontMonth.
                                if (strSessionMode.EndsWith("\\N1"))
                                {
                                    nSpreadOption = (int)CCommonConstants.ContractType.FrontMonth;
                                    if (strSymbol.EndsWith("\\N1"))
                                    {
                                        strSymbol = strSymbol.Remove(strSymbol.Length - 3);
                                    }
                                }
                                if (strSessionMode.EndsWith("\\N2"))
                                {
                                    nSpreadOption = (int)CCommonConstants.ContractType.NextMonth;
                                    if (strSymbol.EndsWith("\\N2"))
                                    {
                                        strSymbol = strSymbol.Remove(strSymbol.Length - 3);
                                    }
                                }
                                if (strSessionMode.EndsWith("\\N3"))
                                {
                                    nSpreadOption = (int)CCommonConstants.ContractType.FarMonth;
                                    if (strSymbol.EndsWith("\\N3"))
                                    {
                                        strSymbol = strSymbol.Remove(strSymbol.Length - 3);
                                    }
                                }
                                m_objfrmPortfolio_m_eventGetExpiry(nExchangeType1, nExchangeType2, strSymbol, nToken, ref objMapExpDetails);
                                if (nSpreadOption > 0)
                                {
                                    // A single candidate is used whatever contract was asked for,
                                    // so with one entry NextMonth and FarMonth still resolve to
                                    // it. With two or more entries, the usual index guarded by
                                    // Count applies.
                                    if (objMapExpDetails.Count == 1)
                                    {
                                        nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(0));
                                        bytSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objMapExpDetails[nExpDt])[0].ToString());
                                    }
                                    else
                                    {
                                        // These three ifs have no else, but nSpreadOption holds
                                        // one value, so at most one of them fires.
                                        if (nSpreadOption == (int)CCommonConstants.ContractType.FrontMonth && objMapExpDetails.Count > 0)
                                        {
                                            nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(0));
                                            bytSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objMapExpDetails[nExpDt])[0].ToString());
                                        }
                                        if (nSpreadOption == (int)CCommonConstants.ContractType.NextMonth && objMapExpDetails.Count > 1)
                                        {
                                            nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(1));
                                            bytSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objMapExpDetails[nExpDt])[0].ToString());
                                        }
                                        if (nSpreadOption == (int)CCommonConstants.ContractType.FarMonth && objMapExpDetails.Count > 2)
                                        {
                                            nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(2));
                                            bytSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objMapExpDetails[nExpDt])[0].ToString());
                                        }
                                    }
                                    // f_strSymbol is set even when no entry matched, and is then
                                    // the key's own field 4 including any '\Nx' suffix. In that
                                    // case nExpDt is 0, so the final block does not rewrite the
                                    // key.
                                    f_strSymbol = CCommonFunctions.RemoveTrailingNullChar(bytSymbol);
                                    f_nExpiryDate = nExpDt;
                                }
                            }
                            break;

                        default:
                            break;
                    }
                    break;

                case 15:
                    if (nExchangeType2 == 1 && nExchangeType3 == 1)
                    {
                        int nExpDt = 0;
                        // Field layout for 15/1/1: 3 token, 6 symbol, 7 expiry fallback.
                        int nToken = Convert.ToInt32(strArray[3]);
                        byte[] bytSymbol = System.Text.Encoding.ASCII.GetBytes(strArray[6]);
                        string strSymbol = CCommonFunctions.RemoveTrailingNullChar(bytSymbol);
                        SortedList objMapExpDetails = new SortedList();
                        // The lookup receives the decoded bytes of field 6 directly, not the
                        // trimmed strSymbol computed just above.
                        m_objfrmPortfolio_m_eventGetExpiry(nExchangeType1, nExchangeType2, System.Text.Encoding.ASCII.GetString(bytSymbol), nToken, ref objMapExpDetails);
                        if (nSpreadOption > 0)
                        {
                            if (nSpreadOption == (int)CCommonConstants.ContractType.FrontMonth)
                            {
                                if (objMapExpDetails.Count > 0)
                                {
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(0));
                                }
                            }
                            else if (nSpreadOption == (int)CCommonConstants.ContractType.NextMonth)
                            {
                                if (objMapExpDetails.Count > 1)
                                {
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(1));
                                }
                            }
                            else if (nSpreadOption == (int)CCommonConstants.ContractType.FarMonth)
                            {
                                if (objMapExpDetails.Count > 2)
                                {
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(2));
                                }
                            }
                            f_nExpiryDate = nExpDt;
                        }
                        else
                        {
                            // Without a positive selection, field 7 becomes the expiry.
                            nExpDt = Convert.ToInt32(strArray[7]);
                            f_nExpiryDate = nExpDt;
                        }
                    }
                    break;

                case 48:
                case 49:
                case 50:
                    // The accepted pairs are 48/1, 48/2, 49/1, 49/2 and 50/1 through 50/4, all
                    // with field 2 equal to 1. Any other combination under these three codes does
                    // nothing.
                    if (nExchangeType3 == 1
                        && ((nExchangeType1 == 48 && (nExchangeType2 == 1 || nExchangeType2 == 2))
                        || (nExchangeType1 == 49 && (nExchangeType2 == 1 || nExchangeType2 == 2))
                        || (nExchangeType1 == 50 && nExchangeType2 >= 1 && nExchangeType2 <= 4)))
                    {
                        int nToken = Convert.ToInt32(strArray[3]);
                        string strSymbol = strArray[4].ToString();
                        byte[] bytSymbol = System.Text.Encoding.ASCII.GetBytes(strArray[4]);
                        int nExpDt = 0;
                        SortedList objMapExpDetails = new SortedList();
                        // Token field 3 and the raw field 4 symbol drive the lookup; the map's
                        // entries carry the symbol as element 0, as in the 5/54/57 branch.
                        m_objfrmPortfolio_m_eventGetExpiry(nExchangeType1, nExchangeType2, strSymbol, nToken, ref objMapExpDetails);
                        if (nSpreadOption > 0)
                        {
                            if (nSpreadOption == (int)CCommonConstants.ContractType.FrontMonth)
                            {
                                if (objMapExpDetails.Count > 0)
                                {
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(0));
                                    f_strSymbol = Convert.ToString(((object[])objMapExpDetails[nExpDt])[0]);
                                }
                            }
                            else if (nSpreadOption == (int)CCommonConstants.ContractType.NextMonth)
                            {
                                if (objMapExpDetails.Count > 1)
                                {
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(1));
                                    f_strSymbol = Convert.ToString(((object[])objMapExpDetails[nExpDt])[0]);
                                }
                            }
                            else if (nSpreadOption == (int)CCommonConstants.ContractType.FarMonth)
                            {
                                if (objMapExpDetails.Count > 2)
                                {
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(2));
                                    f_strSymbol = Convert.ToString(((object[])objMapExpDetails[nExpDt])[0]);
                                }
                            }
                            // With a positive selection, both expiry and symbol come from the same
                            // chosen entry.
                            f_nExpiryDate = nExpDt;
                        }
                        else if (nExchangeType1 == 48)
                        {
                            if (nExchangeType2 == 1)
                            {
                                m_objCBOTDataInfo.GetExpiryDate(nToken, bytSymbol, ref nExpDt);
                            }
                        }
                        else if (nExchangeType1 == 49)
                        {
                            if (nExchangeType2 == 1)
                            {
                                m_objCMEDataInfo.GetCMECURFAOExpiryDate(nToken, bytSymbol, ref nExpDt);
                            }
                            else
                            {
                                m_objCMEDataInfo.GetCMECURIRDExpiryDate(nToken, bytSymbol, ref nExpDt);
                            }
                        }
                        else
                        {
                            switch (nExchangeType2)
                            {
                                case 1:
                                    m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommodityFAOExpiryDate(nToken, bytSymbol, ref nExpDt);
                                    break;
                                case 2:
                                    m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommoditySPREADExpiryDate(nToken, bytSymbol, ref nExpDt);
                                    break;
                                case 3:
                                    m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALFAOExpiryDate(nToken, bytSymbol, ref nExpDt);
                                    break;
                                default:
                                    m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALSPREADExpiryDate(nToken, bytSymbol, ref nExpDt);
                                    break;
                            }
                        }
                    }
                    break;

                case 10:
                    switch (nExchangeType2)
                    {
                        case 1:
                            if (nExchangeType3 == 1)
                            {
                                // 10/1/1 uses the same layout as codes 2, 52, 55 and 56: 3
                                // security id, 4 underlying, 5 expiry fallback, 6 symbol length, 7
                                // text.
                                int nSecurityID = Convert.ToInt32(strArray[3]);
                                int nUnderlying = Convert.ToInt32(strArray[4]);
                                int nExpDt = 0;
                                if (nSpreadOption <= 0)
                                {
                                    nExpDt = Convert.ToInt32(strArray[5]);
                                }
                                nSymbolLength = Convert.ToInt32(strArray[6]);
                                System.Text.Encoding.ASCII.GetBytes(strArray[7]);
                                if (nSpreadOption > 0)
                                {
                                    SortedList objMapExpDetails = new SortedList();
                                    // The underlying number, normalised through int, is the lookup
                                    // key.
                                    m_objfrmPortfolio_m_eventGetExpiry(nExchangeType1, nExchangeType2, nUnderlying.ToString(), ref objMapExpDetails);
                                    if (nSpreadOption == (int)CCommonConstants.ContractType.FrontMonth)
                                    {
                                        if (objMapExpDetails.Count > 0)
                                        {
                                            nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(0));
                                        }
                                    }
                                    else if (nSpreadOption == (int)CCommonConstants.ContractType.NextMonth)
                                    {
                                        if (objMapExpDetails.Count > 1)
                                        {
                                            nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(1));
                                        }
                                    }
                                    else if (nSpreadOption == (int)CCommonConstants.ContractType.FarMonth)
                                    {
                                        if (objMapExpDetails.Count > 2)
                                        {
                                            nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(2));
                                        }
                                    }
                                    f_nExpiryDate = nExpDt;
                                }
                            }
                            break;

                        case 2:
                            // 10/2 is handled only with field 2 equal to 7. The layout is: 3
                            // session number, 4 symbol, 5 spread symbol.
                            if (nExchangeType3 == 7)
                            {
                                nSessionNumber = Convert.ToInt32(strArray[3]);
                                byte[] bytSymbol = System.Text.Encoding.ASCII.GetBytes(strArray[4]);
                                int nExpDt = 0;
                                string strSpreadSymbol = strArray[5];
                                if (nSpreadOption > 0)
                                {
                                    // If the spread symbol contains N1, N2 or N3 anywhere, it is
                                    // cut at its first backslash, so 'XYZ\N2' becomes 'XYZ'. If
                                    // there is no backslash, IndexOf returns -1 and Remove throws
                                    // ArgumentOutOfRangeException.
                                    if (strSpreadSymbol.Contains("N1") || strSpreadSymbol.Contains("N2") || strSpreadSymbol.Contains("N3"))
                                    {
                                        strSpreadSymbol = strSpreadSymbol.Remove(strSpreadSymbol.IndexOf('\\'));
                                    }
                                }
                                System.Text.Encoding.ASCII.GetBytes(strSpreadSymbol);
                                SortedList objMapExpDetails = new SortedList();
                                if (nSpreadOption > 0)
                                {
                                    // The lookup happens only with a positive selection and is
                                    // keyed by the cleaned spread symbol alone.
                                    m_objfrmPortfolio_m_eventGetExpiry(nExchangeType1, nExchangeType2, strSpreadSymbol, ref objMapExpDetails);
                                    if (nSpreadOption == (int)CCommonConstants.ContractType.FrontMonth)
                                    {
                                        if (objMapExpDetails.Count > 0)
                                        {
                                            nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(0));
                                            // Here element 0 of the stored array is cast to byte[]
                                            // rather than converted to text as elsewhere. An
                                            // element of another type throws InvalidCastException.
                                            bytSymbol = (byte[])((object[])objMapExpDetails[nExpDt])[0];
                                        }
                                    }
                                    else if (nSpreadOption == (int)CCommonConstants.ContractType.NextMonth)
                                    {
                                        if (objMapExpDetails.Count > 1)
                                        {
                                            nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(1));
                                            bytSymbol = (byte[])((object[])objMapExpDetails[nExpDt])[0];
                                        }
                                    }
                                    else if (nSpreadOption == (int)CCommonConstants.ContractType.FarMonth)
                                    {
                                        if (objMapExpDetails.Count > 2)
                                        {
                                            nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(2));
                                            bytSymbol = (byte[])((object[])objMapExpDetails[nExpDt])[0];
                                        }
                                    }
                                }
                                // Both outputs are written even without a selection: the expiry is
                                // then 0 and the symbol is the trimmed field 4.
                                f_nExpiryDate = nExpDt;
                                f_strSymbol = CCommonFunctions.RemoveTrailingNullChar(bytSymbol);
                            }
                            break;

                        default:
                            break;
                    }
                    break;

                case 36:
                    // For 36 with field 1 equal to 1 and field 2 equal to 1 or 4, the layout is: 3
                    // session number, 4 number, 5 text, 6 lookup key, 7 expiry fallback, 8 symbol
                    // length, 9 text.
                    if (nExchangeType2 == 1 && (nExchangeType3 == 1 || nExchangeType3 == 4))
                    {
                        nSessionNumber = Convert.ToInt32(strArray[3]);
                        Convert.ToInt32(strArray[4]);
                        Convert.ToString(strArray[5]);
                        int nExpDt = 0;
                        if (nSpreadOption <= 0)
                        {
                            nExpDt = Convert.ToInt32(strArray[7]);
                        }
                        nSymbolLength = Convert.ToInt32(strArray[8]);
                        System.Text.Encoding.ASCII.GetBytes(strArray[9]);
                        System.Text.Encoding.ASCII.GetBytes(strArray[5]);
                        if (nSpreadOption > 0)
                        {
                            SortedList objMapExpDetails = new SortedList();
                            // Field 6 is passed to the lookup as split, with no trimming or
                            // numeric conversion.
                            m_objfrmPortfolio_m_eventGetExpiry(nExchangeType1, nExchangeType2, strArray[6], ref objMapExpDetails);
                            if (nSpreadOption == (int)CCommonConstants.ContractType.FrontMonth)
                            {
                                if (objMapExpDetails.Count > 0)
                                {
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(0));
                                    Convert.ToInt32(((object[])objMapExpDetails[nExpDt])[0].ToString());
                                }
                            }
                            else if (nSpreadOption == (int)CCommonConstants.ContractType.NextMonth)
                            {
                                if (objMapExpDetails.Count > 1)
                                {
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(1));
                                    Convert.ToInt32(((object[])objMapExpDetails[nExpDt])[0].ToString());
                                }
                            }
                            else if (nSpreadOption == (int)CCommonConstants.ContractType.FarMonth)
                            {
                                if (objMapExpDetails.Count > 2)
                                {
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(2));
                                    Convert.ToInt32(((object[])objMapExpDetails[nExpDt])[0].ToString());
                                }
                            }
                            // Only the expiry is output. The stored element 0 is still parsed as
                            // an integer first, so a non-numeric value throws FormatException.
                            f_nExpiryDate = nExpDt;
                        }
                    }
                    break;

                case 60:
                    if (nExchangeType2 == 1 && nExchangeType3 == 1)
                    {
                        // Field layout for 60/1/1: 3 session number, 4 symbol, 5 underlying used
                        // as the lookup key.
                        nSessionNumber = Convert.ToInt32(strArray[3]);
                        byte[] bytSymbol = System.Text.Encoding.ASCII.GetBytes(strArray[4]);
                        byte[] bytUnderlying = System.Text.Encoding.ASCII.GetBytes(strArray[5]);
                        string strSymbol = CCommonFunctions.RemoveTrailingNullChar(bytSymbol);
                        string strUnderlying = CCommonFunctions.RemoveTrailingNullChar(bytUnderlying);
                        SortedList objMapExpDetails = new SortedList();
                        int nExpDt = 0;
                        if (nSpreadOption > 0)
                        {
                            m_objfrmPortfolio_m_eventGetExpiry(nExchangeType1, nExchangeType2, strUnderlying, ref objMapExpDetails);
                            if (nSpreadOption == (int)CCommonConstants.ContractType.FrontMonth)
                            {
                                if (objMapExpDetails.Count > 0)
                                {
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(0));
                                    // The chosen entry's element 0 replaces the symbol. When too
                                    // few entries exist, strSymbol keeps the trimmed field 4.
                                    strSymbol = Convert.ToString(((object[])objMapExpDetails[nExpDt])[0].ToString());
                                }
                            }
                            else if (nSpreadOption == (int)CCommonConstants.ContractType.NextMonth)
                            {
                                if (objMapExpDetails.Count > 1)
                                {
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(1));
                                    strSymbol = Convert.ToString(((object[])objMapExpDetails[nExpDt])[0].ToString());
                                }
                            }
                            else if (nSpreadOption == (int)CCommonConstants.ContractType.FarMonth)
                            {
                                if (objMapExpDetails.Count > 2)
                                {
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(2));
                                    strSymbol = Convert.ToString(((object[])objMapExpDetails[nExpDt])[0].ToString());
                                }
                            }
                            f_nExpiryDate = nExpDt;
                            // With a positive selection, f_strSymbol is always overwritten, either
                            // with the resolved symbol or with the key's own trimmed field 4.
                            f_strSymbol = strSymbol;
                        }
                    }
                    break;

                case 64:
                    // For 64 with field 1 equal to 1 and field 2 equal to 1 or 5, the layout is: 4
                    // and 5 numbers, 6 group passed to the lookup, 7 symbol, 8 expiry fallback, 9
                    // symbol length, 10 text. Candidates come from m_objBSEINXDataInfo rather than
                    // the portfolio lookup.
                    if (nExchangeType2 == 1 && (nExchangeType3 == 1 || nExchangeType3 == 5))
                    {
                        Convert.ToInt32(strArray[5]);
                        Convert.ToInt32(strArray[4]);
                        string strSymbol = Convert.ToString(strArray[7]);
                        Convert.ToString(strArray[6]);
                        int nExpDt = 0;
                        if (nSpreadOption > 0)
                        {
                            SortedList objMapExpDetails = new SortedList();
                            m_objBSEINXDataInfo.GetExpiryDates(strArray[6], strSymbol, ref objMapExpDetails);
                            ArrayList objExpiredList = new ArrayList();
                            // Expired dates are gathered first and removed after the loop, because
                            // changing a SortedList while its enumerator is in use makes the next
                            // MoveNext throw InvalidOperationException.
                            IDictionaryEnumerator objEnumerator = objMapExpDetails.GetEnumerator();
                            while (objEnumerator.MoveNext())
                            {
                                int nExpiry = (int)objEnumerator.Key;
                                Convert.ToInt32(((object[])objEnumerator.Value)[0]);
                                // nActive starts at 1 and CheckForExpiry can change it through
                                // ref; any other value marks the date as no longer active. A
                                // return of -1 is only logged, and nActive is still used as the
                                // call left it.
                                short nActive = 1;
                                if (-1 == CCommonFunctions.CheckForExpiry(64, m_nTimeStamp, nExpiry, nExpiry, ref nActive))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for BFX Failed.", 1);
                                }
                                if (nActive != 1)
                                {
                                    objExpiredList.Add(nExpiry);
                                }
                            }
                            foreach (int nExpiry in objExpiredList)
                            {
                                objMapExpDetails.Remove(nExpiry);
                            }
                            // Indexes count only the dates that survived the filter. For example,
                            // candidates 100, 200 and 300 with 100 expired give FrontMonth 200 and
                            // NextMonth 300, while FarMonth stays 0.
                            if (nSpreadOption == (int)CCommonConstants.ContractType.FrontMonth)
                            {
                                if (objMapExpDetails.Count > 0)
                                {
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(0));
                                }
                            }
                            else if (nSpreadOption == (int)CCommonConstants.ContractType.NextMonth)
                            {
                                if (objMapExpDetails.Count > 1)
                                {
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(1));
                                }
                            }
                            else if (nSpreadOption == (int)CCommonConstants.ContractType.FarMonth)
                            {
                                if (objMapExpDetails.Count > 2)
                                {
                                    nExpDt = Convert.ToInt32(objMapExpDetails.GetKey(2));
                                }
                            }
                        }
                        else
                        {
                            // Without a positive selection, field 8 is the expiry.
                            nExpDt = Convert.ToInt32(strArray[8]);
                        }
                        nSymbolLength = Convert.ToInt32(strArray[9]);
                        System.Text.Encoding.ASCII.GetBytes(strArray[10]);
                        System.Text.Encoding.ASCII.GetBytes(strArray[7]);
                        // Written on both paths, after fields 9 and 10 are parsed, so a short or
                        // non-numeric tail still throws before the output changes.
                        f_nExpiryDate = nExpDt;
                    }
                    break;

                default:
                    break;
            }

            // The key is rewritten only when f_nExpiryDate is non-zero, whether the branch set it
            // or the caller passed it in unchanged.
            if (f_nExpiryDate != 0)
            {
                // Because && binds tighter than ||, this means type 60, or type 10 with field 1
                // equal to 2. For those keys every '|Nx|' field becomes the resolved symbol, and a
                // trailing '\Nx' suffix is left as it is.
                if (nExchangeType1 == 60 || nExchangeType1 == 10 && nExchangeType2 == 2)
                {
                    f_strKey = f_strKey.Replace("|N1|", "|" + f_strSymbol + "|");
                    f_strKey = f_strKey.Replace("|N2|", "|" + f_strSymbol + "|");
                    f_strKey = f_strKey.Replace("|N3|", "|" + f_strSymbol + "|");
                    return;
                }
                // Otherwise a non-empty symbol replaces the whole last field. For example
                // '46|2|1|900|ABC\N1' with symbol 'DEF' becomes '46|2|1|900|DEF'. The caller's
                // incoming symbol counts here as well, so a branch that never sets f_strSymbol
                // still takes this path when the caller passed a non-empty one.
                if (f_strSymbol != "")
                {
                    // A '|' is always present here, because reaching this point required Split to
                    // produce at least three fields, so LastIndexOf never returns -1.
                    string strKeyPrefix = f_strKey.Substring(0, f_strKey.LastIndexOf("|"));
                    f_strKey = strKeyPrefix + "|" + f_strSymbol;
                    return;
                }
                // As the last resort, each middle '|Nx|' field becomes the expiry number. For
                // example '2|1|1|7|42|N2|3|X' resolved to 200 becomes '2|1|1|7|42|200|3|X'.
                // Replace changes every occurrence, and a trailing '\Nx' is not touched.
                f_strKey = f_strKey.Replace("|N1|", "|" + Convert.ToString(f_nExpiryDate) + "|");
                f_strKey = f_strKey.Replace("|N2|", "|" + Convert.ToString(f_nExpiryDate) + "|");
                f_strKey = f_strKey.Replace("|N3|", "|" + Convert.ToString(f_nExpiryDate) + "|");
            }
        }
    }
}
