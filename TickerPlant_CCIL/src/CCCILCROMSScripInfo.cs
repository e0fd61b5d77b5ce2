/*
 * Keeps the CCIL CROMS scrip master table in step with fixed-size binary records from a downloaded
 * file, and reads that table back for callers as settlement-type lists, symbol lists, single scrip
 * objects and linked lists of scrip objects. UpdateScripMasterIncrementalFileInfo decodes each
 * file record, replaces any matching row (delete, then insert), and records the smallest and
 * largest last-update time it saw for the getters to report. The lookup methods turn display codes
 * such as "T+1", "SPECIAL" and "BASKET" into the stored codes, build SQL text, and copy each
 * returned row into message objects. GetCCILCROMSScrip also keeps an in-memory cache keyed on a
 * pipe-joined composite key, so repeat lookups skip the database. Every method writes the same
 * query-string and data-reader fields, so calls on one instance must not overlap.
 */
using System;
using System.Text;
using System.IO;
using System.Data;
using System.Data.OleDb;

using System.Collections;

using System.Runtime.InteropServices;

using TickerPlant_Common;

namespace TickerPlant_CCIL
{
    /// <summary>
    /// Holds one scrip cache plus a query string and a data reader that are shared by all methods.
    /// Each method assigns the reader, reads it to the end and closes it before returning.
    /// </summary>
    public class CCCILCROMSScripInfo
    {
        /// <summary>
        /// Cache for GetCCILCROMSScrip only, keyed by the string that CreateKey builds. It holds
        /// the same object references that GetCCILCROMSScrip hands to its callers, and nothing here
        /// ever removes an entry.
        /// </summary>
        Hashtable m_objScripInfoHashtable = new Hashtable();
        /// <summary>
        /// SQL text for the current call. Each method overwrites it before use, so its value has no
        /// meaning between calls.
        /// </summary>
        string m_strQueryString = "";

        /// <summary>
        /// Reader for the most recent query. Each method closes and disposes it, but the field
        /// keeps the closed reference until the next query replaces it.
        /// </summary>
        OleDbDataReader m_objDataReader;

        /// <summary>
        /// All SQL in this class runs through this data layer object, and its ExecuteQuery result
        /// is cast to OleDbDataReader.
        /// </summary>
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer;

        //used in fileaccess.cs file and while updating the non trade file time
        int m_nMaxCROMSTempLastUpdatetime = 0;
        /// <summary>
        /// Both time bounds are reset to 0 at the start of UpdateScripMasterIncrementalFileInfo and
        /// then set from the records it processes. If no matching record is read, both stay 0.
        /// </summary>
        int m_nMinCROMSTempLastUpdatetime = 0;

        //used in fileaccess.cs file to get max and min
        public int GetCROMSTempMaxLastUpdateTime()
        {
            // Returns the largest record time from the last UpdateScripMasterIncrementalFileInfo
            // call, or 0 if that call read no matching record or has not run yet.
            return m_nMaxCROMSTempLastUpdatetime;
        }
        public int GetCROMSTempMinLastUpdateTime()
        {
            return m_nMinCROMSTempLastUpdatetime;
        }

