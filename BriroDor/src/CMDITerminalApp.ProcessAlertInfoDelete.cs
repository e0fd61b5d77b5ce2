/*
 * Releases one reference per instrument from the shared counter table m_objAlertInfoHashTable for
 * each pipe-delimited key in the list it is given. Each entry's first four fields give an exchange
 * code, holder type, segment code and token identifier. Nested switches on these pick a CreateKey
 * routine, which rebuilds the table key from later fields, sometimes after a user-privilege check
 * or a CheckForExpiry call. A stored count above one is decremented in place, while a count of
 * exactly one sends that key to ProcessAlertDelete at the end of the same iteration. A CreateKey
 * or expiry-check failure logs and stops the method with -1; otherwise it returns 0.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Net.Sockets;
using System.Text;

using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;

using TickerPlant_BSE;     
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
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
using TickerPlant_DGCX;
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
        /// Returns 0 once every entry in f_objArrayListKeys has been handled, or -1 as soon as one
        /// CreateKey or CheckForExpiry call returns -1. Entries are handled in list order and each
        /// changes the shared table at once. So with entries A, B and C where B's CreateKey fails,
        /// A's decrement or delete request has already happened and C is never looked at.
        /// Exceptions from parsing, casting or indexing are not caught here and reach the caller.
        /// </summary>
        public short ProcessAlertInfoDelete(System.Collections.ArrayList f_objArrayListKeys)
        {
            // Holds the table keys whose count has reached its last reference. Each iteration adds
            // at most one key and the list is sent and replaced at the bottom of the loop, so
            // every ProcessAlertDelete call gets a list of exactly one key.
            ArrayList arrLisKeyHolder = new ArrayList();
            // Declared outside the loop but overwritten from field 1 of every entry before it is
            // read, so no value carries over from one key to the next.
            int nHolderType = 0;

            // Each element is cast to string by foreach, so a non-string element throws
            // InvalidCastException. An empty list skips the loop and returns 0 with nothing
            // changed. A null list throws NullReferenceException when enumeration starts.
            foreach (string strKey in f_objArrayListKeys)
            {
                // Fields 0 to 3 are read for every entry. Later fields depend on the branch
                // chosen, and their number and order differ from branch to branch. For example,
                // "3|1|1|500" splits into four tokens: exchange 3, holder 1, segment 1, token 500.
                // A branch that reads a field index past the end of the array throws
                // IndexOutOfRangeException.
                string[] tokens = strKey.Split('|');

                // Convert.ToInt32 accepts optional surrounding whitespace and a sign, and throws
                // FormatException for text such as "BSE" or an empty field. The same applies to
                // the next three parses, so a malformed prefix stops the whole method with an
                // exception rather than a -1 return.
                int sExchangeCode = Convert.ToInt32(tokens[0]);
                // Field 1 chooses among the holder-type cases. Several branches also pass it
                // straight into CreateKey or into the privilege check as its second argument.
                nHolderType = Convert.ToInt32(tokens[1]);

                // Field 2 is used only by branches that switch on it. Branches for exchange codes
                // 5, 8, 26, 45, 52, 54 and 57 ignore it.
                int sSegmentCode = Convert.ToInt32(tokens[2]);
                // Field 3 is passed to most CreateKey calls as the token identifier. A few
                // exchange-24 branches pass the same value again under a book-code name, and the
                // exchange-64 branch reads it as an instrument type.
                int nToken_Identifier = Convert.ToInt32(tokens[3]);

                // Reset to empty for every entry. A combination of codes that no case matches
                // leaves it empty, and the table is never consulted for it, so unknown
                // combinations are silently ignored.
                string strTempKey = "";

                // Dispatch on the exchange code. A code with no case here matches nothing, so the
                // entry changes no state and the loop moves on.
                switch (sExchangeCode)
                {
                    // Exchange 3 handles only holder type 1. Its two segments differ in the
                    // privileges that let them through.
                    case 3:
                        switch (nHolderType)
                        {
                            case 1:
                                // Segments other than 1 and 3 under exchange 3 and holder 1 do
                                // nothing.
                                switch (sSegmentCode)
                                {
                                    case 1:
                                        // A result of 0 from IsUserPrivilegesAllowed(3, 1) skips
                                        // the entry with continue, jumping past the flush at the
                                        // bottom of the loop. Nothing is lost, because the holder
                                        // list was emptied at the end of the previous iteration
                                        // and this entry added nothing. Any result other than 0
                                        // lets the entry through.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 1) == 0)
                                            continue;
                                        // This key is built from the exchange code, holder type
                                        // and token identifier alone, so fields past index 3 are
                                        // neither needed nor read on this path.
                                        if (-1 == CBSEEQMarketPictureInfo.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, ref strTempKey))
                                        {
                                            // The last argument 1 is passed to CErrorLog.WriteLog
                                            // unchanged. Returning here leaves the remaining
                                            // entries of the input list unprocessed.
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CBSEEQMarketPictureInfo.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        // Reference-count step shared by every branch. A missing
                                        // key means nothing is tracked and the entry is ignored. A
                                        // stored value above one is lowered by one. A value of
                                        // exactly one is left in the table and its key is queued
                                        // for ProcessAlertDelete.
                                        int iCount_1 = 0;
                                        // ContainsKey comes before the indexer so that a key not
                                        // in the table produces no entry and no decrement.
                                        if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                        {
                                            // The unboxing cast requires the stored value to be a
                                            // boxed int. Any other type throws
                                            // InvalidCastException.
                                            iCount_1 = (int)m_objAlertInfoHashTable[strTempKey];

                                            // Only an exact 1 routes to deletion. For example, 3
                                            // becomes 2 and 2 becomes 1, and a later request for
                                            // the same instrument then finds 1 and queues the key.
                                            // A stored 0 would be written back as -1, since it is
                                            // not 1.
                                            if (iCount_1 == 1)
                                                arrLisKeyHolder.Add(strTempKey);
                                            else
                                                m_objAlertInfoHashTable[strTempKey] = iCount_1 - 1;
                                        }
                                        break;

                                    // Segment 3 passes unless both privileges, (3, 1) and (3, 5),
                                    // return 0. Either one being non-zero is enough.
                                    case 3:
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 1) == 0 && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 5) == 0)
                                            continue;                                       
                                        // This CreateKey uses the same three values as segment 1
                                        // but a different routine, so the two segments produce
                                        // their keys independently of each other.
                                        if (-1 == CBSEEQIndicesInfo.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, ref strTempKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CBSEEQIndicesInfo.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        // Worked case: if the table holds 4 for this key, the
                                        // entry writes 3 back and the holder list stays empty, so
                                        // ProcessAlertDelete is not called for this entry.
                                        int iCount_2 = 0;
                                        if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                        {
                                            iCount_2 = (int)m_objAlertInfoHashTable[strTempKey];

                                            if (iCount_2 == 1)
                                                arrLisKeyHolder.Add(strTempKey);
                                            else
                                                m_objAlertInfoHashTable[strTempKey] = iCount_2 - 1;
                                        }
                                        break;
                                }
                                break;
                        }
                        break;

                    // Exchange 2 branches on holder type 1 or 2. Each has its own segment switch
                    // with an instrument segment (1) and an index segment (2).
                    case 2:
                        switch (nHolderType)
                        {
                            case 1:
                                // This check sits before the segment switch, so a 0 from
                                // IsUserPrivilegesAllowed(2, 1) skips both segments of holder type
                                // 1.
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 1) == 0)
                                    continue;
                                switch (sSegmentCode)
                                {
                                    case 1:
                                        // For this path the fields are read as 4 instrument type,
                                        // 5 expiry date, 6 strike price and 7 symbol. The
                                        // CreateKey argument order (type, expiry, strike, symbol)
                                        // follows the field order, so an entry such as
                                        // "2|1|1|77|3|20240131|0|ABC" needs all eight fields.
                                        int iInstrumentType = Convert.ToInt32(tokens[4]);
                                        // Encoding.ASCII turns any character outside 7-bit ASCII
                                        // into '?'. A symbol containing such characters therefore
                                        // yields a key built from '?' bytes.
                                        byte[] strSymbol = Encoding.ASCII.GetBytes(tokens[7]);
                                        int nExpiryDate = Convert.ToInt32(tokens[5]);
                                        int nStrikePrice = Convert.ToInt32(tokens[6]);
                                        // The instrument key combines all seven values. A
                                        // difference in any field, even the strike, gives a
                                        // different table key, so the entry must repeat exactly
                                        // the values used when the reference was taken.
                                        if (-1 == CMCXFAOTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, iInstrumentType, nExpiryDate, nStrikePrice, strSymbol, ref strTempKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CMCXFAOTouchlineDetail.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        // Same count handling as the other branches: a count of 2
                                        // becomes 1, and a count of 1 sends the key to
                                        // ProcessAlertDelete after the switch.
                                        int iCount_3 = 0;
                                        if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                        {
                                            iCount_3 = (int)m_objAlertInfoHashTable[strTempKey];

                                            if (iCount_3 == 1)
                                                arrLisKeyHolder.Add(strTempKey);
                                            else
                                                m_objAlertInfoHashTable[strTempKey] = iCount_3 - 1;
                                        }
                                        break;

                                    case 2:
                                        // The index segment needs only the first four fields.
                                        // Holder type 2's segment 2 calls this same routine below,
                                        // with the different holder type as an argument.
                                        if (-1 == CMCXIndexInfo.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, ref strTempKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CMCXIndexInfo.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        // A missing key leaves the table unchanged. This lets a
                                        // request for an untracked index arrive without effect.
                                        int iCount_4 = 0;
                                        if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                        {
                                            iCount_4 = (int)m_objAlertInfoHashTable[strTempKey];

                                            if (iCount_4 == 1)
                                                arrLisKeyHolder.Add(strTempKey);
                                            else
                                                m_objAlertInfoHashTable[strTempKey] = iCount_4 - 1;
                                        }
                                        break;
                                }
                                break;

                            // Holder type 2 under exchange 2 performs no privilege check before
                            // its segment switch.
                            case 2:
                                switch (sSegmentCode)
                                {
                                    case 1:
                                        // Field 4 is parsed as an integer and passed as iCounter.
                                        // A non-numeric field 4 throws FormatException before any
                                        // key is built.
                                        int iCounter = Convert.ToInt32(tokens[4]);
                                        // This key is built from five values, so two entries with
                                        // the same token but different field-4 values map to
                                        // separate table entries.
                                        if (-1 == CMCXSpotTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, iCounter, ref strTempKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CMCXSpotTouchlineDetail.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        // With a stored count of 1 the key is queued and the entry
                                        // stays at 1 in the table. This method does not remove it.
                                        int iCount_17 = 0;
                                        if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                        {
                                            iCount_17 = (int)m_objAlertInfoHashTable[strTempKey];

                                            if (iCount_17 == 1)
                                                arrLisKeyHolder.Add(strTempKey);
                                            else
                                                m_objAlertInfoHashTable[strTempKey] = iCount_17 - 1;
                                        }
                                        break;

                                    case 2:
                                        // The same routine as holder type 1's index segment,
                                        // receiving nHolderType 2. Whatever role the holder type
                                        // plays inside CreateKey decides whether the two share a
                                        // table entry.
                                        if (-1 == CMCXIndexInfo.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, ref strTempKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CMCXIndexInfo.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        // This local reuses the iCount_4 name of the sibling
                                        // branch. C# allows it because each is declared inside its
                                        // own case block scope.
                                        int iCount_4 = 0;
                                        if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                        {
                                            iCount_4 = (int)m_objAlertInfoHashTable[strTempKey];

                                            if (iCount_4 == 1)
                                                arrLisKeyHolder.Add(strTempKey);
                                            else
                                                m_objAlertInfoHashTable[strTempKey] = iCount_4 - 1;
                                        }
                                        break;
                                }
                                break;
                        }
                        break;

                    // Exchange 9 follows the same layout as exchange 2: holder types 1 and 2, each
                    // with an instrument segment 1 and an index segment 2. None of these paths
                    // checks a privilege.
                    case 9:
                        switch (nHolderType)
                        {
                            case 1:
                                switch (sSegmentCode)
                                {
                                    case 1:
                                        // Field order on this path: 4 symbol, 5 strike price, 6
                                        // option flag, 7 contract symbol, 9 expiry date. The
                                        // expiry date is kept as ASCII bytes, not parsed as a
                                        // number, and the entry needs at least ten fields.
                                        byte[] strExpiryDate = Encoding.ASCII.GetBytes(tokens[9]);
                                        byte[] strContractSymbol = Encoding.ASCII.GetBytes(tokens[7]);

                                        // Strike price and option flag are parsed as integers. A
                                        // field such as "125.5" throws FormatException, because
                                        // Convert.ToInt32 does not accept a decimal point.
                                        int iStrikePrice = Convert.ToInt32(tokens[5]);
                                        int iOptionFlag = Convert.ToInt32(tokens[6]);

                                        byte[] strSymbol = Encoding.ASCII.GetBytes(tokens[4]);

                                        // The fixed byte (byte)'N' goes in as the eighth argument
                                        // on every call from this branch, so it never varies with
                                        // the input.
                                        if (-1 == CNCDEXFAOTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strSymbol, iStrikePrice, iOptionFlag, strContractSymbol, (byte)'N', strExpiryDate, ref strTempKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CNCDEXFAOTouchlineDetail.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        // The decrement writes the new value back under the same
                                        // key object that CreateKey produced. The Hashtable's
                                        // string equality keeps it on the existing entry.
                                        int iCount_3 = 0;
                                        if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                        {
                                            iCount_3 = (int)m_objAlertInfoHashTable[strTempKey];

                                            if (iCount_3 == 1)
                                                arrLisKeyHolder.Add(strTempKey);
                                            else
                                                m_objAlertInfoHashTable[strTempKey] = iCount_3 - 1;
                                        }
                                        break;

                                    case 2:
                                        // Only the first four fields reach this index CreateKey.
                                        // Holder type 2's segment 2 below calls the same routine.
                                        if (-1 == CNCDEXIndexInfo.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, ref strTempKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CMCXIndexMasterInfo.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        // The count step here is the same as in exchange 2's index
                                        // segment: n above 1 becomes n minus 1, and exactly 1
                                        // queues the key.
                                        int iCount_4 = 0;
                                        if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                        {
                                            iCount_4 = (int)m_objAlertInfoHashTable[strTempKey];

                                            if (iCount_4 == 1)
                                                arrLisKeyHolder.Add(strTempKey);
                                            else
                                                m_objAlertInfoHashTable[strTempKey] = iCount_4 - 1;
                                        }
                                        break;
                                }
                                break;

                            case 2:
                                switch (sSegmentCode)
                                {
                                    case 1:
                                        // For holder type 2 segment 1 only field 4 is read beyond
                                        // the prefix, so a five-field entry is enough.
                                        byte[] strSymbol = Encoding.ASCII.GetBytes(tokens[4]);

                                        // The key comes from the exchange, holder type, token and
                                        // the ASCII bytes of field 4.
                                        if (-1 == CNCDEXSpotTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strSymbol, ref strTempKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CNCDEXSpotTouchlineDetail.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        // A key missing from the table is skipped silently here as
                                        // in every branch. The caller gets 0 back even when no
                                        // count changed.
                                        int iCount_17 = 0;
                                        if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                        {
                                            iCount_17 = (int)m_objAlertInfoHashTable[strTempKey];

                                            if (iCount_17 == 1)
                                                arrLisKeyHolder.Add(strTempKey);
                                            else
                                                m_objAlertInfoHashTable[strTempKey] = iCount_17 - 1;
                                        }
                                        break;

                                    case 2:
                                        // The holder-type-2 index segment uses the same CreateKey
                                        // routine as holder type 1, with nHolderType 2 passed in.
                                        if (-1 == CNCDEXIndexInfo.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, ref strTempKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CMCXIndexMasterInfo.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        // Example: a count of 5 drops to 4 and the entry ends
                                        // without calling ProcessAlertDelete.
                                        int iCount_4 = 0;
                                        if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                        {
                                            iCount_4 = (int)m_objAlertInfoHashTable[strTempKey];

                                            if (iCount_4 == 1)
                                                arrLisKeyHolder.Add(strTempKey);
                                            else
                                                m_objAlertInfoHashTable[strTempKey] = iCount_4 - 1;
                                        }
                                        break;

                                }
                                break;

                        }
                        break;

                    // Exchange 5 has no holder-type or segment switch. Any holder type and segment
                    // reach this CreateKey, and both are passed into it.
                    case 5:
                        byte[] strInstrumentName_COMEX = Encoding.ASCII.GetBytes(tokens[4]);
                        // The key combines the prefix codes with the ASCII bytes of field 4.
                        if (-1 == CCOMEXFAOTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strInstrumentName_COMEX, ref strTempKey))
                        {
                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CCOMEXFAOTouchlineDetail.CreateKey() Failed.", 1);
                            return -1;
                        }
                        // Counts for this exchange follow the same rule: 1 queues the key,
                        // anything else is decremented.
                        int iCount_5 = 0;
                        if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                        {
                            iCount_5 = (int)m_objAlertInfoHashTable[strTempKey];

                            if (iCount_5 == 1)
                                arrLisKeyHolder.Add(strTempKey);
                            else
                                m_objAlertInfoHashTable[strTempKey] = iCount_5 - 1;
                        }
                        break;

                    // Exchange 8 is shaped like exchange 5: no holder or segment switch, with
                    // field 4 as the only extra field read.
                    case 8:
                        byte[] strInstrumentName_NYMEX = Encoding.ASCII.GetBytes(tokens[4]);
                        if (-1 == CNYMEXFAOTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strInstrumentName_NYMEX, ref strTempKey))
                        {
                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CNYMEXFAOTouchlineDetail.CreateKey() Failed.", 1);
                            return -1;
                        }
                        // A count of exactly 1 adds the key to the holder list, so the flush after
                        // the switch sends it to ProcessAlertDelete within this same iteration.
                        int iCount_5_1 = 0;
                        if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                        {
                            iCount_5_1 = (int)m_objAlertInfoHashTable[strTempKey];

                            if (iCount_5_1 == 1)
                                arrLisKeyHolder.Add(strTempKey);
                            else
                                m_objAlertInfoHashTable[strTempKey] = iCount_5_1 - 1;
                        }
                        break;

                    // Exchange 4 handles holder types 1, 2, 4 and 5. Only holder type 1 switches
                    // on segment. Types 2, 4 and 5 ignore field 2.
                    case 4:
                        switch (nHolderType)
                        {
                            case 1:
                                switch (sSegmentCode)
                                {
                                    case 1:
                                        // Field 4 carries the symbol on this path. The fixed byte
                                        // from System.Convert.ToByte('N') is passed beside it on
                                        // every call.
                                        byte[] strSymbolEQTL = Encoding.ASCII.GetBytes(tokens[4]);
                                        // The key is built from the prefix codes, the symbol bytes
                                        // and the fixed byte.
                                        if (-1 == CNSEEQTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strSymbolEQTL, System.Convert.ToByte('N'), ref strTempKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CNSEEQTouchlineDetail.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        // Worked case: a stored 1 leaves the table at 1 and
                                        // ProcessAlertDelete receives this key alone.
                                        int iCount_6 = 0;
                                        if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                        {
                                            iCount_6 = (int)m_objAlertInfoHashTable[strTempKey];

                                            if (iCount_6 == 1)
                                                arrLisKeyHolder.Add(strTempKey);
                                            else
                                                m_objAlertInfoHashTable[strTempKey] = iCount_6 - 1;
                                        }
                                        break;

                                    case 2:
                                        // The index segment for holder type 1 needs only the first
                                        // four fields.
                                        if (-1 == CNSEEQIndicesInfo.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, ref strTempKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CNSEEQIndicesInfo.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        // Same decrement-or-queue rule. A missing key leaves the
                                        // entry as a no-op.
                                        int iCount_7 = 0;
                                        if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                        {
                                            iCount_7 = (int)m_objAlertInfoHashTable[strTempKey];

                                            if (iCount_7 == 1)
                                                arrLisKeyHolder.Add(strTempKey);
                                            else
                                                m_objAlertInfoHashTable[strTempKey] = iCount_7 - 1;
                                        }
                                        break;
                                }
                                break;

                            case 2:
                                byte[] strInstrumentName_FAOORDERBOOK = new byte[7];
                                byte[] strOptionFlag = new byte[3];
                                // Field 4 is the instrument name, 5 the strike price, 6 the expiry
                                // date and 7 the option flag as ASCII bytes. CreateKey takes the
                                // strike before the expiry, matching the field order.
                                strInstrumentName_FAOORDERBOOK = Encoding.ASCII.GetBytes(tokens[4]);
                                strOptionFlag = Encoding.ASCII.GetBytes(tokens[7]);
                                int iExpiryDate = Convert.ToInt32(tokens[6]);
                                int iStrikePrice = Convert.ToInt32(tokens[5]);
                                // An entry such as "4|2|0|900|NAME|100|20240131|CE" supplies every
                                // field this call needs. Any change to fields 4 to 7 gives a
                                // different table key.
                                if (-1 == CNSEFAOTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strInstrumentName_FAOORDERBOOK, iStrikePrice, iExpiryDate, strOptionFlag, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CNSEFAOTouchlineDetail.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same rule as the other branches: a count of 3 becomes 2; a count
                                // of 1 queues the key.
                                int iCount_8 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_8 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_8 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_8 - 1;
                                }
                                break;

                            case 4:
                                byte[] strDebtInstName = new byte[26];
                                // Only field 4 is read after the prefix. Its ASCII bytes become
                                // the instrument name argument.
                                strDebtInstName = Encoding.ASCII.GetBytes(tokens[4]);
                                if (-1 == CNSEWDMTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strDebtInstName, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CNSEWDMTouchlineDetail.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same count step. The holder list receives this key only when the
                                // stored value is exactly 1.
                                int iCount_9 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_9 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_9 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_9 - 1;
                                }
                                break;

                            case 5:
                                byte[] strDebtInstName_CorpBond = new byte[26];
                                // This path is shaped like holder type 4, with a different
                                // CreateKey routine, so the two produce their keys separately.
                                strDebtInstName_CorpBond = Encoding.ASCII.GetBytes(tokens[4]);
                                if (-1 == CNSECORPBONDTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strDebtInstName_CorpBond, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CNSECORPBONDTouchlineDetail.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same decrement-or-queue rule. Whether it decrements or queues,
                                // the entry ends without a table removal by this method.
                                int iCount_10 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_10 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_10 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_10 - 1;
                                }
                                break;
                        }
                        break;

                    // Exchange 35 handles holder types 1 and 2 with the same field layout. Neither
                    // looks at the segment code or checks a privilege.
                    case 35:
                        switch (nHolderType)
                        {
                            case 1:
                                byte[] strInstName_FAOORDERBOOK = new byte[7];
                                byte[] StrOptionFlag = new byte[3];
                                // Fields: 4 instrument name, 5 strike, 6 expiry, 7 option flag,
                                // the same positions as exchange 4's holder type 2.
                                strInstName_FAOORDERBOOK = Encoding.ASCII.GetBytes(tokens[4]);
                                StrOptionFlag = Encoding.ASCII.GetBytes(tokens[7]);
                                int iExpiryDate = Convert.ToInt32(tokens[6]);
                                int iStrikePrice = Convert.ToInt32(tokens[5]);
                                // CreateKey receives the strike before the expiry and then the
                                // option flag bytes.
                                if (-1 == CNCXFAOTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strInstName_FAOORDERBOOK, iStrikePrice, iExpiryDate, StrOptionFlag, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CNCXFAOTouchlineDetail.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same decrement-or-queue rule. For example, a count of 2 becomes
                                // 1 and a later matching entry queues the key.
                                int iCount_15 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_15 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_15 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_15 - 1;
                                }
                                break;

                            case 2:
                                byte[] strInstName_NCXIRD = new byte[7];
                                byte[] strOptionFlag_NCXIRD = new byte[3];
                                // The holder-type-2 path reads the same four fields in the same
                                // positions but keys through a different routine.
                                strInstName_NCXIRD = Encoding.ASCII.GetBytes(tokens[4]);
                                strOptionFlag_NCXIRD = Encoding.ASCII.GetBytes(tokens[7]);
                                int iExpiryDate_NCXIRD = Convert.ToInt32(tokens[6]);
                                int iStrikePrice_NCXIRD = Convert.ToInt32(tokens[5]);
                                if (-1 == CNCXIRDTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strInstName_NCXIRD, iStrikePrice_NCXIRD, iExpiryDate_NCXIRD, strOptionFlag_NCXIRD, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CNCXIRDTouchlineDetail.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // A missing key is ignored. A present key is decremented, or
                                // queued when it stands at 1.
                                int iCount_20 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_20 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_20 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_20 - 1;
                                }
                                break;
                        }
                        break;

                    // Exchange 13 handles only holder type 1. Other holder types match no case and
                    // leave the table unchanged.
                    case 13:
                        switch (nHolderType)
                        {
                            case 1:
                                byte[] strInstrumentName_PM = Encoding.ASCII.GetBytes(tokens[4]);
                                // Only field 4 is read beyond the prefix, as the instrument name
                                // bytes.
                                if (-1 == CTickerPlantPreciousMetalDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strInstrumentName_PM, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CTickerPlantPreciousMetalDetail.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // The count check follows the same pattern as every other branch,
                                // so the outcome depends only on the stored value for this key.
                                int iCount_6 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_6 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_6 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_6 - 1;
                                }
                                break;
                        }
                        break;

                    // Exchange 12 has holder types 1 and 2, each reading only field 4 and keying
                    // through its own CreateKey routine.
                    case 12:
                        switch (nHolderType)
                        {
                            case 1:
                                byte[] strInstrumentName_ForexFwd = new byte[21];
                                strInstrumentName_ForexFwd = Encoding.ASCII.GetBytes(tokens[4]);
                                // Field 4's ASCII bytes go in as the instrument name. The segment
                                // code is not consulted on this path.
                                if (-1 == CINTL_FOREXFwdTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strInstrumentName_ForexFwd, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CINTL_FOREXFwdTouchlineDetail.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same rule: values above 1 decrease by one, and 1 sends the key
                                // to ProcessAlertDelete.
                                int iCount_6 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_6 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_6 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_6 - 1;
                                }
                                break;

                            case 2:
                                byte[] strInstrumentName_ForexSpot = new byte[21];
                                strInstrumentName_ForexSpot = Encoding.ASCII.GetBytes(tokens[4]);
                                // The same input shape as holder type 1, with a different
                                // CreateKey routine.
                                if (-1 == CINTL_FOREXSpotTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strInstrumentName_ForexSpot, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CINTL_FOREXSpotTouchlineDetail.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // With a count of 1 the key is queued; the flush after the switch
                                // then calls ProcessAlertDelete once for it.
                                int iCount_7 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_7 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_7 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_7 - 1;
                                }
                                break;
                        }
                        break;

                    // Exchange 7 has three holder types, each taking field 4 and keying through
                    // its own routine. None checks the segment or a privilege.
                    case 7:
                        switch (nHolderType)
                        {
                            case 1:
                                byte[] strInstrumentName_LME_Metal = new byte[21];
                                strInstrumentName_LME_Metal = Encoding.ASCII.GetBytes(tokens[4]);
                                // Only the instrument name from field 4 is combined with the
                                // prefix values.
                                if (-1 == CLMEMetalTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strInstrumentName_LME_Metal, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CLMEMetalTouchlineDetail.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same decrement-or-queue step as the other instrument branches.
                                int iCount_6 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_6 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_6 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_6 - 1;
                                }
                                break;
                            case 2:
                                byte[] strInstrumentName_LME_Plastic = new byte[21];
                                strInstrumentName_LME_Plastic = Encoding.ASCII.GetBytes(tokens[4]);
                                // Holder type 2 keys through a different routine than holder types
                                // 1 and 3.
                                if (-1 == CLMEPlasticTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strInstrumentName_LME_Plastic, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CLMEPlasticTouchlineDetail.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // A count of 2 becomes 1 here. The entry reaches
                                // ProcessAlertDelete only on a later request that finds 1.
                                int iCount_7 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_7 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_7 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_7 - 1;
                                }
                                break;
                            case 3:
                                byte[] strInstrumentName_LME_Steel = new byte[21];
                                strInstrumentName_LME_Steel = Encoding.ASCII.GetBytes(tokens[4]);
                                // Holder type 3 follows the same shape with its own routine.
                                if (-1 == CLMESteelTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strInstrumentName_LME_Steel, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CLMESteelTouchlineDetail.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same decrement-or-queue rule for this holder type.
                                int iCount_8 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_8 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_8 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_8 - 1;
                                }
                                break;
                        }
                        break;

                    // Exchange 17 handles holder types 1 to 5. Each reads only field 4 and ignores
                    // the segment code.
                    case 17:
                        switch (nHolderType)
                        {
                            case 2:
                                byte[] strInstrumentName_ContrFwd = new byte[41];
                                strInstrumentName_ContrFwd = Encoding.ASCII.GetBytes(tokens[4]);
                                // Holder type 2 is the only one keyed through the FWD routine.
                                if (-1 == CTPContributorFWDTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strInstrumentName_ContrFwd, ref strTempKey))
                                {
                                    // The log text here names only CreateKey, not the routine, so
                                    // the logged line does not say which of this exchange's five
                                    // paths failed.
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same count rule as the other branches.
                                int iCount_6 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_6 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_6 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_6 - 1;
                                }
                                break;

                            case 1:
                                byte[] strInstrumentName_ContrSpot = new byte[41];
                                strInstrumentName_ContrSpot = Encoding.ASCII.GetBytes(tokens[4]);
                                // Holder types 1, 3 and 4 all call this same spot CreateKey
                                // routine, each passing its own nHolderType.
                                if (-1 == CTPContributorSpotTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strInstrumentName_ContrSpot, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // A key absent from the table leaves no trace. A present one is
                                // decremented or queued.
                                int iCount_7 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_7 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_7 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_7 - 1;
                                }
                                break;

                            case 3:
                                byte[] strInstrumentName_ContrCommFwd = new byte[41];
                                strInstrumentName_ContrCommFwd = Encoding.ASCII.GetBytes(tokens[4]);
                                // Holder type 3 builds its key with the same routine as holder
                                // type 1, passing its own nHolderType.
                                if (-1 == CTPContributorSpotTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strInstrumentName_ContrCommFwd, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Example: a stored 7 becomes 6 with no delete request.
                                int iCount_8 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_8 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_8 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_8 - 1;
                                }
                                break;

                            case 5:
                                byte[] strInstrumentName_ContrMIOIS = new byte[41];
                                strInstrumentName_ContrMIOIS = Encoding.ASCII.GetBytes(tokens[4]);
                                // Holder type 5 is the only one on this exchange keyed through the
                                // MIOIS routine.
                                if (-1 == CTPContributorFOREXMIOISTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strInstrumentName_ContrMIOIS, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same decrement-or-queue step.
                                int iCount_9 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_9 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_9 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_9 - 1;
                                }
                                break;

                            case 4:
                                byte[] strInstrumentName_ContrNMIOIS = new byte[41];
                                strInstrumentName_ContrNMIOIS = Encoding.ASCII.GetBytes(tokens[4]);
                                // Holder type 4 also uses the spot routine, with nHolderType 4 as
                                // its argument.
                                if (-1 == CTPContributorSpotTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strInstrumentName_ContrNMIOIS, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same count rule. Once the stored value is 1, the key is queued
                                // rather than decremented to 0.
                                int iCount_10 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_10 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_10 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_10 - 1;
                                }
                                break;


                        }
                        break;

                    // Exchange 34 gates each holder type with a check that must return exactly 1.
                    // Any other result skips the inner switch without continue. The entry then
                    // reaches the flush with an empty holder list, so nothing is sent.
                    case 34:
                        switch (nHolderType)
                        {
                            case 3:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 3) == 1)
                                {
                                    switch (sSegmentCode)
                                    {
                                        case 1:
                                            // Field 5, not field 4, carries the symbol here. The
                                            // literal 2 is passed as CreateKey's fifth argument on
                                            // every call.
                                            byte[] strSymbol = Encoding.ASCII.GetBytes(tokens[5]);
                                            if (-1 == CMCXSEEQTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strSymbol, 2, ref strTempKey))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CMCXSEEQTouchlineDetail.CreateKey() Failed.", 1);
                                                return -1;
                                            }
                                            // Same count rule for this holder type's segment 1.
                                            int iCount_14 = 0;
                                            if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                            {
                                                iCount_14 = (int)m_objAlertInfoHashTable[strTempKey];

                                                if (iCount_14 == 1)
                                                    arrLisKeyHolder.Add(strTempKey);
                                                else
                                                    m_objAlertInfoHashTable[strTempKey] = iCount_14 - 1;
                                            }
                                            break;

                                        case 2:
                                            // The index segment uses only the first four fields.
                                            if (-1 == CMCXSE_EQIndexMasterInfo.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, ref strTempKey))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CMCXSE_EQIndexMasterInfo.CreateKey() Failed.", 1);
                                                return -1;
                                            }
                                            // A stored 1 queues the key, any other stored value
                                            // drops by one.
                                            int iCount_15 = 0;
                                            if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                            {
                                                iCount_15 = (int)m_objAlertInfoHashTable[strTempKey];

                                                if (iCount_15 == 1)
                                                    arrLisKeyHolder.Add(strTempKey);
                                                else
                                                    m_objAlertInfoHashTable[strTempKey] = iCount_15 - 1;
                                            }
                                            break;
                                    }
                                }
                                break;

                            case 4:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 4) == 1)
                                {
                                    switch (sSegmentCode)
                                    {
                                        case 1:
                                            // Field order: 4 expiry date, 5 symbol, 6 strike
                                            // price, 7 option. CreateKey takes them as expiry,
                                            // symbol, strike, option.
                                            int iExpDate_deriv = Convert.ToInt32(tokens[4]);
                                            int iStrikePrice_deriv = Convert.ToInt32(tokens[6]);
                                            int iOption = Convert.ToInt32(tokens[7]);
                                            byte[] strSymbolderiv = Encoding.ASCII.GetBytes(tokens[5]);
                                            short lExpiryFlag_1 = 0;
                                            // CheckForExpiry runs before the key is built, using
                                            // the expiry from field 4 and m_nTimeStamp. A -1 from
                                            // it ends the whole method with -1 before the key is
                                            // built or the table touched.
                                            if (-1 == CCommonFunctions.CheckForExpiry(sExchangeCode, m_nTimeStamp, iExpDate_deriv, ref lExpiryFlag_1))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CCommonFunctions.CheckForExpiry() Failed .", 1);
                                                return -1;
                                            }
                                            // If the expiry check succeeds, the key combines all
                                            // four derived fields with the prefix values.
                                            if (-1 == CMCXSEDERVTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, iExpDate_deriv, strSymbolderiv, iStrikePrice_deriv, iOption, ref strTempKey))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CMCXSEDERVTouchlineDetail.CreateKey() Failed.", 1);
                                                return -1;
                                            }
                                            // Same decrement-or-queue rule.
                                            int iCount_16 = 0;
                                            if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                            {
                                                iCount_16 = (int)m_objAlertInfoHashTable[strTempKey];

                                                if (iCount_16 == 1)
                                                    arrLisKeyHolder.Add(strTempKey);
                                                else
                                                    m_objAlertInfoHashTable[strTempKey] = iCount_16 - 1;
                                            }
                                            break;
                                    }
                                }
                                break;

                            case 1:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 1) == 1)
                                {
                                    switch (sSegmentCode)
                                    {
                                        case 1:
                                            // Here field 4 is the instrument type, 5 the
                                            // instrument name, 6 the expiry date and 7 the strike
                                            // price. The same positions are read by holder type 2
                                            // below.
                                            int iInstrumentType = Convert.ToInt32(tokens[4]);
                                            int iExpiryDate = Convert.ToInt32(tokens[6]);
                                            int iStrikePrice = Convert.ToInt32(tokens[7]);
                                            byte[] strInstrumentName = Encoding.ASCII.GetBytes(tokens[5]);
                                            short lExpiryFlag = 0;
                                            // CheckForExpiry must succeed before the key is built.
                                            // Its failure is logged and returns -1, and the rest
                                            // of the list is not processed.
                                            if (-1 == CCommonFunctions.CheckForExpiry(sExchangeCode, m_nTimeStamp, iExpiryDate, ref lExpiryFlag))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CCommonFunctions.CheckForExpiry() Failed .", 1);
                                                return -1;
                                            }

                                            // CreateKey takes the name before the expiry, which
                                            // differs from the field order of 4, 5, 6, 7 only in
                                            // naming, not position.
                                            if (-1 == CMCXSEFAOTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, iInstrumentType, strInstrumentName, iExpiryDate, iStrikePrice, ref strTempKey))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CMCXFAOTouchlineDetail.CreateKey() Failed.", 1);
                                                return -1;
                                            }
                                            // Same count rule.
                                            int iCount_16_2 = 0;
                                            if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                            {
                                                iCount_16_2 = (int)m_objAlertInfoHashTable[strTempKey];

                                                if (iCount_16_2 == 1)
                                                    arrLisKeyHolder.Add(strTempKey);
                                                else
                                                    m_objAlertInfoHashTable[strTempKey] = iCount_16_2 - 1;
                                            }
                                            break;
                                    }
                                }
                                break;

                            case 2:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 2) == 1)
                                {
                                    switch (sSegmentCode)
                                    {
                                        case 1:
                                            // Same field positions as holder type 1: 4 type, 5
                                            // name, 6 expiry, 7 strike.
                                            int iInstrumentType_currency = Convert.ToInt32(tokens[4]);
                                            int iExpiryDate_currency = Convert.ToInt32(tokens[6]);
                                            int iStrikePrice_currency = Convert.ToInt32(tokens[7]);
                                            byte[] strInstrumentName_currency = Encoding.ASCII.GetBytes(tokens[5]);
                                            short lExpiryFlag_2 = 0;
                                            // Expiry is checked the same way as for holder type 1,
                                            // and a failure stops the method.
                                            if (-1 == CCommonFunctions.CheckForExpiry(sExchangeCode, m_nTimeStamp, iExpiryDate_currency, ref lExpiryFlag_2))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CCommonFunctions.CheckForExpiry() Failed .", 1);
                                                return -1;
                                            }

                                            // The key is built through a different routine than
                                            // holder type 1's, from identically placed fields.
                                            if (-1 == CMCXSEIRDTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, iInstrumentType_currency, strInstrumentName_currency, iExpiryDate_currency, iStrikePrice_currency, ref strTempKey))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CMCXSEIRDTouchlineDetail.CreateKey() Failed.", 1);
                                                return -1;
                                            }
                                            // Same decrement-or-queue step.
                                            int iCount_16_3 = 0;
                                            if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                            {
                                                iCount_16_3 = (int)m_objAlertInfoHashTable[strTempKey];

                                                if (iCount_16_3 == 1)
                                                    arrLisKeyHolder.Add(strTempKey);
                                                else
                                                    m_objAlertInfoHashTable[strTempKey] = iCount_16_3 - 1;
                                            }
                                            break;
                                    }
                                }
                                break;
                        }
                        break;

                    // Exchange 24 handles holder types 1, 2, 3, 4, 5, 7 and 8. None of them checks
                    // the segment code or a privilege.
                    case 24:
                        switch (nHolderType)
                        {
                            case 1:
                                byte[] strSecName_Touchline_CCIL_RBINDSOM = new byte[101];
                                byte[] strShortName_Touchline_CCIL_RBINDSOM = new byte[5];
                                byte[] strTenor_Touchline_CCIL_RBINDSOM = new byte[5];
                                byte[] strBookCode_Touchline_CCIL_RBINDSOM = new byte[21];
                                byte[] strBond_Touchline_CCIL_RBINDSOM = new byte[5];
                                byte[] strLiquid_Touchline_CCIL_RBINDSOM = new byte[5];
                                byte chEtfTrd_Touchline_CCIL_RBINDSOM;
                                // Fields 4 to 9 are taken as ASCII bytes for name, short name,
                                // tenor, book code, bond and liquid. Field 10 supplies a
                                // single-byte flag, so these entries need at least eleven fields.
                                strSecName_Touchline_CCIL_RBINDSOM = Encoding.ASCII.GetBytes(tokens[4]);
                                strShortName_Touchline_CCIL_RBINDSOM = Encoding.ASCII.GetBytes(tokens[5]);
                                strTenor_Touchline_CCIL_RBINDSOM = Encoding.ASCII.GetBytes(tokens[6]);
                                strBookCode_Touchline_CCIL_RBINDSOM = Encoding.ASCII.GetBytes(tokens[7]);
                                strBond_Touchline_CCIL_RBINDSOM = Encoding.ASCII.GetBytes(tokens[8]);
                                strLiquid_Touchline_CCIL_RBINDSOM = Encoding.ASCII.GetBytes(tokens[9]);
                                // Convert.ToChar(string) throws FormatException unless field 10 is
                                // exactly one character. Convert.ToByte(char) throws
                                // OverflowException for a character above 255.
                                chEtfTrd_Touchline_CCIL_RBINDSOM = System.Convert.ToByte(System.Convert.ToChar(tokens[10]));
                                // All seven extra values are part of the key, so the entry must
                                // match the original field for field.
                                if (-1 == CCCILRBINDSOMTouchlineInfo.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strSecName_Touchline_CCIL_RBINDSOM, strShortName_Touchline_CCIL_RBINDSOM, strTenor_Touchline_CCIL_RBINDSOM, strBookCode_Touchline_CCIL_RBINDSOM, strBond_Touchline_CCIL_RBINDSOM, strLiquid_Touchline_CCIL_RBINDSOM, chEtfTrd_Touchline_CCIL_RBINDSOM, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CCCILRBINDSOMTouchlineInfo.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same count rule for holder type 1 of exchange 24.
                                int iCount_21 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_21 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_21 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_21 - 1;
                                }
                                break;

                            case 2:
                                byte[] strSecName_Touchline_CCIL_RBINDSCMT = new byte[21];
                                byte[] strLiquid_Touchline_CCIL_RBINDSCMT = new byte[5];
                                byte[] strEtfTrd_Touchline_CCIL_RBINDSCMT = new byte[5];
                                strSecName_Touchline_CCIL_RBINDSCMT = Encoding.ASCII.GetBytes(tokens[4]);
                                strLiquid_Touchline_CCIL_RBINDSCMT = Encoding.ASCII.GetBytes(tokens[5]);
                                // Fields 4 to 6 are passed as security name, liquid and ETF-trade
                                // bytes. Field 7 must still parse as an integer, or the
                                // Convert.ToInt32 on the next line throws FormatException before
                                // CreateKey runs.
                                strEtfTrd_Touchline_CCIL_RBINDSCMT = Encoding.ASCII.GetBytes(tokens[6]);
                                int bookCode_Touchline_CCIL_RBINDSCMT = Convert.ToInt32(tokens[7]);
                                // The literals 24 and 2 equal sExchangeCode and nHolderType inside
                                // this branch, so the key gets the same values the variables would
                                // give.
                                if (-1 == CCCILRBINDSCALLMONEYTouchlineInfo.CreateKey(24, 2, nToken_Identifier, strSecName_Touchline_CCIL_RBINDSCMT, strLiquid_Touchline_CCIL_RBINDSCMT, strEtfTrd_Touchline_CCIL_RBINDSCMT, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CCCILRBINDSCALLMONEYTouchlineInfo.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same decrement-or-queue rule.
                                int iCount_22 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_22 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_22 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_22 - 1;
                                }
                                break;

                            case 3:
                                byte[] strMarketType_Touchline_CCIL_CBLO = new byte[12];
                                byte[] strCBLOTenor_Touchline_CCIL_CBLO = new byte[5];
                                // Field 4 gives the market type and field 5 the tenor.
                                strMarketType_Touchline_CCIL_CBLO = Encoding.ASCII.GetBytes(tokens[4]);
                                strCBLOTenor_Touchline_CCIL_CBLO = Encoding.ASCII.GetBytes(tokens[5]);
                                // Field 3 is parsed again here. It is the same text that produced
                                // nToken_Identifier, so both hold the same number.
                                int bookCode_Touchline_CCIL_CBLO = Convert.ToInt32(tokens[3]);
                                // The literals 24 and 3 match the exchange and holder codes that
                                // led here. The book code from field 3 takes the third argument.
                                if (-1 == CCILCBLOTouchlineInfo.CreateKey(24, 3, bookCode_Touchline_CCIL_CBLO, strMarketType_Touchline_CCIL_CBLO, strCBLOTenor_Touchline_CCIL_CBLO, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CCILCBLOTouchlineInfo.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same count rule.
                                int iCount_23 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_23 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_23 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_23 - 1;
                                }
                                break;

                            case 4:
                                byte[] strMarket_Touchline_CCIL_REPO = new byte[5];
                                // Only field 4 beyond the prefix is read, as market bytes.
                                strMarket_Touchline_CCIL_REPO = Encoding.ASCII.GetBytes(tokens[4]);
                                int bookCode_Touchline_CCIL_REPO = Convert.ToInt32(tokens[3]);
                                // Keyed with literals 24 and 4 and the book code read from field
                                // 3.
                                if (-1 == CCCILREPOTouchlineInfo.CreateKey(24, 4, bookCode_Touchline_CCIL_REPO, strMarket_Touchline_CCIL_REPO, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CCCILREPOTouchlineInfo.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same decrement-or-queue step.
                                int iCount_24 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_24 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_24 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_24 - 1;
                                }
                                break;

                            case 7:
                                byte[] strExchangeMarketType_Touchline_CCIL_FOREXSPOT = new byte[11];
                                // Field 4 is the only extra field. Holder type 7 has no case for
                                // 6, so an entry with holder type 6 changes nothing.
                                strExchangeMarketType_Touchline_CCIL_FOREXSPOT = Encoding.ASCII.GetBytes(tokens[4]);
                                int bookCode_Touchline_CCIL_FOREXSPOT = Convert.ToInt32(tokens[3]);
                                // Literals 24 and 7 equal the dispatch codes here.
                                if (-1 == CCCILFOREXSpotTouchlineInfo.CreateKey(24, 7, bookCode_Touchline_CCIL_FOREXSPOT, strExchangeMarketType_Touchline_CCIL_FOREXSPOT, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CCCILFOREXSpotTouchlineInfo.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same count rule.
                                int iCount_25 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_25 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_25 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_25 - 1;
                                }
                                break;

                            case 5:
                                byte[] strBookType_Touchline_CCIL_CALL = new byte[5];
                                // Field 4 supplies the book type bytes.
                                strBookType_Touchline_CCIL_CALL = Encoding.ASCII.GetBytes(tokens[4]);
                                int bookCode_Touchline_CCIL_CALL = Convert.ToInt32(tokens[3]);
                                // Keyed with literals 24 and 5 and field 3 as the book code.
                                if (-1 == CCCILCALLTouchlineInfo.CreateKey(24, 5, bookCode_Touchline_CCIL_CALL, strBookType_Touchline_CCIL_CALL, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CCCILCALLTouchlineInfo.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same decrement-or-queue rule.
                                int iCount_26 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_26 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_26 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_26 - 1;
                                }
                                break;

                            case 8:
                                byte[] strSecurityName_Touchline_CCIL_CROMS = new byte[21];
                                byte[] strEtfTradingIndicator_Touchline_CCIL_CROMS = new byte[5];
                                byte[] strLiquidityIndicator_Touchline_CCIL_CROMS = new byte[5];
                                byte[] strMarketType_Touchline_CCIL_CROMS = new byte[5];
                                // Fields are read as 4 security name, 5 market type, 6 liquidity
                                // and 7 ETF trading indicator. CreateKey receives them as name,
                                // market type, liquidity, ETF indicator, so argument order follows
                                // field order.
                                strSecurityName_Touchline_CCIL_CROMS = Encoding.ASCII.GetBytes(tokens[4]);
                                strEtfTradingIndicator_Touchline_CCIL_CROMS = Encoding.ASCII.GetBytes(tokens[7]);
                                strLiquidityIndicator_Touchline_CCIL_CROMS = Encoding.ASCII.GetBytes(tokens[6]);
                                strMarketType_Touchline_CCIL_CROMS = Encoding.ASCII.GetBytes(tokens[5]);
                                // Unlike the other exchange-24 paths, this one passes the
                                // variables sExchangeCode and nHolderType rather than literals.
                                // The values are the same in this case.
                                if (-1 == CCCILCROMSTouchlineInfo.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strSecurityName_Touchline_CCIL_CROMS, strMarketType_Touchline_CCIL_CROMS, strLiquidityIndicator_Touchline_CCIL_CROMS, strEtfTradingIndicator_Touchline_CCIL_CROMS, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CCCILCROMSTouchlineInfo.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same count rule.
                                int iCount_27 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_27 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_27 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_27 - 1;
                                }
                                break;
                        }
                        break;

                    case 30:
                        // Both conditions sit in one if: the holder type must be 1 and
                        // IsUserPrivilegesAllowed(30, 1) must return exactly 1. Otherwise the
                        // entry does nothing.
                        if (nHolderType == 1 && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(30, 1) == 1)
                        {
                            switch (sSegmentCode)
                            {
                                case 1:
                                    // Only segment 1 is handled. Field 4 carries the symbol.
                                    byte[] strSymbol_MM = Encoding.ASCII.GetBytes(tokens[4]);
                                    if (-1 == CMoneyMarketScripInfo.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strSymbol_MM, ref strTempKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CMoneyMarketScripInfo.CreateKey() Failed.", 1);
                                        return -1;
                                    }
                                    // Same decrement-or-queue rule.
                                    int iCount_11 = 0;
                                    if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                    {
                                        iCount_11 = (int)m_objAlertInfoHashTable[strTempKey];

                                        if (iCount_11 == 1)
                                            arrLisKeyHolder.Add(strTempKey);
                                        else
                                            m_objAlertInfoHashTable[strTempKey] = iCount_11 - 1;
                                    }
                                    break;
                            }
                        }
                        break;

                    // Exchange 41 gates each of holder types 1 to 5 on its own privilege, which
                    // must return exactly 1. Each holder type accepts one segment: 1, 1, 2, 3 and
                    // 6 in turn.
                    case 41:
                        switch (nHolderType)
                        {
                            case 1:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 1) == 1)
                                {
                                    switch (sSegmentCode)
                                    {
                                        case 1:
                                            // Field 4 supplies the symbol for holder type 1.
                                            byte[] strSymbol_TFF = Encoding.ASCII.GetBytes(tokens[4]);
                                            if (-1 == CTulletFOREXFwdTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strSymbol_TFF, ref strTempKey))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CTulletFOREXFwdTouchlineDetail.CreateKey() Failed.", 1);
                                                return -1;
                                            }
                                            // Same count rule.
                                            int iCount_11 = 0;
                                            if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                            {
                                                iCount_11 = (int)m_objAlertInfoHashTable[strTempKey];

                                                if (iCount_11 == 1)
                                                    arrLisKeyHolder.Add(strTempKey);
                                                else
                                                    m_objAlertInfoHashTable[strTempKey] = iCount_11 - 1;
                                            }
                                            break;
                                    }
                                }
                                break;

                            case 2:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 2) == 1)
                                {
                                    switch (sSegmentCode)
                                    {
                                        case 1:
                                            // Holder type 2 also reads field 4 and keys through
                                            // the spot routine.
                                            byte[] strSymbol_TFS = Encoding.ASCII.GetBytes(tokens[4]);
                                            if (-1 == CTulletFOREXSpotTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strSymbol_TFS, ref strTempKey))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CTulletFOREXSpotTouchlineDetail.CreateKey() Failed.", 1);
                                                return -1;
                                            }
                                            // Same decrement-or-queue step.
                                            int iCount_12 = 0;
                                            if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                            {
                                                iCount_12 = (int)m_objAlertInfoHashTable[strTempKey];

                                                if (iCount_12 == 1)
                                                    arrLisKeyHolder.Add(strTempKey);
                                                else
                                                    m_objAlertInfoHashTable[strTempKey] = iCount_12 - 1;
                                            }
                                            break;
                                    }
                                }
                                break;

                            case 3:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 3) == 1)
                                {
                                    switch (sSegmentCode)
                                    {
                                        // Holder type 3 acts only on segment 2. An entry with
                                        // segment 1 under this holder type changes nothing.
                                        case 2:
                                            byte[] strSymbol_MM = Encoding.ASCII.GetBytes(tokens[4]);
                                            if (-1 == CTullettMMTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strSymbol_MM, ref strTempKey))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CTullettMMTouchlineDetail.CreateKey() Failed.", 1);
                                                return -1;
                                            }
                                            // Same count rule.
                                            int iCount_13 = 0;
                                            if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                            {
                                                iCount_13 = (int)m_objAlertInfoHashTable[strTempKey];

                                                if (iCount_13 == 1)
                                                    arrLisKeyHolder.Add(strTempKey);
                                                else
                                                    m_objAlertInfoHashTable[strTempKey] = iCount_13 - 1;
                                            }
                                            break;
                                    }
                                }
                                break;

                            case 4:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 4) == 1)
                                {
                                    switch (sSegmentCode)
                                    {
                                        // Holder type 4 acts only on segment 3.
                                        case 3:
                                            byte[] strSymbol_TB = Encoding.ASCII.GetBytes(tokens[4]);
                                            if (-1 == CTulletBondTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strSymbol_TB, ref strTempKey))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CTulletBondTouchlineDetail.CreateKey() Failed.", 1);
                                                return -1;
                                            }
                                            // Same decrement-or-queue rule.
                                            int iCount_14 = 0;
                                            if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                            {
                                                iCount_14 = (int)m_objAlertInfoHashTable[strTempKey];

                                                if (iCount_14 == 1)
                                                    arrLisKeyHolder.Add(strTempKey);
                                                else
                                                    m_objAlertInfoHashTable[strTempKey] = iCount_14 - 1;
                                            }
                                            break;
                                    }
                                }
                                break;

                            case 5:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 5) == 1)
                                {
                                    switch (sSegmentCode)
                                    {
                                        // Holder type 5 acts only on segment 6.
                                        case 6:
                                            byte[] strSymbol_FxOptions = Encoding.ASCII.GetBytes(tokens[4]);
                                            if (-1 == CTullettFXOptionTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strSymbol_FxOptions, ref strTempKey))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CTullettFXOptionTouchlineDetail.CreateKey() Failed.", 1);
                                                return -1;
                                            }
                                            // Same count rule.
                                            int iCount_15 = 0;
                                            if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                            {
                                                iCount_15 = (int)m_objAlertInfoHashTable[strTempKey];

                                                if (iCount_15 == 1)
                                                    arrLisKeyHolder.Add(strTempKey);
                                                else
                                                    m_objAlertInfoHashTable[strTempKey] = iCount_15 - 1;
                                            }
                                            break;
                                    }
                                }
                                break;
                        }
                        break;

                    // Exchange 26 has no holder or segment switch and no privilege check. Every
                    // entry for it reads field 4.
                    case 26:
                        byte[] strBMInstrumentName_Fimmda = Encoding.ASCII.GetBytes(tokens[4]);
                        if (-1 == CFIMMDABenchmarkIndexTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strBMInstrumentName_Fimmda, ref strTempKey))
                        {
                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CFIMMDABenchmarkIndexTouchlineDetail.CreateKey() Failed.", 1);
                            return -1;
                        }
                        // Same decrement-or-queue rule.
                        int iCount_18 = 0;
                        if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                        {
                            iCount_18 = (int)m_objAlertInfoHashTable[strTempKey];

                            if (iCount_18 == 1)
                                arrLisKeyHolder.Add(strTempKey);
                            else
                                m_objAlertInfoHashTable[strTempKey] = iCount_18 - 1;
                        }
                        break;

                    case 42:
                        // The privilege is checked with the entry's own holder type as the second
                        // argument, so any holder type can pass if that pair is allowed.
                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(42, nHolderType) == 1)
                        {
                            switch (sSegmentCode)
                            {
                                case 1:
                                    // Convert.ToInt16 throws OverflowException outside -32768 to
                                    // 32767, and FormatException for non-numeric text.
                                    short iSegmentToken_Identifier = Convert.ToInt16(tokens[4]);
                                    if (-1 == CGlobalIndicesTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, iSegmentToken_Identifier, ref strTempKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CGlobalIndicesTouchlineDetail.CreateKey() Failed.", 1);
                                        return -1;
                                    }
                                    // Same count rule.
                                    int iCount_19 = 0;
                                    if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                    {
                                        iCount_19 = (int)m_objAlertInfoHashTable[strTempKey];

                                        if (iCount_19 == 1)
                                            arrLisKeyHolder.Add(strTempKey);
                                        else
                                            m_objAlertInfoHashTable[strTempKey] = iCount_19 - 1;
                                    }
                                    break;
                            }
                        }
                        break;

                    // Exchange 45 has no holder or segment switch. Field 4 is the only extra
                    // field.
                    case 45:
                        byte[] strInstrumentName_SGX = Encoding.ASCII.GetBytes(tokens[4]);
                        if (-1 == CSGXFAOTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strInstrumentName_SGX, ref strTempKey))
                        {
                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CSGXFAOTouchlineDetail.CreateKey() Failed.", 1);
                            return -1;
                        }
                        // Same decrement-or-queue rule.
                        int iCount_28 = 0;
                        if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                        {
                            iCount_28 = (int)m_objAlertInfoHashTable[strTempKey];

                            if (iCount_28 == 1)
                                arrLisKeyHolder.Add(strTempKey);
                            else
                                m_objAlertInfoHashTable[strTempKey] = iCount_28 - 1;
                        }
                        break;

                    case 47:
                        switch (nHolderType)
                        {
                            // Holder types 4, 5 and 8 share one path. Other holder types on
                            // exchange 47 do nothing.
                            case 4:
                            case 5:
                            case 8:
                                // The entry's own holder type is the privilege's second argument.
                                // A 0 skips the entry with continue, and any other result lets it
                                // through.
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(47, nHolderType) == 0)
                                    continue;
                                switch (sSegmentCode)
                                {
                                    case 1:
                                        // Only segment 1 is handled, with field 4 as the heading
                                        // name.
                                        byte[] strHeadingName_GenFeed = Encoding.ASCII.GetBytes(tokens[4]);
                                        if (-1 == CGeneralFeedTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strHeadingName_GenFeed, ref strTempKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CGeneralFeedTouchlineDetail.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        // Same count rule.
                                        int iCount_29 = 0;
                                        if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                        {
                                            iCount_29 = (int)m_objAlertInfoHashTable[strTempKey];

                                            if (iCount_29 == 1)
                                                arrLisKeyHolder.Add(strTempKey);
                                            else
                                                m_objAlertInfoHashTable[strTempKey] = iCount_29 - 1;
                                        }
                                        break;
                                }
                                break;

                        }
                        break;

                    // Exchange 46 handles holder types 1 to 4. Each reads field 4 and keys through
                    // its own routine, with no segment or privilege check.
                    case 46:
                        switch (nHolderType)
                        {
                            case 1:
                                // Holder type 1 keys through the FAO routine.
                                byte[] strInstName_ICEFAOORDERBOOK = Encoding.ASCII.GetBytes(tokens[4]);
                                if (-1 == CICEFAOTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strInstName_ICEFAOORDERBOOK, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CICEFAOTouchlineDetail.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same decrement-or-queue rule.
                                int iCount_30 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_30 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_30 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_30 - 1;
                                }
                                break;

                            case 2:
                                // Holder type 2 keys through the commodity routine.
                                byte[] strInstName_ICECommForward = Encoding.ASCII.GetBytes(tokens[4]);
                                if (-1 == CICECommodityTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strInstName_ICECommForward, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CICECommodityTouchlineDetail.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same count rule.
                                int iCount_31 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_31 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_31 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_31 - 1;
                                }
                                break;

                            case 3:
                                // Holder type 3 keys through the Europe FAO routine.
                                byte[] strInstName_ICEEuroFAOORDERBOOK = Encoding.ASCII.GetBytes(tokens[4]);
                                if (-1 == CICEEUROPEFAOTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strInstName_ICEEuroFAOORDERBOOK, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CICEEUROPEFAOTouchlineDetail.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same decrement-or-queue step.
                                int iCount_32 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_32 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_32 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_32 - 1;
                                }
                                break;


                            case 4:
                                // Holder type 4 keys through the Europe commodity routine.
                                byte[] strInstName_ICECommForwardEU = Encoding.ASCII.GetBytes(tokens[4]);
                                if (-1 == CICEEUROPECommodityTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strInstName_ICECommForwardEU, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CICEEUROPECommodityTouchlineDetail.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same count rule.
                                int iCount_33 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_33 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_33 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_33 - 1;
                                }
                                break;
                        }
                        break;

                    case 15:
                        // Exchange 15 acts only for holder type 1 and ignores the segment code.
                        if (nHolderType == 1)
                        {
                            // Fields: 4 expiry, 5 strike, 6 instrument name, 7 instrument type, 8
                            // contract symbol (parsed as an integer), 9 product code, 10 a
                            // one-character instrument code.
                            int ExpiryDate_NMCE_FAO = Convert.ToInt32(tokens[4]);
                            int StrikePrice_NMCE_FAO = Convert.ToInt32(tokens[5]);
                            byte[] strInstName_NMCE_FAO = Encoding.ASCII.GetBytes(tokens[6]);
                            int InstrumentType_NMCE_FAO = Convert.ToInt32(tokens[7]);
                            int ContractSymbol_NMCE_FAO = Convert.ToInt32(tokens[8]);
                            byte[] strProductCode_NMCE_FAO = Encoding.ASCII.GetBytes(tokens[9]);
                            // Field 10 must be exactly one character for Convert.ToChar to
                            // succeed. A longer or empty field throws FormatException.
                            byte chInstrumentCode_NMCE_FAO = System.Convert.ToByte(System.Convert.ToChar(tokens[10]));
                            // The key combines all seven extra values, passed in field order.
                            if (-1 == CNMCEFAOTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, ExpiryDate_NMCE_FAO, StrikePrice_NMCE_FAO, strInstName_NMCE_FAO, InstrumentType_NMCE_FAO, ContractSymbol_NMCE_FAO, strProductCode_NMCE_FAO, chInstrumentCode_NMCE_FAO, ref strTempKey))
                            {
                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CNMCEFAOTouchlineDetail.CreateKey() Failed.", 1);
                                return -1;
                            }
                            // Same decrement-or-queue rule.
                            int iCount_16 = 0;
                            if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                            {
                                iCount_16 = (int)m_objAlertInfoHashTable[strTempKey];

                                if (iCount_16 == 1)
                                    arrLisKeyHolder.Add(strTempKey);
                                else
                                    m_objAlertInfoHashTable[strTempKey] = iCount_16 - 1;
                            }
                        }
                        break;

                    // Exchange 48 handles holder types 1 and 2, each reading only field 4.
                    case 48:
                        switch (nHolderType)
                        {
                            case 1:
                                // Holder type 1 keys through the FX index routine.
                                byte[] strInstName_CBOTFXIdx = Encoding.ASCII.GetBytes(tokens[4]);
                                if (-1 == CCBOTFXIDXTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strInstName_CBOTFXIdx, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CCBOTFXIDXTouchlineDetail.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same count rule.
                                int iCount_16 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_16 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_16 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_16 - 1;
                                }
                                break;

                            case 2:
                                // Holder type 2 keys through the commodity routine.
                                byte[] strInstName_CBOTCommForward = Encoding.ASCII.GetBytes(tokens[4]);
                                if (-1 == CCBOTCommodityTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strInstName_CBOTCommForward, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CCBOTCommodityTouchlineDetail.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same decrement-or-queue step.
                                int iCount_15 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_15 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_15 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_15 - 1;
                                }
                                break;
                        }
                        break;

                    // Exchange 49 has the same shape as exchange 48: holder types 1 and 2, field 4
                    // only.
                    case 49:
                        switch (nHolderType)
                        {
                            case 1:
                                // Holder type 1 keys through the currency FAO routine.
                                byte[] strInstName_CMECurFAO = Encoding.ASCII.GetBytes(tokens[4]);
                                if (-1 == CCMECURFAOTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strInstName_CMECurFAO, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CCMECURFAOTouchlineDetail.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same count rule.
                                int iCount_16 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_16 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_16 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_16 - 1;
                                }
                                break;

                            case 2:
                                // Holder type 2 keys through the IRD routine.
                                byte[] strInstName_CMEIRD = Encoding.ASCII.GetBytes(tokens[4]);
                                if (-1 == CCMECURIRDTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strInstName_CMEIRD, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CCMECURIRDTouchlineDetail.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same decrement-or-queue rule.
                                int iCount_15 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_15 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_15 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_15 - 1;
                                }
                                break;
                        }
                        break;

                    // Exchange 50 handles holder types 1 to 4. Each reads field 4 and has its own
                    // CreateKey routine.
                    case 50:
                        switch (nHolderType)
                        {
                            case 1:
                                // Holder type 1 keys through the commodity FAO routine.
                                byte[] strInstName_BURSAMALAYSIACommodityFAO = Encoding.ASCII.GetBytes(tokens[4]);
                                if (-1 == CBURSAMALAYSIACOMMODITYFAOTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strInstName_BURSAMALAYSIACommodityFAO, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CBURSAMALAYSIACOMMODITYFAOTouchlineDetail.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same count rule.
                                int iCount_16 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_16 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_16 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_16 - 1;
                                }
                                break;

                            case 2:
                                // Holder type 2 keys through the commodity spread routine.
                                byte[] strInstName_BURSAMALAYSIACommoditySPREADS = Encoding.ASCII.GetBytes(tokens[4]);
                                if (-1 == CBURSAMALAYSIACOMMODITYSPREADTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strInstName_BURSAMALAYSIACommoditySPREADS, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CBURSAMALAYSIACOMMODITYSPREADTouchlineDetail.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same decrement-or-queue step.
                                int iCount_15 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_15 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_15 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_15 - 1;
                                }
                                break;
                            case 3:
                                // Holder type 3 keys through the financial FAO routine.
                                byte[] strInstName_BURSAMALAYSIAFinancialFAO = Encoding.ASCII.GetBytes(tokens[4]);
                                if (-1 == CBURSAMALYSIAFINANCIALFAOTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strInstName_BURSAMALAYSIAFinancialFAO, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CBURSAMALYSIAFINANCIALFAOTouchlineDetail.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same count rule.
                                int iCount_14 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_14 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_14 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_14 - 1;
                                }
                                break;
                            case 4:
                                // Holder type 4 keys through the financial spread routine.
                                byte[] strInstName_BURSAMALAYSIAFinancialSPREADS = Encoding.ASCII.GetBytes(tokens[4]);
                                if (-1 == CBURSAMALYSIAFINANCIALSPREADTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strInstName_BURSAMALAYSIAFinancialSPREADS, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CBURSAMALYSIAFINANCIALSPREADTouchlineDetail.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same decrement-or-queue rule.
                                int iCount_13 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_13 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_13 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_13 - 1;
                                }
                                break;
                        }
                        break;

                    case 52:
                        // Exchange 52 has no holder or segment switch. Fields are 4 expiry, 5
                        // instrument type, 6 contract symbol as an integer and 7 instrument name,
                        // and CreateKey takes them in that order.
                        int ExpiryDate_SMX_FAO = Convert.ToInt32(tokens[4]);
                        byte[] strInstName_SMX_FAO = Encoding.ASCII.GetBytes(tokens[7]);
                        int InstrumentType_SMX_FAO = Convert.ToInt32(tokens[5]);
                        int ContractSymbol_SMX_FAO = Convert.ToInt32(tokens[6]);

                        if (-1 == CSMXFAOTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, ExpiryDate_SMX_FAO, InstrumentType_SMX_FAO, ContractSymbol_SMX_FAO, strInstName_SMX_FAO, ref strTempKey))
                        {
                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CSMXFAOTouchlineDetail.CreateKey() Failed.", 1);
                            return -1;
                        }
                        // Same count rule.
                        int iCount_34 = 0;
                        if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                        {
                            iCount_34 = (int)m_objAlertInfoHashTable[strTempKey];

                            if (iCount_34 == 1)
                                arrLisKeyHolder.Add(strTempKey);
                            else
                                m_objAlertInfoHashTable[strTempKey] = iCount_34 - 1;
                        }
                        break;

                    // Exchange 10 gates holder types 1 and 2 with a check where 0 means skip via
                    // continue.
                    case 10:
                        switch (nHolderType)
                        {
                            case 1:
                                // A 0 from IsUserPrivilegesAllowed(10, 1) skips the entry before
                                // its segment is examined.
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(10, 1) == 0)
                                    continue;
                                switch (sSegmentCode)
                                {
                                    case 1:
                                        // Fields: 4 instrument type, 5 option type, 6 strike
                                        // price, 7 instrument name. CreateKey takes them in that
                                        // order.
                                        int iInstrumentType_DGCX = Convert.ToInt32(tokens[4]);
                                        byte[] strInstrumentName_DGCX = Encoding.ASCII.GetBytes(tokens[7]);
                                        int iOptionType_DGCX = Convert.ToInt32(tokens[5]);
                                        int iStrikePrice_DGCX = Convert.ToInt32(tokens[6]);

                                        if (-1 == CDGCXFAOTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, iInstrumentType_DGCX, iOptionType_DGCX, iStrikePrice_DGCX, strInstrumentName_DGCX, ref strTempKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CDGCXFAOTouchlineDetail.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        // Same decrement-or-queue rule.
                                        int iCount_17 = 0;
                                        if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                        {
                                            iCount_17 = (int)m_objAlertInfoHashTable[strTempKey];

                                            if (iCount_17 == 1)
                                                arrLisKeyHolder.Add(strTempKey);
                                            else
                                                m_objAlertInfoHashTable[strTempKey] = iCount_17 - 1;
                                        }
                                        break;
                                }
                                break;

                            case 2:
                                // A 0 from IsUserPrivilegesAllowed(10, 2) skips the entry.
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(10, 2) == 0)
                                    continue;
                                switch (sSegmentCode)
                                {
                                    // Holder type 2 acts only on segment 7. Other segments change
                                    // nothing.
                                    case 7:
                                        // Field 4 is the contract symbol and field 5 the series
                                        // symbol, both kept as ASCII bytes.
                                        byte[] strContractSymbol_DGCXF = Encoding.ASCII.GetBytes(tokens[4]);
                                        byte[] strSeriesSymbol_DGCXF = Encoding.ASCII.GetBytes(tokens[5]);
                                        if (-1 == CDGCXFNOTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strContractSymbol_DGCXF, strSeriesSymbol_DGCXF, ref strTempKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CDGCXFNOTouchlineDetail.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        // Same count rule.
                                        int iCount_17 = 0;
                                        if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                        {
                                            iCount_17 = (int)m_objAlertInfoHashTable[strTempKey];

                                            if (iCount_17 == 1)
                                                arrLisKeyHolder.Add(strTempKey);
                                            else
                                                m_objAlertInfoHashTable[strTempKey] = iCount_17 - 1;
                                        }
                                        break;
                                }
                                break;
                        }
                        break;

                    // Exchange 54 has no holder or segment switch. Field 4 is the only extra
                    // field.
                    case 54:
                        byte[] strInstrumentName_LIFFE_FAOORBOOK = Encoding.ASCII.GetBytes(tokens[4]);
                        if (-1 == CLIFFEFAOTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strInstrumentName_LIFFE_FAOORBOOK, ref strTempKey))
                        {
                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CLIFFEFAOTouchlineDetail.CreateKey() Failed.", 1);
                            return -1;
                        }
                        // Same decrement-or-queue rule.
                        int iCount_8_2 = 0;
                        if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                        {
                            iCount_8_2 = (int)m_objAlertInfoHashTable[strTempKey];

                            if (iCount_8_2 == 1)
                                arrLisKeyHolder.Add(strTempKey);
                            else
                                m_objAlertInfoHashTable[strTempKey] = iCount_8_2 - 1;
                        }
                        break;

                    // Exchange 55 switches on segment only. The holder type is never tested but is
                    // still passed into CreateKey.
                    case 55:
                        switch (sSegmentCode)
                        {
                            case 1:
                                // Same field layout as exchange 10's holder type 1: 4 type, 5
                                // option type, 6 strike, 7 name.
                                int iInstrumentType_GBOT = Convert.ToInt32(tokens[4]);
                                byte[] strInstrumentName_GBOT = Encoding.ASCII.GetBytes(tokens[7]);
                                int iOptionType_GBOT = Convert.ToInt32(tokens[5]);
                                int iStrikePrice_GBOT = Convert.ToInt32(tokens[6]);

                                if (-1 == CGBOTFAOTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, iInstrumentType_GBOT, iOptionType_GBOT, iStrikePrice_GBOT, strInstrumentName_GBOT, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CGBOTFAOTouchlineDetail.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same count rule.
                                int iCount_35 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_35 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_35 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_35 - 1;
                                }
                                break;

                            case 3:
                                // Segment 3 builds its key with CMCXIndexInfo.CreateKey from the
                                // first four fields.
                                if (-1 == CMCXIndexInfo.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CGBOTIndexInfo.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same decrement-or-queue step.
                                int iCount_36 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_36 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_36 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_36 - 1;
                                }
                                break;
                        }
                        break;

                    // Exchange 56 has the same shape as exchange 55: segment 1 for instruments and
                    // segment 3 for an index, with no holder-type test.
                    case 56:
                        switch (sSegmentCode)
                        {
                            case 1:
                                // Fields 4 to 7 are read as type, option type, strike and name.
                                int iInstrumentType_BFX = Convert.ToInt32(tokens[4]);
                                byte[] strInstrumentName_BFX = Encoding.ASCII.GetBytes(tokens[7]);
                                int iOptionType_BFX = Convert.ToInt32(tokens[5]);
                                int iStrikePrice_BFX = Convert.ToInt32(tokens[6]);

                                if (-1 == CBFXFAOTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, iInstrumentType_BFX, iOptionType_BFX, iStrikePrice_BFX, strInstrumentName_BFX, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CBFXFAOTouchlineDetail.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same count rule.
                                int iCount_37 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_37 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_37 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_37 - 1;
                                }
                                break;

                            case 3:
                                // The index key uses only the prefix values.
                                if (-1 == CBFXIndexInfo.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, ref strTempKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CBFXIndexInfo.CreateKey() Failed.", 1);
                                    return -1;
                                }
                                // Same decrement-or-queue rule.
                                int iCount_38 = 0;
                                if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                {
                                    iCount_38 = (int)m_objAlertInfoHashTable[strTempKey];

                                    if (iCount_38 == 1)
                                        arrLisKeyHolder.Add(strTempKey);
                                    else
                                        m_objAlertInfoHashTable[strTempKey] = iCount_38 - 1;
                                }
                                break;
                        }
                        break;

                    case 36:
                        // Exchange 36 requires holder type 1 and IsUserPrivilegesAllowed(36, 1)
                        // returning exactly 1, and only segment 4 is handled.
                        if (nHolderType == 1 && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(36, 1) == 1)
                        {
                            switch (sSegmentCode)
                            {
                                case 4:
                                    // Fields: 4 instrument type, 5 symbol, 6 option type, 7
                                    // expiry, 8 strike, 9 instrument name, so the entry needs at
                                    // least ten fields.
                                    int iInstrumentType_USE = Convert.ToInt32(tokens[4]);
                                    int iExpiryDate_USE = Convert.ToInt32(tokens[7]);
                                    int lStrikePrice_USE = Convert.ToInt32(tokens[8]);
                                    byte[] strInstrumentName_USE = Encoding.ASCII.GetBytes(tokens[9]);
                                    byte[] strOptionType_USE = Encoding.ASCII.GetBytes(tokens[6]);
                                    byte[] strSymbol_USE = Encoding.ASCII.GetBytes(tokens[5]);
                                    short lExpiryFlag_USE = 0;
                                    // The expiry from field 7 is checked first. A -1 ends the
                                    // method before the key is built.
                                    if (-1 == CCommonFunctions.CheckForExpiry(sExchangeCode, m_nTimeStamp, iExpiryDate_USE, ref lExpiryFlag_USE))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CCommonFunctions.CheckForExpiry() Failed .", 1);
                                        return -1;
                                    }
                                    // CreateKey receives type, name, symbol, option type, expiry
                                    // and strike, an order that differs from the field positions.
                                    if (-1 == CBCXFAOMarketPictureDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, iInstrumentType_USE, strInstrumentName_USE, strSymbol_USE, strOptionType_USE, iExpiryDate_USE, lStrikePrice_USE, ref strTempKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CBCXFAOMarketPictureDetail.CreateKey() Failed.", 1);
                                        return -1;
                                    }
                                    // Same count rule.
                                    int iCount_14_1 = 0;
                                    if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                    {
                                        iCount_14_1 = (int)m_objAlertInfoHashTable[strTempKey];

                                        if (iCount_14_1 == 1)
                                            arrLisKeyHolder.Add(strTempKey);
                                        else
                                            m_objAlertInfoHashTable[strTempKey] = iCount_14_1 - 1;
                                    }
                                    break;
                            }
                        }
                        break;

                    case 64:
                        // Exchange 64 requires holder type 1 and IsUserPrivilegesAllowed(64, 1)
                        // returning exactly 1, and only segment 5 is handled.
                        if (nHolderType == 1 && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(64, 1) == 1)
                        {
                            switch (sSegmentCode)
                            {
                                case 5:
                                    // Fields: 4 option type, 5 strike, 6 instrument name, 7
                                    // instrument code, 8 expiry, 9 settlement code, 10 series
                                    // code.
                                    int iOptionType_BSEINX = Convert.ToInt32(tokens[4]);
                                    int iStrikePrice_BSEINX = Convert.ToInt32(tokens[5]);
                                    int iExpiryDate_BSEINX = Convert.ToInt32(tokens[8]);
                                    // Field 3 is read here as the instrument type. It is the same
                                    // text that filled nToken_Identifier.
                                    int iInstrumentType_BSEINX = Convert.ToInt32(tokens[3]);
                                    int iSettlementCode_BSEINX = Convert.ToInt32(tokens[9]);
                                    byte[] strSeriesCode_BSEINX = Encoding.ASCII.GetBytes(tokens[10]);
                                    byte[] strInstrumentName_BSEINX = Encoding.ASCII.GetBytes(tokens[6]);
                                    byte[] strInstrumentCode_BSEINX = Encoding.ASCII.GetBytes(tokens[7]);
                                    short lExpiryFlag_BSEINX = 0;
                                    // A -1 from CheckForExpiry on field 8's date ends the method.
                                    if (-1 == CCommonFunctions.CheckForExpiry(sExchangeCode, m_nTimeStamp, iExpiryDate_BSEINX, ref lExpiryFlag_BSEINX))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CCommonFunctions.CheckForExpiry() Failed .", 1);
                                        return -1;
                                    }

                                    // This CreateKey takes no token identifier. Field 3 reaches it
                                    // only as the instrument type.
                                    if (-1 == CBSEINXMarketPictureDetail.CreateKey(sExchangeCode, nHolderType, iInstrumentType_BSEINX, iOptionType_BSEINX, strInstrumentName_BSEINX, iStrikePrice_BSEINX, strInstrumentCode_BSEINX, iExpiryDate_BSEINX, iSettlementCode_BSEINX, strSeriesCode_BSEINX, ref strTempKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CBSEINXMarketPictureDetail.CreateKey() Failed.", 1);
                                        return -1;
                                    }
                                    // Same decrement-or-queue rule.
                                    int iCount_14_2 = 0;
                                    if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                    {
                                        iCount_14_2 = (int)m_objAlertInfoHashTable[strTempKey];

                                        if (iCount_14_2 == 1)
                                            arrLisKeyHolder.Add(strTempKey);
                                        else
                                            m_objAlertInfoHashTable[strTempKey] = iCount_14_2 - 1;
                                    }
                                    break;
                            }
                        }
                        break;

                    // Exchange 38 handles holder types 1 and 2, each entering its block only when
                    // its privilege returns exactly 1.
                    case 38:
                        switch (nHolderType)
                        {
                            case 2:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(38, 2) == 1)
                                {
                                    // Field 4 is parsed as an integer option type. Fields 5 and 6
                                    // are kept as release and headline bytes.
                                    int iOptionType_14 = Convert.ToInt32(tokens[4]);
                                    byte[] chRelease_14 = Encoding.ASCII.GetBytes(tokens[5]);
                                    byte[] chHeadline_14 = Encoding.ASCII.GetBytes(tokens[6]);
                                    if (-1 == CECOINDWorldTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, iOptionType_14, chRelease_14, chHeadline_14, ref strTempKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CECOINDWorldTouchlineDetail.CreateKey() Failed.", 1);
                                        return -1;
                                    }
                                    // Same count rule.
                                    int iCount_14 = 0;
                                    if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                    {
                                        iCount_14 = (int)m_objAlertInfoHashTable[strTempKey];

                                        if (iCount_14 == 1)
                                            arrLisKeyHolder.Add(strTempKey);
                                        else
                                            m_objAlertInfoHashTable[strTempKey] = iCount_14 - 1;
                                    }
                                }
                                break;

                            case 1:
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(38, 1) == 1)
                                {
                                    // Holder type 1 reads only field 4 as headline bytes.
                                    byte[] chHeadline_15 = Encoding.ASCII.GetBytes(tokens[4]);
                                    if (-1 == CECOINDIndianTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, chHeadline_15, ref strTempKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CECOINDIndianTouchlineDetail.CreateKey() Failed.", 1);
                                        return -1;
                                    }
                                    // Same decrement-or-queue rule.
                                    int iCount_15 = 0;
                                    if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                    {
                                        iCount_15 = (int)m_objAlertInfoHashTable[strTempKey];

                                        if (iCount_15 == 1)
                                            arrLisKeyHolder.Add(strTempKey);
                                        else
                                            m_objAlertInfoHashTable[strTempKey] = iCount_15 - 1;
                                    }
                                }
                                break;

                        }
                        break;

                    // Exchange 57 has no holder or segment switch. Field 4 is the only extra
                    // field.
                    case 57:
                        byte[] strInstrumentName_DCE_FAOORBOOK = Encoding.ASCII.GetBytes(tokens[4]);
                        if (-1 == CDCEFAOTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strInstrumentName_DCE_FAOORBOOK, ref strTempKey))
                        {
                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CDCEFAOTouchlineDetail.CreateKey() Failed.", 1);
                            return -1;
                        }
                        // Same count rule.
                        int iCount_16_1 = 0;
                        if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                        {
                            iCount_16_1 = (int)m_objAlertInfoHashTable[strTempKey];

                            if (iCount_16_1 == 1)
                                arrLisKeyHolder.Add(strTempKey);
                            else
                                m_objAlertInfoHashTable[strTempKey] = iCount_16_1 - 1;
                        }
                        break;

                    // Exchange 59 handles only holder type 1, with segment 1 for instruments and
                    // segment 2 for an index, and no privilege check.
                    case 59:
                        switch (nHolderType)
                        {
                            case 1:
                                switch (sSegmentCode)
                                {
                                    case 1:
                                        // Field 4 carries the symbol.
                                        byte[] strSymbol_CSEEQ = Encoding.ASCII.GetBytes(tokens[4]);
                                        if (-1 == CCSEEQTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strSymbol_CSEEQ, ref strTempKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CCSEEQTouchlineDetail.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        // Same decrement-or-queue rule.
                                        int iCount_17 = 0;
                                        if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                        {
                                            iCount_17 = (int)m_objAlertInfoHashTable[strTempKey];

                                            if (iCount_17 == 1)
                                                arrLisKeyHolder.Add(strTempKey);
                                            else
                                                m_objAlertInfoHashTable[strTempKey] = iCount_17 - 1;
                                        }
                                        break;

                                    case 2:
                                        // The index key uses only the prefix values.
                                        if (-1 == CCSEEQIndexInfo.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, ref strTempKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CCSEEQIndexInfo.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        // Same count rule.
                                        int iCount_39 = 0;
                                        if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                        {
                                            iCount_39 = (int)m_objAlertInfoHashTable[strTempKey];

                                            if (iCount_39 == 1)
                                                arrLisKeyHolder.Add(strTempKey);
                                            else
                                                m_objAlertInfoHashTable[strTempKey] = iCount_39 - 1;
                                        }
                                        break;
                                }
                                break;

                        }
                        break;

                    case 60:
                        switch (nHolderType)
                        {
                            case 1:
                                // A 0 from IsUserPrivilegesAllowed(60, 1) skips the entry with
                                // continue.
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(60, 1) == 0)
                                    continue;
                                switch (sSegmentCode)
                                {
                                    case 1:
                                        // Field 5 is the series symbol and field 4 the contract
                                        // symbol. CreateKey takes contract before series.
                                        byte[] strSeriesSymbol_ACE_FAO = Encoding.ASCII.GetBytes(tokens[5]);
                                        byte[] strContractSymbol_ACE_FAO = Encoding.ASCII.GetBytes(tokens[4]);
                                        if (-1 == CACEFAOTouchlineDetail.CreateKey(sExchangeCode, nHolderType, nToken_Identifier, strContractSymbol_ACE_FAO, strSeriesSymbol_ACE_FAO, ref strTempKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertInfo()", "CACEFAOTouchlineDetail.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        // Same decrement-or-queue rule.
                                        int iCount_17 = 0;
                                        if (m_objAlertInfoHashTable.ContainsKey(strTempKey))
                                        {
                                            iCount_17 = (int)m_objAlertInfoHashTable[strTempKey];

                                            if (iCount_17 == 1)
                                                arrLisKeyHolder.Add(strTempKey);
                                            else
                                                m_objAlertInfoHashTable[strTempKey] = iCount_17 - 1;
                                        }
                                        break;
                                }
                                break;
                        }
                        break;
                }
                // Runs once per entry, after the switch. Since a branch adds at most one key, the
                // list here holds either nothing or the single key whose count stood at 1.
                if (arrLisKeyHolder.Count > 0)
                {
                    //Sending queue key to delete message
                    if (-1 == ProcessAlertDelete(arrLisKeyHolder))
                    {
                        // A failure is only logged, under TERMINAL_EVENTAPP_FILENAME. The loop
                        // continues with the next entry and the method's return value is
                        // unaffected.
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " m_objfrmPortfolio_m_eventProcessRecordData()", " ProcessAlertDelete() Failed.", 1);
                    }
                    // Replacing the list instead of calling Clear means a reference
                    // ProcessAlertDelete may hold to the list it was given is not emptied by this
                    // method.
                    arrLisKeyHolder = new ArrayList();
                }
            }
            // Reached only when no CreateKey or CheckForExpiry call returned -1. Skipped,
            // unmatched or untracked entries still count as success.
            return 0;
        }
    	}
}
