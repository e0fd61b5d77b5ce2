/*
 * Reads the NSECOMInfoMaster table through CDataLayer and turns rows into
 * CTickerPlantNSECOMFAOScripInfo records, lists of instruments, symbols and expiry dates, and
 * quote data. Grouped future lookups return one SortedList per symbol, keyed by expiry date, as
 * the nodes of a CLINKLIST. Single-row reads fill an object the caller passes in. Two of those
 * reads cache results in m_objScripInfoHashtable under a key built by CreateKey, so they share
 * entries with each other. A separate per-symbol expiry table is filled from FUTCOM rows by
 * GetNSECOMFAOScripMasterFileInfo. Most methods return 0 whether or not any row matched; the two
 * cached lookups return -1 when nothing is found.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.OleDb;
using TickerPlant_Common;
using System.Text;

namespace TickerPlant_NSECOM
{
    /// <summary>
    /// This class provides all Ticker Plant specific GET functionalities.
    /// </summary>
    public class NSECOMFAOScripInfo
    {
        /// <summary>
        /// Reader field shared by the instance methods that query through m_objDataLayer. Each such
        /// method assigns the reader from ExecuteQuery to it, then closes and disposes it after its
        /// read loop. Methods that declare their own local reader leave this field alone.
        /// </summary>
        private OleDbDataReader m_objDataReader;
        /// <summary>
        /// Holds the SQL text most recently built by a method that uses this field. Every such call
        /// overwrites it, so its value only applies inside the current call.
        /// </summary>
        private string m_strQueryString = "";
        /// <summary>
        /// Data layer taken from CDataLayer.DataLayer when the instance is built. Several methods
        /// fetch CDataLayer.DataLayer again into a local and use that instead.
        /// </summary>
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer;

        /// <summary>
        /// Cache used by the two key-based single-scrip lookups, keyed by the string from
        /// CreateKey. This class only adds entries and never removes or replaces them. Once a key
        /// is present, later lookups return the stored entry without running a query.
        /// </summary>
        private Hashtable m_objScripInfoHashtable = new Hashtable();

        /// <summary>
        /// Maps a trimmed symbol to an ArrayList of int expiry dates taken from FUTCOM rows.
        /// GetNSECOMFAOScripMasterFileInfo fills it through AddUpdateExpiryHashForMktEye.
        /// </summary>
        private Hashtable m_objNSECOMFAOMktEyeExpirtHashTable = new Hashtable();

        /// <summary>
        /// Builds a fresh CLINKLIST with the non-ref GetNSECOMFAOAllInfoLinkList and gives it to
        /// the caller only if that call does not return -1. On -1 the caller's reference stays as
        /// it was.
        /// </summary>
        public short GetNSECOMFAOScrip(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objNCXFAOScripMasterLinkList)
        {
            // The list is filled locally first, so the caller never sees a partly filled list from
            // a failed call.
            CLINKLIST l_objLinkList = new CLINKLIST();

            if (-1 == GetNSECOMFAOAllInfoLinkList(f_objTickerPlantPortFolioInfo, l_objLinkList))
            {
                return -1;
            }

            // Replaces the caller's reference, so any list the caller passed in is neither filled
            // nor kept.
            f_objNCXFAOScripMasterLinkList = l_objLinkList;

            return 0;
        }


        /// <summary>
        /// This function gets expiry dates for given instrument and symbol ( for 
        /// quick watch data purpose)
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_strInstrument"></param>
        /// <param name="f_btSymbol"></param>
        /// <param name="f_strArraylistExpiryDates"></param>
        /// <returns></returns>
        public short GetExpiryDates(int f_nFTCode, string f_strInstrument, byte[] f_btSymbol, ref ArrayList f_strArraylistExpiryDates)
        {
            // Appends each distinct nExpDate from rows matching the FT code, instrument and symbol
            // to the caller's list. Dates already in the list, including ones from earlier calls,
            // are not added again. The method returns 0 whether rows matched or the reader was
            // null.
            string l_strInstrument = "";
            string l_strSymbol = "";
            // The instrument comes as a string and the symbol as a byte array. Both go through
            // CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute before being placed
            // inside quotes in the SQL.
            l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            l_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSymbol);
            // LIKE is used with no wildcard added, so plain text matches like equality. A % or _
            // inside the passed text would still act as a LIKE wildcard.
            m_strQueryString = "select  nExpDate  from NSECOMInfoMaster where nFTCode = " + f_nFTCode + " and sInstName like '" + l_strInstrument + "' and ssymbol like '" + l_strSymbol + "'";
            int l_nExpDate = 0;
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            // A null reader skips the loop, leaving the caller's list unchanged.
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // GetInt32 throws if nExpDate is NULL or is not a 32-bit integer column; such
                    // an exception leaves the method.
                    l_nExpDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    // ArrayList.Contains compares boxed ints by value. If rows give expiries 100,
                    // 200 and 100, the list gains only 100 and 200, in that order.
                    if (!f_strArraylistExpiryDates.Contains(l_nExpDate))
                    {
                        f_strArraylistExpiryDates.Add(l_nExpDate);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Callers cannot tell "no rows" from "rows found" by this return value; they must
            // check the list.
            return 0;
        }

        /// <summary>
        /// This function gets future records for given symbol, strike price and option type, grouped by symbol
        /// </summary>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_strStrikePrice"></param>
        /// <param name="f_strOptionType"></param>
        /// <param name="f_bExactmatch"></param>
        /// <param name="f_objLinkListNSECOMFAOScripMaster"></param>
        /// <returns></returns>
        public short GetContractTypeRecordsWithSymbol(string f_strSymbol, string f_strStrikePrice, string f_strOptionType, bool f_bExactmatch, ref CLINKLIST f_objLinkListNSECOMFAOScripMaster)
        {
            // Reads FUTCOM rows for one symbol, strike and option type. Rows whose ninsttype is
            // the future type are grouped by symbol into SortedLists keyed by expiry date, and
            // each distinct symbol becomes one node of the caller's list.
            string l_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            // This first SortedList is replaced for every grouped row. Only the lists stored in
            // l_objScripHashtable reach the caller.
            SortedList<int, CTickerPlantNSECOMFAOScripInfo> l_objSortedList = new SortedList<int, CTickerPlantNSECOMFAOScripInfo>();
            Hashtable l_objScripHashtable = new Hashtable();
            string l_strSer = "";
            int l_nInstrumentType;
            double l_nStrikePrice = 0;

            if (f_strStrikePrice.Trim() != "")
                l_nStrikePrice = Convert.ToDouble(f_strStrikePrice);

            // The option type is trimmed after passing through the helper, so padded values such
            // as "CE  " compare as "CE".
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);

            l_strOptionType = l_strOptionType.Trim();

            // Both "N/A" and an empty value select rows stored with option type XX. Any other
            // value is compared exactly through sopttype='...'.
            if (l_strOptionType == "N/A" || l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }
            
            // The instrument filter is fixed to FUTCOM whatever the caller asks for.
            string l_strInstrument = "FUTCOM";

            // Selects every column, so the name-based reads below (ticksize, freezeq, baseprice,
            // localtime and others) depend on those columns existing in NSECOMInfoMaster.
            m_strQueryString = "select * from NSECOMInfoMaster" +
                        "  where  ssymbol like '" + l_strSymbol +
                        "' and sinstname like '" + l_strInstrument + "' and nstrkprice = " + l_nStrikePrice + @" and sopttype='" + l_strOptionType +@"'";

            // The reader is stored in the shared field and closed after the loop.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            CTickerPlantNSECOMFAOScripInfo l_objTickerPlantNSECOMFAOScripInfo;
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    l_objTickerPlantNSECOMFAOScripInfo = new CTickerPlantNSECOMFAOScripInfo();

                    // The segment id comes from the enum, not from the row.
                    l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (Int32)ulSEGMENT_IDS.NSECOM;

                    // ninsttype is read outside the try block, so a failure on this column ends
                    // the method with an exception instead of skipping the row.
                    l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ninsttype"));

                    // Any exception in this block is swallowed and the row is dropped, while
                    // groups built from earlier rows stay. Causes include a NULL or mistyped
                    // column, text longer than its byte array in BlockCopy, or a duplicate expiry
                    // in a SortedList.
                    try
                    {
                        l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nftcode"));
                        l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ntoken"));
                        l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nAssetToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nasstoken"));
                        // Copies the trimmed ASCII text into the fixed byte array from index 0.
                        // The count is the trimmed length, which equals the ASCII byte count, and
                        // bytes past it keep the new object's initial contents.
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sinstname")).ToString().Trim()), 0, l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0,
                              m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sinstname")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("ssymbol")).ToString().Trim()), 0, l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0,
                             m_objDataReader.GetValue(m_objDataReader.GetOrdinal("ssymbol")).ToString().Trim().Length);

                        l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nexpdate"));
                        // Read as Int32; if the column holds another type, GetInt32 throws and the
                        // catch drops the row.
                        l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nstrkprice"));

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sopttype")).ToString().Trim()), 0, l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0,
                              m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sopttype")).ToString().Trim().Length);

                        l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ticksize"));
                        l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nFreezeQuantity = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("freezeq"));
                        l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("baseprice"));
                        // localtime is copied into m_nLastUpdateTime here, so grouped entries from
                        // this method carry the row's update time.
                        l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("localtime"));

                        if (l_objTickerPlantNSECOMFAOScripInfo != null)
                        {
                            // The group key is the stored symbol bytes turned back into a string
                            // by CCommonFunctions.RemoveTrailingNullChar. Rows of any other
                            // instrument type are read and then discarded.
                            l_strSer = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol);
                            l_nInstrumentType = l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;

                            if (l_nInstrumentType == (int)ulINSTRUMENT_TYPE.INSTRUMENT_TYPE_FUTURE)
                            {
                                // For a symbol already seen, its stored SortedList is fetched and
                                // extended in place. The SortedList created just before is thrown
                                // away, and writing the list back to the same key changes nothing.
                                if (l_objScripHashtable.Contains(l_strSer))
                                {
                                    l_objSortedList = new SortedList<int, CTickerPlantNSECOMFAOScripInfo>();

                                    l_objSortedList = (SortedList<int, CTickerPlantNSECOMFAOScripInfo>)(l_objScripHashtable[l_strSer]);
                                    // SortedList.Add throws ArgumentException when the expiry is
                                    // already a key. A second row for the same symbol and expiry
                                    // is therefore dropped by the catch and the first is kept.
                                    // Rows (SYM,100), (SYM,200), (SYM,100) give one list with keys
                                    // 100 and 200, holding the first two rows.
                                    l_objSortedList.Add(l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate, l_objTickerPlantNSECOMFAOScripInfo);

                                    l_objScripHashtable[l_strSer] = l_objSortedList;
                                }
                                else
                                {
                                    // The first row of a symbol starts a new SortedList. Each list
                                    // holds one symbol's entries in ascending expiry order.
                                    l_objSortedList = new SortedList<int, CTickerPlantNSECOMFAOScripInfo>();
                                    l_objSortedList.Add(l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate, l_objTickerPlantNSECOMFAOScripInfo);
                                    l_objScripHashtable[l_strSer] = l_objSortedList;
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }

                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Each Hashtable value, a SortedList<int, CTickerPlantNSECOMFAOScripInfo>, becomes one
            // node. Hashtable enumeration order is not defined, so symbols arrive in no set order.
            // Nodes are appended after whatever the caller's list already holds.
            IDictionaryEnumerator Enumerator = l_objScripHashtable.GetEnumerator();

            while (Enumerator.MoveNext())
            {
                f_objLinkListNSECOMFAOScripMaster.AddNode(Enumerator.Value);
            }

            // Also returns 0 when nothing matched or the reader was null; an empty grouping adds
            // no nodes.
            return 0;
        }

        /// <summary>
        /// This function gets NSECOM master data for given symbol, expiry date, instrument, option type and strike price
        /// </summary>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_nExpiryDate"></param>
        /// <param name="f_strInstrument"></param>
        /// <param name="f_strOptionType"></param>
        /// <param name="f_strStrikePrice"></param>
        /// <param name="f_objTickerPlantNSECOMFAOScripInfo"></param>
        /// <returns></returns>
        public short GetNSECOMFAOScrip(string f_strSymbol, int f_nExpiryDate, string f_strInstrument, string f_strOptionType, string f_strStrikePrice, ref CTickerPlantNSECOMFAOScripInfo f_objTickerPlantNSECOMFAOScripInfo)
        {
            // Fills the caller's object from rows matching symbol, expiry, instrument, option type
            // and strike. Every matching row writes into the same object, so the last row read
            // wins. With no rows the object is untouched and the method still returns 0.
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            string l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            string l_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);

            // Trimming runs before the N/A check, so " N/A " coming out of the helper still maps
            // to XX.
            l_strOptionType = l_strOptionType.Trim();

            if (l_strOptionType == "N/A" || l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }

            double l_nStrikePrice = 0;

            // A blank strike becomes 0, and the "or 0 = 0" branch in the query then lets every
            // strike match. Non-numeric text throws FormatException.
            if (f_strStrikePrice.Trim() != "")
                l_nStrikePrice = Convert.ToDouble(f_strStrikePrice);

            // Expiry is always matched exactly, but a strike of 0 matches any strike. After the XX
            // substitution the option type is never empty, so the '' = branch is false and rows
            // must match sopttype through LIKE. For example, strike "" and option "N/A" give
            // "nstrkprice = 0 or 0 = 0", true for every row, and "sopttype like 'XX'".
            m_strQueryString = "select ninsttype,nftcode, ntoken, nasstoken, sinstname, ssymbol, nexpdate, nstrkprice, sopttype,markettype, ticksize,freezeq, baseprice, localtime from NSECOMInfoMaster" +
                        "  where ssymbol like '" + l_strSymbol +
                        "' and (nstrkprice = " + l_nStrikePrice + " or 0 = " + l_nStrikePrice +
                        ") and  nexpdate = " + f_nExpiryDate +
                        "  and (sopttype like '" + l_strOptionType + "' or '' = '" + l_strOptionType +
                        "') and sinstname like '" + l_strInstrument + "'";

            // The reader goes into the shared field; without a try/finally, an exception in the
            // loop leaves the method before Close.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The caller's object must not be null, since its header and detail fields are
                    // written directly.
                    f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (Int32)ulSEGMENT_IDS.NSECOM;

                    // Instrument type is taken from the row, while the segment id above is fixed.
                    f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ninsttype"));

                    f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nftcode"));
                    f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ntoken"));
                    f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nAssetToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nasstoken"));
                    // If several rows match, a later shorter value overwrites only its own length.
                    // Tail bytes from the earlier row remain in the array.
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sinstname")).ToString().Trim()), 0, f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0,
                          m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sinstname")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("ssymbol")).ToString().Trim()), 0, f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0,
                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("ssymbol")).ToString().Trim().Length);

                    f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nexpdate"));
                    f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nstrkprice"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sopttype")).ToString().Trim()), 0, f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0,
                          m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sopttype")).ToString().Trim().Length);

                    f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ticksize"));
                    // freezeq is read with GetDouble, matching the double-typed m_nFreezeQuantity
                    // used across this class.
                    f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nFreezeQuantity = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("freezeq"));
                    f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("baseprice"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // The return code is 0 whether or not any row matched.
            return 0;
        }

        /// <summary>
        /// This function gets corresponding NSECOM master data as a CLinkList for given portfolio info
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo"></param>
        /// <param name="f_objFilteredLinkList"></param>
        /// <returns></returns>
        public short GetNSECOMFAOAllInfoLinkList(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objFilteredLinkList)
        {
            // Appends one new CTickerPlantNSECOMFAOScripInfo per matching row to the caller's
            // list. The symbol is matched with LIKE and no added wildcard. This overload always
            // returns 0.
            string l_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            // An expiry of 0 in the portfolio info selects every expiry through the "or 0 ="
            // branch of the query.
            int l_nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;

            // Instrument, symbol and option type all come from the portfolio's byte arrays, passed
            // through the same helper.
            string l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);

            string l_strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btOptionType);

            CTickerPlantNSECOMFAOScripInfo l_objTickerPlantNSECOMFAOScripInfo;

            l_strOptionType = l_strOptionType.Trim();

            // After this substitution the option type is never empty, so rows must match it
            // through LIKE.
            if (l_strOptionType == "N/A" || l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }

            // This overload reads NSECOMInfoMaster, the same table that the other lookups use.
            m_strQueryString = "select ninsttype,nftcode, ntoken, nasstoken, sinstname, ssymbol, nexpdate, nstrkprice, sopttype,markettype, ticksize,freezeq, baseprice, localtime from NSECOMInfoMaster" +
                        " where ssymbol like '" + l_strSymbol +
                        "' and ( nexpdate = " + l_nExpiryDate + " or 0 = " + l_nExpiryDate +
                        ")  and (sopttype like '" + l_strOptionType + "' or '' = '" + l_strOptionType +
                        "') and sinstname like '" + l_strInstrument + "'";

            // Reader stored in the shared field and closed after the loop.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Each row gets its own object, so list nodes share no state.
                    l_objTickerPlantNSECOMFAOScripInfo = new CTickerPlantNSECOMFAOScripInfo();

                    l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (Int32)ulSEGMENT_IDS.NSECOM;

                    l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ninsttype"));

                    l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nftcode"));
                    l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ntoken"));
                    l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nAssetToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nasstoken"));
                    // The trimmed text is copied at its own length; longer text than the
                    // destination array makes BlockCopy throw out of the method, since there is no
                    // try block here.
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sinstname")).ToString().Trim()), 0, l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0,
                          m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sinstname")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("ssymbol")).ToString().Trim()), 0, l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0,
                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("ssymbol")).ToString().Trim().Length);

                    l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nexpdate"));
                    l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nstrkprice"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sopttype")).ToString().Trim()), 0, l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0,
                          m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sopttype")).ToString().Trim().Length);

                    l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ticksize"));
                    // Here freezeq is read with GetDouble, as in the other loaders.
                    l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nFreezeQuantity = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("freezeq"));
                    l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("baseprice"));

                    // localtime is in the select list but this overload does not copy it into
                    // m_nLastUpdateTime, unlike the ref overload. AddNode appends in reader order
                    // after any existing nodes.
                    f_objFilteredLinkList.AddNode(l_objTickerPlantNSECOMFAOScripInfo);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 even for an empty result, so the -1 check in the portfolio wrapper above
            // is not reached through this overload.
            return 0;
        }

        /// <summary>
        /// This function gets NSECOM DATA for given quickwatch request
        /// </summary>
        /// <param name="f_nNSECOMSegmentId"></param>
        /// <param name="f_nNSECOMInstrumentType"></param>
        /// <param name="f_ArrayListNSECOMInstrument"></param>
        /// <returns></returns>
        public short GetNSECOMInstrumentforQuickWatchData(int f_nNSECOMSegmentId, int f_nNSECOMInstrumentType, ref ArrayList f_ArrayListNSECOMInstrument)
        {
            // Collects distinct trimmed instrument names for a segment id and instrument type, in
            // the descending sinstname order the query returns. Names already in the caller's list
            // are skipped.
            int l_nNSECOMSegmentId = f_nNSECOMSegmentId;
            int l_nNSECOMInstrumentType = f_nNSECOMInstrumentType;

            // Both filters are integers concatenated straight into the SQL text.
            m_strQueryString = @"select ( sinstname ) as Instrument from NSECOMInfoMaster" +
                        @"  where nsegmentid  = " + l_nNSECOMSegmentId + @"and ninsttype = " + l_nNSECOMInstrumentType + @"order by sinstname desc";

            string l_strInstrument = "";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // GetString throws if the column is NULL. Trimming happens before the
                    // duplicate check, so "FUTCOM " and "FUTCOM" count as one entry.
                    l_strInstrument = m_objDataReader.GetString(m_objDataReader.GetOrdinal("Instrument")).ToString().Trim();

                    // The first occurrence is kept, so new names keep the query's descending order
                    // after any names already present.
                    if (!f_ArrayListNSECOMInstrument.Contains(l_strInstrument))
                    {
                        f_ArrayListNSECOMInstrument.Add(l_strInstrument);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // Returns 0 in every case that does not throw.
            return 0;
        }

        /// <summary>
        /// this function gets symbol for given m_strInstrument
        /// </summary>
        /// <param name="f_strInstrument"></param>
        /// <param name="f_ArrayListNSECOMSymbol"></param>
        /// <returns></returns>
        public short GetNSECOMSymbolforQuickWatchData(string f_strInstrument, ref ArrayList f_ArrayListNSECOMSymbol)
        {
            // An empty instrument defaults to "COM". A null one passes this check and becomes an
            // empty string on the next line, so it matches rows with sinstname = ''.
            if (f_strInstrument == "")
                f_strInstrument = "COM";

            // Single quotes are doubled as SQL string literals require, so O'X is sent as 'O''X'.
            f_strInstrument = (f_strInstrument ?? "").Replace("'", "''");

            // Instrument name is compared with =, not LIKE, and without trimming the input.
            m_strQueryString = @"select ( ssymbol ) as Symbol from NSECOMInfoMaster" +
                                @"  where sinstname  = '" + f_strInstrument + "'";

            string l_strSymbol = "";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Symbols are trimmed before the duplicate check, so padded variants count
                    // once.
                    l_strSymbol = m_objDataReader.GetString(m_objDataReader.GetOrdinal("Symbol")).ToString().Trim();

                    // The caller's list accumulates across calls; symbols already present are not
                    // added again.
                    if (!f_ArrayListNSECOMSymbol.Contains(l_strSymbol))
                    {
                        f_ArrayListNSECOMSymbol.Add(l_strSymbol);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 also when no symbol was found.
            return 0;
        }

        /// <summary>
        /// this function gets expiry dates
        /// </summary>
        /// <param name="f_strOptionType"></param>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_bExactmatch"></param>
        /// <param name="f_nArrayExpiryDates"></param>
        /// <returns></returns>
        public short GetExpiryDatesForQuickwatch(string f_strOptionType, string f_strSymbol, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
        {
            // Appends distinct expiry dates of rows whose symbol and option type equal the inputs
            // exactly. Unlike the other lookups, neither input is trimmed or passed through the
            // null-stripping helper first.
            int l_nExpiry = 0;
            string l_strOptionType = f_strOptionType;

            // Only exactly "N/A" or "" map to "XX"; " N/A" with a space is kept as given. A null
            // option type passes this check, becomes "" below, and then matches sopttype = ''.
            if (l_strOptionType == "N/A" || l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }

            // Quote doubling keeps each value inside its SQL string literal; a null becomes an
            // empty string.
            l_strOptionType = (l_strOptionType ?? "").Replace("'", "''");
            string l_strSymbol = (f_strSymbol ?? "").Replace("'", "''");

            // The column is aliased as Expiry, which is the name read back below.
            m_strQueryString = @"select ( nexpdate ) as Expiry " +
                                @" from NSECOMInfoMaster" +
                                @"  where ssymbol  = '" + l_strSymbol + @"' and sopttype = '" + l_strOptionType +"'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // GetInt32 throws if the expiry is NULL or not a 32-bit integer.
                    l_nExpiry = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("Expiry"));

                    // Boxed ints compare by value, so repeated expiries across rows or calls are
                    // added once.
                    if (!f_nArrayExpiryDates.Contains(l_nExpiry))
                    {
                        f_nArrayExpiryDates.Add(l_nExpiry);
                    }
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 regardless of whether any expiry was found.
            return 0;
        }

        /// <summary>
        /// This function creates a string by concatenation of all paramters
        /// passed to this function (except the market type).
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        /// <param name="f_nInstrumentType"></param>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btInstrument"></param>
        /// <param name="f_btSymbol"></param>
        /// <param name="f_nExpiryDate"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_btOptionType"></param>
        /// <param name="f_btMarketType"></param>
        /// <param name="f_strKey"></param>
        /// <returns></returns>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btInstrument, byte[] f_btSymbol, int f_nExpiryDate,
                                                    int f_nStrikePrice, byte[] f_btOptionType, byte f_btMarketType, ref string f_strKey)
        {
            // Joins segment id, instrument type, FT code, instrument, symbol, expiry, strike and
            // option type with '|'. The text parts come from
            // CCommonFunctions.RemoveTrailingNullChar applied to the byte arrays. The market type
            // byte is accepted but not used, so scrips differing only in market type share one
            // key. Example: 1, 2, 10, "FUTCOM", "SYM", 300, 0, "XX" give
            // "1|2|10|FUTCOM|SYM|300|0|XX".
            f_strKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() +
                                '|' + CCommonFunctions.RemoveTrailingNullChar(f_btInstrument) + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btSymbol)
                                + '|' + f_nExpiryDate.ToString() + '|' + f_nStrikePrice.ToString() + '|' +
                                CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);

            // The key is returned through the ref parameter; the return value is 0.
            return 0;
        }

        /// <summary>
        /// This function returns NSECOM Scrip info from quote scrip map for given scrip identifiers
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btInstrument"></param>
        /// <param name="f_btSymbol"></param>
        /// <param name="f_nExpiryDate"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_btOptionType"></param>
        /// <param name="f_btMarketType"></param>
        /// <param name="f_objTickerPlantNSECOMFAOScripInfo"></param>
        /// <returns></returns>
        public short GetNSECOMFAOScrip(int f_nFTCode, byte[] f_btInstrument, byte[] f_btSymbol, int
                                        f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, byte f_btMarketType, ref
       CTickerPlantNSECOMFAOScripInfo f_objTickerPlantNSECOMFAOScripInfo)
        {
            // Looks the scrip up in m_objScripInfoHashtable first and queries NSECOMInfoMaster
            // only on a miss. Returns 0 when the scrip came from the cache or at least one row was
            // read. Returns -1 otherwise, leaving the caller's object as it was.
            short l_nRetVal = 0;
            // Filled by CreateKey and used both to look up and to store the cache entry.
            string l_strKey = "";
            // The key always uses the NSECOM segment and the future instrument type, whatever the
            // row's ninsttype. It is built from the raw option type bytes before the XX
            // substitution below, so an empty option type gives a key ending in "|" while the
            // query searches for XX.
            if (-1 == CreateKey((int)ulSEGMENT_IDS.NSECOM, (int)ulINSTRUMENT_TYPE.INSTRUMENT_TYPE_FUTURE, f_nFTCode, f_btInstrument,
                                                    f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_btMarketType, ref l_strKey))
            {
                CErrorLog.WriteLog("NSECOMScripInfo.cs", " GetNSECOMFAOScrip()", " CreateKey() Failed.", (short)CErrorLog.ERROR_ID.SQL_ERROR);
                return -1;
            }

            // These helper-processed strings are used only in the SQL, not in the key.
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btOptionType);
            string l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btInstrument);

            l_strOptionType = l_strOptionType.Trim();

            if (l_strOptionType == "N/A" || l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }

            // On a cache hit the caller's reference is replaced by the stored entry and no query
            // runs. Table changes made after the first load are therefore not seen for this key.
            if (m_objScripInfoHashtable.Contains(l_strKey))
            {
                l_nRetVal = 1;
                f_objTickerPlantNSECOMFAOScripInfo = (CTickerPlantNSECOMFAOScripInfo)m_objScripInfoHashtable[l_strKey];
            }
            else
            {
                // FT code, strike and expiry are concatenated as integers and must match exactly.
                // The symbol is compared with = while instrument and option type use LIKE.
                m_strQueryString = "select * from NSECOMInfoMaster" +
                                    "  where nftcode = " + f_nFTCode +
                                     "and nstrkprice = " + f_nStrikePrice +
                                     " and  nexpdate = " + f_nExpiryDate +
                                     "  and (sopttype like '" + l_strOptionType + "' or '' = '" + l_strOptionType +
                                     "') and sinstname like '" + l_strInstrument + "' and ssymbol= '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSymbol) + "'";


                // Reader stored in the shared field; it is closed only after the loop completes.
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        // Fields are written into the object the caller passed, which must not be
                        // null on a miss.
                        f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (Int32)ulSEGMENT_IDS.NSECOM;

                        f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ninsttype"));

                        f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nftcode"));
                        f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ntoken"));
                        f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nAssetToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nasstoken"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sinstname")).ToString().Trim()), 0, f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0,
                              m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sinstname")).ToString().Trim().Length);

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("ssymbol")).ToString().Trim()), 0, f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0,
                             m_objDataReader.GetValue(m_objDataReader.GetOrdinal("ssymbol")).ToString().Trim().Length);

                        // comspecs is copied into m_btCommoditySpecs. This overload also reads
                        // minilotq and issuesdate, which GetNSECOMFAOScripPortfolio does not.
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("comspecs")).ToString().Trim()), 0, f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btCommoditySpecs, 0,
                            m_objDataReader.GetValue(m_objDataReader.GetOrdinal("comspecs")).ToString().Trim().Length);

                        f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nexpdate"));
                        f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nstrkprice"));

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sopttype")).ToString().Trim()), 0, f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0,
                              m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sopttype")).ToString().Trim().Length);

                        // No try block here, so a NULL or mistyped column throws out of the method
                        // before anything is cached.
                        f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nMinimumLotQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("minilotq"));
                        f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ticksize"));
                        f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nFreezeQuantity = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("freezeq"));
                        f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("baseprice"));
                        f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("localtime"));
                        // issuesdate is stored as the issue start date. It is read last, so a
                        // failure here happens after the other fields were already written.
                        f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nIssueStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("issuesdate"));

                        // Setting the flag inside the loop makes any matched row count as found.
                        l_nRetVal = 1;

                        // With several matching rows the first adds the entry under the key. Later
                        // rows still write into the caller's object, but this check stops a second
                        // Add, which would throw on a duplicate key.
                        if (!m_objScripInfoHashtable.Contains(l_strKey))
                        {
                            m_objScripInfoHashtable.Add(l_strKey, f_objTickerPlantNSECOMFAOScripInfo);
                        }
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            // Maps the found flag to the usual status codes: 0 found, -1 not found.
            if (l_nRetVal == 1)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// This function gets all expiry dates for a instrumentname, optiontype and symbol ( for portfolio)
        /// </summary>
        /// <param name="f_strInstrumentName"></param>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_strOptionType"></param>
        /// <param name="f_bExactmatch"></param>
        /// <param name="f_strArraylistExpiryDates"></param>
        /// <returns></returns>
        public short GetExpiryDatesPortfolio(string f_strInstrumentName, string f_strSymbol, string f_strOptionType, bool f_bExactmatch, ref ArrayList f_strArraylistExpiryDates)
        {
            // Collects distinct expiry dates for an instrument, symbol prefix and option type. The
            // symbol gets a trailing % in the query, so "AB" also matches rows for "ABC". Dates
            // already in the caller's list are skipped.
            string l_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            string l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrumentName);
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);

            // Trim runs before the N/A check so padded values map to XX.
            l_strOptionType = l_strOptionType.Trim();

            if (l_strOptionType == "N/A" || l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }
            // After the XX substitution the option type is never empty, so the '' = branch is
            // false and rows must match sopttype through LIKE. The instrument is matched with LIKE
            // and no added wildcard.
            m_strQueryString = "select  nExpDate  from NSECOMInfoMaster where ssymbol like '" + l_strSymbol +
                                "%' and (sopttype like '" + l_strOptionType + "' or '' = '" + l_strOptionType +
                                "') and sInstName like '" + l_strInstrument + "'";

            int l_nExpDate = 0;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // GetInt32 throws on a NULL or non-integer nExpDate, ending the method.
                    l_nExpDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    if (!f_strArraylistExpiryDates.Contains(l_nExpDate))
                    {
                        f_strArraylistExpiryDates.Add(l_nExpDate);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 whether or not dates were found.
            return 0;
        }

        /// <summary>
        /// Returns the largest localtime in NSECOMInfoMaster. It returns 0 when the reader is null
        /// or when MAX yields NULL, as it does on an empty table.
        /// </summary>
        public int GetMaxLastUpdateTime()
        {
            string l_strQuery = "";
            // Uses a local data layer and reader, so the shared m_objDataReader field is not
            // touched.
            CDataLayer l_objDataLayer = CDataLayer.DataLayer;
            OleDbDataReader l_objReader;

            int l_iMaxTime = 0;

            // An aggregate with no GROUP BY returns one row, so the loop below runs at most once.
            l_strQuery = "select max(localtime) as maxtime from NSECOMInfoMaster";
            l_objReader = (OleDbDataReader)l_objDataLayer.ExecuteQuery(l_strQuery);

            if (l_objReader != null)
            {
                while (l_objReader.Read())
                {
                    // The IsDBNull check covers the empty-table case, where GetInt32 would
                    // otherwise throw on the NULL.
                    if (!l_objReader.IsDBNull(l_objReader.GetOrdinal("maxtime")))
                        l_iMaxTime = l_objReader.GetInt32(l_objReader.GetOrdinal("maxtime"));
                }
                l_objReader.Close();
                l_objReader.Dispose();
            }

            // The caller cannot tell an empty table from a null reader; both give 0.
            return l_iMaxTime;
        }

        /// <summary>
        /// This function loads the future expiries of NSECOMInfoMaster (if the file exists) into the market eye expiry hash table
        /// </summary>
        /// <returns></returns>
        public short GetNSECOMFAOScripMasterFileInfo()
        {
            // Returns -1 after logging when CCommonFunctions.CheckFileExists reports -1 for
            // "NSECOMInfoMaster". Otherwise it reads every row and feeds each FUTCOM row's symbol
            // and expiry into the expiry table. It returns 0 even when the reader is null.
            string l_strSymbol = "";
            string l_strQuery = "";

            CDataLayer l_objDataLayer = CDataLayer.DataLayer;
            int l_nExpiryDate = 0;

            // The existence check runs before any query, so a -1 here leaves the expiry table
            // unchanged.
            if (-1 == CCommonFunctions.CheckFileExists("NSECOMInfoMaster"))
            {
                CErrorLog.WriteLog("NSECOMScripInfo.cs", " GetNSECOMFAOScripMasterFileInfo : CheckFileExists()",
                                                        "File doesn't exists.", (short)CErrorLog.ERROR_ID.SQL_ERROR);
                return -1;
            }

            // All rows are read, and the instrument filter is applied in code rather than in the
            // WHERE clause.
            l_strQuery = "select sinstname,ssymbol,nexpdate from NSECOMInfoMaster";

            OleDbDataReader l_objReader = (OleDbDataReader)l_objDataLayer.ExecuteQuery(l_strQuery);

            if (l_objReader != null)
            {
                while (l_objReader.Read())
                {
                    // The symbol key is trimmed, so padded symbols in the table map to one entry.
                    l_strSymbol = l_objReader.GetValue(l_objReader.GetOrdinal("ssymbol")).ToString().Trim();
                    l_nExpiryDate = l_objReader.GetInt32(l_objReader.GetOrdinal("nexpdate"));
                    // The comparison is exact and case-sensitive after trimming, so a row stored
                    // as "futcom" is skipped.
                    if ("FUTCOM" == l_objReader.GetValue(l_objReader.GetOrdinal("sinstname")).ToString().Trim())
                    {
                        // Calling this method again appends the same expiries once more. The table
                        // is never cleared, and AddUpdateExpiryHashForMktEye does not check for
                        // duplicates.
                        AddUpdateExpiryHashForMktEye(l_strSymbol, l_nExpiryDate);
                    }
                }
                l_objReader.Close();
                l_objReader.Dispose();
            }

            // Returns 0 on success even if no FUTCOM row existed.
            return 0;
        }

        /// <summary>
        /// This function adds or updates hash table m_objNSECOMFAOMktEyeExpirtHashTable ( hash table which contains list of NSECOM expiries)
        /// </summary>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_nExpiryDate"></param>
        private void AddUpdateExpiryHashForMktEye(string f_strSymbol, int f_nExpiryDate)
        {
            // The first expiry for a symbol creates its ArrayList; later ones are appended in
            // place. There is no duplicate check and no sorting, so a list keeps reader order.
            // Calls (A,200), (A,100), (A,200) leave A mapped to [200, 100, 200].
            ArrayList l_ExpiryArray;

            // Hashtable keys are compared by string value, so symbols differing only in case get
            // separate entries.
            if (!m_objNSECOMFAOMktEyeExpirtHashTable.Contains(f_strSymbol))
            {
                l_ExpiryArray = new ArrayList();
                l_ExpiryArray.Add(f_nExpiryDate);
                m_objNSECOMFAOMktEyeExpirtHashTable.Add(f_strSymbol, l_ExpiryArray);
            }
            else
            {
                // ArrayList is a reference type, so adding to the fetched list changes the stored
                // one without writing it back.
                ArrayList l_TempExpiryArray = (ArrayList)m_objNSECOMFAOMktEyeExpirtHashTable[f_strSymbol];
                l_TempExpiryArray.Add(f_nExpiryDate);
            }
        }

        /// <summary>
        /// This function gets corresponding NSECOM master data as a CLinkList for given portfolio info
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo"></param>
        /// <param name="f_objNCXFAOScripMasterLinkList"></param>
        /// <returns></returns>
        public short GetNSECOMFAOScripPortFolio(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objNCXFAOScripMasterLinkList)
        {
            // Follows the same pattern as the portfolio GetNSECOMFAOScrip but calls the ref
            // overload of GetNSECOMFAOAllInfoLinkList. That overload matches the symbol as a
            // prefix and fills m_nLastUpdateTime. The new list replaces the caller's reference
            // only on success.
            CLINKLIST l_objLinkList = new CLINKLIST();

            // The ref overload appends to the local list and does not reassign it.
            if (-1 == GetNSECOMFAOAllInfoLinkList(f_objTickerPlantPortFolioInfo, ref l_objLinkList))
            {
                return -1;
            }

            // The caller receives the locally built list; any list it passed in is dropped.
            f_objNCXFAOScripMasterLinkList = l_objLinkList;

            return 0;
        }

        /// <summary>
        /// This function gets future records for given symbol, grouped by symbol, as a CLINKLIST
        /// </summary>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_bExactmatch"></param>
        /// <param name="f_objLinkListNSECOMFAOScripMaster"></param>
        /// <returns></returns>
        public short GetContractTypeRecordsWithSymbolPortfolio(string f_strSymbol, bool f_bExactmatch, ref CLINKLIST f_objLinkListNSECOMFAOScripMaster)
        {
            // Uses a local reader and data layer, but the query text is still written to the
            // shared m_strQueryString.
            OleDbDataReader l_objReader;
            CDataLayer l_objDataLayer = CDataLayer.DataLayer;

            // Uses the same grouping as GetContractTypeRecordsWithSymbol but without strike or
            // option filters, so every FUTCOM row of the symbol is considered. The symbol is
            // matched with LIKE and no added wildcard. ticksize, freezeq, baseprice and localtime
            // are not read here.
            string l_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);

            SortedList<int, CTickerPlantNSECOMFAOScripInfo> l_objSortedList = new SortedList<int, CTickerPlantNSECOMFAOScripInfo>();
            Hashtable l_objScripHashtable = new Hashtable();
            string l_strSer = "";
            int l_nInstrumentType;

            // The instrument is fixed to FUTCOM regardless of the caller.
            string l_strInstrument = "FUTCOM";

            m_strQueryString = "select * from NSECOMInfoMaster" +
                        "  where  ssymbol like '" + l_strSymbol + "' and sinstname like '" + l_strInstrument + "'";

            l_objReader = (OleDbDataReader)l_objDataLayer.ExecuteQuery(m_strQueryString);

            CTickerPlantNSECOMFAOScripInfo l_objTickerPlantNSECOMFAOScripInfo;
            if (l_objReader != null)
            {
                while (l_objReader.Read())
                {
                    l_objTickerPlantNSECOMFAOScripInfo = new CTickerPlantNSECOMFAOScripInfo();

                    l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (Int32)ulSEGMENT_IDS.NSECOM;

                    // ninsttype is read outside the try, so a failure on it ends the method
                    // instead of skipping the row.
                    l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objReader.GetInt32(l_objReader.GetOrdinal("ninsttype"));

                    // Exceptions from column reads, BlockCopy or a duplicate expiry key are
                    // swallowed and only that row is lost.
                    try
                    {
                        l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode = l_objReader.GetInt32(l_objReader.GetOrdinal("nftcode"));
                        l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nToken = l_objReader.GetInt32(l_objReader.GetOrdinal("ntoken"));
                        l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nAssetToken = l_objReader.GetInt32(l_objReader.GetOrdinal("nasstoken"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(l_objReader.GetValue(l_objReader.GetOrdinal("sinstname")).ToString().Trim()), 0, l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0,
                              l_objReader.GetValue(l_objReader.GetOrdinal("sinstname")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(l_objReader.GetValue(l_objReader.GetOrdinal("ssymbol")).ToString().Trim()), 0, l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0,
                             l_objReader.GetValue(l_objReader.GetOrdinal("ssymbol")).ToString().Trim().Length);

                        l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = l_objReader.GetInt32(l_objReader.GetOrdinal("nexpdate"));
                        l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = l_objReader.GetInt32(l_objReader.GetOrdinal("nstrkprice"));

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(l_objReader.GetValue(l_objReader.GetOrdinal("sopttype")).ToString().Trim()), 0, l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0,
                              l_objReader.GetValue(l_objReader.GetOrdinal("sopttype")).ToString().Trim().Length);

                        if (l_objTickerPlantNSECOMFAOScripInfo != null)
                        {
                            // The symbol string from the stored bytes is the group key; only
                            // future-type rows are grouped.
                            l_strSer = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol);
                            l_nInstrumentType = l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;

                            if (l_nInstrumentType == (int)ulINSTRUMENT_TYPE.INSTRUMENT_TYPE_FUTURE)
                            {
                                if (l_objScripHashtable.Contains(l_strSer))
                                {
                                    l_objSortedList = new SortedList<int, CTickerPlantNSECOMFAOScripInfo>();

                                    l_objSortedList = (SortedList<int, CTickerPlantNSECOMFAOScripInfo>)(l_objScripHashtable[l_strSer]);
                                    // A repeated expiry for the same symbol throws
                                    // ArgumentException here, and the catch keeps the earlier row.
                                    l_objSortedList.Add(l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate, l_objTickerPlantNSECOMFAOScripInfo);

                                    l_objScripHashtable[l_strSer] = l_objSortedList;
                                }
                                else
                                {
                                    l_objSortedList = new SortedList<int, CTickerPlantNSECOMFAOScripInfo>();
                                    l_objSortedList.Add(l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate, l_objTickerPlantNSECOMFAOScripInfo);
                                    l_objScripHashtable[l_strSer] = l_objSortedList;
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }

                }

                l_objReader.Close();
                l_objReader.Dispose();
            }
            // One node per symbol's SortedList, appended in undefined Hashtable order after any
            // existing nodes.
            IDictionaryEnumerator Enumerator = l_objScripHashtable.GetEnumerator();

            while (Enumerator.MoveNext())
            {
                f_objLinkListNSECOMFAOScripMaster.AddNode(Enumerator.Value);
            }

            // Returns 0 even when no future rows were grouped.
            return 0;
        }


        /// <summary>
        /// This function gets future records for given instrument name, grouped by symbol, as a CLINKLIST
        /// </summary>
        /// <param name="f_nInstrumentType"></param>
        /// <param name="f_strInstrument"></param>
        /// <param name="f_objLinkListNSECOMFAOScripMaster"></param>
        /// <returns></returns>
        public short GetContractTypeRecordsPortfolio(int f_nInstrumentType, string f_strInstrument, ref CLINKLIST f_objLinkListNSECOMFAOScripMaster)
        {
            // Selects every row whose sinstname equals the given instrument. Rows whose ninsttype
            // is the future type are grouped into per-symbol SortedLists keyed by expiry. The
            // instrument type passed in does not enter the query.
            string l_strQuery = "";
            CDataLayer l_objDataLayer = CDataLayer.DataLayer;
            OleDbDataReader l_objReader;

            SortedList<int, CTickerPlantNSECOMFAOScripInfo> l_objSortedList = new SortedList<int, CTickerPlantNSECOMFAOScripInfo>();
            Hashtable l_objScripHashtable = new Hashtable();
            string l_strSer = "";

            // Exact equality with doubled quotes; a null instrument becomes '' and matches only
            // rows with an empty name.
            l_strQuery = "select * from NSECOMInfoMaster" +
                        "  where    sinstname  = '" + (f_strInstrument ?? "").Replace("'", "''") + "'";

            // A local reader is used, so the shared field is not changed here.
            l_objReader = (OleDbDataReader)l_objDataLayer.ExecuteQuery(l_strQuery);

            CTickerPlantNSECOMFAOScripInfo l_objTickerPlantNSECOMFAOScripInfo;
            if (l_objReader != null)
            {
                while (l_objReader.Read())
                {
                    l_objTickerPlantNSECOMFAOScripInfo = new CTickerPlantNSECOMFAOScripInfo();

                    l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (Int32)ulSEGMENT_IDS.NSECOM;

                    // The spellings nInstType, nFTCode and LocalTime differ in case from other
                    // methods. GetOrdinal tries a case-sensitive match first and then a
                    // case-insensitive one, so both spellings find the column.
                    l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objReader.GetInt32(l_objReader.GetOrdinal("nInstType"));

                    // Any exception while reading the row or grouping it drops just that row.
                    try
                    {
                        l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode = l_objReader.GetInt32(l_objReader.GetOrdinal("nFTCode"));
                        l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nToken = l_objReader.GetInt32(l_objReader.GetOrdinal("nToken"));
                        l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nAssetToken = l_objReader.GetInt32(l_objReader.GetOrdinal("nAssToken"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(l_objReader.GetValue(l_objReader.GetOrdinal("sinstname")).ToString().Trim()), 0, l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0,
                              l_objReader.GetValue(l_objReader.GetOrdinal("sinstname")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(l_objReader.GetValue(l_objReader.GetOrdinal("ssymbol")).ToString().Trim()), 0, l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0,
                             l_objReader.GetValue(l_objReader.GetOrdinal("ssymbol")).ToString().Trim().Length);

                        l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = l_objReader.GetInt32(l_objReader.GetOrdinal("nexpdate"));
                        l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = l_objReader.GetInt32(l_objReader.GetOrdinal("nstrkprice"));

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(l_objReader.GetValue(l_objReader.GetOrdinal("sopttype")).ToString().Trim()), 0, l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0,
                              l_objReader.GetValue(l_objReader.GetOrdinal("sopttype")).ToString().Trim().Length);

                        l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nTickSize = l_objReader.GetInt32(l_objReader.GetOrdinal("ticksize"));
                        l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nFreezeQuantity = l_objReader.GetDouble(l_objReader.GetOrdinal("freezeq"));
                        l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nBasePrice = l_objReader.GetInt32(l_objReader.GetOrdinal("baseprice"));
                        // This variant does fill ticksize, freezeq, baseprice and the update time
                        // before grouping.
                        l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = l_objReader.GetInt32(l_objReader.GetOrdinal("LocalTime"));

                        if (l_objTickerPlantNSECOMFAOScripInfo != null)
                        {
                            l_strSer = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol);
                            int l_nInstrumentType = l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;

                            // Rows of other instrument types are read and then discarded, not
                            // grouped.
                            if (l_nInstrumentType == (int)ulINSTRUMENT_TYPE.INSTRUMENT_TYPE_FUTURE)
                            {

                                if (l_objScripHashtable.Contains(l_strSer))
                                {
                                    // This fresh SortedList is replaced on the next line by the
                                    // stored one for the symbol.
                                    l_objSortedList = new SortedList<int, CTickerPlantNSECOMFAOScripInfo>();

                                    l_objSortedList = (SortedList<int, CTickerPlantNSECOMFAOScripInfo>)(l_objScripHashtable[l_strSer]);

                                    // A duplicate expiry for one symbol throws here and is
                                    // swallowed, keeping the first row for that expiry.
                                    l_objSortedList.Add(l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate, l_objTickerPlantNSECOMFAOScripInfo);

                                    l_objScripHashtable[l_strSer] = l_objSortedList;
                                }
                                else
                                {
                                    l_objSortedList = new SortedList<int, CTickerPlantNSECOMFAOScripInfo>();
                                    l_objSortedList.Add(l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate, l_objTickerPlantNSECOMFAOScripInfo);
                                    l_objScripHashtable[l_strSer] = l_objSortedList;
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }

                }

                l_objReader.Close();
                l_objReader.Dispose();
            }

            // Each symbol's list becomes one node, in undefined Hashtable order.
            IDictionaryEnumerator Enumerator = l_objScripHashtable.GetEnumerator();

            while (Enumerator.MoveNext())
            {
                f_objLinkListNSECOMFAOScripMaster.AddNode(Enumerator.Value);
            }

            // Returns 0 even when no future rows were found.
            return 0;
        }

        /// <summary>
        /// This function gets future records for given instrument and symbol prefix, grouped by symbol, as a CLINKLIST
        /// </summary>
        /// <param name="f_strInstrument"></param>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_bExactmatch"></param>
        /// <param name="f_objLinkListNSECOMFAOScripMaster"></param>
        /// <returns></returns>
        public short GetContractTypeRecordsWithSymbolPortfolio(string f_strInstrument, string f_strSymbol, bool f_bExactmatch, ref CLINKLIST f_objLinkListNSECOMFAOScripMaster)
        {
            // Groups future rows matching an instrument and a symbol prefix into per-symbol
            // SortedLists keyed by expiry. The lists are appended as nodes to the caller's list.
            string l_strQuery = "";
            CDataLayer l_objDataLayer = CDataLayer.DataLayer;
            OleDbDataReader l_objReader;

            // The symbol goes through the helper, then a % is appended in the query, so "AB"
            // matches "AB" and "ABC".
            string l_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);

            SortedList<int, CTickerPlantNSECOMFAOScripInfo> l_objSortedList = new SortedList<int, CTickerPlantNSECOMFAOScripInfo>();
            Hashtable l_objScripHashtable = new Hashtable();
            string l_strSer = "";
            int l_nInstrumentType;

            // The instrument is only quote-doubled and not trimmed, then matched with LIKE and no
            // added wildcard.
            string l_strInstrument = (f_strInstrument ?? "").Replace("'", "''");

            l_strQuery = "select * from NSECOMInfoMaster" +
                        "  where  ssymbol  like '" + l_strSymbol + "%' and sinstname like '" + l_strInstrument + "'";

            // The local reader keeps the shared field unchanged.
            l_objReader = (OleDbDataReader)l_objDataLayer.ExecuteQuery(l_strQuery);

            CTickerPlantNSECOMFAOScripInfo l_objTickerPlantNSECOMFAOScripInfo;
            if (l_objReader != null)
            {
                while (l_objReader.Read())
                {
                    l_objTickerPlantNSECOMFAOScripInfo = new CTickerPlantNSECOMFAOScripInfo();

                    l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (Int32)ulSEGMENT_IDS.NSECOM;

                    // Read outside the try, so a bad ninsttype throws out of the method.
                    l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objReader.GetInt32(l_objReader.GetOrdinal("nInstType"));

                    // Failed reads, oversized text in BlockCopy, and duplicate expiries are
                    // swallowed per row.
                    try
                    {
                        l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode = l_objReader.GetInt32(l_objReader.GetOrdinal("nFTCode"));
                        l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nToken = l_objReader.GetInt32(l_objReader.GetOrdinal("nToken"));
                        l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nAssetToken = l_objReader.GetInt32(l_objReader.GetOrdinal("nAssToken"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(l_objReader.GetValue(l_objReader.GetOrdinal("sinstname")).ToString().Trim()), 0, l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0,
                              l_objReader.GetValue(l_objReader.GetOrdinal("sinstname")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(l_objReader.GetValue(l_objReader.GetOrdinal("ssymbol")).ToString().Trim()), 0, l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0,
                             l_objReader.GetValue(l_objReader.GetOrdinal("ssymbol")).ToString().Trim().Length);

                        l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = l_objReader.GetInt32(l_objReader.GetOrdinal("nexpdate"));
                        l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = l_objReader.GetInt32(l_objReader.GetOrdinal("nstrkprice"));

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(l_objReader.GetValue(l_objReader.GetOrdinal("sopttype")).ToString().Trim()), 0, l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0,
                              l_objReader.GetValue(l_objReader.GetOrdinal("sopttype")).ToString().Trim().Length);

                        l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nTickSize = l_objReader.GetInt32(l_objReader.GetOrdinal("ticksize"));
                        l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nFreezeQuantity = l_objReader.GetDouble(l_objReader.GetOrdinal("freezeq"));
                        l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nBasePrice = l_objReader.GetInt32(l_objReader.GetOrdinal("baseprice"));
                        // LocalTime is resolved through the case-insensitive fallback of
                        // GetOrdinal.
                        l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = l_objReader.GetInt32(l_objReader.GetOrdinal("LocalTime"));

                        if (l_objTickerPlantNSECOMFAOScripInfo != null)
                        {
                            // The group key is the symbol string from the stored bytes; rows of
                            // other instrument types are skipped.
                            l_strSer = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol);
                            l_nInstrumentType = l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;

                            if (l_nInstrumentType == (int)ulINSTRUMENT_TYPE.INSTRUMENT_TYPE_FUTURE)
                            {

                                if (l_objScripHashtable.Contains(l_strSer))
                                {
                                    l_objSortedList = new SortedList<int, CTickerPlantNSECOMFAOScripInfo>();

                                    l_objSortedList = (SortedList<int, CTickerPlantNSECOMFAOScripInfo>)(l_objScripHashtable[l_strSer]);
                                    // A second row for the same symbol and expiry throws here and
                                    // is dropped by the catch.
                                    l_objSortedList.Add(l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate, l_objTickerPlantNSECOMFAOScripInfo);

                                    l_objScripHashtable[l_strSer] = l_objSortedList;
                                }
                                else
                                {
                                    l_objSortedList = new SortedList<int, CTickerPlantNSECOMFAOScripInfo>();
                                    l_objSortedList.Add(l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate, l_objTickerPlantNSECOMFAOScripInfo);
                                    l_objScripHashtable[l_strSer] = l_objSortedList;
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                l_objReader.Close();
                l_objReader.Dispose();
            }
            // One node per symbol, in undefined Hashtable order, appended after existing nodes.
            IDictionaryEnumerator Enumerator = l_objScripHashtable.GetEnumerator();

            while (Enumerator.MoveNext())
            {
                f_objLinkListNSECOMFAOScripMaster.AddNode(Enumerator.Value);
            }

            // Returns 0 whether or not anything was grouped.
            return 0;
        }

        /// <summary>
        /// This function gets corresponding NSECOM master data for given arguments for getquoteinfo
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_strInstrument"></param>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_nExpiryDate"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_strOptionType"></param>
        /// <param name="f_objGetQuoteScripDataInfo"></param>
        /// <returns></returns>
        public short GetNSECOMFAOGetQuoteScripDataInfo(int f_nFTCode, string f_strInstrument, string f_strSymbol, int f_nExpiryDate,
             int f_nStrikePrice, string f_strOptionType, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            // Fills the caller's quote info from rows matching FT code, exact symbol, expiry,
            // instrument and option type. A strike of 0 matches any strike. The last matching row
            // wins, and 0 is returned in every case that does not throw.
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            string l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            // The symbol is only quote-doubled, not passed through the null-stripping helper, and
            // is compared with =.
            string l_strSymbol = (f_strSymbol ?? "").Replace("'", "''");

            l_strOptionType = l_strOptionType.Trim();

            // Empty or "N/A" becomes XX, so the '' = branch in the query below is never the one
            // that matches.
            if (l_strOptionType == "N/A" || l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }


            // Holds the trimmed comspecs text that is split below.
            string l_strCommQuoteUnit;

            // Exact match on FT code, symbol and expiry; strike 0 turns the strike filter off
            // through "or 0 = 0".
            m_strQueryString = "select * from NSECOMInfoMaster" +
                        "  where nFTCode = " + f_nFTCode +
                         " and ssymbol = '" + l_strSymbol +
                         "' and (nstrkprice = " + f_nStrikePrice + " or 0 = " + f_nStrikePrice +
                         ") and  nexpdate = " + f_nExpiryDate + "" +
                         "  and (sopttype like '" + l_strOptionType + "' or '' = '" + l_strOptionType +
                         "') and sinstname like '" + l_strInstrument + "'";

            // Reader stored in the shared field; the finally below closes it.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // The try/finally closes and disposes the reader even when parsing comspecs
                // throws, but the exception still leaves the method.
                try
                {
                // With several matching rows each overwrites the same quote object; byte arrays
                // keep tail bytes from a longer earlier value.
                while (m_objDataReader.Read())
                {
                    // The caller's quote object must not be null; its fields are written directly.
                    f_objGetQuoteScripDataInfo.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("ticksize"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sinstname")).ToString().Trim()), 0, f_objGetQuoteScripDataInfo.m_btInstrumentName, 0,
                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sinstname")).ToString().Trim().Length);
                      
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("comspecs")).ToString().Trim()), 0, f_objGetQuoteScripDataInfo.m_btCommSpecs, 0,
                         m_objDataReader.GetValue(m_objDataReader.GetOrdinal("comspecs")).ToString().Trim().Length);
                    // issuesdate and nexpdate become the contract start and end dates.
                    f_objGetQuoteScripDataInfo.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("issuesdate"));
                    f_objGetQuoteScripDataInfo.m_nContractEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nexpdate"));
                    // The freezeq value is stored into m_nIssuedCapital.
                    f_objGetQuoteScripDataInfo.m_nIssuedCapital = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("freezeq"));

                        // comspecs is read as ';'-separated fields: index 3 gives the price quote
                        // unit and index 1 the market lot. For example, "A;50;B;KG" yields unit
                        // "KG" and market lot 50. Fewer than four fields throws
                        // IndexOutOfRangeException.
                        l_strCommQuoteUnit = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("comspecs")).ToString().Trim();
                        // The field is trimmed both for the bytes and for the copy length, so
                        // " KG " gives "KG".
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(l_strCommQuoteUnit.Split(';')[3].Trim()), 0, f_objGetQuoteScripDataInfo.m_btPriceQuoteUnit, 0,
                         l_strCommQuoteUnit.Split(';')[3].ToString().Trim().Length);
                     
                      // Convert.ToInt32 accepts surrounding spaces, so " 50" gives 50. A
                      // non-numeric field throws FormatException, and an empty one throws as well.
                      f_objGetQuoteScripDataInfo.m_nMarketLot =Convert.ToInt32 (l_strCommQuoteUnit.Split(';')[1]);      
                }
                }
                finally
                {
                    // Runs on both normal and exceptional exit from the read loop.
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            // Returns 0 also when no row matched, leaving the quote info unchanged.
            return 0;
        }

        /// <summary>
        /// This function gets corresponding NSECOM master data for given arguments for portfolio
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btInstrument"></param>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_nExpiryDate"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_btOptionType"></param>
        /// <param name="f_objTickerPlantNSECOMFAOScripInfo"></param>
        /// <returns></returns>
        public short GetNSECOMFAOScripPortfolio(int f_nFTCode, byte[] f_btInstrument, string f_strSymbol, int f_nExpiryDate,
               int f_nStrikePrice, byte[] f_btOptionType, ref CTickerPlantNSECOMFAOScripInfo f_objTickerPlantNSECOMFAOScripInfo)
        {
            // A cached lookup like the byte-array GetNSECOMFAOScrip, sharing the same
            // m_objScripInfoHashtable and key format. It takes a string symbol and reads a shorter
            // column list. Returns 0 on a cache hit or a matched row, and -1 otherwise.
            string l_strQuery = "";
            CDataLayer l_objDataLayer = CDataLayer.DataLayer;
            OleDbDataReader l_objReader;

            short l_nRetVal = 0;
            // Receives the CreateKey result used for both cache lookup and insertion.
            string l_strKey = "";
            // The symbol is turned into bytes only to feed CreateKey; Encoding.ASCII.GetBytes
            // throws ArgumentNullException for a null symbol.
            byte[] l_btSymbol = Encoding.ASCII.GetBytes(f_strSymbol);
            // The 'N' market type only fills CreateKey's parameter and does not enter the key.
            // This method and GetNSECOMFAOScrip therefore share cache entries for the same scrip.
            byte l_btMarketType = Convert.ToByte('N');
            // The key uses the future instrument type and the raw option type bytes, before the XX
            // substitution below.
            if (-1 == CreateKey((int)ulSEGMENT_IDS.NSECOM, (int)ulINSTRUMENT_TYPE.INSTRUMENT_TYPE_FUTURE, f_nFTCode, f_btInstrument,
                                                    l_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType, l_btMarketType, ref l_strKey))
            {
                CErrorLog.WriteLog("NSECOMScripInfo.cs", " GetNSECOMFAOScrip()", " CreateKey() Failed.", (short)CErrorLog.ERROR_ID.SQL_ERROR);
                return -1;
            }

            // These helper-processed strings feed only the SQL, not the cache key.
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btOptionType);

            string l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btInstrument);

            l_strOptionType = l_strOptionType.Trim();

            if (l_strOptionType == "N/A" || l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }
            // On a hit the stored entry is returned with no query. An entry stored by this method
            // lacks commodity specs, minimum lot and issue start date. An entry stored by the
            // byte-array overload carries those fields, and either method returns the entry as
            // stored.
            if (m_objScripInfoHashtable.Contains(l_strKey))
            {
                l_nRetVal = 1;
                // The caller's reference is replaced by the cached entry.
                f_objTickerPlantNSECOMFAOScripInfo = (CTickerPlantNSECOMFAOScripInfo)m_objScripInfoHashtable[l_strKey];
            }
            else
            {
                // Exact match on FT code, strike and expiry, LIKE on option type and instrument,
                // and = on the symbol passed through the helper.
                l_strQuery = "select nInstType,nFTCode, nToken, nAssToken, sinstname, ssymbol, nexpdate, nstrkprice, sopttype,markettype, ticksize,freezeq, baseprice, LocalTime from NSECOMInfoMaster" +
                        " where nFTCode = " + f_nFTCode +
                         "and nstrkprice = " + f_nStrikePrice +
                         " and  nexpdate = " + f_nExpiryDate +
                          "  and (sopttype like '" + l_strOptionType + "' or '' = '" + l_strOptionType +
                         "') and sinstname like '" + l_strInstrument + "' and ssymbol= '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) + "'";

                // A local reader is used, so m_objDataReader is not changed by this method.
                l_objReader = (OleDbDataReader)l_objDataLayer.ExecuteQuery(l_strQuery);

                if (l_objReader != null)
                {
                    while (l_objReader.Read())
                    {
                        // On a miss the caller's object must not be null, since its fields are
                        // written directly.
                        f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (Int32)ulSEGMENT_IDS.NSECOM;

                        f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objReader.GetInt32(l_objReader.GetOrdinal("nInstType"));

                        f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode = l_objReader.GetInt32(l_objReader.GetOrdinal("nFTCode"));
                        f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nToken = l_objReader.GetInt32(l_objReader.GetOrdinal("nToken"));
                        f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nAssetToken = l_objReader.GetInt32(l_objReader.GetOrdinal("nAssToken"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(l_objReader.GetValue(l_objReader.GetOrdinal("sinstname")).ToString().Trim()), 0, f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0,
                              l_objReader.GetValue(l_objReader.GetOrdinal("sinstname")).ToString().Trim().Length);

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(l_objReader.GetValue(l_objReader.GetOrdinal("ssymbol")).ToString().Trim()), 0, f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0,
                             l_objReader.GetValue(l_objReader.GetOrdinal("ssymbol")).ToString().Trim().Length);

                        f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = l_objReader.GetInt32(l_objReader.GetOrdinal("nexpdate"));
                        f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = l_objReader.GetInt32(l_objReader.GetOrdinal("nstrkprice"));

                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(l_objReader.GetValue(l_objReader.GetOrdinal("sopttype")).ToString().Trim()), 0, f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0,
                              l_objReader.GetValue(l_objReader.GetOrdinal("sopttype")).ToString().Trim().Length);

                        f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nTickSize = l_objReader.GetInt32(l_objReader.GetOrdinal("ticksize"));
                        // freezeq is read with GetDouble into the double-typed freeze quantity.
                        f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nFreezeQuantity = l_objReader.GetDouble(l_objReader.GetOrdinal("freezeq"));
                        f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nBasePrice = l_objReader.GetInt32(l_objReader.GetOrdinal("baseprice"));

                        // LocalTime fills the update time, which the cache then holds for later
                        // hits.
                        f_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = l_objReader.GetInt32(l_objReader.GetOrdinal("LocalTime"));
                        // Any row read counts as found.
                        l_nRetVal = 1;
                        // Only the first matching row adds the entry; the check avoids a
                        // duplicate-key exception from Hashtable.Add.
                        if (!m_objScripInfoHashtable.Contains(l_strKey))
                        {
                            m_objScripInfoHashtable.Add(l_strKey, f_objTickerPlantNSECOMFAOScripInfo);
                        }
                    }
                    l_objReader.Close();
                    l_objReader.Dispose();
                }
            }
            // 0 when found in the cache or the table, -1 when neither produced a row.
            if (l_nRetVal == 1)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// This function gets corresponding NSECOM master data as a CLinkList for given portfolio info
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo"></param>
        /// <param name="f_objFilteredLinkList"></param>
        /// <returns></returns>
        public short GetNSECOMFAOAllInfoLinkList(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objFilteredLinkList)
        {
            // Uses the same filters as the non-ref overload, except that the symbol gets a
            // trailing % and matches as a prefix. It also fills m_nLastUpdateTime from LocalTime.
            // The ref list is appended to, not reassigned, and the method always returns 0.
            string l_strQuery = "";
            CDataLayer l_objDataLayer = CDataLayer.DataLayer;
            OleDbDataReader l_objReader;

            // Symbol, instrument and option type come from the portfolio's byte arrays through the
            // helper.
            string l_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            // An expiry of 0 selects every expiry through the "or 0 =" branch.
            int l_nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            // The instrument is matched with LIKE and no added wildcard.
            string l_strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);

            string l_strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btOptionType);

            l_strOptionType = l_strOptionType.Trim();

            if (l_strOptionType == "N/A" || l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }

            CTickerPlantNSECOMFAOScripInfo l_objTickerPlantNSECOMFAOScripInfo;

            // For example, symbol "AB", expiry 0 and option "" become "ssymbol like 'AB%'",
            // "nexpdate = 0 or 0 = 0" (true for all rows) and "sopttype like 'XX'".
            l_strQuery = "select nInstType,nFTCode, nToken, nAssToken, sinstname, ssymbol, nexpdate, nstrkprice, sopttype,markettype, ticksize,freezeq, baseprice, LocalTime from NSECOMInfoMaster" +
                        " where ssymbol like '" + l_strSymbol +
                         "%' and ( nexpdate = " + l_nExpiryDate + " or 0 = " + l_nExpiryDate +
                        ")  and (sopttype like '" + l_strOptionType + "' or '' = '" + l_strOptionType +
                        "') and sinstname like '" + l_strInstrument + "'";

            // A local reader is used; the shared field is untouched.
            l_objReader = (OleDbDataReader)l_objDataLayer.ExecuteQuery(l_strQuery);

            if (l_objReader != null)
            {
                while (l_objReader.Read())
                {
                    // A new object per row, so each node is independent.
                    l_objTickerPlantNSECOMFAOScripInfo = new CTickerPlantNSECOMFAOScripInfo();

                    l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (Int32)ulSEGMENT_IDS.NSECOM;

                    l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objReader.GetInt32(l_objReader.GetOrdinal("nInstType"));

                    l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode = l_objReader.GetInt32(l_objReader.GetOrdinal("nFTCode"));
                    l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nToken = l_objReader.GetInt32(l_objReader.GetOrdinal("nToken"));
                    l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nAssetToken = l_objReader.GetInt32(l_objReader.GetOrdinal("nAssToken"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(l_objReader.GetValue(l_objReader.GetOrdinal("sinstname")).ToString().Trim()), 0, l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0,
                          l_objReader.GetValue(l_objReader.GetOrdinal("sinstname")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(l_objReader.GetValue(l_objReader.GetOrdinal("ssymbol")).ToString().Trim()), 0, l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0,
                         l_objReader.GetValue(l_objReader.GetOrdinal("ssymbol")).ToString().Trim().Length);

                    l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = l_objReader.GetInt32(l_objReader.GetOrdinal("nexpdate"));
                    l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = l_objReader.GetInt32(l_objReader.GetOrdinal("nstrkprice"));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(l_objReader.GetValue(l_objReader.GetOrdinal("sopttype")).ToString().Trim()), 0, l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0,
                          l_objReader.GetValue(l_objReader.GetOrdinal("sopttype")).ToString().Trim().Length);

                    l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nTickSize = l_objReader.GetInt32(l_objReader.GetOrdinal("ticksize"));
                    l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nFreezeQuantity = l_objReader.GetDouble(l_objReader.GetOrdinal("freezeq"));
                    l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nBasePrice = l_objReader.GetInt32(l_objReader.GetOrdinal("baseprice"));
                    // LocalTime is copied here, which the non-ref overload leaves out.
                    l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = l_objReader.GetInt32(l_objReader.GetOrdinal("LocalTime"));

                    // Nodes are appended in reader order after any already in the caller's list.
                    f_objFilteredLinkList.AddNode(l_objTickerPlantNSECOMFAOScripInfo);
                }
                l_objReader.Close();
                l_objReader.Dispose();
            }
            // Returns 0 whether or not any row was added.
            return 0;
        }

    }
}