        //used in fileaccess.cs file during the non trade file download
        public int GetMaxLastUpdateTime()
        {
            // Stays 0 when the reader is null, when no row comes back, or when the table is empty
            // and MAX returns NULL.
            int lMaxTime = 0;
            m_strQueryString = "select max(nLstUpdTim) as maxtime from CCILCROMSScripMaster";
            // An aggregate query yields one row, so the loop below reads at most one value.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The IsDBNull check is needed because MAX over an empty table yields NULL,
                    // and GetInt32 would throw on it.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        lMaxTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Example: stored times of 100, 250 and 400 give 400. An empty table gives 0.
            return lMaxTime;
        }
        public int GetMinLastUpdateTime()
        {
            // Works like GetMaxLastUpdateTime but uses MIN. An empty table, a NULL result or a
            // null reader all give 0, so 0 cannot be told apart from a real minimum of 0.
            int lMinTime = 0;
            m_strQueryString = "select min(nLstUpdTim) as mintime from CCILCROMSScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                        lMinTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return lMinTime;
        }
        /// <summary>
        /// Returns 0 when the file length is an exact multiple of the marshaled record size and -1
        /// otherwise. Example: with a 200-byte record, 1000 bytes gives 0 and 1050 gives -1. A
        /// zero-length file passes.
        /// </summary>
        public Int16 CheckFileSizeIntegrity(Int64 f_nFileSize)
        {
            //check file size multiple of recsize
            if ((f_nFileSize % Marshal.SizeOf(typeof(tagInfoFeedCCILCROMSScripInfo))) != 0)
            {

                // A file that fails this check would leave a partial record at its end when
                // UpdateScripMasterIncrementalFileInfo reads it.
                return (-1);
            }
            return 0;
        }
        /// <summary>
        /// Builds the cache key by joining seven parts with '|': segment id, instrument type, FT
        /// code, and the strings that CCommonFunctions.RemoveTrailingNullChar makes from the four
        /// byte arrays. Example: FT code 101 with "ABC", "SPCL", "T1XX" and "NONE" gives
        /// "&lt;segment&gt;|&lt;type&gt;|101|ABC|SPCL|T1XX|NONE".
        /// </summary>
        private static Int16 CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btInstrumentIdentifier,byte[] f_btREPOIndicator,byte[]f_btSettlementIndicator, byte[]f_btInstrumentIndicator,
            ref string f_strCCILCROMSScripKey)
        {
            f_strCCILCROMSScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btInstrumentIdentifier) + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btREPOIndicator) + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btSettlementIndicator) + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btInstrumentIndicator);
            // The result code is 0 on every path.
            return 0;

            
        }

        /// <summary>
        /// Doubles each apostrophe so the value can sit inside a single-quoted SQL literal: "A'B"
        /// becomes "A''B". A null value is returned as null.
        /// </summary>
        private static string EscapeSingleQuote(string f_strValue)
        {
            return f_strValue == null ? null : f_strValue.Replace("'", "''");
        }

        /// <summary>
        /// Appends to the caller's list each distinct display settlement type found for the symbol.
        /// The list is not cleared first, so results add up across calls. The method returns 0
        /// whether or not any row matched.
        /// </summary>
        public Int16 GetCCILCROMSSettlementType(string f_strSymbol, ref ArrayList f_strArrayList)
        {
            string lnSettlementType = "";
            //Selecting Scrip Info

            m_strQueryString = "select sSetIndi from CCILCROMSScripMaster where sInstId = '" + EscapeSingleQuote(f_strSymbol) + "'";
            
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    lnSettlementType = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim();
                    // Turns stored codes into display text. Only T1XX and T0XX are recognised.
                    // Every other code, T2XX included, becomes an empty string.
                    if (lnSettlementType == "T1XX")
                    {
                        lnSettlementType = "T+1";
                    }
                    else if(lnSettlementType == "T0XX")
                    {
                        lnSettlementType = "T+0";
                    }
                    else
                    {
                        // Because unknown codes all become "", the list holds at most one empty
                        // entry, however many different unknown codes there are.
                        lnSettlementType = "";
                    }
            
                    // Contains compares with string equality, so a symbol with three rows all
                    // coded T1XX adds "T+1" only once.
                    if (!f_strArrayList.Contains(lnSettlementType))
                    {
                        f_strArrayList.Add(lnSettlementType);
                    }
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Fills the caller's object from the master row that matches symbol, repo code, settlement
        /// code and instrument indicator, after turning display codes into stored codes. Values not
        /// listed in the mappings pass through unchanged. If no row matches, the object is left as
        /// it was and 0 is still returned.
        /// </summary>
        public Int16 GetCCILCROMSQuickWatch(string f_strInstrument, string f_strInstrumentType, string f_strSettlementIndicator, string f_strSymbol,string f_strREPOIndicator,ref CTickerPlantCCILCROMSScripInfo f_objTickerPlantCCILCROMSScripInfo)
        {
            //conversion - CROMS----
            if (f_strSettlementIndicator == "T+0")
            {
            // "T+2" is mapped here, which GetCCILCROMSScripInfo does not do. Any other settlement
            // text is queried exactly as given.
            f_strSettlementIndicator = "T0XX";
            }
            else if (f_strSettlementIndicator == "T+1")
            {
            f_strSettlementIndicator = "T1XX";
            }
            else  if (f_strSettlementIndicator == "T+2")
            {
            f_strSettlementIndicator = "T2XX";
            }

                        if (f_strREPOIndicator == "SPECIAL")
                        {
                        f_strREPOIndicator = "SPCL";
                        }
                        else if (f_strREPOIndicator == "BASKET")
                        {
                        // BASKET maps to the FREE repo code and also forces the instrument type to
                        // NONE, so any instrument the caller passed is ignored for basket repos.
                        f_strREPOIndicator = "FREE";
                        f_strInstrumentType = "NONE";
                        }

            //end of Conversion ------------------
            if (f_strInstrumentType == "NONE")
            {
                // NONE is stored exactly as written, so it is matched without the "XX" suffix.
                m_strQueryString = "select * from CCILCROMSScripMaster where sInstId = '" + EscapeSingleQuote(f_strSymbol) + "' and sREPOIndi = '" + EscapeSingleQuote(f_strREPOIndicator) + "' and sSetIndi = '" + EscapeSingleQuote(f_strSettlementIndicator) + "' and sInstIndi = '" + EscapeSingleQuote(f_strInstrumentType) + "'";
            }
            else if (f_strInstrumentType != "NONE")
            {
                // Other instrument types are stored with an "XX" suffix. Example: "AB" matches
                // sInstIndi "ABXX". This branch runs whenever the first one does not, so the query
                // is always set.
                m_strQueryString = "select * from CCILCROMSScripMaster where sInstId = '" + EscapeSingleQuote(f_strSymbol) + "' and sREPOIndi = '" + EscapeSingleQuote(f_strREPOIndicator) + "' and sSetIndi = '" + EscapeSingleQuote(f_strSettlementIndicator) + "' and sInstIndi = '" + EscapeSingleQuote(f_strInstrumentType) + "XX'";
            }
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // If several rows match, each one overwrites the same object, so the fields come
                // from the last row read.
                while (m_objDataReader.Read())
                {

                    f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)enINFEED_SEGMENT.INFEED_SEGMENT_CCILCROMS;
                    f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)enINFEED_INSTRUMENT_TYPE.INFEED_INSTRUMENT_CCILCROMS;

                    f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    // BlockCopy copies only the length of the trimmed text into the existing
                    // array. Bytes beyond that keep whatever the array already held. Text longer
                    // than the array makes BlockCopy throw, and the exception leaves this method.
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstId")).ToString().Trim()), 0, f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btInstrumentIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstId")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sREPOIndi")).ToString().Trim()), 0, f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btREPOIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sREPOIndi")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim()), 0, f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btSettlementIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenorId")).ToString().Trim()), 0, f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btTenorIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenorId")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndi")).ToString().Trim()), 0, f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btBookIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndi")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktIndi")).ToString().Trim()), 0, f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btMarketIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktIndi")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0, f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btInstrumentDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstIndi")).ToString().Trim()), 0, f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btInstrumentIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstIndi")).ToString().Trim().Length);

                    f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));
                    // nPrcMulti and nPCP are read as Int32 and widened to double, so these fields
                    // always hold whole numbers.
                    f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_nPriceMultiplier = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    //added check for bogus If MatDate is some negative value then DB converts it into a date (1-jan-1753) and distorts . TWS Client crashes
                    if (m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate")) != 0 && Math.Floor(Math.Log10(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate")))) < 9.0)
                    {
                        //Maturity Date is cotained in Minutes - and stored in DB as Mins -so in order to send in Seconds format -we need to convert it to seconds value - by *60
                        f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_nMaturityDate = Convert.ToInt64(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"))) * 60;
                    }
                    else
                    {
                        // Zero, negative and large values are copied as stored. Log10 of a
                        // negative number is NaN, and NaN < 9.0 is false. Only 1 to 999,999,999 is
                        // multiplied. Example: 27,000,000 has a log of about 7.4 and becomes
                        // 1,620,000,000, while 1,000,000,000 has a log of exactly 9 and stays as
                        // it is.
                        f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                    }
                    f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_nPreviousClosePrice = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPCP")));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstStat")).ToString().Trim()), 0, f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btInstrumentStatus, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstStat")).ToString().Trim().Length);

                    f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));

                    // Only the first byte of the trimmed cSymType is kept. An empty value makes
                    // the index throw.
                    f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btSymbolType = Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("cSymType")).ToString().Trim())[0];

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Appends one new scrip object per matching master row to the caller's linked list, using
        /// the portfolio entry's symbol, instrument, repo and settlement fields. The list is not
        /// cleared, and 0 is returned even when nothing matches.
        /// </summary>
        public Int16 GetCCILCROMSScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListCCILCROMSScripMaster)
        {
            CTickerPlantCCILCROMSScripInfo lobjCCILCROMSScripInfo;
            //Selecting Scrip Info
            string lnSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string lnInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            // An empty instrument or "NO" is treated as NONE, which later selects the exact-match
            // query.
            if (lnInstrument == "" || lnInstrument == "NO")
            {
                lnInstrument = "NONE";
            }
            string lnBookIndiactor = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btBookIndicator);
            string lnSettlementType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btSettlementDealType);
            string lnREPOIndicator = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btREPOIndicator);

                        //conversion - CROMS----

                        switch (lnREPOIndicator)
                        {
                            case "SPECIAL":
                                lnREPOIndicator = "SPCL";
                                break;
                            // Unlike GetCCILCROMSQuickWatch and GetCCILCROMSSymbolList, BASKET
                            // here changes only the repo code and leaves the instrument filter as
                            // given.
                            case "BASKET":
                                lnREPOIndicator = "FREE";
                                break;
                            default:
                                break;
                        }

                        // Only T+1 and T+0 are converted here. T+2 or any other text is queried
                        // exactly as written.
                        switch (lnSettlementType)
                        {
                            case "T+1":
                                lnSettlementType = "T1XX";
                                break;
                            case "T+0":
                                lnSettlementType = "T0XX";
                                break;
                            // A settlement of "NONE" becomes an empty string, so only rows whose
                            // sSetIndi equals '' match.
                            case "NONE":
                                lnSettlementType = "";
                                break;
                            default:
                                break;
                        }

                        //end of Conversion ------------------

            if (lnInstrument.Equals("ALL"))
            {
                // ALL leaves out the instrument indicator filter, so every instrument for the
                // symbol, repo code and settlement is returned.
                m_strQueryString = "select * from CCILCROMSScripMaster where sInstId = '" + EscapeSingleQuote(lnSymbol) + "' and sREPOIndi = '" + EscapeSingleQuote(lnREPOIndicator) + "' and sSetIndi = '" + EscapeSingleQuote(lnSettlementType) + "'";
            }
            else if (!lnInstrument.Equals("ALL") && lnInstrument != "NONE")
            {
                // Any other instrument gets the "XX" suffix, as in GetCCILCROMSQuickWatch.
                m_strQueryString = "select * from CCILCROMSScripMaster where sInstId = '" + EscapeSingleQuote(lnSymbol) + "' and sREPOIndi = '" + EscapeSingleQuote(lnREPOIndicator) + "' and sSetIndi = '" + EscapeSingleQuote(lnSettlementType) + "' and sInstIndi = '" + EscapeSingleQuote(lnInstrument) + "XX'";
            }
            else if (!lnInstrument.Equals("ALL") && lnInstrument == "NONE")
            {
                // Together the three branches cover every value of lnInstrument, so a query is
                // always built.
                m_strQueryString = "select * from CCILCROMSScripMaster where sInstId = '" + EscapeSingleQuote(lnSymbol) + "' and sREPOIndi = '" + EscapeSingleQuote(lnREPOIndicator) + "' and sSetIndi = '" + EscapeSingleQuote(lnSettlementType) + "' and sInstIndi = '" + EscapeSingleQuote(lnInstrument) + "'";
            }

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // A new object per row lets each list node hold its own copy, unlike the
                    // single reused object in GetCCILCROMSQuickWatch.
                    lobjCCILCROMSScripInfo = new CTickerPlantCCILCROMSScripInfo();

                    lobjCCILCROMSScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)enINFEED_SEGMENT.INFEED_SEGMENT_CCILCROMS;
                    lobjCCILCROMSScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)enINFEED_INSTRUMENT_TYPE.INFEED_INSTRUMENT_CCILCROMS;

                    lobjCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstId")).ToString().Trim()), 0, lobjCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btInstrumentIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstId")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sREPOIndi")).ToString().Trim()), 0, lobjCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btREPOIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sREPOIndi")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim()), 0, lobjCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btSettlementIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenorId")).ToString().Trim()), 0, lobjCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btTenorIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenorId")).ToString().Trim().Length);

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndi")).ToString().Trim()), 0, lobjCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btBookIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndi")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktIndi")).ToString().Trim()), 0, lobjCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btMarketIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktIndi")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0, lobjCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btInstrumentDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstIndi")).ToString().Trim()), 0, lobjCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btInstrumentIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstIndi")).ToString().Trim().Length);

                    lobjCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));
                    lobjCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_nPriceMultiplier = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    //added check for bogus If MatDate is some negative value then DB converts it into a date (1-jan-1753) and distorts . TWS Client crashes
                    if (m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate")) != 0 && Math.Floor(Math.Log10(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate")))) < 9.0)
                    {
                        //Maturity Date is cotained in Minutes - and stored in DB as Mins -so in order to send in Seconds format -we need to convert it to seconds value - by *60
                        lobjCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_nMaturityDate = Convert.ToInt64(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"))) * 60;
                    }
                    else
                    {
                        // Same maturity rule as the other readers: positive values below
                        // 1,000,000,000 are minutes multiplied by 60, and all other values are
                        // kept unchanged.
                        lobjCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                    }

                    lobjCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_nPreviousClosePrice = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPCP")));

                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstStat")).ToString().Trim()), 0, lobjCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btInstrumentStatus, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstStat")).ToString().Trim().Length);

                    lobjCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));

                    lobjCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btSymbolType = Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("cSymType")).ToString().Trim())[0];
                    
                    // Nodes are appended in the order the database returns the rows. The query has
                    // no ORDER BY.
                    f_objLinkListCCILCROMSScripMaster.AddNode(lobjCCILCROMSScripInfo);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        public Int16 GetCCILCROMSScripInfoForMarketDepth(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListCCILCROMSScripMaster)
        {
            return 0;
        }

        /// <summary>
        /// Appends distinct sInstId values to the caller's list, filtered by repo code and, for
        /// SPCL, by instrument indicator. An empty repo indicator builds no query and returns 0
        /// with the list unchanged.
        /// </summary>
        public Int16 GetCCILCROMSSymbolList(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListSymbol)
        {
            //Selecting Scrip Info
            string lnInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            string lnBookIndiactor = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btBookIndicator);
            string lnSymbolType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btSymbolType);
            string lnSettlementType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btSettlementDealType);
            string lnREPOIndicator = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btREPOIndicator);

                        //conversion - CROMS----

                        if (lnREPOIndicator == "SPECIAL")
                        {
                        lnREPOIndicator = "SPCL";
                        }
                        else if (lnREPOIndicator == "BASKET")
                        {
                        lnREPOIndicator = "FREE";
                        // Forcing NONE sends BASKET requests into the non-ALL branch below. There
                        // the FREE code lists the whole repo type.
                        lnInstrument = "NONE";
                        }

                        //end of Conversion ------------------

            m_strQueryString = "";
            // With ALL, any non-empty repo code filters by repo alone, including codes that the
            // non-ALL branch would ignore.
            if (lnInstrument == "ALL" && lnREPOIndicator != "")
            {
                m_strQueryString = "select * from CCILCROMSScripMaster where sREPOIndi ='" + EscapeSingleQuote(lnREPOIndicator) + "'";
            }
            else if (lnInstrument != "ALL" && lnREPOIndicator != "")
            {
                // For any other instrument, only SPCL narrows by instrument indicator (value plus
                // XX). FREE lists the whole repo type, and other repo codes list nothing.
                if (lnREPOIndicator == "SPCL")
                {
                m_strQueryString = "select * from CCILCROMSScripMaster where sREPOIndi ='" + EscapeSingleQuote(lnREPOIndicator) + "' and sInstIndi = '" + EscapeSingleQuote(lnInstrument) + "XX'";
                }
                else if (lnREPOIndicator == "FREE")
                {
                    m_strQueryString = "select * from CCILCROMSScripMaster where sREPOIndi ='" + EscapeSingleQuote(lnREPOIndicator) + "'";
                }
            }
            // An empty query means no branch matched, for example an empty repo, or a non-ALL
            // instrument whose repo is neither SPCL nor FREE. The method stops without touching
            // the database.
            if (m_strQueryString == "")
            {
                return 0;
            }

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    string lnSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstId")).ToString().Trim();
                    // Contains keeps the list free of duplicates, also against symbols added by
                    // earlier calls. Each check scans the list, so the cost grows with list size.
                    if (!f_strArrayListSymbol.Contains(lnSymbol))
                    {
                        f_strArrayListSymbol.Add(lnSymbol);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Looks up one scrip by FT code and four indicator byte arrays, first in the cache and
        /// then in the master table. It returns 0 with f_nExistStatus = 1 when found. It returns -1
        /// with status 0 when the FT code is zero, when nothing matches, when the reader is null or
        /// when an exception occurs.
        /// </summary>
        public Int16 GetCCILCROMSScrip(int f_nFTCode,byte[] f_btInstrumentIdentifier,byte[]f_btREPOIndicator,byte[]f_btSettlementIndicator, byte[] f_btInstrumentIndicator, ref Int16 f_nExistStatus, ref CTickerPlantCCILCROMSScripInfo f_objTickerPlantCCILCROMSScripInfo)
        {
            try
            {
                f_nExistStatus = 0; //Mark Not exits
                // FT code 0 is refused before any key is built or any query runs, and is logged at
                // critical level.
                if (f_nFTCode == 0)
                {
                    CErrorLog.WriteLog("CCILScripInfo.cs", " GetCCILCROMSScrip()", "FTCode Zero Found", (short)enLOGLEVEL.LOGLEVEL_CRIT);
                    return (-1);
                }
                Int16 lnExistStatus = 0;
                // The key comes from RemoveTrailingNullChar, while the query escapes quotes, so
                // the key and the SQL filter are built from differently processed text.
                string strCCILCROMSScripKey="";
                
                //Forming Scrip Key for the Instrument

                if (-1 == CreateKey((int)enINFEED_SEGMENT.INFEED_SEGMENT_CCILCROMS, (int)enINFEED_INSTRUMENT_TYPE.INFEED_INSTRUMENT_CCILCROMS, f_nFTCode, f_btInstrumentIdentifier,f_btREPOIndicator,f_btSettlementIndicator,f_btInstrumentIndicator, ref strCCILCROMSScripKey))
                {
                    CErrorLog.WriteLog("CCILScripInfo.cs", " GetCCILCROMSScrip()", "create key failed ", (short)enLOGLEVEL.LOGLEVEL_CRIT);
                    return (-1);
                }
                

                //First Check In Scrip Master
                if (m_objScripInfoHashtable.Contains(strCCILCROMSScripKey))
                {
                    // On a cache hit the caller's reference is replaced by the cached object
                    // itself, not a copy. Any change the caller makes later is seen by every later
                    // hit on the same key.
                    lnExistStatus = 1;
                    f_objTickerPlantCCILCROMSScripInfo = (CTickerPlantCCILCROMSScripInfo)m_objScripInfoHashtable[strCCILCROMSScripKey];
                }
                else
                {
                    // The FT code goes in as an unquoted number and the four indicators as escaped
                    // string literals. These filters are the same as the key parts, so one key
                    // maps to one filter.
                    m_strQueryString = "select * from CCILCROMSScripMaster where nFTCode = " + f_nFTCode
                        + " and sInstId = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btInstrumentIdentifier)
                        + "' and sREPOIndi = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btREPOIndicator)
                        + "' and sSetIndi = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSettlementIndicator)
                        + "' and sInstIndi = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btInstrumentIndicator) + "'";

                    m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                    if (m_objDataReader != null)
                    {
                        while (m_objDataReader.Read())
                        {
                            // The caller's object is filled in place, so it must already exist. A
                            // null reference throws, lands in the catch and gives -1.
                            f_nExistStatus = 1; //Mark Exits
                            
                            f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)enINFEED_SEGMENT.INFEED_SEGMENT_CCILCROMS;
                            f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)enINFEED_INSTRUMENT_TYPE.INFEED_INSTRUMENT_CCILCROMS;

                            f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                            Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstId")).ToString().Trim()), 0, f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btInstrumentIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstId")).ToString().Trim().Length);
                            Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sREPOIndi")).ToString().Trim()), 0, f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btREPOIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sREPOIndi")).ToString().Trim().Length);
                            Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim()), 0, f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btSettlementIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim().Length);
                            Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenorId")).ToString().Trim()), 0, f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btTenorIdentifier, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTenorId")).ToString().Trim().Length);

                            Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndi")).ToString().Trim()), 0, f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btBookIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sBookIndi")).ToString().Trim().Length);
                            Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktIndi")).ToString().Trim()), 0, f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btMarketIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMrktIndi")).ToString().Trim().Length);
                            Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim()), 0, f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btInstrumentDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                            Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstIndi")).ToString().Trim()), 0, f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btInstrumentIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstIndi")).ToString().Trim().Length);

                            f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));
                            f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_nPriceMultiplier = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                            //added check for bogus If MatDate is some negative value then DB converts it into a date (1-jan-1753) and distorts . TWS Client crashes
                            if (m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate")) != 0 && Math.Floor(Math.Log10(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate")))) < 9.0)
                            {
                                //Maturity Date is cotained in Minutes - and stored in DB as Mins -so in order to send in Seconds format -we need to convert it to seconds value - by *60
                                f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_nMaturityDate = Convert.ToInt64(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"))) * 60;
                            }
                            else
                            {
                                f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                            }
                            f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_nPreviousClosePrice = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPCP")));

                            Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstStat")).ToString().Trim()), 0, f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btInstrumentStatus, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstStat")).ToString().Trim().Length);

                            f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));

                            f_objTickerPlantCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btSymbolType = Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("cSymType")).ToString().Trim())[0];


                            // If several rows match, each overwrites the same object, and the
                            // Contains check below stops a second Add, which would throw for a
                            // duplicate key.
                            lnExistStatus = 1;
                            //Add into the Scrip Master
                            if (!m_objScripInfoHashtable.Contains(strCCILCROMSScripKey))
                            {
                                // The caller's own object becomes the cache entry, so the caller
                                // and later cache hits share one instance.
                                m_objScripInfoHashtable.Add(strCCILCROMSScripKey, f_objTickerPlantCCILCROMSScripInfo);
                            }
                        }
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                    }
                }
                // lnExistStatus is set only by a cache hit or by at least one row read. Every
                // other path falls through to -1.
                if (lnExistStatus == 1)
                {
                    f_nExistStatus = 1;
                    return 0;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CCILScripInfo.cs", "ProcessPortfolioInfo()", "ProcessLMEMetalTouchlineScrip Failed. + Exception : " + ex.Message, (short)enLOGLEVEL.LOGLEVEL_SERIOUS);
                // The reader is closed here so that a failure partway through the row copy does
                // not leave it open.
                if (m_objDataReader != null)
                {
                    m_objDataReader.Close();
                }
            }
            // Reached on a database miss, a null reader or an exception, all of which give -1 with
            // f_nExistStatus still 0.
            return (-1);
        }

        /// <summary>
        /// Decodes each fixed-size record from the named file in the MarketViewTerminalMasters
        /// folder. Records of the CCIL CROMS instrument type replace their matching master-table
        /// rows, and other records are skipped. It also records the lowest and highest record
        /// update times. It returns 0 when the loop ends. Exceptions are not caught here and reach
        /// the caller after the stream is closed.
        /// </summary>
        public Int16 UpdateScripMasterIncrementalFileInfo(string f_strFileName)
        {
            // Resetting both bounds first means the getters report only this call's records.
            m_nMaxCROMSTempLastUpdatetime = 0;
            m_nMinCROMSTempLastUpdatetime = 0;
            bool lbRecordFoundFlag = false;
            m_strQueryString = "";

            FileStream objIncrementalFileFs;
            object objScripInfoObj1;

            tagInfoFeedCCILCROMSScripInfo objIncrementalFileCCILCROMSScripInfo;

            //Creating Directory
            string lstrPath = "MarketViewTerminalMasters";
            // The folder path is relative, so it resolves against the process's current directory.
            if ((lstrPath != null) && (!Directory.Exists(lstrPath)))
            {
                Directory.CreateDirectory(lstrPath);
            }
            if (!lstrPath.EndsWith("\\")) lstrPath += "\\";
            string lstrFileName = lstrPath + f_strFileName;
            //Creating File
            if (!System.IO.File.Exists(lstrFileName))
            {
                // A missing file is created empty, so the loop below reads nothing. The call then
                // returns 0 with both time bounds at 0.
                objIncrementalFileFs = new FileStream(lstrFileName, FileMode.CreateNew);
                objIncrementalFileFs.Close();
            }
            //Opening File
            objIncrementalFileFs = new FileStream(lstrFileName, FileMode.Open, FileAccess.Read);
            try
            {
            // The buffer holds exactly one marshaled record. It is reused for every read, so a
            // short final read leaves the tail filled with bytes from the previous record.
            byte[] lobjReadIncrementalFileCCILCROMSScripInfoByteArray = new byte[Marshal.SizeOf(typeof(tagInfoFeedCCILCROMSScripInfo))];

            // Read returning any positive count counts as a record. A trailing partial record is
            // still decoded, and CheckFileSizeIntegrity is the method that detects such file
            // sizes.
            while (objIncrementalFileFs.Read(lobjReadIncrementalFileCCILCROMSScripInfoByteArray, 0, lobjReadIncrementalFileCCILCROMSScripInfoByteArray.Length) > 0)
            {   
                lbRecordFoundFlag = false;
                objIncrementalFileCCILCROMSScripInfo = new tagInfoFeedCCILCROMSScripInfo();
                // This unmanaged block is freed at the end of each pass, including when an
                // exception is thrown.
                IntPtr objIncrementalFileCCILCROMSScripInfoIntPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(objIncrementalFileCCILCROMSScripInfo));
                try
                {
                Marshal.Copy(lobjReadIncrementalFileCCILCROMSScripInfoByteArray, 0, objIncrementalFileCCILCROMSScripInfoIntPtr, Marshal.SizeOf(objIncrementalFileCCILCROMSScripInfo));
                // The bytes are copied into unmanaged memory and then marshaled into the managed
                // struct, field by field, following the struct's layout.
                objScripInfoObj1 = Marshal.PtrToStructure(objIncrementalFileCCILCROMSScripInfoIntPtr, objIncrementalFileCCILCROMSScripInfo.GetType());
                objIncrementalFileCCILCROMSScripInfo = (tagInfoFeedCCILCROMSScripInfo)objScripInfoObj1;
                Marshal.DestroyStructure(objIncrementalFileCCILCROMSScripInfoIntPtr, objIncrementalFileCCILCROMSScripInfo.GetType());
                string lstrInsertValues;
                //Check if that Scrip is not already an the Scrip Master
                
                if((int)enINFEED_INSTRUMENT_TYPE.INFEED_INSTRUMENT_CCILCROMS == objIncrementalFileCCILCROMSScripInfo.InfoFeedMsgHeader.InstrumentType)
                {
                    // Min starts at 0, so the first record's time seeds it. A record with time 0
                    // leaves min at 0 and lets the next record seed it again.
                    if(m_nMinCROMSTempLastUpdatetime == 0)
                    {
                        m_nMinCROMSTempLastUpdatetime = objIncrementalFileCCILCROMSScripInfo.ScripDetail.LastUpdateTime;                    
                    }

                    // Example: times 500, 300 and 800 give a max of 800 and a min of 300. Max
                    // starts at 0, so records with negative times never raise it.
                    if (objIncrementalFileCCILCROMSScripInfo.ScripDetail.LastUpdateTime > m_nMaxCROMSTempLastUpdatetime)
                    {
                        m_nMaxCROMSTempLastUpdatetime = objIncrementalFileCCILCROMSScripInfo.ScripDetail.LastUpdateTime;                    
                    }       
                    if (objIncrementalFileCCILCROMSScripInfo.ScripDetail.LastUpdateTime < m_nMinCROMSTempLastUpdatetime)
                    {
                        m_nMinCROMSTempLastUpdatetime = objIncrementalFileCCILCROMSScripInfo.ScripDetail.LastUpdateTime;
                    }

                    // The existence check uses the same five-column filter as GetCCILCROMSScrip,
                    // so each file record replaces exactly the rows that lookup would find.
                    m_strQueryString = "select * from CCILCROMSScripMaster where nFTCode = " + objIncrementalFileCCILCROMSScripInfo.ScripDetail.FTCode
                            + " and sInstId = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objIncrementalFileCCILCROMSScripInfo.ScripDetail.InstrumentIdentifier)
                            + "' and sREPOIndi = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objIncrementalFileCCILCROMSScripInfo.ScripDetail.REPOIndicator)
                            + "' and sSetIndi = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objIncrementalFileCCILCROMSScripInfo.ScripDetail.SettlementIndicator)
                            + "' and sInstIndi = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objIncrementalFileCCILCROMSScripInfo.ScripDetail.InstrumentIndicator) + "'";
                }
                else
                {
                    // The continue still runs the inner finally, so the unmanaged block is freed
                    // for skipped records too.
                    continue;
                }

                // When the reader is null, this record gets no delete and no insert, because both
                // steps sit inside this check.
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        lbRecordFoundFlag = true;
                    }
                    if (m_objDataReader != null)
                    {
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                    }
                
                    // The replace is a delete followed by an insert rather than an update. If the
                    // insert fails, the old row is already gone.
                    if (lbRecordFoundFlag)
                    {
                        //If Record Exits---Delete And Insert
                        if ((int)enINFEED_INSTRUMENT_TYPE.INFEED_INSTRUMENT_CCILCROMS == objIncrementalFileCCILCROMSScripInfo.InfoFeedMsgHeader.InstrumentType)
                        {
                            // The instrument-type test is always true here, because records of
                            // other types were skipped above. The delete reuses the existence
                            // filter.
                            m_strQueryString = "delete from CCILCROMSScripMaster where nFTCode = " + objIncrementalFileCCILCROMSScripInfo.ScripDetail.FTCode
                                    + " and sInstId = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objIncrementalFileCCILCROMSScripInfo.ScripDetail.InstrumentIdentifier)
                                    + "' and sREPOIndi = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objIncrementalFileCCILCROMSScripInfo.ScripDetail.REPOIndicator)
                                    + "' and sSetIndi = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objIncrementalFileCCILCROMSScripInfo.ScripDetail.SettlementIndicator)
                                    + "' and sInstIndi = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objIncrementalFileCCILCROMSScripInfo.ScripDetail.InstrumentIndicator) + "'";
                        }
                        m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                        if (m_objDataReader != null)
                        {
                            m_objDataReader.Close();
                            m_objDataReader.Dispose();
                        }
                    }
                    // The text and numeric fields are written in the fixed positional order of the
                    // table's columns, after the header columns added below. Changing the order
                    // here or in the table shifts every value.
                    lstrInsertValues = objIncrementalFileCCILCROMSScripInfo.ScripDetail.FTCode + ",'"
                        + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objIncrementalFileCCILCROMSScripInfo.ScripDetail.InstrumentIdentifier) + "','"
                        + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objIncrementalFileCCILCROMSScripInfo.ScripDetail.REPOIndicator) + "','"
                        + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objIncrementalFileCCILCROMSScripInfo.ScripDetail.SettlementIndicator) + "','"
                        + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objIncrementalFileCCILCROMSScripInfo.ScripDetail.TenorIdentifier) + "','"
                        + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objIncrementalFileCCILCROMSScripInfo.ScripDetail.BookIndicator) + "','"
                        + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objIncrementalFileCCILCROMSScripInfo.ScripDetail.MarketIndicator) + "','"
                        + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objIncrementalFileCCILCROMSScripInfo.ScripDetail.InstrumentDescription) + "','"
                        + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objIncrementalFileCCILCROMSScripInfo.ScripDetail.InstrumentIndicator) + "',"
                        + objIncrementalFileCCILCROMSScripInfo.ScripDetail.SettlementDate + ","
                        + objIncrementalFileCCILCROMSScripInfo.ScripDetail.PriceMultilpier + ","
                        + objIncrementalFileCCILCROMSScripInfo.ScripDetail.MaturityDate + ","
                        + objIncrementalFileCCILCROMSScripInfo.ScripDetail.PreviousClosePrice + ",'"
                        + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objIncrementalFileCCILCROMSScripInfo.ScripDetail.InstrumentStatus) + "',"
                        + objIncrementalFileCCILCROMSScripInfo.ScripDetail.LastUpdateTime + ",'"
                        + EscapeSingleQuote(CCommonFunctions.RemoveTrailingNullChar(objIncrementalFileCCILCROMSScripInfo.ScripDetail.SymbolType)) + "')";
                    
                    if ((int)enINFEED_INSTRUMENT_TYPE.INFEED_INSTRUMENT_CCILCROMS == objIncrementalFileCCILCROMSScripInfo.InfoFeedMsgHeader.InstrumentType)
                    {
                        // The insert names no columns. It places segment, 0, instrument type, 0,
                        // the header timestamp, a single space and 0 before the record values, so
                        // the table's column order must match this list.
                        m_strQueryString = "insert into CCILCROMSScripMaster values(" + (int)enINFEED_SEGMENT.INFEED_SEGMENT_CCILCROMS + ","
                         + 0 + "," + (int)enINFEED_INSTRUMENT_TYPE.INFEED_INSTRUMENT_CCILCROMS + ","
                         + 0 + "," + objIncrementalFileCCILCROMSScripInfo.InfoFeedMsgHeader.MsgTimeStamp + ","+ "' '," + 0 + "," + lstrInsertValues;
                    }
                    // The insert goes through the same query call as the selects, and the returned
                    // reader is only closed.
                    m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                    if (m_objDataReader != null)
                    {
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                    }

                }
                }
                finally
                {
                //Release the Allocated memory
                Marshal.FreeCoTaskMem(objIncrementalFileCCILCROMSScripInfoIntPtr);
                }
            }
            }
            finally
            {
            // The stream is closed on every path, including an exception inside the loop.
            objIncrementalFileFs.Close();
            }

            // 0 is returned after a complete pass, whatever number of records was inserted or
            // skipped.
            return 0;
        }
    }

}
