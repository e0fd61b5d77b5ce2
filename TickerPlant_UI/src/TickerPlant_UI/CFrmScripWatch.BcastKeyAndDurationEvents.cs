/*
 * Builds the broadcast lookup key for the contract shown in the scrip watch, and handles the
 * duration and filter controls around it. GetBcastKey reads a pipe-separated key whose first two
 * fields pick an exchange segment and instrument type. It may swap the expiry or name for the
 * current, next or far entry of a list that ws, wr or wq fill in, then passes the fields to that
 * segment's CreateKey. The duration combo box turns the minutes text box on or off, and Validation
 * checks the two together. Enter in either control calls StartProcessing with the stored key info,
 * and the toggle button resizes the header panel.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using ZedGraph;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TickerPlant_CME;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_MCX_SE;

namespace TickerPlant_UI
{
    public partial class CFrmScripWatch : frmUIBaseAsync, IGeneralUIWindow
    {
        #region PRIVATE MEMBER FUNCTIONS

        /// <summary>
        /// Returns the broadcast key for f_strKey, or "" if the segment or instrument is not
        /// handled, CreateKey reports -1, or a field fails to parse. f_strKey holds '|'-separated
        /// fields: segment id, instrument id, then fields whose meaning and positions depend on the
        /// segment. If f_nContractType is CURRENT, NEXT or FAR, the entry at index 0, 1 or 2 of the
        /// list filled for that contract replaces the expiry or name from the key. Any other value,
        /// or a list too short, keeps the values from f_strKey.
        /// </summary>
        private string GetBcastKey(int f_nContractType, string f_strKey)
        {
            // Starts as "", so every path that doesn't reach a successful CreateKey returns an
            // empty key.
            string l_strBcastKey = "";
            int l_nSegmentId = 0;
            int l_nInstrumentId = 0;
            string[] l_strArrKeyInfo;
            try
            {
                // A key with fewer fields than a branch reads throws IndexOutOfRangeException; the
                // catch below logs it and the method returns "".
                l_strArrKeyInfo = f_strKey.Split('|');
                // Convert.ToInt32 throws FormatException on non-numeric text, which also ends in
                // the catch block with an empty result.
                l_nSegmentId = System.Convert.ToInt32(l_strArrKeyInfo[0]);
                l_nInstrumentId = System.Convert.ToInt32(l_strArrKeyInfo[1]);
                // A segment id with no case here leaves the switch at once, and the method returns
                // "".
                switch (l_nSegmentId)
                {
                    // Within this segment only the DEFAULT equity instrument is handled; any other
                    // instrument id breaks out with an empty key.
                    case (int)TickerPlant_Common.CCommonConstants.Segment.NSECM:
                        switch (l_nInstrumentId)
                        {
                            case (int)TickerPlant_Common.CCommonConstants.EquityInstrumentType.DEFAULT:
                                //Get list of Expirys
                                {
                                    // Unlike most branches, this one uses an ArrayList, so
                                    // CURRENT, NEXT and FAR follow the order ws adds entries, not
                                    // a sorted order.
                                    ArrayList l_ExpiryList = new ArrayList();
                                    int l_nActFlag;
                                    byte[] l_Name;
                                    byte[] l_UnderlyingName;
                                    int l_ExpiryDate;
                                    int l_Strike;

                                    // Field layout for this segment: 2 = act flag, 3 = name, 4 =
                                    // expiry date, 5 = strike, 6 = underlying name. Encoding.ASCII
                                    // turns any non-ASCII character into '?' in the byte arrays.
                                    l_nActFlag = System.Convert.ToInt32(l_strArrKeyInfo[2]);
                                    l_Name = System.Text.Encoding.ASCII.GetBytes(l_strArrKeyInfo[3]);
                                    l_ExpiryDate = System.Convert.ToInt32(l_strArrKeyInfo[4]);
                                    l_Strike = System.Convert.ToInt32(l_strArrKeyInfo[5]);
                                    l_UnderlyingName = System.Text.Encoding.ASCII.GetBytes(l_strArrKeyInfo[6]);

                                    // The name goes back to a string through
                                    // RemoveTrailingNullChar, and is passed to ws with the act
                                    // flag. l_ExpiryList is passed by ref and read by position
                                    // afterwards.
                                    ws(l_nSegmentId, l_nInstrumentId, TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_Name), l_nActFlag, ref  l_ExpiryList);
                                    // Zero or a negative contract type skips the replacement, so
                                    // the expiry date from the key is used as given.
                                    if (f_nContractType > 0)
                                    {
                                        // CURRENT takes the first list entry. The count check
                                        // stops an empty list from throwing, and in that case the
                                        // key's own expiry stays.
                                        if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.CURRENT))
                                        {
                                            if (l_ExpiryList.Count > 0)
                                            {
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList[0]);
                                            }
                                        }
                                        else if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
                                        {
                                            // NEXT needs at least two entries. With only one
                                            // entry, the expiry from f_strKey is kept rather than
                                            // falling back to the first entry.
                                            if (l_ExpiryList.Count > 1)
                                            {
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList[1]);
                                            }
                                        }
                                        else if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
                                        {
                                            // FAR takes the third entry when there are three or
                                            // more. A contract type that matches none of the three
                                            // constants changes nothing.
                                            if (l_ExpiryList.Count > 2)
                                            {
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList[2]);
                                            }
                                        }
                                    }

                                    // CreateKey writes the key into l_strBcastKey by ref. A -1
                                    // return means failure, so the key is reset to "" and no
                                    // partial value reaches the caller.
                                    if (TickerPlant_NSE.CNSEFAOTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentId, l_nActFlag, l_Name, l_ExpiryDate, l_Strike
                                            , l_UnderlyingName, ref l_strBcastKey) == -1)
                                    {
                                        l_strBcastKey = "";
                                    }

                                }
                                break;
                        }

                        break;

                    // Only the DEFAULT MCX instrument is handled. The contract is found through a
                    // symbol serial number instead of a name.
                    case (int)TickerPlant_Common.CCommonConstants.Segment.MCX:
                        switch (l_nInstrumentId)
                        {
                            case (int)TickerPlant_Common.CCommonConstants.MCXInstrumentType.DEFAULT:
                                //Get list of Expirys
                                {
                                    // SortedList keeps its keys in ascending order, so GetKey(0),
                                    // GetKey(1) and GetKey(2) below are the smallest, second and
                                    // third smallest keys, whatever order wr added them in.
                                    SortedList l_ExpiryList = new SortedList();
                                    int l_nActFlag;
                                    int l_nSymbol_serial_no;
                                    int l_ExpiryDate;
                                    int l_Strike;
                                    byte[] l_UnderlyingName;


                                    // Field layout for MCX: 2 = act flag, 3 = symbol serial number
                                    // (integer), 4 = expiry date, 5 = strike, 6 = underlying name.
                                    l_nActFlag = System.Convert.ToInt32(l_strArrKeyInfo[2]);
                                    l_nSymbol_serial_no = System.Convert.ToInt32(l_strArrKeyInfo[3]);
                                    l_ExpiryDate = System.Convert.ToInt32(l_strArrKeyInfo[4]);
                                    l_Strike = System.Convert.ToInt32(l_strArrKeyInfo[5]);
                                    l_UnderlyingName = System.Text.Encoding.ASCII.GetBytes(l_strArrKeyInfo[6]);

                                    // The serial number is sent to wr as its decimal string, for
                                    // example 1234 becomes "1234".
                                    wr(l_nSegmentId, l_nInstrumentId, l_nSymbol_serial_no.ToString(), ref l_ExpiryList);
                                    if (f_nContractType > 0)
                                    {
                                        if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.CURRENT))
                                        {
                                            if (l_ExpiryList.Count > 0)
                                            {
                                                // Example: if the keys are 300, 100 and 200, the
                                                // list orders them 100, 200, 300, so CURRENT gives
                                                // 100, NEXT 200 and FAR 300. Only the expiry date
                                                // changes; serial number, strike and underlying stay
                                                // as parsed from the key.
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList.GetKey(0));
                                            }
                                        }
                                        else if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
                                        {
                                            if (l_ExpiryList.Count > 1)
                                            {
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList.GetKey(1));
                                            }
                                        }
                                        else if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
                                        {
                                            if (l_ExpiryList.Count > 2)
                                            {
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList.GetKey(2));
                                            }
                                        }
                                    }

                                    // The MCX key is built from the serial number, not a name. The
                                    // argument order differs from the NSE and NCX calls, so check
                                    // it against the CreateKey signature before editing.
                                    if (TickerPlant_MCX.CMCXFAOTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentId, l_nActFlag, l_nSymbol_serial_no, l_ExpiryDate
                                                        , l_Strike, l_UnderlyingName, ref l_strBcastKey) == -1)
                                    {
                                        l_strBcastKey = "";
                                    }

                                }
                                break;
                        }
                        break;

                    // NCDEX DEFAULT instrument. The list used to pick a contract is found by the
                    // underlying symbol, not by the name field.
                    case (int)TickerPlant_Common.CCommonConstants.Segment.NCDEX:
                        switch (l_nInstrumentId)
                        {
                            case (int)TickerPlant_Common.CCommonConstants.NCDEXInstrumentType.DEFAULT:
                                //Get list of Expirys
                                {
                                    SortedList l_ExpiryList = new SortedList();
                                    int l_nActFlag;
                                    byte[] l_Name;
                                    string l_strSymbol;
                                    int l_ExpiryDate;
                                    int l_Strike;
                                    byte[] l_OptionType;
                                    byte l_MarketType;
                                    byte[] l_UnderlyingName;


                                    // Field layout for NCDEX: 2 = act flag, 3 = name, 4 = expiry
                                    // date, 5 = strike, 6 = option type, 8 = underlying name.
                                    // Field 7 is not read, but the key must still have at least
                                    // nine fields or indexing field 8 throws.
                                    l_nActFlag = System.Convert.ToInt32(l_strArrKeyInfo[2]);
                                    l_Name = System.Text.Encoding.ASCII.GetBytes(l_strArrKeyInfo[3]);
                                    l_ExpiryDate = System.Convert.ToInt32(l_strArrKeyInfo[4]);
                                    l_Strike = System.Convert.ToInt32(l_strArrKeyInfo[5]);
                                    l_OptionType = System.Text.Encoding.ASCII.GetBytes(l_strArrKeyInfo[6]);
                                    // The market type is fixed to the byte value of 'N' here and
                                    // never taken from the key.
                                    l_MarketType = (byte)'N';
                                    l_UnderlyingName = System.Text.Encoding.ASCII.GetBytes(l_strArrKeyInfo[8]);
                                    // The symbol for wr comes from the underlying-name bytes
                                    // converted back to a string, not from field 3.
                                    l_strSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_UnderlyingName);

                                    wr(l_nSegmentId, l_nInstrumentId, l_strSymbol, ref l_ExpiryList);

                                    if (f_nContractType > 0)
                                    {
                                        if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.CURRENT))
                                        {
                                            if (l_ExpiryList.Count > 0)
                                            {
                                                // As in the MCX branch, only the expiry date is
                                                // swapped in from the sorted keys. Name, strike,
                                                // option type and underlying stay as parsed.
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList.GetKey(0));
                                            }
                                        }
                                        else if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
                                        {
                                            if (l_ExpiryList.Count > 1)
                                            {
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList.GetKey(1));
                                            }
                                        }
                                        else if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
                                        {
                                            if (l_ExpiryList.Count > 2)
                                            {
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList.GetKey(2));
                                            }
                                        }

                                    }

                                    // NCDEX CreateKey takes the most fields of any branch,
                                    // including option type and market type. A -1 result clears
                                    // the key.
                                    if (TickerPlant_NCDEX.CNCDEXFAOTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentId, l_nActFlag, l_Name, l_ExpiryDate
                                                        , l_Strike, l_OptionType, l_MarketType, l_UnderlyingName, ref l_strBcastKey) == -1)
                                    {
                                        l_strBcastKey = "";
                                    }

                                }
                                break;
                        }
                        break;
                    // COMEX DEFAULT commodity instrument. Only fields 2 (act flag) and 3 (name)
                    // are read, so two more fields after the ids are enough.
                    case (int)TickerPlant_Common.CCommonConstants.Segment.COMEX:
                        switch (l_nInstrumentId)
                        {
                            case (int)TickerPlant_Common.CCommonConstants.CommodityInstrumentType.DEFAULT:
                                {
                                    // Despite its name, this variable holds the sorted key picked
                                    // from the list. It is used only to look up that entry, and it
                                    // starts at 0 when no contract type is chosen.
                                    int l_nStrikePrice = 0;
                                    SortedList l_ExpiryList = new SortedList();
                                    int l_nActFlag;
                                    byte[] l_Name;
                                    string l_strName;

                                    l_nActFlag = System.Convert.ToInt32(l_strArrKeyInfo[2]);
                                    l_Name = System.Text.Encoding.ASCII.GetBytes(l_strArrKeyInfo[3]);
                                    l_strName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_Name);

                                    // wq receives the trimmed name and the act flag, and
                                    // l_ExpiryList is read as a sorted list afterwards.
                                    wq(l_nSegmentId, l_nInstrumentId, l_strName, l_nActFlag, ref l_ExpiryList);
                                    if (f_nContractType > 0)
                                    {
                                        if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.CURRENT))
                                        {
                                            if (l_ExpiryList.Count > 0)
                                            {
                                                // The picked key is converted to int and then used
                                                // again as the lookup key. The indexer finds the
                                                // entry only if the list's keys compare equal to a
                                                // boxed Int32.
                                                l_nStrikePrice = System.Convert.ToInt32(l_ExpiryList.GetKey(0));
                                                // Each entry's value is read as an object array, and
                                                // element 0 replaces the name after ToString and
                                                // ASCII encoding. If element 0 is already a byte[],
                                                // ToString gives the type name, not the text.
                                                l_Name = System.Text.Encoding.ASCII.GetBytes(((object[])l_ExpiryList[l_nStrikePrice])[0].ToString());
                                            }
                                        }
                                        else if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
                                        {
                                            if (l_ExpiryList.Count > 1)
                                            {
                                                l_nStrikePrice = System.Convert.ToInt32(l_ExpiryList.GetKey(1));
                                                l_Name = System.Text.Encoding.ASCII.GetBytes(((object[])l_ExpiryList[l_nStrikePrice])[0].ToString());
                                            }
                                        }
                                        else if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
                                        {
                                            if (l_ExpiryList.Count > 2)
                                            {
                                                l_nStrikePrice = System.Convert.ToInt32(l_ExpiryList.GetKey(2));
                                                l_Name = System.Text.Encoding.ASCII.GetBytes(((object[])l_ExpiryList[l_nStrikePrice])[0].ToString());
                                            }
                                        }
                                    }
                                    // Only segment, instrument, act flag and name reach CreateKey,
                                    // so the contract type changes the key only through the
                                    // replaced name.
                                    if (TickerPlant_COMEX.CCOMEXFAOTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentId, l_nActFlag, l_Name, ref l_strBcastKey) == -1)
                                    {
                                        l_strBcastKey = "";
                                    }
                                }
                                break;
                        }
                        break;

                    // NYMEX uses the same field layout and selection steps as COMEX. It differs
                    // only in the touchline class that builds the key.
                    case (int)TickerPlant_Common.CCommonConstants.Segment.NYMEX:
                        switch (l_nInstrumentId)
                        {
                            case (int)TickerPlant_Common.CCommonConstants.CommodityInstrumentType.DEFAULT:
                                {
                                    int l_nStrikePrice = 0;
                                    SortedList l_ExpiryList = new SortedList();
                                    int l_nActFlag;
                                    byte[] l_Name;
                                    string l_strName;

                                    l_nActFlag = System.Convert.ToInt32(l_strArrKeyInfo[2]);
                                    l_Name = System.Text.Encoding.ASCII.GetBytes(l_strArrKeyInfo[3]);
                                    l_strName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_Name);

                                    // wq is called with the name and act flag from fields 3 and 2,
                                    // as in the COMEX branch.
                                    wq(l_nSegmentId, l_nInstrumentId, l_strName, l_nActFlag, ref l_ExpiryList);
                                    if (f_nContractType > 0)
                                    {
                                        if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.CURRENT))
                                        {
                                            if (l_ExpiryList.Count > 0)
                                            {
                                                l_nStrikePrice = System.Convert.ToInt32(l_ExpiryList.GetKey(0));
                                                // The name is replaced from element 0 of the entry
                                                // found under the picked key, as in the COMEX
                                                // branch.
                                                l_Name = System.Text.Encoding.ASCII.GetBytes(((object[])l_ExpiryList[l_nStrikePrice])[0].ToString());
                                            }
                                        }
                                        else if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
                                        {
                                            if (l_ExpiryList.Count > 1)
                                            {
                                                l_nStrikePrice = System.Convert.ToInt32(l_ExpiryList.GetKey(1));
                                                l_Name = System.Text.Encoding.ASCII.GetBytes(((object[])l_ExpiryList[l_nStrikePrice])[0].ToString());
                                            }
                                        }
                                        else if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
                                        {
                                            if (l_ExpiryList.Count > 2)
                                            {
                                                l_nStrikePrice = System.Convert.ToInt32(l_ExpiryList.GetKey(2));
                                                l_Name = System.Text.Encoding.ASCII.GetBytes(((object[])l_ExpiryList[l_nStrikePrice])[0].ToString());
                                            }
                                        }
                                    }
                                    // The contract type has its effect only through l_Name. A -1
                                    // return clears the key.
                                    if (TickerPlant_NYMEX.CNYMEXFAOTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentId, l_nActFlag, l_Name, ref l_strBcastKey) == -1)
                                    {
                                        l_strBcastKey = "";
                                    }
                                }
                                break;
                        }
                        break;
                    // NCX follows the NSECM steps exactly: same field positions, an ArrayList read
                    // by insertion order, and the expiry date as the only replaced value.
                    case (int)TickerPlant_Common.CCommonConstants.Segment.NCX:
                        switch (l_nInstrumentId)
                        {
                            case (int)TickerPlant_Common.CCommonConstants.NCXInstrumentType.DEFAULT:
                                //Get list of Expirys
                                {
                                    ArrayList l_ExpiryList = new ArrayList();
                                    int l_nActFlag;
                                    byte[] l_Name;
                                    byte[] l_UnderlyingName;
                                    int l_ExpiryDate;
                                    int l_Strike;

                                    l_nActFlag = System.Convert.ToInt32(l_strArrKeyInfo[2]);
                                    l_Name = System.Text.Encoding.ASCII.GetBytes(l_strArrKeyInfo[3]);
                                    l_ExpiryDate = System.Convert.ToInt32(l_strArrKeyInfo[4]);
                                    l_Strike = System.Convert.ToInt32(l_strArrKeyInfo[5]);
                                    l_UnderlyingName = System.Text.Encoding.ASCII.GetBytes(l_strArrKeyInfo[6]);

                                    // ws gets the trimmed name and act flag. Entries 0 to 2 of the
                                    // list are then read as expiry dates with Convert.ToInt32.
                                    ws(l_nSegmentId, l_nInstrumentId, TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_Name), l_nActFlag, ref  l_ExpiryList);
                                    if (f_nContractType > 0)
                                    {
                                        if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.CURRENT))
                                        {
                                            if (l_ExpiryList.Count > 0)
                                            {
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList[0]);
                                            }
                                        }
                                        else if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
                                        {
                                            if (l_ExpiryList.Count > 1)
                                            {
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList[1]);
                                            }
                                        }
                                        else if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
                                        {
                                            if (l_ExpiryList.Count > 2)
                                            {
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList[2]);
                                            }
                                        }
                                    }

                                    // The NCX key uses the same argument list as the NSE call: act
                                    // flag, name, expiry, strike, underlying.
                                    if (TickerPlant_NCX.CNCXFAOTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentId, l_nActFlag, l_Name, l_ExpiryDate
                                            , l_Strike, l_UnderlyingName, ref l_strBcastKey) == -1)
                                    {
                                        l_strBcastKey = "";
                                    }

                                }
                                break;
                        }

                        break;
                    // Only the DGCX FUTURE instrument is handled; other DGCX instruments return
                    // "".
                    case (int)TickerPlant_Common.CCommonConstants.Segment.DGCX:
                        switch (l_nInstrumentId)
                        {
                            case (int)TickerPlant_Common.CCommonConstants.DGCXInstrumentType.FUTURE:
                                {
                                    // The expiry date is used only to look up the list entry. It
                                    // is not passed to CreateKey and it is not read from the key.
                                    int l_ExpiryDate = 0;
                                    int l_nActFlag;
                                    byte[] l_Name;
                                    byte[] l_UnderlyingName;
                                    SortedList l_ExpiryList = new SortedList();

                                    // Field layout for DGCX: 2 = act flag, 3 = name, 4 =
                                    // underlying name.
                                    l_nActFlag = System.Convert.ToInt32(l_strArrKeyInfo[2]);
                                    l_Name = System.Text.Encoding.ASCII.GetBytes(l_strArrKeyInfo[3]);
                                    l_UnderlyingName = System.Text.Encoding.ASCII.GetBytes(l_strArrKeyInfo[4]);

                                    // The list is found by the underlying name converted back to a
                                    // string, so contracts sharing an underlying share the list
                                    // that is searched.
                                    wr(l_nSegmentId, l_nInstrumentId, TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_UnderlyingName), ref l_ExpiryList);
                                    if (f_nContractType > 0)
                                    {
                                        if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.CURRENT))
                                        {
                                            if (l_ExpiryList.Count > 0)
                                            {
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList.GetKey(0));
                                                // Here element 0 of the entry is cast straight to
                                                // byte[], not converted through ToString. The
                                                // entries must hold byte arrays, or the cast throws
                                                // InvalidCastException, the catch logs it, and the
                                                // method returns "".
                                                l_Name = (byte[])((object[])l_ExpiryList[l_ExpiryDate])[0];
                                            }
                                        }
                                        else if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
                                        {
                                            if (l_ExpiryList.Count > 1)
                                            {
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList.GetKey(1));
                                                l_Name = (byte[])((object[])l_ExpiryList[l_ExpiryDate])[0];
                                            }
                                        }
                                        else if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
                                        {
                                            if (l_ExpiryList.Count > 2)
                                            {
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList.GetKey(2));
                                                l_Name = (byte[])((object[])l_ExpiryList[l_ExpiryDate])[0];
                                            }
                                        }
                                    }

                                    // DGCX CreateKey gets the possibly replaced name plus the
                                    // underlying from the key.
                                    if (TickerPlant_DGCX.CDGCXFNOTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentId, l_nActFlag, l_Name, l_UnderlyingName, ref l_strBcastKey) == -1)
                                    {
                                        l_strBcastKey = "";
                                    }

                                }
                                break;
                        }
                        break;

                    // Within the CME segment, the FAO and IRD instrument types are handled by
                    // separate cases that build keys with different touchline classes.
                    case (int)TickerPlant_Common.CCommonConstants.Segment.CME:
                        switch (l_nInstrumentId)
                        {
                            // CME FAO reads only the act flag and name, then swaps in the name
                            // from the picked sorted entry.
                            case (int)TickerPlant_Common.CCommonConstants.CMEInstrumentType.FAO:
                                {
                                    int l_ExpiryDate = 0;
                                    SortedList l_ExpiryList = new SortedList();
                                    int l_nActFlag;
                                    byte[] l_Name;
                                    string l_strName;

                                    // Fields 2 (act flag) and 3 (name) are all this branch reads
                                    // after the two ids.
                                    l_nActFlag = System.Convert.ToInt32(l_strArrKeyInfo[2]);
                                    l_Name = System.Text.Encoding.ASCII.GetBytes(l_strArrKeyInfo[3]);
                                    l_strName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_Name);

                                    wq(l_nSegmentId, l_nInstrumentId, l_strName, l_nActFlag, ref l_ExpiryList);
                                    if (f_nContractType > 0)
                                    {
                                        if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.CURRENT))
                                        {
                                            if (l_ExpiryList.Count > 0)
                                            {
                                                // The sorted key is reused as the lookup key, so it
                                                // must be stored as an Int32 for the indexer to find
                                                // the entry.
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList.GetKey(0));
                                                // Element 0 of the entry, turned to text and then to
                                                // ASCII bytes, becomes the name used in the key.
                                                l_Name = System.Text.Encoding.ASCII.GetBytes(((object[])l_ExpiryList[l_ExpiryDate])[0].ToString());
                                            }
                                        }
                                        else if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
                                        {
                                            if (l_ExpiryList.Count > 1)
                                            {
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList.GetKey(1));
                                                l_Name = System.Text.Encoding.ASCII.GetBytes(((object[])l_ExpiryList[l_ExpiryDate])[0].ToString());
                                            }
                                        }
                                        else if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
                                        {
                                            if (l_ExpiryList.Count > 2)
                                            {
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList.GetKey(2));
                                                l_Name = System.Text.Encoding.ASCII.GetBytes(((object[])l_ExpiryList[l_ExpiryDate])[0].ToString());
                                            }
                                        }
                                    }
                                    // The FAO key depends only on segment, instrument, act flag
                                    // and the chosen name.
                                    if (TickerPlant_CME.CCMECURFAOTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentId, l_nActFlag, l_Name, ref l_strBcastKey) == -1)
                                    {
                                        l_strBcastKey = "";
                                    }
                                }
                                break;
                            // CME IRD runs the same steps as FAO, but the key comes from the IRD
                            // touchline class.
                            case (int)TickerPlant_Common.CCommonConstants.CMEInstrumentType.IRD:
                                {
                                    int l_ExpiryDate = 0;
                                    SortedList l_ExpiryList = new SortedList();
                                    int l_nActFlag;
                                    byte[] l_Name;
                                    string l_strName;

                                    l_nActFlag = System.Convert.ToInt32(l_strArrKeyInfo[2]);
                                    l_Name = System.Text.Encoding.ASCII.GetBytes(l_strArrKeyInfo[3]);
                                    l_strName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_Name);

                                    // wq gets the same name and act flag inputs as in the FAO
                                    // case.
                                    wq(l_nSegmentId, l_nInstrumentId, l_strName, l_nActFlag, ref l_ExpiryList);

                                    if (f_nContractType > 0)
                                    {
                                        if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.CURRENT))
                                        {
                                            if (l_ExpiryList.Count > 0)
                                            {
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList.GetKey(0));
                                                // The name from the picked entry replaces the one
                                                // from the key, as in the FAO case.
                                                l_Name = System.Text.Encoding.ASCII.GetBytes(((object[])l_ExpiryList[l_ExpiryDate])[0].ToString());
                                            }
                                        }
                                        else if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
                                        {
                                            if (l_ExpiryList.Count > 1)
                                            {
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList.GetKey(1));
                                                l_Name = System.Text.Encoding.ASCII.GetBytes(((object[])l_ExpiryList[l_ExpiryDate])[0].ToString());
                                            }
                                        }
                                        else if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
                                        {
                                            if (l_ExpiryList.Count > 2)
                                            {
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList.GetKey(2));
                                                l_Name = System.Text.Encoding.ASCII.GetBytes(((object[])l_ExpiryList[l_ExpiryDate])[0].ToString());
                                            }
                                        }
                                    }
                                    // A -1 from the IRD CreateKey clears the key, like every other
                                    // branch.
                                    if (TickerPlant_CME.CCMECURIRDTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentId, l_nActFlag, l_Name, ref l_strBcastKey) == -1)
                                    {
                                        l_strBcastKey = "";
                                    }
                                }
                                break;
                        }
                        break;
                    // The CME_IRD segment reuses the same two instrument cases and the same
                    // touchline classes as the CME segment. The segment id passed to CreateKey is
                    // the only difference.
                    case (int)TickerPlant_Common.CCommonConstants.Segment.CME_IRD:
                        switch (l_nInstrumentId)
                        {
                            // FAO under CME_IRD still builds its key with the FAO touchline class,
                            // passing this segment's id.
                            case (int)TickerPlant_Common.CCommonConstants.CMEInstrumentType.FAO:
                                {
                                    int l_ExpiryDate = 0;
                                    SortedList l_ExpiryList = new SortedList();
                                    int l_nActFlag;
                                    byte[] l_Name;
                                    string l_strName;

                                    l_nActFlag = System.Convert.ToInt32(l_strArrKeyInfo[2]);
                                    l_Name = System.Text.Encoding.ASCII.GetBytes(l_strArrKeyInfo[3]);
                                    l_strName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_Name);

                                    // wq is called with this segment's id, so the list it fills
                                    // can differ from the one the CME segment gets for the same
                                    // name.
                                    wq(l_nSegmentId, l_nInstrumentId, l_strName, l_nActFlag, ref l_ExpiryList);
                                    if (f_nContractType > 0)
                                    {
                                        if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.CURRENT))
                                        {
                                            if (l_ExpiryList.Count > 0)
                                            {
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList.GetKey(0));
                                                // The name is replaced from element 0 of the picked
                                                // entry, as in the CME FAO case.
                                                l_Name = System.Text.Encoding.ASCII.GetBytes(((object[])l_ExpiryList[l_ExpiryDate])[0].ToString());
                                            }
                                        }
                                        else if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
                                        {
                                            if (l_ExpiryList.Count > 1)
                                            {
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList.GetKey(1));
                                                l_Name = System.Text.Encoding.ASCII.GetBytes(((object[])l_ExpiryList[l_ExpiryDate])[0].ToString());
                                            }
                                        }
                                        else if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
                                        {
                                            if (l_ExpiryList.Count > 2)
                                            {
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList.GetKey(2));
                                                l_Name = System.Text.Encoding.ASCII.GetBytes(((object[])l_ExpiryList[l_ExpiryDate])[0].ToString());
                                            }
                                        }
                                    }
                                    // The same CreateKey as the CME FAO case, called with the
                                    // CME_IRD segment id.
                                    if (TickerPlant_CME.CCMECURFAOTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentId, l_nActFlag, l_Name, ref l_strBcastKey) == -1)
                                    {
                                        l_strBcastKey = "";
                                    }
                                }
                                break;
                            // IRD under CME_IRD mirrors the CME IRD case.
                            case (int)TickerPlant_Common.CCommonConstants.CMEInstrumentType.IRD:
                                {
                                    int l_ExpiryDate = 0;
                                    SortedList l_ExpiryList = new SortedList();
                                    int l_nActFlag;
                                    byte[] l_Name;
                                    string l_strName;

                                    l_nActFlag = System.Convert.ToInt32(l_strArrKeyInfo[2]);
                                    l_Name = System.Text.Encoding.ASCII.GetBytes(l_strArrKeyInfo[3]);
                                    l_strName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_Name);

                                    wq(l_nSegmentId, l_nInstrumentId, l_strName, l_nActFlag, ref l_ExpiryList);

                                    if (f_nContractType > 0)
                                    {
                                        if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.CURRENT))
                                        {
                                            if (l_ExpiryList.Count > 0)
                                            {
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList.GetKey(0));
                                                // The entry found under the picked key supplies the
                                                // new name.
                                                l_Name = System.Text.Encoding.ASCII.GetBytes(((object[])l_ExpiryList[l_ExpiryDate])[0].ToString());
                                            }
                                        }
                                        else if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
                                        {
                                            if (l_ExpiryList.Count > 1)
                                            {
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList.GetKey(1));
                                                l_Name = System.Text.Encoding.ASCII.GetBytes(((object[])l_ExpiryList[l_ExpiryDate])[0].ToString());
                                            }
                                        }
                                        else if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
                                        {
                                            if (l_ExpiryList.Count > 2)
                                            {
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList.GetKey(2));
                                                l_Name = System.Text.Encoding.ASCII.GetBytes(((object[])l_ExpiryList[l_ExpiryDate])[0].ToString());
                                            }
                                        }
                                    }
                                    // The IRD touchline class builds the key from act flag and
                                    // name only.
                                    if (TickerPlant_CME.CCMECURIRDTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentId, l_nActFlag, l_Name, ref l_strBcastKey) == -1)
                                    {
                                        l_strBcastKey = "";
                                    }
                                }
                                break;
                        }
                        break;
                    // MCX_SX has its own field order, with the name between serial number and
                    // expiry. Offsets from the MCX branch don't apply here.
                    case (int)TickerPlant_Common.CCommonConstants.Segment.MCX_SX:
                        switch (l_nInstrumentId)
                        {
                            case (int)TickerPlant_Common.CCommonConstants.MCXInstrumentType.DEFAULT:
                                //Get list of Expirys
                                {
                                    SortedList l_ExpiryList = new SortedList();
                                    int l_nActFlag;
                                    byte[] l_Name;
                                    int l_nSymbol_serial_no;
                                    int l_ExpiryDate;
                                    int l_Strike;

                                    // Field layout for MCX_SX: 2 = act flag, 3 = symbol serial
                                    // number, 4 = name, 5 = expiry date, 6 = strike. There is no
                                    // underlying-name field.
                                    l_nActFlag = System.Convert.ToInt32(l_strArrKeyInfo[2]);
                                    l_nSymbol_serial_no = System.Convert.ToInt32(l_strArrKeyInfo[3]);
                                    l_ExpiryDate = System.Convert.ToInt32(l_strArrKeyInfo[5]);
                                    l_Strike = System.Convert.ToInt32(l_strArrKeyInfo[6]);
                                    l_Name = System.Text.Encoding.ASCII.GetBytes(l_strArrKeyInfo[4]);

                                    // As with MCX, wr gets the serial number as a decimal string.
                                    wr(l_nSegmentId, l_nInstrumentId, l_nSymbol_serial_no.ToString(), ref l_ExpiryList);
                                    if (f_nContractType > 0)
                                    {
                                        if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.CURRENT))
                                        {
                                            if (l_ExpiryList.Count > 0)
                                            {
                                                // For DEFAULT, the contract type changes two values:
                                                // the expiry becomes the picked sorted key, and the
                                                // serial number comes from the entry.
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList.GetKey(0));
                                                // Element 0 of the entry must turn into integer
                                                // text, because Convert.ToInt32 of a non-numeric
                                                // string throws and the method returns "".
                                                l_nSymbol_serial_no = System.Convert.ToInt32(((object[])l_ExpiryList[l_ExpiryDate])[0].ToString());
                                            }
                                        }
                                        else if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
                                        {
                                            if (l_ExpiryList.Count > 1)
                                            {
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList.GetKey(1));
                                                l_nSymbol_serial_no = System.Convert.ToInt32(((object[])l_ExpiryList[l_ExpiryDate])[0].ToString());
                                            }
                                        }
                                        else if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
                                        {
                                            if (l_ExpiryList.Count > 2)
                                            {
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList.GetKey(2));
                                                l_nSymbol_serial_no = System.Convert.ToInt32(((object[])l_ExpiryList[l_ExpiryDate])[0].ToString());
                                            }
                                        }

                                    }

                                    // The MCX_SX FAO key takes serial number, name, expiry and
                                    // strike, but no underlying name.
                                    if (TickerPlant_MCX_SE.CMCXSEFAOTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentId, l_nActFlag, l_nSymbol_serial_no, l_Name
                                                        , l_ExpiryDate, l_Strike, ref l_strBcastKey) == -1)
                                    {
                                        l_strBcastKey = "";
                                    }
                                }
                                break;
                            // The MCX_SX IRD instrument uses the same field layout as DEFAULT but
                            // builds its key with the derivatives touchline class.
                            case (int)TickerPlant_Common.CCommonConstants.MCXInstrumentType.IRD:
                                //Get list of Expirys
                                {
                                    SortedList l_ExpiryList = new SortedList();
                                    int l_nActFlag;
                                    byte[] l_Name;
                                    int l_nSymbol_serial_no;
                                    int l_ExpiryDate;
                                    int l_Strike;

                                    l_nActFlag = System.Convert.ToInt32(l_strArrKeyInfo[2]);
                                    l_nSymbol_serial_no = System.Convert.ToInt32(l_strArrKeyInfo[3]);
                                    l_ExpiryDate = System.Convert.ToInt32(l_strArrKeyInfo[5]);
                                    l_Strike = System.Convert.ToInt32(l_strArrKeyInfo[6]);
                                    l_Name = System.Text.Encoding.ASCII.GetBytes(l_strArrKeyInfo[4]);

                                    // wr is called with the serial number string, as in the
                                    // DEFAULT case.
                                    wr(l_nSegmentId, l_nInstrumentId, l_nSymbol_serial_no.ToString(), ref l_ExpiryList);
                                    if (f_nContractType > 0)
                                    {
                                        if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.CURRENT))
                                        {
                                            if (l_ExpiryList.Count > 0)
                                            {
                                                // Unlike the DEFAULT case, only the expiry date is
                                                // replaced here; the serial number from the key is
                                                // kept.
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList.GetKey(0));
                                            }
                                        }
                                        else if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
                                        {
                                            if (l_ExpiryList.Count > 1)
                                            {
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList.GetKey(1));
                                            }
                                        }
                                        else if (f_nContractType == System.Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
                                        {
                                            if (l_ExpiryList.Count > 2)
                                            {
                                                l_ExpiryDate = System.Convert.ToInt32(l_ExpiryList.GetKey(2));
                                            }
                                        }

                                    }

                                    // The derivatives CreateKey takes the same arguments as the
                                    // FAO call just above.
                                    if (TickerPlant_MCX_SE.CMCXSEDERVTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentId, l_nActFlag, l_nSymbol_serial_no, l_Name
                                                        , l_ExpiryDate, l_Strike, ref l_strBcastKey) == -1)
                                    {
                                        l_strBcastKey = "";
                                    }
                                }

                                break;
                        }
                        break;

                }
            }
            catch (Exception l_ex)
            {
                // Any parse, index, cast or CreateKey exception is logged at level 3 and not
                // rethrown, so callers always get a string back, usually "".
                CErrorLog.WriteLog("CFrmScripWatch", "GetBcastKey()", l_ex.Message, 3);
            }
            // Callers should treat "" as "no key", since every failure path ends with that value.
            return l_strBcastKey;
        }
        #endregion

        #region EVENTS
        # region COMBOBOX VALUECHANGED

        /// <summary>
        /// Only the minutes choice uses the free-text duration. Other choices clear the text box
        /// and disable it, so Validation never reads an old value.
        /// </summary>
        private void m_TPComboBoxDuration_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // The comparison is on the displayed text, so it is exact and case-sensitive against
            // MINUTES_STRING.
            if (MINUTES_STRING != m_TPComboBoxDuration.Text)
            {
                m_TPTextBoxDuration.Text = "";
                m_TPTextBoxDuration.Enabled = false;
            }
            else
            {
                m_TPTextBoxDuration.Enabled = true;
            }
        }
        #endregion

        #region VALIDATION
        /// <summary>
        /// Returns 0 when the duration settings can be used and -1 otherwise. A blank combo box
        /// fails with no message shown. For minutes, the text box must hold a whole number from 1
        /// to 60.
        /// </summary>
        short Validation()
        {
            try
            {
                // A blank or whitespace-only selection fails at once without a prompt.
                if (m_TPComboBoxDuration.Text.Trim() == "")
                {
                    return -1;
                }

                // The text box is checked only when minutes is selected. For any other choice the
                // combo value alone is enough.
                if (MINUTES_STRING == m_TPComboBoxDuration.Text)
                {
                    // A blank minutes entry shows a top-most message box before returning -1.
                    if (m_TPTextBoxDuration.Text.Trim() == "")
                    {
                        CTopMostMessageBox.Show(MINUTES_TEXTBOX_BLANK_STRING, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return -1;
                    }

                    // Example: "75" fails the > 60 test, "0" and "-5" fail the <= 0 test, and "60"
                    // passes. Text that isn't an integer, such as "1.5", makes Convert.ToInt32
                    // throw, and the catch returns -1 with no message box.
                    if (System.Convert.ToInt32(m_TPTextBoxDuration.Text.Trim()) > 60 || System.Convert.ToInt32(m_TPTextBoxDuration.Text.Trim()) <= 0)
                    {
                        CTopMostMessageBox.Show(MINUTES_TEXTBOX_VALUE_RANGE_BETWEEN, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return -1;
                    }

                }
                return 0;
            }
            catch (Exception l_ex)
            {

                // Any exception counts as a failed check: it is logged and -1 is returned.
                CErrorLog.WriteLog("CFrmMarketMovement", "CFrmBondCalculator_DragDrop()", l_ex.Message, 3);
                return -1;
            }
        }
        #endregion

        #region COMBO_KEYDOWN
        /// <summary>
        /// e.KeyData includes modifier keys, so only Enter with no modifiers matches; Shift+Enter
        /// and other keys do nothing.
        /// </summary>
        private void m_TPComboBoxDuration_KeyDown(Object sender, KeyEventArgs e)
        {
            if (Keys.Return == e.KeyData)
            {
                // With m_strActualKeyInfo empty, pressing Enter does nothing. Otherwise
                // StartProcessing runs again with the stored segment, instrument, message type and
                // key info.
                if ("" != m_strActualKeyInfo)
                {
                    // This handler does not call Validation before StartProcessing.
                    StartProcessing(m_nSegmentId, m_nInstrumentType, m_nMsgType, m_strActualKeyInfo);
                }
            }
        }
        #endregion

        #region TEXTBOX_KEYDOWN
        /// <summary>
        /// Same behaviour as the combo box handler, so Enter in the duration text box starts
        /// processing too.
        /// </summary>
        private void m_TPTextBoxDuration_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Return == e.KeyData)
            {
                // No request is made while m_strActualKeyInfo is empty.
                if ("" != m_strActualKeyInfo)
                {
                    StartProcessing(m_nSegmentId, m_nInstrumentType, m_nMsgType, m_strActualKeyInfo);
                }
            }
        }
        #endregion

        /// <summary>
        /// Toggles the header panel between 70 pixels (expanded) and 40 pixels (collapsed). The
        /// button image and m_bIsFilterCollapsed are kept in step with the height.
        /// </summary>
        private void m_BtnMultipleSource_Click(object sender, EventArgs e)
        {
            try
            {
                // When collapsed, the panel expands and shows the toggle image. When expanded, it
                // collapses and shows the toggle_expand image.
                if (m_bIsFilterCollapsed)
                {
                    m_BtnMultipleSource.BackgroundImage = global::TickerPlant_UI.Properties.Resources.toggle;
                    // The heights 70 and 40 are the only two states this handler sets. Changing
                    // one without the other breaks the flip between expanded and collapsed.
                    m_PanelHeader.Height = 70;
                    m_bIsFilterCollapsed = false;
                }
                else
                {
                    m_BtnMultipleSource.BackgroundImage = global::TickerPlant_UI.Properties.Resources.toggle_expand;
                    m_PanelHeader.Height = 40;
                    m_bIsFilterCollapsed = true;
                }
            }
            catch (Exception l_ex)
            {
                // Errors are logged under the form's name and not rethrown, so a failed toggle
                // leaves the panel as it was before the click.
                CErrorLog.WriteLog(m_strFormName, "m_BtnMultipleSource_Click()", l_ex.Message, 3);
            }
        }

        #endregion
    }
}
