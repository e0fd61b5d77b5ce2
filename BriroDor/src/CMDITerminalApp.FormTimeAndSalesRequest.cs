/*
 * Builds a filter request from a pipe-delimited instrument key and a time range, and leaves it in
 * the shared field m_stRequestStructure for other members of the form to use. The method parses
 * the key's first two fields as segment id and instrument type. It picks one of many branches by
 * that pair and concatenates "|tag=value|" pairs taken from fixed positions in the key. Many
 * branches also append a record cap and the invariant-culture start and end times. The finished
 * string is stored as ASCII bytes in the structure's filter field, so callers must read
 * m_stRequestStructure after the call, because the Int16 result only reports 0 for success or -1
 * for any exception.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.IO.Compression;
using System.Globalization;
using VelviNor;
using Microsoft.Win32;
using TickerPlant_UI;
//======================================
namespace BriroDor
//======================================
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Expects f_strKey laid out as segment|instrumentType|name|..., where the meaning and
        /// count of the fields from position 3 onward depend on the branch chosen below.
        /// f_nStartTime and f_nEndTime are only formatted into the string, never checked or
        /// compared. Each call replaces m_stRequestStructure, so a request built by an earlier call
        /// is lost.
        /// </summary>
        public Int16 FormAndProcessRequestForTimeAndSales(String f_strKey, double f_nStartTime, double f_nEndTime)
        {
            // Stays empty unless a branch matches; an empty result means no filter bytes are
            // assigned at the end.
            string str = "";
            // Holds the trimmed third key field, which every branch except the final else sends
            // under FS_NAME_MARKET_DEPTH.
            string strIndexName = "";
            // Any exception inside, such as a missing key field or a non-numeric segment, jumps to
            // the catch and returns -1. The structure can be left partly filled, for example with
            // segment and type set but no filter bytes.
            try
            {
                // A fresh structure is created on every call, so nothing from a previous request,
                // such as old filter bytes, carries over into this one.
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                // Every request built here carries message code 92, whatever the segment or
                // instrument type.
                m_stRequestStructure.l_nMsgCode = 92;

                // These two parses run before the length check, so a null key, a key with no '|'
                // or a non-numeric first or second field already throws here and yields -1. For
                // example, "3" fails at index [1].
                int l_nSegId = Convert.ToInt32(f_strKey.Split('|')[0]);
                int l_nInstType = Convert.ToInt32(f_strKey.Split('|')[1]);

                // Trimmed length must exceed one character before any branch is tried.
                if (f_strKey.Trim().Length > 1)
                {
                    // Segment and type are parsed again straight into the structure, and the
                    // branches below compare these structure fields rather than the locals.
                    m_stRequestStructure.l_nSegmentId = Convert.ToInt32(f_strKey.Split('|')[0]);
                    m_stRequestStructure.l_nInstrumentType = Convert.ToInt32(f_strKey.Split('|')[1]);
                    // Position 2 is trimmed, while most later positions are passed through with
                    // their spaces unchanged; only the segment 46 branch trims its extra field
                    // too.
                    strIndexName = f_strKey.Split('|')[2].Trim();
                    // Branches are tested in order and the first matching segment and
                    // instrument-type pair wins. Most test an exact pair; segments 7, 46 and 69
                    // match any instrument type, and no earlier branch tests those ids. Each
                    // f_strKey.Split('|') re-splits the whole key, and reading an index past the
                    // last field throws, which turns the call into -1. For example, with key
                    // "3|<INDEX value>|NAME" and times 45000.5 and 45010, the string becomes
                    // "|<FS_NAME_MARKET_DEPTH>=NAME|<FS_MAXRECORDSRETURN>=100000|<FS_FROMTIMERETURN>=45000.5|<FS_TOTIMERETURN>=45010|".
                    if ((m_stRequestStructure.l_nSegmentId == 3) && ((int)enumInstrumentType.INSTRUMENTTYPE_INDEX == m_stRequestStructure.l_nInstrumentType))
                    {
                        // In every branch the time range is formatted with the invariant culture, so
                        // f_nStartTime = 45000.5 is sent as "45000.5" whatever the machine's culture.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName +
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100000" +
                            "|" + (int)enumFieldServerFields.FS_FROMTIMERETURN + "=" + f_nStartTime.ToString(CultureInfo.InvariantCulture) +
                            "|" + (int)enumFieldServerFields.FS_TOTIMERETURN +"=" + f_nEndTime.ToString(CultureInfo.InvariantCulture) + "|";
                    }
                    else if ((m_stRequestStructure.l_nSegmentId == 4) && ((int)enumInstrumentType.INSTRUMENTTYPE_INDEX == m_stRequestStructure.l_nInstrumentType))
                    {
                        // Segment 4 index keys need at least four fields, because position 3 is
                        // sent as the exchange name.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName + 
                            "|" + (int)enumFieldServerFields.FS_EXCHANGE_NAME + "=" + f_strKey.Split('|')[3].ToString() + 
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100000" + 
                            "|" + (int)enumFieldServerFields.FS_FROMTIMERETURN + "=" + f_nStartTime.ToString(CultureInfo.InvariantCulture) + 
                            "|" + (int)enumFieldServerFields.FS_TOTIMERETURN + "=" + f_nEndTime.ToString(CultureInfo.InvariantCulture) + "|";
                    }
                    else if ((m_stRequestStructure.l_nSegmentId == 4) && ((int)enumInstrumentType.INSTRUMENTTYPE_FUTURE == m_stRequestStructure.l_nInstrumentType))
                    {
                        // Segment 4 futures read expiry year from position 4, date from 5 and
                        // month from 6, so the key needs at least seven fields. Segments 9, 35 and
                        // others reuse this layout, but segment 34 uses different positions.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName + 
                            "|" + (int)enumFieldServerFields.FS_EXPIRYDATE + "=" + f_strKey.Split('|')[5].ToString() + 
                            "|" + (int)enumFieldServerFields.FS_EXPIRYYYEAR + "=" + f_strKey.Split('|')[4].ToString() + 
                            "|" + (int)enumFieldServerFields.FS_EXPIRYMONTH + "=" + f_strKey.Split('|')[6].ToString() + 
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100000" + 
                            "|" + (int)enumFieldServerFields.FS_FROMTIMERETURN + "=" + f_nStartTime.ToString(CultureInfo.InvariantCulture) + 
                            "|" + (int)enumFieldServerFields.FS_TOTIMERETURN + "=" + f_nEndTime.ToString(CultureInfo.InvariantCulture) + "|";
                    }
                    else if ((m_stRequestStructure.l_nSegmentId == 2) && ((int)enumInstrumentType.INSTRUMENTTYPE_INDEX == m_stRequestStructure.l_nInstrumentType))
                    {
                        // Uses the same expiry positions as segment 4 futures plus the instrument
                        // name from position 3. The month and date pairs are appended after the
                        // time range, so the pair order in the string differs from other branches.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName + 
                            "|" + (int)enumFieldServerFields.FS_EXPIRYYYEAR + "=" + f_strKey.Split('|')[4].ToString() + 
                            "|" + (int)enumFieldServerFields.FS_INSTRUMENTNAME + "=" + f_strKey.Split('|')[3].ToString() + 
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100000" + 
                            "|" + (int)enumFieldServerFields.FS_FROMTIMERETURN + "=" + f_nStartTime.ToString(CultureInfo.InvariantCulture) + 
                            "|" + (int)enumFieldServerFields.FS_TOTIMERETURN + "=" + f_nEndTime.ToString(CultureInfo.InvariantCulture) + 
                            "|" + (int)enumFieldServerFields.FS_EXPIRYMONTH + "=" + f_strKey.Split('|')[6].ToString() + 
                            "|" + (int)enumFieldServerFields.FS_EXPIRYDATE + "=" + f_strKey.Split('|')[5].ToString() + "|";
                    }
                    else if ((m_stRequestStructure.l_nSegmentId == 60) && ((int)enumInstrumentType.INSTRUMENTTYPE_INDEX == m_stRequestStructure.l_nInstrumentType))
                    {
                        // No time range is appended here, so f_nStartTime and f_nEndTime have no
                        // effect for segment 60. The record cap is "100" instead of "100000", and
                        // position 3 goes under the literal tag 1246.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName + 
                            "|" + 1246 + "=" + f_strKey.Split('|')[3].ToString() + 
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100" + "|";
                    }
                    else if ((m_stRequestStructure.l_nSegmentId == 9) && ((int)enumInstrumentType.INSTRUMENTTYPE_INDEX == m_stRequestStructure.l_nInstrumentType))
                    {
                        // Same expiry layout as segment 4 futures plus position 8 under the
                        // literal tag 1054. Because position 8 is read, the key needs at least
                        // nine fields.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName +
                            "|" + (int)enumFieldServerFields.FS_EXPIRYDATE + "=" + f_strKey.Split('|')[5].ToString() +
                            "|" + (int)enumFieldServerFields.FS_EXPIRYYYEAR + "=" + f_strKey.Split('|')[4].ToString() +
                            "|" + (int)enumFieldServerFields.FS_EXPIRYMONTH + "=" + f_strKey.Split('|')[6].ToString() +
                            "|" + 1054 + "=" + f_strKey.Split('|')[8].ToString() +
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100000" +
                            "|" + (int)enumFieldServerFields.FS_FROMTIMERETURN + "=" + f_nStartTime.ToString(CultureInfo.InvariantCulture) +
                            "|" + (int)enumFieldServerFields.FS_TOTIMERETURN + "=" + f_nEndTime.ToString(CultureInfo.InvariantCulture) + "|";
                    }
                    else if ((m_stRequestStructure.l_nSegmentId == 5) && ((int)enumInstrumentType.INSTRUMENTTYPE_INDEX == m_stRequestStructure.l_nInstrumentType))
                    {
                        // Only position 3 is sent, under tag 1054, with a cap of "100" and no time
                        // range. Segments 8, 45, 54, 57 and 7 build the same shape of string.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName +
                            "|" + 1054 + "=" + f_strKey.Split('|')[3].ToString() +
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100" + "|";
                    }
                    else if ((m_stRequestStructure.l_nSegmentId == 8) && ((int)enumInstrumentType.INSTRUMENTTYPE_INDEX == m_stRequestStructure.l_nInstrumentType))
                    {
                        // The output for segment 8 is identical in form to the segment 5 branch
                        // above; only the segment id in the structure differs.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName +
                            "|" + 1054 + "=" + f_strKey.Split('|')[3].ToString() +
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100" + "|";
                    }
                    else if ((m_stRequestStructure.l_nSegmentId == 34) && ((int)enumInstrumentType.INSTRUMENTTYPE_INDEX == m_stRequestStructure.l_nInstrumentType))
                    {
                        // Segment 34 index keys reverse the month and date positions compared with
                        // segment 4 futures: month is read from 4, year from 5 and date from 6.
                        // Moving a key from one layout to the other silently swaps these values
                        // rather than failing.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName +
                            "|" + (int)enumFieldServerFields.FS_EXPIRYDATE + "=" + f_strKey.Split('|')[6].ToString() +
                            "|" + (int)enumFieldServerFields.FS_EXPIRYYYEAR + "=" + f_strKey.Split('|')[5].ToString() +
                            "|" + (int)enumFieldServerFields.FS_EXPIRYMONTH + "=" + f_strKey.Split('|')[4].ToString() +
                            "|" + (int)enumFieldServerFields.FS_INSTRUMENTNAME + "=" + f_strKey.Split('|')[3].ToString() +
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100000" +
                            "|" + (int)enumFieldServerFields.FS_FROMTIMERETURN + "=" + f_nStartTime.ToString(CultureInfo.InvariantCulture) +
                            "|" + (int)enumFieldServerFields.FS_TOTIMERETURN + "=" + f_nEndTime.ToString(CultureInfo.InvariantCulture) + "|";
                    }
                    else if ((m_stRequestStructure.l_nSegmentId == 34) && (3 == m_stRequestStructure.l_nInstrumentType))
                    {
                        // Position 4 is the exchange name here and position 3 goes under tag 1059,
                        // the reverse of the segment 4 index branch, which takes the exchange from
                        // position 3.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName +
                            "|" + (int)enumFieldServerFields.FS_EXCHANGE_NAME + "=" + f_strKey.Split('|')[4].ToString() +
                            "|" + 1059 + "=" + f_strKey.Split('|')[3].ToString() +
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100000" +
                            "|" + (int)enumFieldServerFields.FS_FROMTIMERETURN + "=" + f_nStartTime.ToString(CultureInfo.InvariantCulture) +
                            "|" + (int)enumFieldServerFields.FS_TOTIMERETURN + "=" + f_nEndTime.ToString(CultureInfo.InvariantCulture) + "|";
                    }
                    else if ((m_stRequestStructure.l_nSegmentId == 34) && (4 == m_stRequestStructure.l_nInstrumentType))
                    {
                        // Same key positions as the segment 34 index branch, but the instrument
                        // name pair is emitted first and the expiry pairs follow it.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName +
                            "|" + (int)enumFieldServerFields.FS_INSTRUMENTNAME + "=" + f_strKey.Split('|')[3].ToString() +
                            "|" + (int)enumFieldServerFields.FS_EXPIRYDATE + "=" + f_strKey.Split('|')[6].ToString() +
                            "|" + (int)enumFieldServerFields.FS_EXPIRYYYEAR + "=" + f_strKey.Split('|')[5].ToString() +
                            "|" + (int)enumFieldServerFields.FS_EXPIRYMONTH + "=" + f_strKey.Split('|')[4].ToString() +
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100000" +
                            "|" + (int)enumFieldServerFields.FS_FROMTIMERETURN + "=" + f_nStartTime.ToString(CultureInfo.InvariantCulture) +
                            "|" + (int)enumFieldServerFields.FS_TOTIMERETURN + "=" + f_nEndTime.ToString(CultureInfo.InvariantCulture) + "|";
                    }
                    else if ((m_stRequestStructure.l_nSegmentId == 35) && ((int)enumInstrumentType.INSTRUMENTTYPE_INDEX == m_stRequestStructure.l_nInstrumentType))
                    {
                        // Segment 35 uses the segment 4 futures layout: year at 4, date at 5,
                        // month at 6, followed by the cap and the time range.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName +
                            "|" + (int)enumFieldServerFields.FS_EXPIRYDATE + "=" + f_strKey.Split('|')[5].ToString() +
                            "|" + (int)enumFieldServerFields.FS_EXPIRYYYEAR + "=" + f_strKey.Split('|')[4].ToString() +
                            "|" + (int)enumFieldServerFields.FS_EXPIRYMONTH + "=" + f_strKey.Split('|')[6].ToString() +
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100000" +
                            "|" + (int)enumFieldServerFields.FS_FROMTIMERETURN + "=" + f_nStartTime.ToString(CultureInfo.InvariantCulture) +
                            "|" + (int)enumFieldServerFields.FS_TOTIMERETURN + "=" + f_nEndTime.ToString(CultureInfo.InvariantCulture) + "|";
                    }
                    else if ((m_stRequestStructure.l_nSegmentId == 24) && ((int)enumInstrumentType.INSTRUMENTTYPE_INDEX == m_stRequestStructure.l_nInstrumentType))
                    {
                        // Seven key fields, positions 3 through 9, are mapped to the literal tags
                        // 1055 to 1061, so the key needs at least ten fields. The cap pair is
                        // placed before them and the time range after them. Positions are not in
                        // tag order; for example, 1055 takes position 6 and 1060 takes position 3.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName +
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100"
                            + "|" + 1055 + "=" + f_strKey.Split('|')[6].ToString()
                            + "|" + 1056 + "=" + f_strKey.Split('|')[4].ToString()
                            + "|" + 1057 + "=" + f_strKey.Split('|')[5].ToString()
                            + "|" + 1058 + "=" + f_strKey.Split('|')[8].ToString()
                            + "|" + 1059 + "=" + f_strKey.Split('|')[7].ToString()
                            + "|" + 1060 + "=" + f_strKey.Split('|')[3].ToString()
                            + "|" + 1061 + "=" + f_strKey.Split('|')[9].ToString()
                            + "|" + (int)enumFieldServerFields.FS_FROMTIMERETURN + "=" + f_nStartTime.ToString(CultureInfo.InvariantCulture)
                            + "|" + (int)enumFieldServerFields.FS_TOTIMERETURN + "=" + f_nEndTime.ToString(CultureInfo.InvariantCulture) + "|";
                    }
                    else if ((m_stRequestStructure.l_nSegmentId == 24) && ((int)enumInstrumentType.INSTRUMENTTYPE_FUTURE == m_stRequestStructure.l_nInstrumentType))
                    {
                        // Segment 24 futures send positions 3, 4 and 5 under 1086, 1087 and 1057,
                        // then the time range; positions beyond 5 are not read.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName +
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100"
                            + "|" + 1086 + "=" + f_strKey.Split('|')[3].ToString()
                            + "|" + 1087 + "=" + f_strKey.Split('|')[4].ToString()
                            + "|" + 1057 + "=" + f_strKey.Split('|')[5].ToString()
                            + "|" + (int)enumFieldServerFields.FS_FROMTIMERETURN + "=" + f_nStartTime.ToString(CultureInfo.InvariantCulture)
                            + "|" + (int)enumFieldServerFields.FS_TOTIMERETURN + "=" + f_nEndTime.ToString(CultureInfo.InvariantCulture) + "|";
                    }
                    else if ((m_stRequestStructure.l_nSegmentId == 24) && (3 == m_stRequestStructure.l_nInstrumentType))
                    {
                        // Segment 24 type 3 sends positions 3 and 4 with cap "100" and no time
                        // range.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName +
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100"
                            + "|" + 1062 + "=" + f_strKey.Split('|')[3].ToString()
                            + "|" + 1057 + "=" + f_strKey.Split('|')[4].ToString() + "|";
                    }
                    else if ((m_stRequestStructure.l_nSegmentId == 24) && (8 == m_stRequestStructure.l_nInstrumentType))
                    {
                        // Segment 24 type 8 reads positions 3 to 6 under 1197, 1198, 1057 and
                        // 1056, then appends the time range; position 6 goes to 1056 and position
                        // 5 to 1057.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName +
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100"
                            + "|" + 1197 + "=" + f_strKey.Split('|')[3].ToString()
                            + "|" + 1056 + "=" + f_strKey.Split('|')[6].ToString()
                            + "|" + 1057 + "=" + f_strKey.Split('|')[5].ToString()
                            + "|" + 1198 + "=" + f_strKey.Split('|')[4].ToString()
                            + "|" + (int)enumFieldServerFields.FS_FROMTIMERETURN + "=" + f_nStartTime.ToString(CultureInfo.InvariantCulture)
                            + "|" + (int)enumFieldServerFields.FS_TOTIMERETURN + "=" + f_nEndTime.ToString(CultureInfo.InvariantCulture) + "|";
                    }
                    else if ((m_stRequestStructure.l_nSegmentId == 45) && ((int)enumInstrumentType.INSTRUMENTTYPE_INDEX == m_stRequestStructure.l_nInstrumentType))
                    {
                        // Segment 45 index produces the short form: name, position 3 under 1054,
                        // and cap "100".
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName +
                            "|" + 1054 + "=" + f_strKey.Split('|')[3].ToString() +
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100" + "|";
                    }
                    else if ((m_stRequestStructure.l_nSegmentId == 15) && ((int)enumInstrumentType.INSTRUMENTTYPE_INDEX == m_stRequestStructure.l_nInstrumentType))
                    {
                        // Field 4 carries the instrument-name value. Reads up to field 9.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName +
                            "|" + 1063 + "=" + f_strKey.Split('|')[3].ToString() +
                            "|" + (int)enumFieldServerFields.FS_INSTRUMENTNAME + "=" + f_strKey.Split('|')[4].ToString() +
                            "|" + 1054 + "=" + f_strKey.Split('|')[5].ToString() +
                            "|" + (int)enumFieldServerFields.FS_EXPIRYYYEAR + "=" + f_strKey.Split('|')[6].ToString() +
                            "|" + (int)enumFieldServerFields.FS_EXPIRYDATE + "=" + f_strKey.Split('|')[7].ToString() +
                            "|" + (int)enumFieldServerFields.FS_EXPIRYMONTH + "=" + f_strKey.Split('|')[8].ToString() +
                            "|" + 1059 + "=" + f_strKey.Split('|')[9].ToString() +
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100000" +
                            "|" + (int)enumFieldServerFields.FS_FROMTIMERETURN + "=" + f_nStartTime.ToString(CultureInfo.InvariantCulture) +
                            "|" + (int)enumFieldServerFields.FS_TOTIMERETURN + "=" + f_nEndTime.ToString(CultureInfo.InvariantCulture) + "|";
                    }
                    else if ((m_stRequestStructure.l_nSegmentId == 49) && ((int)enumInstrumentType.INSTRUMENTTYPE_INDEX == m_stRequestStructure.l_nInstrumentType))
                    {
                        // Segment 49 index and future build exactly the same string, so the
                        // instrument type only changes the structure's l_nInstrumentType field.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName +
                            "|" + 1054 + "=" + f_strKey.Split('|')[3].ToString() +
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100" + "|";
                    }
                    else if ((m_stRequestStructure.l_nSegmentId == 49) && ((int)enumInstrumentType.INSTRUMENTTYPE_FUTURE == m_stRequestStructure.l_nInstrumentType))
                    {
                        // Identical string to the segment 49 index branch above.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName +
                            "|" + 1054 + "=" + f_strKey.Split('|')[3].ToString() +
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100" + "|";
                    }
                    else if ((m_stRequestStructure.l_nSegmentId == 50) && ((int)enumInstrumentType.INSTRUMENTTYPE_INDEX == m_stRequestStructure.l_nInstrumentType))
                    {
                        // All four segment 50 branches (index, future, type 3 and type 4) produce
                        // the same short form; other instrument types for segment 50 reach the
                        // final else.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName +
                            "|" + 1054 + "=" + f_strKey.Split('|')[3].ToString() +
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100" + "|";
                    }
                    else if ((m_stRequestStructure.l_nSegmentId == 50) && ((int)enumInstrumentType.INSTRUMENTTYPE_FUTURE == m_stRequestStructure.l_nInstrumentType))
                    {
                        // Same string as the other segment 50 branches.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName +
                            "|" + 1054 + "=" + f_strKey.Split('|')[3].ToString() +
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100" + "|";
                    }
                    else if ((m_stRequestStructure.l_nSegmentId == 50) && (3 == m_stRequestStructure.l_nInstrumentType))
                    {
                        // Type 3 is compared as a literal; the string is the same as the other
                        // segment 50 branches.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName +
                            "|" + 1054 + "=" + f_strKey.Split('|')[3].ToString() +
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100" + "|";
                    }
                    else if ((m_stRequestStructure.l_nSegmentId == 50) && (4 == m_stRequestStructure.l_nInstrumentType))
                    {
                        // Type 4 is compared as a literal; the string is the same as the other
                        // segment 50 branches.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName +
                            "|" + 1054 + "=" + f_strKey.Split('|')[3].ToString() +
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100" + "|";
                    }
                    else if ((m_stRequestStructure.l_nSegmentId == 10) && ((int)enumInstrumentType.INSTRUMENTTYPE_INDEX == m_stRequestStructure.l_nInstrumentType))
                    {
                        // Sends expiry (date 5, year 4, month 6) and instrument name from position
                        // 3 with cap "100", but no time range. Segments 52, 55 and 56 build the
                        // same string.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName +
                            "|" + (int)enumFieldServerFields.FS_EXPIRYDATE + "=" + f_strKey.Split('|')[5].ToString() +
                            "|" + (int)enumFieldServerFields.FS_EXPIRYYYEAR + "=" + f_strKey.Split('|')[4].ToString() +
                            "|" + (int)enumFieldServerFields.FS_EXPIRYMONTH + "=" + f_strKey.Split('|')[6].ToString() +
                            "|" + (int)enumFieldServerFields.FS_INSTRUMENTNAME + "=" + f_strKey.Split('|')[3].ToString() +
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100" + "|";
                    }
                    else if ((m_stRequestStructure.l_nSegmentId == 10) && ((int)enumInstrumentType.INSTRUMENTTYPE_FUTURE == m_stRequestStructure.l_nInstrumentType))
                    {
                        // Segment 10 futures send position 3 under 1246 and position 4 under 1061,
                        // with no expiry fields and no time range.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName +
                            "|" + 1246 + "=" + f_strKey.Split('|')[3].ToString() +
                            "|" + 1061 + "=" + f_strKey.Split('|')[4].ToString() +
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100" + "|";
                    }
                    else if ((m_stRequestStructure.l_nSegmentId == 52) && ((int)enumInstrumentType.INSTRUMENTTYPE_INDEX == m_stRequestStructure.l_nInstrumentType))
                    {
                        // Same string shape as the segment 10 index branch.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName +
                            "|" + (int)enumFieldServerFields.FS_EXPIRYDATE + "=" + f_strKey.Split('|')[5].ToString() +
                            "|" + (int)enumFieldServerFields.FS_EXPIRYYYEAR + "=" + f_strKey.Split('|')[4].ToString() +
                            "|" + (int)enumFieldServerFields.FS_EXPIRYMONTH + "=" + f_strKey.Split('|')[6].ToString() +
                            "|" + (int)enumFieldServerFields.FS_INSTRUMENTNAME + "=" + f_strKey.Split('|')[3].ToString() +
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100" + "|";
                    }
                    else if ((m_stRequestStructure.l_nSegmentId == 54) && ((int)enumInstrumentType.INSTRUMENTTYPE_INDEX == m_stRequestStructure.l_nInstrumentType))
                    {
                        // Segment 54 index uses the short form with position 3 under 1054.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName +
                            "|" + 1054 + "=" + f_strKey.Split('|')[3].ToString() +
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100" + "|";
                    }
                    else if ((m_stRequestStructure.l_nSegmentId == 56) && ((int)enumInstrumentType.INSTRUMENTTYPE_INDEX == m_stRequestStructure.l_nInstrumentType))
                    {
                        // Same string shape as the segment 10 index branch.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName +
                            "|" + (int)enumFieldServerFields.FS_EXPIRYDATE + "=" + f_strKey.Split('|')[5].ToString() +
                            "|" + (int)enumFieldServerFields.FS_EXPIRYYYEAR + "=" + f_strKey.Split('|')[4].ToString() +
                            "|" + (int)enumFieldServerFields.FS_EXPIRYMONTH + "=" + f_strKey.Split('|')[6].ToString() +
                            "|" + (int)enumFieldServerFields.FS_INSTRUMENTNAME + "=" + f_strKey.Split('|')[3].ToString() +
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100" + "|";
                    }
                    else if ((m_stRequestStructure.l_nSegmentId == 55) && ((int)enumInstrumentType.INSTRUMENTTYPE_INDEX == m_stRequestStructure.l_nInstrumentType))
                    {
                        // Same string shape as the segment 10 index branch.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName +
                            "|" + (int)enumFieldServerFields.FS_EXPIRYDATE + "=" + f_strKey.Split('|')[5].ToString() +
                            "|" + (int)enumFieldServerFields.FS_EXPIRYYYEAR + "=" + f_strKey.Split('|')[4].ToString() +
                            "|" + (int)enumFieldServerFields.FS_EXPIRYMONTH + "=" + f_strKey.Split('|')[6].ToString() +
                            "|" + (int)enumFieldServerFields.FS_INSTRUMENTNAME + "=" + f_strKey.Split('|')[3].ToString() +
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100" + "|";
                    }
                    else if ((m_stRequestStructure.l_nSegmentId == 36) && ((int)enumInstrumentType.INSTRUMENTTYPE_INDEX == m_stRequestStructure.l_nInstrumentType))
                    {
                        // Reads positions 3 through 8, so the key needs at least nine fields.
                        // Positions 3 to 5 go under 1213, 1120 and 1214, and positions 6 to 8 are
                        // year, date and month. No time range is sent.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName +
                            "|" + 1213 + "=" + f_strKey.Split('|')[3].ToString() +
                            "|" + 1120 + "=" + f_strKey.Split('|')[4].ToString() +
                            "|" + 1214 + "=" + f_strKey.Split('|')[5].ToString() +
                            "|" + (int)enumFieldServerFields.FS_EXPIRYYYEAR + "=" + f_strKey.Split('|')[6].ToString() +
                            "|" + (int)enumFieldServerFields.FS_EXPIRYDATE + "=" + f_strKey.Split('|')[7].ToString() +
                            "|" + (int)enumFieldServerFields.FS_EXPIRYMONTH + "=" + f_strKey.Split('|')[8].ToString() +
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100" + "|";
                    }
                    else if ((m_stRequestStructure.l_nSegmentId == 57) && ((int)enumInstrumentType.INSTRUMENTTYPE_INDEX == m_stRequestStructure.l_nInstrumentType))
                    {
                        // Segment 57 index uses the short form with position 3 under 1054.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName +
                            "|" + 1054 + "=" + f_strKey.Split('|')[3].ToString() +
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100" + "|";
                    }
                    else if ((m_stRequestStructure.l_nSegmentId == 59) && ((int)enumInstrumentType.INSTRUMENTTYPE_INDEX == m_stRequestStructure.l_nInstrumentType))
                    {
                        // Like the short form, but position 3 goes under tag 1061 instead of 1054.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName +
                            "|" + 1061 + "=" + f_strKey.Split('|')[3].ToString() +
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100" + "|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 7)
                    {
                        // Matches segment 7 with any instrument type, because only the segment id
                        // is tested here.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName +
                            "|" + 1054 + "=" + f_strKey.Split('|')[3].ToString() +
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100" + "|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 46)
                    {
                        // Matches segment 46 with any instrument type. Position 3 is trimmed
                        // before use, unlike the untrimmed values in the other branches.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName +
                            "|" + 1054 + "=" + f_strKey.Split('|')[3].Trim() +
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "= " + "100" + "|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 69)
                    {
                        // Matches segment 69 with any instrument type. It reads positions 3, 5, 6
                        // and 8 and skips 4 and 7, so the key still needs at least nine fields,
                        // and the time range is appended.
                        str = "|" + (int)enumFieldServerFields.FS_NAME_MARKET_DEPTH + "=" + strIndexName +
                            "|" + 1054 + "=" + f_strKey.Split('|')[5].ToString() +
                            "|" + (int)enumFieldServerFields.FS_EXPIRYYYEAR + "=" + f_strKey.Split('|')[6].ToString() +
                            "|" + (int)enumFieldServerFields.FS_EXPIRYMONTH + "=" + f_strKey.Split('|')[8].ToString() +
                            "|" + 1062 + "=" + f_strKey.Split('|')[3].ToString() +
                            "|" + (int)enumFieldServerFields.FS_MAXRECORDSRETURN + "=" + "100000" +
                            "|" + (int)enumFieldServerFields.FS_FROMTIMERETURN + "=" + f_nStartTime.ToString(CultureInfo.InvariantCulture) +
                            "|" + (int)enumFieldServerFields.FS_TOTIMERETURN + "=" + f_nEndTime.ToString(CultureInfo.InvariantCulture) + "|";
                    }
                    else
                    {
                        // An unmatched segment and type pair ends with an empty string.
                        str = "";
                    }

                    // Because of this check, an empty or all-space string never becomes filter
                    // bytes. An unmatched pair still returns 0, with the structure holding the
                    // message code, segment and type but no filter assigned by this method.
                    if (str.Trim().Length > 0)
                    {
                        // Encoding.ASCII replaces any non-ASCII character taken from the key with
                        // '?', so such values reach the request altered rather than causing an
                        // error.
                        m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(str);
                    }

                }
            }
            catch (Exception) { return -1; }
            // Success means only that no exception occurred; it does not show that a branch
            // matched or that a filter was set.
            return 0;
        }
    }
};
