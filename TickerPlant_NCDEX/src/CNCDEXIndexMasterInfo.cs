/*
 * Reads NCDEX index records from the NCDEXIndexMaster table through the shared CDataLayer and
 * hands them out in several shapes: symbol-search entries, single records found by FTCode or by
 * name prefix, linked lists of records, and lists of names by instrument type. Each method builds
 * its SQL text, runs it through the data layer, walks the returned OleDbDataReader, then closes
 * and disposes it. The reader lives in one field shared by all methods, so a call that starts
 * before another finishes would replace it. Records found by FTCode are cached under the
 * "segment|instrument|FTCode" key from CreateKey. Each key and header built here uses segment 9.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
     public class CNCDEXIndexMasterInfo
    {
        /// <summary>
        /// Holds the SQL text of the last query; each method overwrites it before running a query.
        /// </summary>
        private string m_strQueryString = "";
        /// <summary>
        /// Taken from CDataLayer.DataLayer when the object is created; every query of this class
        /// goes through it.
        /// </summary>
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer ;
        /// <summary>
        /// Reassigned by each method and closed and disposed before that method returns, on the
        /// early-return paths as well.
        /// </summary>
        private OleDbDataReader m_objDataReader;
        /// <summary>
        /// Maps a CreateKey string to a CTickerPlantNCDEXIndexMasterInfo. It is filled only by the
        /// FTCode overload of GetNCDEXIndexMasterRecord.
        /// </summary>
        private Hashtable m_objScripInfoHashtable = new Hashtable();

        public CNCDEXIndexMasterInfo()
        {
           
        }

        /// <summary>
        /// Adds one symbol-search entry per index row to the shared commodity symbol list. The file
        /// is only checked for existence, and the rows come from the database. Returns -1 if the
        /// file is missing or a key cannot be built. Otherwise it returns 0, including when the
        /// query gives no reader.
        /// </summary>
        public short InitializeNCDEXIndexMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            if (-1 == CCommonFunctions.CheckFileExists(f_strFileName))
            {
                CErrorLog.WriteLog("NCDEXIndexMasterInfo.cs", " InitializeNCDEXIndexMasterFileInfoForSymbolSearch()" , "File does not exists", (short)CErrorCodes.SEED_ERROR_INFO);
                return -1;
            }
            string strKey = "";
            string strSymb = "";
            string strSymbol= "";
            int nFTcode = 0;
            int nInstrumentType = 0;
            //Load Index from Database

          
            m_strQueryString = "select nFTCode,nInstType, sIndxName,nLstUpdTim from NCDEXIndexMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    nFTcode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));                   
                    strSymb = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxName")).ToString().Trim();
                    nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstType"));
                    // The key uses segment 9 and the row's instrument type and FTCode, the same
                    // form that GetNCDEXIndexMasterRecord looks up.
                    if (-1 == CreateKey(9,
                                   nInstrumentType,
                                   nFTcode,
                                   ref strKey))
                    {
                        CErrorLog.WriteLog("NCDEXIndexMasterInfo.cs", " CreateKey()" , "CreateKey failed", (short)CErrorCodes.SEED_ERROR_INFO);
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                        return -1;
                    }

                    // The display name is the trimmed index name plus ".NCDEX", so a name "ABC"
                    // becomes "ABC.NCDEX".
                    strSymbol = strSymb + "." + "NCDEX";
                    // Nothing is added when the name is empty or when the shared list has not been
                    // created.
                    if (CCommonFunctions.m_objSymbolDescrAllCommodity != null && strSymb != "")
                    {
                        // The stored value is the key, then "@@", then the numeric value of
                        // SYM_SRC_NCDEX.
                        CCommonFunctions.m_objSymbolDescrAllCommodity.AddOrUpdateNode(strSymbol, strKey + "@@" + (short)CCommonConstants.SYMBOLLIST_LIST_COMMODITY.SYM_SRC_NCDEX);    //2
                    }

                }

                m_objDataReader.Close();
                m_objDataReader.Dispose() ;
            }

            return 0;
        }

        /// <summary>
        /// Returns the largest nLstUpdTim in the table. It returns 0 when the table is empty or
        /// when the query gives no reader.
        /// </summary>
        public Int32 GetMaxLastUpdateTime()
        {
            Int32 nMaxLastUpdateTime = 0;
            m_strQueryString = "select max(nLstUpdTim) as maxtime from NCDEXIndexMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // MAX over an empty table yields one row holding NULL; that row is skipped, so
                    // the result stays 0.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                    {
                        nMaxLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                    }
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return nMaxLastUpdateTime;
        }

        /// <summary>
        /// Joins segment, instrument type and FTCode with '|', so segment 9, type 2 and FTCode 1001
        /// give "9|2|1001". It has no failure path and returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId,
                                     int f_nInstrumentType,
                                     int f_nFTCode,
                                     ref string f_strNCDEXIndexIndexKey)
        {
            
            f_strNCDEXIndexIndexKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();

            return 0;
        }

        /// <summary>
        /// Fills the caller's object for one index. It uses the cache when the key is present, or
        /// else reads the database by FTCode and caches what it filled. An FTCode of 0 is rejected
        /// at once. Returns 0 when the index is found and -1 otherwise.
        /// </summary>
        public short GetNCDEXIndexMasterRecord(int f_nSegmentId,
                                            int f_nInstrumenttype,
                                            int f_nFTCode, 
                                            ref CTickerPlantNCDEXIndexMasterInfo f_objTickerPlantNCDEXIndexMasterInfo)
        {
            short nRetVal = 0;
            string strKey = "";

            if (0 == f_nFTCode)
            {
                CErrorLog.WriteLog("NCDEXIndexMasterInfo.cs", " GetNCDEXIndexMasterRecord()", "FTCode Zero Found ", (short)CErrorCodes.SEED_ERROR_INFO);
                return -1;
            }
            if (-1 == CreateKey(9,
                               f_nInstrumenttype,
                               f_nFTCode,
                               ref strKey))
            {
                CErrorLog.WriteLog("NCDEXIndexMasterInfo.cs", " CreateKey()", "CreateKey failed", (short)CErrorCodes.SEED_ERROR_INFO);
                return -1;
            }
            // On a cache hit, the cached entry is assigned to the caller's ref argument and no
            // query runs.
            if (m_objScripInfoHashtable.Contains(strKey))
            {
                nRetVal = (short)TickerPlant_Common.CStoreEODConstants.NCDEX_INDEXFOUND;
                f_objTickerPlantNCDEXIndexMasterInfo = (CTickerPlantNCDEXIndexMasterInfo)m_objScripInfoHashtable[strKey];
            }
            else
            {
                //Load Scrip from Database
                m_strQueryString = "select nFTCode,nInstType, sIndxName,nLstUpdTim from NCDEXIndexMaster" +
                                   " where nFTCode = " + f_nFTCode;

                // The WHERE clause matches FTCode alone. The stored instrument type comes from the
                // row, while the cache key uses the instrument type the caller passed.
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        // The caller's object is filled in place and then added to the cache under
                        // strKey.
                        f_objTickerPlantNCDEXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 9;
                        f_objTickerPlantNCDEXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstType"));
                        f_objTickerPlantNCDEXIndexMasterInfo.m_objNCDEXIndexMasterRecord.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        // The trimmed name is ASCII-encoded and copied to the start of the name
                        // buffer; bytes past its length are left as they were.
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxName")).ToString().Trim()), 0,
                                f_objTickerPlantNCDEXIndexMasterInfo.m_objNCDEXIndexMasterRecord.m_btNCDEXIndexName, 0,
                                m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxName")).ToString().Trim().Length);
                        f_objTickerPlantNCDEXIndexMasterInfo.m_objNCDEXIndexMasterRecord.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                        nRetVal = (short)CStoreEODConstants.NCDEX_INDEXFOUND;

                        //Add to the Index Hash table
                        m_objScripInfoHashtable.Add(strKey, f_objTickerPlantNCDEXIndexMasterInfo);
                    }

                    m_objDataReader.Close();
                    m_objDataReader.Dispose() ;
                }
            }

            // nRetVal is set only on a cache hit or when a row is read, so an FTCode with no row
            // returns -1.
            if (nRetVal == (short)TickerPlant_Common.CStoreEODConstants.NCDEX_INDEXFOUND)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Appends one new record per table row to the caller's list, with segment 9 and the row's
        /// own instrument type. The list is not cleared first. Returns 0 even when no reader comes
        /// back.
        /// </summary>
        public short GetNCDEXIndexMasterInfo(CLINKLIST f_objLinkListNCDEXIndexMaster)
        {
            
            //Load Scrip from Database
            m_strQueryString = "select nFTCode,nInstType, sIndxName,nLstUpdTim from NCDEXIndexMaster" ;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // A new object is made for each row, so each list node has its own name
                    // buffer.
                    CTickerPlantNCDEXIndexMasterInfo objTickerPlantNCDEXIndexMasterInfo = new CTickerPlantNCDEXIndexMasterInfo();
                    objTickerPlantNCDEXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 9;
                    objTickerPlantNCDEXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstType"));
                    objTickerPlantNCDEXIndexMasterInfo.m_objNCDEXIndexMasterRecord.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxName")).ToString().Trim()), 0,
                            objTickerPlantNCDEXIndexMasterInfo.m_objNCDEXIndexMasterRecord.m_btNCDEXIndexName, 0,
                            m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxName")).ToString().Trim().Length);
                    objTickerPlantNCDEXIndexMasterInfo.m_objNCDEXIndexMasterRecord.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));

                    f_objLinkListNCDEXIndexMaster.AddNode(objTickerPlantNCDEXIndexMasterInfo);

                }

                m_objDataReader.Close();
                m_objDataReader.Dispose() ;
            }

            return 0;
        }

        /// <summary>
        /// Works like the other overload but keeps only rows whose instrument type equals the
        /// portfolio header's and whose name starts with the portfolio's symbol. The symbol bytes
        /// pass through RemoveTrailingNullCharAndHandleSingleQoute before going into the LIKE
        /// pattern, so a symbol "ABC" gives 'ABC%'.
        /// </summary>
        public short GetNCDEXIndexMasterInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objLinkListNCDEXIndexMaster)
        {

            //Load Scrip from Database
            m_strQueryString = "select nFTCode,nInstType, sIndxName,nLstUpdTim from NCDEXIndexMaster" +
                               " where nInstType =" + f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType +
                               " and sIndxName like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol) + "%'"; 

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    CTickerPlantNCDEXIndexMasterInfo objTickerPlantNCDEXIndexMasterInfo = new CTickerPlantNCDEXIndexMasterInfo();
                    objTickerPlantNCDEXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 9;
                    objTickerPlantNCDEXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstType"));
                    objTickerPlantNCDEXIndexMasterInfo.m_objNCDEXIndexMasterRecord.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxName")).ToString().Trim()), 0,
                            objTickerPlantNCDEXIndexMasterInfo.m_objNCDEXIndexMasterRecord.m_btNCDEXIndexName, 0,
                            m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxName")).ToString().Trim().Length);
                    objTickerPlantNCDEXIndexMasterInfo.m_objNCDEXIndexMasterRecord.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));

                    f_objLinkListNCDEXIndexMaster.AddNode(objTickerPlantNCDEXIndexMasterInfo);

                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Appends the trimmed names of FAO-type indices to the caller's list, in the order the
        /// reader returns them. Returns 0 in every case.
        /// </summary>
        public short GetNCDEXFAOIndexNames(ArrayList f_ArrayListNCDEXIndexMaster) 
        {

            //Load Scrip from Database
            m_strQueryString = "select nFTCode,nInstType, sIndxName,nLstUpdTim from NCDEXIndexMaster" +
                               " where nInstType =" + (short)CNCDEXConstants.InfoFeedNCDEXInstrumentTypes.INFOFEED_NCDEX_FAO_INST;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_ArrayListNCDEXIndexMaster.Add (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxName")).ToString().Trim());
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Works like GetNCDEXFAOIndexNames, but selects the spot instrument type.
        /// </summary>
        public short GetNCDEXSpotIndexNames(ArrayList f_ArrayListNCDEXIndexMaster)
        {

            //Load Scrip from Database
            m_strQueryString = "select nFTCode,nInstType, sIndxName,nLstUpdTim from NCDEXIndexMaster" +
                               " where nInstType =" + (short)CNCDEXConstants.InfoFeedNCDEXInstrumentTypes.INFOFEED_NCDEX_SPOT_INST ;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_ArrayListNCDEXIndexMaster.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxName")).ToString().Trim());
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }


        /// <summary>
        /// Looks an index up by name prefix and does not use or fill the cache. When several rows
        /// match, each one overwrites the caller's object in turn, so the last row read is the one
        /// kept. Returns 0 if any row matched and -1 otherwise.
        /// </summary>
        public short GetNCDEXIndexMasterRecord(string f_strSymbol,
                                            ref CTickerPlantNCDEXIndexMasterInfo f_objTickerPlantNCDEXIndexMasterInfo)
        {

            //Load Scrip from Database
            m_strQueryString = "select nFTCode,nInstType, sIndxName,nLstUpdTim from NCDEXIndexMaster" +
                               " where sIndxName like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) + "%'";
            short nRetVal = -1;
            
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_objTickerPlantNCDEXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 9;
                    f_objTickerPlantNCDEXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstType"));
                    f_objTickerPlantNCDEXIndexMasterInfo.m_objNCDEXIndexMasterRecord.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    // The name buffer is cleared before each copy so a shorter name does not keep
                    // trailing bytes of a longer one read earlier.
                    Array.Clear(f_objTickerPlantNCDEXIndexMasterInfo.m_objNCDEXIndexMasterRecord.m_btNCDEXIndexName, 0, f_objTickerPlantNCDEXIndexMasterInfo.m_objNCDEXIndexMasterRecord.m_btNCDEXIndexName.Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxName")).ToString().Trim()), 0,
                            f_objTickerPlantNCDEXIndexMasterInfo.m_objNCDEXIndexMasterRecord.m_btNCDEXIndexName, 0,
                            m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndxName")).ToString().Trim().Length);
                    f_objTickerPlantNCDEXIndexMasterInfo.m_objNCDEXIndexMasterRecord.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));


                    nRetVal = 0;
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return nRetVal;
        }

        /// <summary>
        /// A file of whole tagInfoFeedNCDEXIndexMasterInfo records has a size that is a multiple of
        /// the marshalled record size R. A size of 3R returns 0, 3R + 1 returns -1, and a size of 0
        /// also returns 0.
        /// </summary>
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            if ((0 == f_nFileSize % Marshal.SizeOf(new tagInfoFeedNCDEXIndexMasterInfo())))
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
    }
}
