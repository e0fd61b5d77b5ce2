/*
 * Turns a pipe-delimited instrument key into a sales feed request and passes it on to be sent. The
 * first two key fields are the segment and the instrument type, and together they select one
 * branch of a long if/else chain. Each branch copies particular positional key fields into a
 * "|tag=value|" filter string that always includes 1048 with the instrument code and 1003=100. The
 * string is ASCII-encoded into a request structure held on the instance, which goes with the form
 * to ProcessWebRequestForCME for segment 49 or to ProcessWebRequest otherwise. The method returns
 * 0 when nothing throws, including when no branch matches and nothing is sent, and -1 on any
 * exception.
 */
using System;

namespace TickerPlant_UI
{
    //
    // Sales and Trades Screen
    //
    public partial class CFrmTimeSales : TickerPlant_UI.frmUIBaseAsync, IGeneralUIWindow
    {
        //
        // Builds the sales request for the instrument described by the key and sends it
        //
        public Int16 FormAndProcessRequest(string f_strKey)
        {
            // Every parse and index below can throw, for example a non-numeric segment or a key
            // with fewer fields than a branch reads, and the catch turns each such failure into a
            // -1 return instead of letting it reach the caller.
            try
            {
                // Stays empty when no branch below matches the segment and instrument type, and an
                // empty filter is what stops the request from being sent further down.
                string l_strFilterCriteria = "";
                string l_strInstrumentCode = "";
                // The raw key is stored on the instance before any parsing, so it is kept even
                // when a later step throws and the method returns -1.
                m_strKeyInfo = f_strKey;

                // A fresh structure is built on each call, so filter bytes or ids from an earlier
                // request never carry over into this one.
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                // Both user fields are cleared to null here rather than filled in; whatever the
                // send routines need from them is not set by this method.
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                // The message code is a fixed value for every request this method builds, whatever
                // the segment or instrument type.
                m_stRequestStructure.l_nMsgCode = 92;

                // The key is split again at every use and fields are taken by position. For the
                // key "3|1|ABC", field 0 gives segment 3 and field 1 gives instrument type 1. A
                // non-numeric field makes Convert.ToInt32 throw, which leads to the -1 return.
                m_nSegmentId = Convert.ToInt32(f_strKey.Split('|')[0]);
                m_nInstrumentType = Convert.ToInt32(f_strKey.Split('|')[1]);

                // Only a key longer than one character after trimming goes on to build a request;
                // any other key takes the else branch, which hides the front panel.
                if (f_strKey.Trim().Length > 1)
                {
                    // The same two fields are parsed a second time into the request structure, and
                    // these copies, not the instance fields above, drive the branch selection
                    // below.
                    m_stRequestStructure.l_nSegmentId = Convert.ToInt32(f_strKey.Split('|')[0]);
                    m_stRequestStructure.l_nInstrumentType = Convert.ToInt32(f_strKey.Split('|')[1]);

                    // Field 2 is the instrument code in every layout and is trimmed of surrounding
                    // spaces. Every branch writes it after tag 1048.
                    l_strInstrumentCode = f_strKey.Split('|')[2].Trim();

                    // Each test below needs both the segment and the instrument type to match,
                    // except segments 7 and 46, which match any instrument type. The first
                    // matching test wins, and a pair with no branch leaves the filter empty.
                    if (m_stRequestStructure.l_nSegmentId == 3 && 1 == m_stRequestStructure.l_nInstrumentType)
                    {
                        // Segment 3 with type 1 uses no fields beyond the code, so the key
                        // "3|1|ABC" yields "|1048=ABC|1003=100|".
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1003=100|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 4 && 1 == m_stRequestStructure.l_nInstrumentType)
                    {
                        // Field 3 becomes tag 1049, so this layout needs at least four key fields.
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1049=" + f_strKey.Split('|')[3] +
                                              "|1003=100|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 4 && 2 == m_stRequestStructure.l_nInstrumentType)
                    {
                        // Fields are not read in ascending order. For "4|2|X|a|b|c|d" the filter
                        // is "|1048=X|1051=c|1050=b|1052=d|1003=100|": field 5 feeds 1051 and
                        // field 4 feeds 1050.
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1051=" + f_strKey.Split('|')[5] +
                                              "|1050=" + f_strKey.Split('|')[4] +
                                              "|1052=" + f_strKey.Split('|')[6] +
                                              "|1003=100|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 2 && 1 == m_stRequestStructure.l_nInstrumentType)
                    {
                        // This layout reads fields 3 to 6, sending field 4 as 1050, field 3 as
                        // 1053, field 5 as 1051 and field 6 as 1052.
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1050=" + f_strKey.Split('|')[4] +
                                              "|1053=" + f_strKey.Split('|')[3] +
                                              "|1051=" + f_strKey.Split('|')[5] +
                                              "|1052=" + f_strKey.Split('|')[6] +
                                              "|1003=100|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 66 && 1 == m_stRequestStructure.l_nInstrumentType)
                    {
                        // Field 5 goes to 1050 and field 3 to 1053. Field 4 is never read, but the
                        // key still needs six fields, because reading index 5 from a shorter key
                        // throws.
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1050=" + f_strKey.Split('|')[5] +
                                              "|1053=" + f_strKey.Split('|')[3] +
                                              "|1003=100|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 60 && 1 == m_stRequestStructure.l_nInstrumentType)
                    {
                        // Tag 1246 takes field 3 here, the same tag that segment 10 with type 2
                        // uses.
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1246=" + f_strKey.Split('|')[3] +
                                              "|1003=100|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 9 && 1 == m_stRequestStructure.l_nInstrumentType)
                    {
                        // Field 8 is read while field 7 is skipped, so the key needs at least nine
                        // fields or indexing fails.
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1051=" + f_strKey.Split('|')[5] +
                                              "|1050=" + f_strKey.Split('|')[4] +
                                              "|1052=" + f_strKey.Split('|')[6] +
                                              "|1054=" + f_strKey.Split('|')[8] +
                                              "|1003=100|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 5 && 1 == m_stRequestStructure.l_nInstrumentType)
                    {
                        // This is the shortest extra layout: field 3 as tag 1054. Segments 8, 45,
                        // 49, 50, 54, 57 and 7 build exactly the same filter.
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1054=" + f_strKey.Split('|')[3] +
                                              "|1003=100|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 8 && 1 == m_stRequestStructure.l_nInstrumentType)
                    {
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1054=" + f_strKey.Split('|')[3] +
                                              "|1003=100|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 34 && 1 == m_stRequestStructure.l_nInstrumentType)
                    {
                        // Segment 34 type 1 reads fields 3 to 6 in reverse, so field 6 becomes
                        // 1051 and field 3 becomes 1053.
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1051=" + f_strKey.Split('|')[6] +
                                              "|1050=" + f_strKey.Split('|')[5] +
                                              "|1052=" + f_strKey.Split('|')[4] +
                                              "|1053=" + f_strKey.Split('|')[3] +
                                              "|1003=100|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 34 && 3 == m_stRequestStructure.l_nInstrumentType)
                    {
                        // Field 4 is written before field 3 here, as tags 1049 and 1059.
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1049=" + f_strKey.Split('|')[4] +
                                              "|1059=" + f_strKey.Split('|')[3] +
                                              "|1003=100|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 34 && 4 == m_stRequestStructure.l_nInstrumentType)
                    {
                        // Tags 1053, 1051, 1050 and 1052 come from fields 3, 6, 5 and 4, so 1053
                        // leads the string in this layout.
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1053=" + f_strKey.Split('|')[3] +
                                              "|1051=" + f_strKey.Split('|')[6] +
                                              "|1050=" + f_strKey.Split('|')[5] +
                                              "|1052=" + f_strKey.Split('|')[4] +
                                              "|1003=100|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 35 && 1 == m_stRequestStructure.l_nInstrumentType)
                    {
                        // The same pattern as segment 4 with type 2 and segment 9: fields 5, 4 and
                        // 6 as 1051, 1050 and 1052.
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1051=" + f_strKey.Split('|')[5] +
                                              "|1050=" + f_strKey.Split('|')[4] +
                                              "|1052=" + f_strKey.Split('|')[6] +
                                              "|1003=100|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 24 && 1 == m_stRequestStructure.l_nInstrumentType)
                    {
                        // Segment 24 layouts put 1003=100 right after the code. "1055=" then
                        // carries no leading pipe, because the pipe closing "1003=100|" already
                        // separates the pairs. This layout reads fields 3 to 9 and so needs ten
                        // fields.
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1003=100|" +
                                              "1055=" + f_strKey.Split('|')[6] +
                                              "|1056=" + f_strKey.Split('|')[4] +
                                              "|1057=" + f_strKey.Split('|')[5] +
                                              "|1058=" + f_strKey.Split('|')[8] +
                                              "|1059=" + f_strKey.Split('|')[7] +
                                              "|1060=" + f_strKey.Split('|')[3] +
                                              "|1061=" + f_strKey.Split('|')[9] + "|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 24 && 2 == m_stRequestStructure.l_nInstrumentType)
                    {
                        // This layout shares the segment 24 ordering and reads fields 3 to 5 into
                        // tags 1086, 1087 and 1057.
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1003=100|" +
                                              "1086=" + f_strKey.Split('|')[3] +
                                              "|1087=" + f_strKey.Split('|')[4] +
                                              "|1057=" + f_strKey.Split('|')[5] + "|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 24 && 3 == m_stRequestStructure.l_nInstrumentType)
                    {
                        // Only fields 3 and 4 are used here, as 1062 and 1057, after the early
                        // 1003=100.
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1003=100|" +
                                              "1062=" + f_strKey.Split('|')[3] +
                                              "|1057=" + f_strKey.Split('|')[4] + "|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 24 && 8 == m_stRequestStructure.l_nInstrumentType)
                    {
                        // Fields 3 to 6 are used, with field 4 placed last as 1198 and field 6
                        // sent as 1056.
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1003=100|" +
                                              "1197=" + f_strKey.Split('|')[3] +
                                              "|1056=" + f_strKey.Split('|')[6] +
                                              "|1057=" + f_strKey.Split('|')[5] +
                                              "|1198=" + f_strKey.Split('|')[4] + "|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 45 && 1 == m_stRequestStructure.l_nInstrumentType)
                    {
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1054=" + f_strKey.Split('|')[3] +
                                              "|1003=100|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 15 && 1 == m_stRequestStructure.l_nInstrumentType)
                    {
                        // Segment 15 reads fields 3 to 9 in order, each as a different tag, so the
                        // key needs at least ten fields.
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1063=" + f_strKey.Split('|')[3] +
                                              "|1053=" + f_strKey.Split('|')[4] +
                                              "|1054=" + f_strKey.Split('|')[5] +
                                              "|1050=" + f_strKey.Split('|')[6] +
                                              "|1051=" + f_strKey.Split('|')[7] +
                                              "|1052=" + f_strKey.Split('|')[8] +
                                              "|1059=" + f_strKey.Split('|')[9] +
                                              "|1003=100|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 49 && 1 == m_stRequestStructure.l_nInstrumentType)
                    {
                        // Segments 49 and 50 have a separate branch per instrument type, yet all
                        // of these branches build the same single-field filter from field 3.
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1054=" + f_strKey.Split('|')[3] +
                                              "|1003=100|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 49 && 2 == m_stRequestStructure.l_nInstrumentType)
                    {
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1054=" + f_strKey.Split('|')[3] +
                                              "|1003=100|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 50 && 1 == m_stRequestStructure.l_nInstrumentType)
                    {
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1054=" + f_strKey.Split('|')[3] +
                                              "|1003=100|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 50 && 2 == m_stRequestStructure.l_nInstrumentType)
                    {
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1054=" + f_strKey.Split('|')[3] +
                                              "|1003=100|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 50 && 3 == m_stRequestStructure.l_nInstrumentType)
                    {
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1054=" + f_strKey.Split('|')[3] +
                                              "|1003=100|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 50 && 4 == m_stRequestStructure.l_nInstrumentType)
                    {
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1054=" + f_strKey.Split('|')[3] +
                                              "|1003=100|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 10 && 1 == m_stRequestStructure.l_nInstrumentType)
                    {
                        // Segments 10, 52, 55 and 56 with type 1 share this layout: fields 5, 4, 6
                        // and 3 as 1051, 1050, 1052 and 1053.
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1051=" + f_strKey.Split('|')[5] +
                                              "|1050=" + f_strKey.Split('|')[4] +
                                              "|1052=" + f_strKey.Split('|')[6] +
                                              "|1053=" + f_strKey.Split('|')[3] +
                                              "|1003=100|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 10 && 2 == m_stRequestStructure.l_nInstrumentType)
                    {
                        // Segment 10 type 2 sends field 3 as 1246 and field 4 as 1061.
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1246=" + f_strKey.Split('|')[3] +
                                              "|1061=" + f_strKey.Split('|')[4] +
                                              "|1003=100|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 52 && 1 == m_stRequestStructure.l_nInstrumentType)
                    {
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1051=" + f_strKey.Split('|')[5] +
                                              "|1050=" + f_strKey.Split('|')[4] +
                                              "|1052=" + f_strKey.Split('|')[6] +
                                              "|1053=" + f_strKey.Split('|')[3] +
                                              "|1003=100|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 54 && 1 == m_stRequestStructure.l_nInstrumentType)
                    {
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1054=" + f_strKey.Split('|')[3] +
                                              "|1003=100|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 56 && 1 == m_stRequestStructure.l_nInstrumentType)
                    {
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1051=" + f_strKey.Split('|')[5] +
                                              "|1050=" + f_strKey.Split('|')[4] +
                                              "|1052=" + f_strKey.Split('|')[6] +
                                              "|1053=" + f_strKey.Split('|')[3] +
                                              "|1003=100|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 55 && 1 == m_stRequestStructure.l_nInstrumentType)
                    {
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1051=" + f_strKey.Split('|')[5] +
                                              "|1050=" + f_strKey.Split('|')[4] +
                                              "|1052=" + f_strKey.Split('|')[6] +
                                              "|1053=" + f_strKey.Split('|')[3] +
                                              "|1003=100|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 36 && 1 == m_stRequestStructure.l_nInstrumentType)
                    {
                        // Segment 36 reads fields 3 to 8, the first three under tags that no other
                        // branch uses.
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1213=" + f_strKey.Split('|')[3] +
                                              "|1120=" + f_strKey.Split('|')[4] +
                                              "|1214=" + f_strKey.Split('|')[5] +
                                              "|1050=" + f_strKey.Split('|')[6] +
                                              "|1051=" + f_strKey.Split('|')[7] +
                                              "|1052=" + f_strKey.Split('|')[8] +
                                              "|1003=100|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 57 && 1 == m_stRequestStructure.l_nInstrumentType)
                    {
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1054=" + f_strKey.Split('|')[3] +
                                              "|1003=100|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 59 && 1 == m_stRequestStructure.l_nInstrumentType)
                    {
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1061=" + f_strKey.Split('|')[3] +
                                              "|1003=100|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 7)
                    {
                        // With no instrument-type test, any type under segment 7 reaches this
                        // branch. It sits after every segment-and-type branch but cannot clash
                        // with them, since none of those tests segment 7.
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1054=" + f_strKey.Split('|')[3] +
                                              "|1003=100|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 46)
                    {
                        // Any instrument type under segment 46 also lands here. Unlike the other
                        // branches, this one trims field 3 before adding it.
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1054=" + f_strKey.Split('|')[3].Trim() +
                                              "|1003= 100|";
                    }
                    else if (m_stRequestStructure.l_nSegmentId == 69 && 1 == m_stRequestStructure.l_nInstrumentType)
                    {
                        // Fields 5, 6, 8 and 3 are read, so the key needs at least nine fields,
                        // although field 4 and field 7 go unused.
                        l_strFilterCriteria = "|1048=" + l_strInstrumentCode +
                                              "|1054=" + f_strKey.Split('|')[5] +
                                              "|1050=" + f_strKey.Split('|')[6] +
                                              "|1052=" + f_strKey.Split('|')[8] +
                                              "|1062=" + f_strKey.Split('|')[3] +
                                              "|1003=100|";
                    }
                    else
                    {
                        // A segment and type pair with no matching branch ends with an empty
                        // filter, so nothing is sent and the method still returns 0.
                        l_strFilterCriteria = "";
                    }

                    // The filter is sent only when it has content after trimming; an unmatched key
                    // leaves the struct without filter bytes and the send routines are not called.
                    if (l_strFilterCriteria.Trim().Length > 0)
                    {
                        // ASCII encoding gives one byte per character. Any non-ASCII character in
                        // a key field is replaced by '?' in the bytes that are sent.
                        m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilterCriteria);
                        // The send path is chosen by segment alone: every instrument type under
                        // segment 49 takes the CME call.
                        if (m_stRequestStructure.l_nSegmentId == 49)
                        {
                            ProcessWebRequestForCME(this, m_stRequestStructure);
                        }
                        else
                        {
                            // Both send routines receive this form and the request structure that
                            // is also kept in the instance field.
                            ProcessWebRequest(this, m_stRequestStructure);
                        }
                    }
                }
                else
                {
                    // No request is built on this path; the front panel is hidden, and the method
                    // still returns 0.
                    m_PanelFront.Visible = false;
                }
            }
            catch (Exception)
            {
                // The exception is dropped without logging. Callers only see -1, and fields set
                // before the failure, such as the stored key and segment, keep their new values.
                return -1;
            }
            // Zero means no exception occurred, whether or not a request was actually sent.
            return 0;
        }
    }
}
