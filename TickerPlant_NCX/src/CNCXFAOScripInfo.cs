/*
 * Reads contract rows from the NCXFAOScripMaster table through the data layer and turns them into
 * scrip objects, linked lists, per-symbol sorted lists, and lists of symbols, expiries or strikes.
 * Each query method builds a query string, runs it, walks the reader to its end copying columns
 * into the target, then closes and disposes the reader. Two lookups keep state across calls:
 * GetNCXFAOScrip with an FT code caches found objects under a CreateKey string, and
 * GetNCXFAOScripMasterFileInfo fills a per-symbol expiry table that
 * GetNCXFAOExpiryPositionForMktEye reads, so that loader must run first. Most methods return 0
 * whatever the query finds.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Data.OleDb;
using System.IO;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NCX
{
    /// <summary>
    /// Holds one query string, one reader and two tables per instance. The tables live as long as
    /// the instance, so a new instance starts with an empty cache and no expiry table.
    /// </summary>
    public class CNCXFAOScripInfo
    {
        /// <summary>
        /// Scratch text for the query being run; each method overwrites it before executing, so its
        /// value between calls means nothing.
        /// </summary>
        private string m_strQueryString = "";
        /// <summary>
        /// One reader shared by every query method: each assigns it, reads to the end, then closes
        /// and disposes it before returning. Because it is a single field, calls on the same
        /// instance must not overlap, or one method would read or close another's result.
        /// </summary>
        private OleDbDataReader m_objDataReader = null;
        /// <summary>
        /// Every query goes through ExecuteQuery on this data layer, and each result is cast to
        /// OleDbDataReader. ExecuteQuery must therefore return that type or null, since any other
        /// reader type would make the cast throw InvalidCastException.
        /// </summary>
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        /// <summary>
        /// Cache used only by GetNCXFAOScrip with an FT code, keyed by the CreateKey string built
        /// with segment 35 and type 1. Entries are added when a query finds rows and are not
        /// removed anywhere in this class.
        /// </summary>
        private Hashtable m_objScripInfoHashtable = new Hashtable();
        /// <summary>
        /// Maps a trimmed symbol to an ArrayList of int expiry dates, with one entry per FUTCUR row
        /// read by GetNCXFAOScripMasterFileInfo, duplicates included.
        /// GetNCXFAOExpiryPositionForMktEye sorts and searches these lists.
        /// </summary>
        private Hashtable m_objNCXFAOMktEyeExpirtHashTable = new Hashtable();

        /// <summary>
        /// Returns the largest nLstUTime in the table. It returns 0 when the reader is null or the
        /// aggregate is NULL, which is what an empty table gives. MAX yields a single row, so the
        /// loop body runs once.
        /// </summary>
        public int GetMaxLastUpdateTime()
        {
            int nMaxLastUpdatedTime = 0;
            m_strQueryString = "select max(nLstUTime) as maxtime from NCXFAOScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The NULL check is needed because GetInt32 throws on a DBNull value, and an
                    // empty table makes MAX return NULL.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        nMaxLastUpdatedTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return nMaxLastUpdatedTime;
        }

        /// <summary>
        /// Same steps as GetMaxLastUpdateTime, but for the smallest nLstUTime. An empty table or a
        /// missing reader also yields 0, so that result cannot be told apart from a stored minimum
        /// of 0.
        /// </summary>
        public int GetMinLastUpdateTime()
        {
            int nMinLastUpdatedTime = 0;
            m_strQueryString = "select min(nLstUTime) as mintime from NCXFAOScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                        nMinLastUpdatedTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return nMinLastUpdatedTime;
        }


        /// <summary>
        /// Builds a cache key by joining seven parts with '|': segment, instrument type, FT code,
        /// instrument text, expiry, strike and option text. The two byte arrays become text through
        /// RemoveTrailingNullChar. For example, segment 35, type 1, FT code 101, instrument reading
        /// FUTCUR, expiry 7, strike 50000 and option reading XX give "35|1|101|FUTCUR|7|50000|XX".
        /// The method returns 0, and the key comes back through the ref argument.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate,
                                      int f_nStrikePrice, byte[] f_btOptionType, ref string f_strKey)
        {
            f_strKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btInstrument) + '|' +
                       f_nExpiryDate.ToString() + '|' + f_nStrikePrice.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);
            return (0);
        }

        /// <summary>
        /// Loads the per-symbol expiry table. It logs a fatal error and returns -1 when
        /// CheckFileExists reports -1 for NCXFAOScripMaster. Otherwise it returns 0, even if the
        /// query yields no reader. The table is not cleared here, so a second call appends every
        /// expiry again and shifts the positions GetNCXFAOExpiryPositionForMktEye reports.
        /// </summary>
        public short GetNCXFAOScripMasterFileInfo()
        {
            string sQueryString = "";
            string sSymbol = "";
            int nExpiryDate = 0;
            if (-1 == CCommonFunctions.CheckFileExists("NCXFAOScripMaster"))
            {
                CErrorLog.WriteLog("NCXScripInfo.cs", " InitializeScripMasterFileInfoForSymbolSearch : CheckFileExists()", "File doesn't exists.", (short)ErrorLevel.FATAL);
                return (-1);
            }

            sQueryString = "select sinstname,ssymbol,nexpdate from NCXFAOScripMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(sQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Symbol and expiry are read for every row, but only rows whose trimmed
                    // sinstname equals FUTCUR reach the table. The comparison is case-sensitive.
                    sSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("ssymbol")).ToString().Trim();
                    // GetInt32 throws if nexpdate is NULL, so one row without an expiry ends the
                    // load with an exception.
                    nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nexpdate"));
                    if ("FUTCUR" == m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sinstname")).ToString().Trim())
                    {
                        AddUpdateExpiryHashForMktEye(sSymbol, nExpiryDate);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return (0);
        }

        /// <summary>
        /// Appends one expiry to the symbol's list, creating the list the first time the symbol is
        /// seen. There is no duplicate check, so two rows with the same symbol and expiry leave two
        /// equal entries.
        /// </summary>
        private void AddUpdateExpiryHashForMktEye(string f_strSymbol, int f_nExpiryDate)
        {
            if (!m_objNCXFAOMktEyeExpirtHashTable.Contains(f_strSymbol))
            {
                ArrayList objArrayExpiryDates = new ArrayList();
                objArrayExpiryDates.Add(f_nExpiryDate);
                m_objNCXFAOMktEyeExpirtHashTable.Add(f_strSymbol, objArrayExpiryDates);
            }
            else
            {
                ArrayList objArrayExpiryDates = (ArrayList)m_objNCXFAOMktEyeExpirtHashTable[f_strSymbol];
                objArrayExpiryDates.Add(f_nExpiryDate);
            }
        }
        /// <summary>
        /// Finds one contract by FT code, instrument, expiry, strike and option type, checking the
        /// cache first. On a hit, the ref argument is replaced by the cached object. On a miss, the
        /// query fills the fields of the object the caller passed, so that object must be non-null
        /// with its byte arrays already allocated. Returns 0 when the contract was cached or at
        /// least one row matched, and -1 otherwise.
        /// </summary>
        public short GetNCXFAOScrip(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType,
                                    ref CTickerPlantNCXFAOScripInfo f_objTickerPlantNCXFAOScripInfo)
        {
            short nRetVal = (0);
            string sHashKey = "";

            // Segment 35 and instrument type 1 are fixed in the key, so keys differ only by the
            // five values the caller supplies.
            if (-1 == CreateKey(35, 1, f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref sHashKey))
            {
                CErrorLog.WriteLog("NCXScripInfo.cs", " GetNCXFAOScrip()", " CreateKey() Failed.", (short)ErrorLevel.FATAL);
                return (-1);
            }

            // The quote-handled text goes into the query, while the key above is built from the
            // raw arrays through RemoveTrailingNullChar. The key and the query text can therefore
            // differ for the same input.
            string sOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btOptionType);
            string sInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btInstrument);

            sOptionType = sOptionType.Trim();
            // A blank or N/A option type is replaced by XX before matching sOptType, so futures
            // are looked up under XX. For example, " N/A " trims to "N/A" and then becomes "XX".
            if ((sOptionType == "N/A") || (sOptionType == ""))
            {
                sOptionType = "XX";
            }

            // A hit skips the database entirely, so a row changed in the table is not seen for a
            // key already cached.
            if (m_objScripInfoHashtable.Contains(sHashKey))
            {
                nRetVal = 1;
                f_objTickerPlantNCXFAOScripInfo = (CTickerPlantNCXFAOScripInfo)m_objScripInfoHashtable[sHashKey];
            }
            else
            { 
                    // The instrument is matched with LIKE and no wildcard, which acts as equality
                    // unless the instrument text itself holds LIKE wildcard characters. Strike and
                    // expiry must match exactly.
                    m_strQueryString = "select nInstType,nFTCode, nToken, nAstToken, sInstName, sSymbol, nExpDate, nStkPrice, sOptType,cMktType,nPrcMulti, nConMulti, sRateUnit, nQuotSize, nTickSize,"
                      + "nFrzQty, nBasePrc, nLstUTime from NCXFAOScripMaster where nFTCode = " + f_nFTCode + "and nStkPrice = " + f_nStrikePrice + " and "
                      + " nExpDate = " + f_nExpiryDate + "  and (sOptType like '" + sOptionType + "'" + " or '' = '" + sOptionType + "') and sInstName like '" + sInstrument + "'";

                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                if (m_objDataReader != null)
                {
                    // Every matching row writes into the same object, so with several rows the
                    // last one's values win. Buffer.BlockCopy copies only the trimmed text's
                    // length into each preallocated array, and it throws if an array is shorter
                    // than that text.
                    while (m_objDataReader.Read())
                    {
                        f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)enuSegmentIndex.NCXFAOSEGMENT;
                        f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstType"));
                        f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nToken"));
                        f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nAssetToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAstToken"));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRateUnit")).ToString().Trim()), 0,
                                                                                                                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btRateUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRateUnit")).ToString().Trim().Length);
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0,
                                                                                                                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0,
                                                                                                                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                        f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0,
                                                                                                                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                        f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nPriceMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcMulti"));
                        f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                        f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nQuotationSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nQuotSize"));
                        f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                        f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nFreezeQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFrzQty"));
                        f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrc"));
                        f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUTime"));
                        nRetVal = 1;
                        // The object is cached on the first row. Later rows overwrite its fields,
                        // but the Contains check stops a second Add, which Hashtable would reject
                        // with an exception.
                        if (!m_objScripInfoHashtable.Contains(sHashKey))
                        {
                            m_objScripInfoHashtable.Add(sHashKey, f_objTickerPlantNCXFAOScripInfo);
                        }
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            // nRetVal is 1 after a cache hit or when the loop ran at least once. A null reader or
            // an empty result leaves it at 0, which gives -1.
            if (nRetVal == 1)
            {
                return (0);
            }
            else
            {
                return (-1);
            }
        }

        /// <summary>
        /// Builds a shorter key from segment, instrument type and FT code only. For example, 35, 1
        /// and 101 give "35|1|101". Returns 0 with the key in the ref argument.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strNCXFAOScripKey)
        {
            f_strNCXFAOScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return (0);
        }

        /// <summary>
        /// Runs GetNCXFAOAllInfoLinkList into a fresh list, then hands that list to the caller
        /// through the ref argument. The caller's previous list object is replaced, not appended
        /// to. Since that method only returns 0, the caller always gets the new list, which is
        /// empty when nothing matched or the reader was null.
        /// </summary>
        public short GetNCXFAOScrip(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objNCXFAOScripMasterLinkList)
        {
            CLINKLIST objFilteredLinkList = new CLINKLIST();
            if (-1 == GetNCXFAOAllInfoLinkList(f_objTickerPlantPortFolioInfo, objFilteredLinkList))
            {
                return (-1);
            }

            f_objNCXFAOScripMasterLinkList = objFilteredLinkList;
            return (0);
        }

        /// <summary>
        /// Appends one new scrip object per matching row to the given list, without clearing it
        /// first. The symbol is matched as a prefix, so code symbol ABC also matches ABCD. An
        /// expiry of 0 in the portfolio info turns the expiry test into 0 = 0, so all expiries
        /// match; any other value must match exactly. A blank or N/A option type becomes XX, as in
        /// the other lookups.
        /// </summary>
        public short GetNCXFAOAllInfoLinkList(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objFilteredLinkList)
        {
            string sCodeSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            int nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            string sInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);
            string sOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btOptionType);

            sOptionType = sOptionType.Trim();
            if ((sOptionType == "N/A") || (sOptionType == ""))
            {
                sOptionType = "XX";
            }

            int nStrikePrice = Convert.ToInt32(f_objTickerPlantPortFolioInfo.m_nStrikePrice * 10000);

            // Worked example: symbol ABC, expiry 0, option XX and instrument FUTCUR give sSymbol
            // like 'ABC%', (nExpDate = 0 or 0 = 0), sOptType like 'XX' and sInstName like
            // 'FUTCUR'. That selects every FUTCUR row with option XX whose symbol starts with ABC,
            // at any expiry.
            m_strQueryString = "select nInstType,nFTCode, nToken, nAstToken, sInstName, sSymbol, nExpDate, nStkPrice, sOptType,cMktType,nPrcMulti, nConMulti, sRateUnit, nQuotSize, nTickSize,"
                      + "nFrzQty, nBasePrc, nLstUTime from NCXFAOScripMaster where sSymbol like '" + sCodeSymbol + "%' and ( nExpDate = " + nExpiryDate + " or 0 = " + nExpiryDate + ")  and (sOptType like '" + sOptionType + "'" + " or '' = '" + sOptionType + "') and sInstName like '" + sInstrument + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // A new object per row keeps the nodes independent; reusing one object would
                    // make every node show the last row's values.
                    CTickerPlantNCXFAOScripInfo objNCXFAOScripMaster = new CTickerPlantNCXFAOScripInfo();

                    objNCXFAOScripMaster.m_objTickerPlantMsgHeader.m_nSegmentId = (int)enuSegmentIndex.NCXFAOSEGMENT;
                    objNCXFAOScripMaster.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstType"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRateUnit")).ToString().Trim()), 0,
                                                            objNCXFAOScripMaster.m_objTickerPlantScripDetail.m_btRateUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRateUnit")).ToString().Trim().Length);
                    objNCXFAOScripMaster.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    objNCXFAOScripMaster.m_objTickerPlantScripDetail.m_nToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nToken"));
                    objNCXFAOScripMaster.m_objTickerPlantScripDetail.m_nAssetToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAstToken"));
                    
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0,
                                                            objNCXFAOScripMaster.m_objTickerPlantScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0,
                                                            objNCXFAOScripMaster.m_objTickerPlantScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    objNCXFAOScripMaster.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    objNCXFAOScripMaster.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0,
                                                            objNCXFAOScripMaster.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    objNCXFAOScripMaster.m_objTickerPlantScripDetail.m_nPriceMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcMulti"));
                    objNCXFAOScripMaster.m_objTickerPlantScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                    objNCXFAOScripMaster.m_objTickerPlantScripDetail.m_nQuotationSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nQuotSize"));
                    objNCXFAOScripMaster.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    objNCXFAOScripMaster.m_objTickerPlantScripDetail.m_nFreezeQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFrzQty"));
                    objNCXFAOScripMaster.m_objTickerPlantScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrc"));
                    objNCXFAOScripMaster.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUTime"));
                    f_objFilteredLinkList.AddNode(objNCXFAOScripMaster);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return (0);
        }

        /// <summary>
        /// Appends each distinct trimmed symbol for the instrument to the caller's list. Entries
        /// already in the list are kept, and new ones equal to them are skipped. Returns 0 once the
        /// reader is done or absent.
        /// </summary>
        public short GetNCXFAOSymbolforQuickWatch(string f_strInstrument, ref ArrayList f_strSymbolArrayList)
        {
            string sInstrument = "";
            sInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);

            m_strQueryString = "select  sSymbol  from NCXFAOScripMaster where sInstName like '" + sInstrument + "'";
            string sSymbol = "";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // GetString needs sSymbol to be a non-NULL text column, otherwise it throws
                    // and the remaining rows are not read.
                    sSymbol = m_objDataReader.GetString(m_objDataReader.GetOrdinal("sSymbol")).Trim();
                    // ArrayList.Contains compares strings by value, so each symbol appears once
                    // however many contracts share it.
                    if (!f_strSymbolArrayList.Contains(sSymbol))
                    {
                        f_strSymbolArrayList.Add(sSymbol);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }


            return (0);
        }

        /// <summary>
        /// Sorts the symbol's expiry list ascending in place, then returns the zero-based position
        /// of the expiry. Returns -1 when the symbol was never loaded or the expiry is not in the
        /// list. For example, a list filled as 300, 100, 200 sorts to 100, 200, 300, and expiry 200
        /// gives 1. A list of 100, 100, 200 gives 2 for expiry 200, because duplicates count.
        /// </summary>
        public int GetNCXFAOExpiryPositionForMktEye(string f_strSymbol, int f_nExpirydate)
        {
            int nPosition = 0;
            ArrayList objArrayExpiryDates = (ArrayList)m_objNCXFAOMktEyeExpirtHashTable[f_strSymbol];
            if (objArrayExpiryDates == null)
                return -1;
            // Sorting changes the stored list itself, so entries appended later by the loader stay
            // unsorted until the next call sorts again.
            objArrayExpiryDates.Sort();
            // IndexOf compares boxed ints by value and returns the first match, or -1 when the
            // expiry is absent.
            nPosition = objArrayExpiryDates.IndexOf(f_nExpirydate);
            return nPosition;
        }

        /// <summary>
        /// Appends each distinct expiry for an FT code and instrument to the caller's list, in the
        /// order the reader returns rows; nothing is sorted here. Returns 0 even when the reader is
        /// null.
        /// </summary>
        public short GetExpiryDates(int f_nFTCode, string f_strInstrument, ref ArrayList f_strArraylistExpiryDates)
        {
            string sInstrument = "";
            sInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);


            m_strQueryString = "select  nExpDate  from NCXFAOScripMaster where nFTCode = " + f_nFTCode + " and sInstName like '" + sInstrument + "'";
            int ExpDate = 0;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // A NULL nExpDate makes GetInt32 throw and stops the read.
                    ExpDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    // Values are stored as boxed ints, so Contains finds an equal expiry already
                    // in the list, including one the caller put there.
                    if (!f_strArraylistExpiryDates.Contains(ExpDate))
                    {
                        f_strArraylistExpiryDates.Add(ExpDate);
                    }
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (0);
        }

        /// <summary>
        /// Like the FT-code overload, but filters by symbol prefix, option type and instrument
        /// instead of FT code. A blank or N/A option type becomes XX. Distinct expiries are
        /// appended to the caller's list without clearing or sorting it.
        /// </summary>
        public short GetExpiryDates(string f_strInstrumentName, string f_strSymbol, string f_strOptionType, bool f_bExactmatch, ref ArrayList f_strArraylistExpiryDates)
        {
            string sSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            string sInstrumentName = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrumentName);
            string sOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);

            sOptionType = sOptionType.Trim();
            if ((sOptionType == "N/A") || (sOptionType == ""))
            {
                sOptionType = "XX";
            }

            m_strQueryString = "select  nExpDate  from NCXFAOScripMaster where sSymbol like '" + sSymbol + "%' and (sOptType like '" + sOptionType + "'" + " or '' = '" + sOptionType + "') and sInstName like '" + sInstrumentName + "'";
            int ExpDate = 0;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    ExpDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    if (!f_strArraylistExpiryDates.Contains(ExpDate))
                    {
                        f_strArraylistExpiryDates.Add(ExpDate);
                    }
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }

        /// <summary>
        /// Fills the caller's table with FT code text as key and trimmed symbol as value, for every
        /// row of the instrument. Returns 0 whether or not rows were found.
        /// </summary>
        public short GetNCXSymbolForOptionChain(string f_strInstrument, ref Hashtable f_strSymbol)
        {
            string sInstrument = "";
            sInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);


            m_strQueryString = "select  sSymbol , nftcode as FTCode   from NCXFAOScripMaster where sInstName like '" + sInstrument + "'";
            string sSymbol = "";
            string sFtCode = "";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    sSymbol = m_objDataReader.GetString(m_objDataReader.GetOrdinal("sSymbol")).Trim();
                    // The FT code is read through GetValue and ToString, so the key is a string
                    // whatever numeric type the column has.
                    sFtCode = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("FTCode")).ToString().Trim();
                    // The first row seen for an FT code wins, and later ones are skipped so
                    // Hashtable.Add does not throw on a duplicate key. Keys present before the
                    // call are kept and also block new rows with the same code.
                    if (!f_strSymbol.Contains(sFtCode))
                    {
                        f_strSymbol.Add(sFtCode, sSymbol);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }


            return (0);
        }

        /// <summary>
        /// Collects distinct expiries for a symbol prefix and instrument with no option-type
        /// filter, so futures and every option type under that prefix contribute. Results are
        /// appended to the caller's list unsorted.
        /// </summary>
        public short GetNCXFutureExpiryDateForOptionChain(string f_strInstrumentName, string f_strSymbol, ref ArrayList f_strExpiry)
        {
            string sSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            string sInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrumentName);
            m_strQueryString = "select  nExpDate  from NCXFAOScripMaster where sSymbol like '" + sSymbol + "%' and sInstName like '" + sInstrument + "'";
            int ExpDate = 0;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    ExpDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    if (!f_strExpiry.Contains(ExpDate))
                    {
                        f_strExpiry.Add(ExpDate);
                    }
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (0);
        }

        /// <summary>
        /// Uses the same filter as the symbol-based GetExpiryDates: symbol prefix, instrument and
        /// option type, with blank or N/A mapped to XX. Distinct expiries are appended to the
        /// caller's list unsorted.
        /// </summary>
        public short GetNCXExpiryDateForOptionChain(string f_strInstrumentName, string f_strSymbol, string f_strOptionType, ref ArrayList f_strExpiry)
        {
            string sSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            string sInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrumentName);
            string sOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);

            sOptionType = sOptionType.Trim();
            if ((sOptionType == "N/A") || (sOptionType == ""))
            {
                sOptionType = "XX";
            }

            m_strQueryString = "select  nExpDate  from NCXFAOScripMaster where sSymbol like '" + sSymbol + "%' and (sOptType like '" + sOptionType + "'" + " or '' = '" + sOptionType + "') and sInstName like '" + sInstrument + "'";
            int ExpDate = 0;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    ExpDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    if (!f_strExpiry.Contains(ExpDate))
                    {
                        f_strExpiry.Add(ExpDate);
                    }
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }

        /// <summary>
        /// Fills the caller's object from rows matching a symbol prefix, exact expiry, option type
        /// and instrument, with the strike given as text. Returns 0 in every finished case, so the
        /// result does not show whether anything matched. When no row matches, the object keeps its
        /// earlier contents.
        /// </summary>
        public short GetNCXFAOScrip(string f_strSymbol, int f_nExpiryDate, string f_strInstrument, string f_strOptionType, string f_strStrikePrice,
                                    ref CTickerPlantNCXFAOScripInfo f_objTickerPlantNCXFAOScripInfo)
        {
            string sOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            string sInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            string sSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);

            sOptionType = sOptionType.Trim();
            if ((sOptionType == "N/A") || (sOptionType == ""))
            {
                sOptionType = "XX";
            }
            double nStrikePrice = 0;
            if (f_strStrikePrice.Trim() != "")
            {
                nStrikePrice = Convert.ToDouble(f_strStrikePrice);
            }

            m_strQueryString = "select nInstType,nFTCode, nToken, nAstToken, sInstName, sSymbol, nExpDate, nStkPrice, sOptType,cMktType,nPrcMulti, nConMulti, sRateUnit, nQuotSize, nTickSize,"
                      + "nFrzQty, nBasePrc, nLstUTime from NCXFAOScripMaster where sSymbol like '" + sSymbol + "%' and (nStkPrice = " + nStrikePrice + " or 0 = " + nStrikePrice + ") and "
                      + " nExpDate = " + f_nExpiryDate + "  and (sOptType like '" + sOptionType + "'" + " or '' = '" + sOptionType + "') and sInstName like '" + sInstrument + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                // With several rows, such as one strike across many symbols sharing the prefix,
                // each row overwrites the object, and the last row read is what the caller gets.
                while (m_objDataReader.Read())
                {
                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)enuSegmentIndex.NCXFAOSEGMENT;
                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstType"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRateUnit")).ToString().Trim()), 0,
                                                                                                            f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btRateUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRateUnit")).ToString().Trim().Length);
                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nToken"));
                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nAssetToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAstToken"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0,
                                                                                                            f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0,
                                                                                                            f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0,
                                                                                                            f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nPriceMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcMulti"));
                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nQuotationSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nQuotSize"));
                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nFreezeQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFrzQty"));
                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrc"));
                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUTime"));

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return (0);
        }

        /// <summary>
        /// Uses the same filter and field filling as the text-strike GetNCXFAOScrip. The target
        /// arrives by value rather than by ref. Returns 0 whether or not a row matched.
        /// </summary>
        public short GetNCXFAOScripforQuickWatch(string f_strSymbol, string f_strInstrument, string f_strOptionType, string f_strStrikePrice, int f_nExpiryDate,
                                    CTickerPlantNCXFAOScripInfo f_objTickerPlantNCXFAOScripInfo)
        {
            string sOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            string sInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            string sSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);

            sOptionType = sOptionType.Trim();
            if ((sOptionType == "N/A") || (sOptionType == ""))
            {
                sOptionType = "XX";
            }
            double nStrikePrice = 0;
            if (f_strStrikePrice.Trim() != "")
            {
                nStrikePrice = Convert.ToDouble(f_strStrikePrice);
            }
            CLINKLIST objLinkListInfo = new CLINKLIST();

            m_strQueryString = "select nInstType,nFTCode, nToken, nAstToken, sInstName, sSymbol, nExpDate, nStkPrice, sOptType,cMktType,nPrcMulti, nConMulti, sRateUnit, nQuotSize, nTickSize,"
                      + "nFrzQty, nBasePrc, nLstUTime from NCXFAOScripMaster where sSymbol like '" + sSymbol + "%' and (nStkPrice = " + nStrikePrice + " or 0 = " + nStrikePrice + ") and "
                      + " nExpDate = " + f_nExpiryDate + "  and (sOptType like '" + sOptionType + "'" + " or '' = '" + sOptionType + "') and sInstName like '" + sInstrument + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);




            if (m_objDataReader != null)
            {
                // Each row overwrites the same target, so the last match wins. BlockCopy needs the
                // target's byte arrays to be at least as long as each trimmed text.
                while (m_objDataReader.Read())
                {
                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)enuSegmentIndex.NCXFAOSEGMENT;
                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstType"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRateUnit")).ToString().Trim()), 0,
                                                                                                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btRateUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRateUnit")).ToString().Trim().Length);
                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nToken"));
                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nAssetToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAstToken"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0,
                                                                                                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0,
                                                                                                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0,
                                                                                                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nPriceMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcMulti"));
                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nQuotationSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nQuotSize"));
                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nFreezeQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFrzQty"));
                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrc"));
                    f_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUTime"));

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return (0);
        }

        /// <summary>
        /// Returns 0 when the size is a whole multiple of the marshalled size of
        /// tagInfoFeedNCXFAOScripInfo, otherwise -1. With a record size of 100 bytes, 300 passes
        /// and 250 fails. A size of 0 also passes, since 0 % n is 0. The check only shows that the
        /// length splits into whole records, not that their content is valid.
        /// </summary>
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            if ((f_nFileSize % Marshal.SizeOf(typeof(tagInfoFeedNCXFAOScripInfo))) == 0)
            {
                return (0);
            }
            else
            {
                return (-1);
            }
        }

        /// <summary>
        /// Appends one new scrip object for every row of the table to the given list, without
        /// clearing it first, so two calls add every contract twice. Returns 0 even when the query
        /// yields no reader. A NULL in any integer or double column makes its Get call throw and
        /// ends the load.
        /// </summary>
        public short GetNCXFAOScripInfo(CLINKLIST f_objLinkListNCXFAOScripMaster)
        {
            m_strQueryString = "select * from NCXFAOScripMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    CTickerPlantNCXFAOScripInfo objNSEFASOScripMaster = new CTickerPlantNCXFAOScripInfo();
                    
                    objNSEFASOScripMaster.m_objTickerPlantMsgHeader.m_nSegmentId = (int)enuSegmentIndex.NCXFAOSEGMENT;
                    objNSEFASOScripMaster.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstType"));
                    objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nToken"));
                    objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nAssetToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAstToken"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0,
                                                                                objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0,
                                                                                objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0,
                                                                                objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nPriceMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcMulti"));
                    objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                    objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nQuotationSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nQuotSize"));
                    objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nFreezeQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFrzQty"));
                    objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrc"));
                    objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUTime"));
                    f_objLinkListNCXFAOScripMaster.AddNode(objNSEFASOScripMaster);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return (0);
        }

        /// <summary>
        /// Fills quote details for one contract found by FT code, expiry, option type and
        /// instrument. A strike of 0 matches any strike through the 0 = 0 branch. Tick size comes
        /// from nTickSize and market lot from nQuotSize. The same sRateUnit text is copied into the
        /// price quote, trading and delivery unit buffers. With several matches the last row's
        /// values remain; with none the target is unchanged. Returns 0 either way.
        /// </summary>
        public short GetNCXFAOGetQuoteScripDataInfo(int f_nFTCode, string f_strInstrument, int f_nExpiryDate, int f_nStrikePrice, string f_strOptionType,
                                      ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {


            string sOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            string sInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);

            sOptionType = sOptionType.Trim();
            if ((sOptionType == "N/A") || (sOptionType == ""))
            {
                sOptionType = "XX";
            }

            m_strQueryString = "select * from NCXFAOScripMaster where nFTCode = " + f_nFTCode + "and (nStkPrice = " + f_nStrikePrice + " or 0 = " + f_nStrikePrice + ") and "
                                      + " nExpDate = " + f_nExpiryDate + "  and (sOptType like '" + sOptionType + "'" + " or '' = '" + sOptionType + "') and sInstName like '" + sInstrument + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_objGetQuoteScripDataInfo.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    f_objGetQuoteScripDataInfo.m_nMarketLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nQuotSize"));

                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0,
                                                                                                            f_objGetQuoteScripDataInfo.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRateUnit")).ToString().Trim()), 0,
                                                                                                            f_objGetQuoteScripDataInfo.m_btPriceQuoteUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRateUnit")).ToString().Trim().Length);
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRateUnit")).ToString().Trim()), 0,
                                                                                                            f_objGetQuoteScripDataInfo.m_btTradingUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRateUnit")).ToString().Trim().Length);
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRateUnit")).ToString().Trim()), 0,
                                                                                                            f_objGetQuoteScripDataInfo.m_btDeliveryUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRateUnit")).ToString().Trim().Length);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return (0);
        }

        /// <summary>
        /// Returns every contract of an instrument, grouped by symbol, with each group added as one
        /// node of the caller's list. The nodes are SortedList objects, not scrip objects. For
        /// example, rows ABC expiry 3, ABC expiry 1 and XYZ expiry 2 give two nodes: ABC holding 1
        /// then 3, and XYZ holding 2. Here the instrument is matched with = rather than LIKE.
        /// </summary>
        public short GetContractTypeRecords(string f_strInstrumentName, ref CLINKLIST f_objLinkListNCXFAOScripMaster)
        {
            SortedList<int, CTickerPlantNCXFAOScripInfo> objSortedList = new SortedList<int, CTickerPlantNCXFAOScripInfo>();
            Hashtable objHashtable = new Hashtable();
            CTickerPlantNCXFAOScripInfo objNSEFASOScripMaster;
            string sInstrumentName = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrumentName);

            m_strQueryString = "select * from NCXFAOScripMaster WHERE sInstName = '" + sInstrumentName + "'";
            string sSymbol = "";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    objNSEFASOScripMaster = new CTickerPlantNCXFAOScripInfo();
                    objNSEFASOScripMaster.m_objTickerPlantMsgHeader.m_nSegmentId = (int)enuSegmentIndex.NCXFAOSEGMENT;
                    objNSEFASOScripMaster.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstType"));
                    objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nToken"));
                    objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nAssetToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAstToken"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0,
                                                                                objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0,
                                                                                objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0,
                                                                                objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nPriceMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcMulti"));
                    objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                    objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nQuotationSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nQuotSize"));
                    objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nFreezeQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFrzQty"));
                    objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrc"));
                    objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUTime"));

                    if (objNSEFASOScripMaster != null)
                    {
                        // The grouping key is the symbol read back from the byte array just
                        // filled, so it is the trimmed text as stored in m_btSymbol.
                        sSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_btSymbol);
                        // Rows are grouped by symbol into a SortedList keyed by expiry, so each
                        // group comes out in ascending expiry order. A later row of the same
                        // symbol and expiry is not added, as SortedList.Add would throw on it.
                        if (objHashtable.Contains(sSymbol))
                        {
                            objSortedList = new SortedList<int, CTickerPlantNCXFAOScripInfo>();
                            objSortedList = (SortedList<int, CTickerPlantNCXFAOScripInfo>)objHashtable[sSymbol];
                            if (!objSortedList.ContainsKey(objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nExpiryDate))
                            {
                                objSortedList.Add(objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nExpiryDate, objNSEFASOScripMaster);
                            }
                            objHashtable[sSymbol] = objSortedList;
                        }
                        else
                        {
                            objSortedList = new SortedList<int, CTickerPlantNCXFAOScripInfo>();
                            objSortedList.Add(objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nExpiryDate, objNSEFASOScripMaster);
                            objHashtable[sSymbol] = objSortedList;
                        }
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // The list is cleared only after the query has been read. If reading throws before
            // this point, the caller's old nodes remain.
            f_objLinkListNCXFAOScripMaster.DeleteAllNodes();
            // Hashtable enumeration order is not defined, so the symbol groups are not in
            // alphabetical order and can come out in a different order between runs.
            IDictionaryEnumerator objIDictionaryEnumerator = objHashtable.GetEnumerator();

            while (objIDictionaryEnumerator.MoveNext())
            {
                f_objLinkListNCXFAOScripMaster.AddNode(objIDictionaryEnumerator.Value);
            }

            return (0);
        }

        /// <summary>
        /// Finds the symbol for an FT code among rows with option type XX. It reads
        /// NCXIRDScripMaster when the instrument is FUTIRT or FUTIRD, and NCXFAOScripMaster
        /// otherwise. With several distinct symbols the last one read is returned; with none, the
        /// ref argument keeps its value. Returns 0 in both cases.
        /// </summary>
        public short GetNSECURSymbolforShortcutChart(int f_nFTCode, string f_strInstrument, ref string f_strSymbolInfo)
        {
            string strDBTablename = "";
            string sQuery = "";
            string sInstrument = f_strInstrument;
            // The switch compares the caller's string as given. Text with trailing null characters
            // or spaces therefore goes to the default table, even when it names one of the two
            // cases.
            switch (sInstrument)
            {
                case "FUTIRT":
                case "FUTIRD":
                    strDBTablename = "NCXIRDScripMaster";
                    break;
                default:
                    strDBTablename = "NCXFAOScripMaster";
                    break;
            }

            string sOptionType = "'XX'";
            string sSymbol = "";
            sQuery = "select distinct( ssymbol) as Symbol from " + strDBTablename + " where nftcode  = " + f_nFTCode
                          + " and sopttype = " + sOptionType + " and sinstname  = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(sInstrument) + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(sQuery);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Each row overwrites the result, so only the final row's symbol survives the
                    // loop.
                    sSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("Symbol")).ToString().Trim();
                    f_strSymbolInfo = sSymbol;

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }


            return (0);
        }

        /// <summary>
        /// Groups FUTCUR rows whose symbol starts with the given text into per-symbol SortedLists
        /// keyed by expiry. Each group is appended as one node to the caller's list, which is not
        /// cleared first. Only rows whose nInstType equals enuInstType.FUTURESTOCK are grouped;
        /// rows of other types are read and dropped. The instrument is fixed, so no caller value
        /// chooses it.
        /// </summary>
        public short GetContractTypeRecordsWithSymbol(string f_strSymbol, bool f_bExactmatch, ref CLINKLIST f_objLinkListNCXFAOScripMaster)
        {
            string sSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            SortedList<int, CTickerPlantNCXFAOScripInfo> objSortedList = new SortedList<int, CTickerPlantNCXFAOScripInfo>();
            Hashtable objHashtable = new Hashtable();
            CTickerPlantNCXFAOScripInfo objNSEFASOScripMaster;
            int nInstrumentType;
            string sInstrument = "FUTCUR";


            m_strQueryString = "select * from NCXFAOScripMaster  where  sSymbol like '" + sSymbol + "%' and sInstName like '" + sInstrument + "'";


            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    objNSEFASOScripMaster = new CTickerPlantNCXFAOScripInfo();

                    objNSEFASOScripMaster.m_objTickerPlantMsgHeader.m_nSegmentId = (int)enuSegmentIndex.NCXFAOSEGMENT;
                    objNSEFASOScripMaster.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstType"));
                    // Any exception while reading or grouping a row is caught, and that row is
                    // skipped. For example, a second row with the same symbol and expiry makes
                    // SortedList.Add throw, so the first row for that expiry is the one kept.
                    try
                    {
                        objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nToken"));
                        objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nAssetToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAstToken"));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0,
                                                                                    objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0,
                                                                                    objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRateUnit")).ToString().Trim()), 0,
                                                                                    objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_btRateUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRateUnit")).ToString().Trim().Length);
                        objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                        objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                        Buffer.BlockCopy(ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0,
                                                                                    objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                        objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nPriceMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcMulti"));
                        objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                        objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nQuotationSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nQuotSize"));
                        objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                        objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nFreezeQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFrzQty"));
                        objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrc"));
                        objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUTime"));
                        if (objNSEFASOScripMaster != null)
                        {
                            // Unlike GetContractTypeRecords, the group key here comes from
                            // RemoveTrailingNullChar. It also reuses sSymbol, which no longer
                            // holds the search prefix after this line; the query has already been
                            // built, so the prefix is not needed again.
                            sSymbol = CCommonFunctions.RemoveTrailingNullChar(objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_btSymbol);
                            nInstrumentType = objNSEFASOScripMaster.m_objTickerPlantMsgHeader.m_nInstrumentType;
                            switch (nInstrumentType)
                            {
                                case (int)enuInstType.FUTURESTOCK:
                                    if (objHashtable.Contains(sSymbol))
                                    {
                                        objSortedList = new SortedList<int, CTickerPlantNCXFAOScripInfo>();
                                        objSortedList = (SortedList<int, CTickerPlantNCXFAOScripInfo>)objHashtable[sSymbol];
                                        objSortedList.Add(objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nExpiryDate, objNSEFASOScripMaster);
                                        objHashtable[sSymbol] = objSortedList;
                                    }
                                    else
                                    {
                                        objSortedList = new SortedList<int, CTickerPlantNCXFAOScripInfo>();
                                        objSortedList.Add(objNSEFASOScripMaster.m_objTickerPlantScripDetail.m_nExpiryDate, objNSEFASOScripMaster);
                                        objHashtable[sSymbol] = objSortedList;
                                    }
                                    break;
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
            // As in GetContractTypeRecords, the groups follow Hashtable enumeration and have no
            // defined order.
            IDictionaryEnumerator objIDictionaryEnumerator = objHashtable.GetEnumerator();

            while (objIDictionaryEnumerator.MoveNext())
            {
                f_objLinkListNCXFAOScripMaster.AddNode(objIDictionaryEnumerator.Value);
            }

            return (0);
        }

        /// <summary>
        /// Appends each distinct raw nStkPrice for a symbol prefix, exact expiry, option type and
        /// instrument to the caller's list. Values are added in reader order, with no sorting or
        /// scaling. A blank or N/A option type becomes XX, so futures give their stored strike
        /// values. Returns 0 whatever is found.
        /// </summary>
        public short GetNCXFAOStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nExpiryDate,
                                   ref ArrayList f_nArrayStrikePrices)
        {
            string sSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            string sInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            string sOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);

            sOptionType = sOptionType.Trim();
            if ((sOptionType == "N/A") || (sOptionType == ""))
            {
                sOptionType = "XX";
            }

            int nStrikePrice = 0;

            m_strQueryString = "select nStkPrice from NCXFAOScripMaster where sSymbol like '" + sSymbol + "%' and "
                           + " nExpDate = " + f_nExpiryDate + "  and (sOptType like '" + sOptionType + "'" + " or '' = '" + sOptionType + "') and sInstName like '" + sInstrument + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // GetInt32 throws on a NULL strike, which ends the read. Otherwise, Contains
                    // on boxed ints keeps each stored strike once.
                    nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    if (!f_nArrayStrikePrices.Contains(nStrikePrice))
                    {
                        f_nArrayStrikePrices.Add(nStrikePrice);

                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return (0);
        }
        /// <summary>
        /// Returns display strikes as two items appended to the caller's list: first an ArrayList
        /// of scaled strikes in ascending order, then a Hashtable mapping each scaled strike back
        /// to its stored value. Items already in the caller's list come before these two, so the
        /// caller must read from the right positions. The pair is appended even when no row
        /// matched, as an empty list and an empty table.
        /// </summary>
        public short GetNCXFAOStrikePriceForQuickWatch(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nExpiryDate,
                                   ref ArrayList f_nArrayStrikePrices)
        {
            ArrayList objStrikePriceArr = new ArrayList();
            Hashtable objHashTableStrikePrice = new Hashtable();
            double dStrikePrice = 0;
            double nStrike = 0;
            string sSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            string sInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            string sOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);

            sOptionType = sOptionType.Trim();
            if ((sOptionType == "N/A") || (sOptionType == ""))
            {
                sOptionType = "XX";
            }

            m_strQueryString = "select nStkPrice from NCXFAOScripMaster where sSymbol like '" + sSymbol + "%' and "
                           + " nExpDate = " + f_nExpiryDate + "  and (sOptType like '" + sOptionType + "'" + " or '' = '" + sOptionType + "') and sInstName like '" + sInstrument + "' order by nStkPrice";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    dStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    // Stored strikes are divided by 10000 and rounded to two places. For example,
                    // 125000 gives 12.5, and 125049 gives 12.5049, which rounds to 12.5. Both then
                    // share one display value, and only the first raw value read, the lower one
                    // given the ordering, is kept in the table.
                    nStrike = Math.Round(dStrikePrice * 0.0001, 2);
                    // The table is keyed by the same doubles as the list, so this Contains test
                    // also stops Hashtable.Add from meeting a duplicate key.
                    if (!objStrikePriceArr.Contains(nStrike))
                    {
                        objStrikePriceArr.Add(nStrike);
                        objHashTableStrikePrice.Add(nStrike, dStrikePrice);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            f_nArrayStrikePrices.Add(objStrikePriceArr);
            f_nArrayStrikePrices.Add(objHashTableStrikePrice);
            return (0);

        }





    }
}
