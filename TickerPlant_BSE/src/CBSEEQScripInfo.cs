/*
 * Maintains the BSE cash scrip master table and answers lookups against it.
 * UpdateBSEEQScripMasterIncrementalFileInfo reads fixed-size binary records from a file in the
 * MarketViewTerminalMasters folder. For each record it deletes the row with that FTCode and
 * inserts the new one, and it notes the lowest and highest update times it saw, which the two
 * TempLastUpdateTime getters then return. The other methods run SELECTs through the shared
 * CDataLayer and copy the rows into ticker-plant objects, linked lists, array lists, a DataSet or
 * the global symbol search tree. All queries share one reader field and one query-string field,
 * and the first GetBSEEQScrip overload also caches results under a "3|1|FTCode" key built by
 * CreateKey.
 */
using System;

using System.Collections;
using System.Text;
using System.Data.OleDb;
using System.IO;
using System.Runtime.InteropServices;
using System.Data;
using TickerPlant_Common;

namespace TickerPlant_BSE
{
    /// <summary>
    /// Each instance holds its own state: the scrip cache, used only by the first GetBSEEQScrip
    /// overload; the min and max update times from its last incremental load; and the reader and
    /// query text that every query method shares. Each method assigns the reader, reads it to the
    /// end or to a break, then closes and disposes it before returning. A second call on the same
    /// instance must therefore not start while another is still reading.
    /// </summary>
    public class CBSEEQScripInfo
    {
        /// <summary>
        /// Holds the text of the most recent SQL statement. Every query method overwrites it before
        /// running, so it means nothing between calls.
        /// </summary>
        private string m_strQueryString = "";
        /// <summary>
        /// Holds the reader returned by the latest ExecuteQuery call. When that result is null,
        /// methods treat it as no rows and skip both the read loop and the Close/Dispose.
        /// </summary>
        private OleDbDataReader m_objDataReader;
        /// <summary>
        /// Shared data layer taken from CDataLayer.DataLayer. ExecuteQuery returns an object that
        /// is cast to OleDbDataReader, and ExecuteQueryWithAdapter returns one that is cast to
        /// DataSet.
        /// </summary>
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer;


        /// <summary>
        /// Cache of BSE;Cash scrip info by scrip key
        /// </summary>
        private Hashtable m_objBSEEQScripInfoHashtable = new Hashtable();
        /// <summary>
        /// Highest LastUpdateTime among the records read by the last
        /// UpdateBSEEQScripMasterIncrementalFileInfo call. It is reset to 0 when that call starts,
        /// so it stays 0 if the file holds no records.
        /// </summary>
        private int m_nMaxTempLastUpdatetime;
        /// <summary>
        /// Lowest LastUpdateTime among the same records. Here 0 means not yet set, so the first
        /// record read seeds it.
        /// </summary>
        private int m_nMinTempLastUpdatetime;


        /// <summary>
        ///Get BSE;Cash TempMaxLastUpdateTime
        /// </summary>
        /// <returns></returns>
        public int GetBSEEQTempMaxLastUpdateTime()
        {
            // Returns the value left by the most recent incremental load on this instance, or 0 if
            // none has run. It runs no query.
            return (m_nMaxTempLastUpdatetime);
        }


        /// <summary>
        ///Get BSE;Cash TempMinLastUpdateTime
        /// </summary>
        /// <returns></returns>
        public int GetBSEEQTempMinLastUpdateTime()
        {
            // Like the max getter, this only reports what the incremental load computed and never
            // touches the table.
            return (m_nMinTempLastUpdatetime);
        }


        /// <summary>
        /// Function to get BSE;Cash max last update time
        /// </summary>
        /// <returns></returns>
        public int GetMaxLastUpdateTime()
        {
            //Init Objects

            int l_nMaxLastUpdatetime = 0;
            // MAX over the whole table yields a single row. On an empty table that row holds NULL,
            // and the IsDBNull check below turns it into a result of 0.
            m_strQueryString = "select max(Nlstupdtim) as maxtime from BSEEQScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if ((object)m_objDataReader != null)
            {

                // For an aggregate query this loop runs at most once. GetInt32 needs the provider
                // to return the column as a 32-bit integer and throws otherwise.
                while (m_objDataReader.Read())
                {
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        l_nMaxLastUpdatetime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }
                // Closing the reader here frees the shared reader field for the next query on this
                // instance.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }


            // A null reader from ExecuteQuery also yields 0, so callers cannot tell an empty table
            // from a query that returned nothing by the result alone.
            return (l_nMaxLastUpdatetime);
        }

        /// <summary>
        /// Function to get BSE;Cash min last update time
        /// </summary>
        /// <returns></returns>
        public int GetMinLastUpdateTime()
        {
            //Init Objects
            int l_nMinLastUpdatetime = 0;
            
            // Same pattern as GetMaxLastUpdateTime but with MIN. An empty table, a NULL aggregate
            // or a null reader all leave the result at 0.
            m_strQueryString = "select min(nLstUpdTim) as mintime from BSEEQScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if ((object)m_objDataReader != null)
            {

                while (m_objDataReader.Read())
                {
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                        l_nMinLastUpdatetime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

           
            return (l_nMinLastUpdatetime);
        }




        /// <summary>
        /// Function to Update BSE;Cash scrip master from incremental file
        /// </summary>
        /// <param name="f_strFileName"></param>
        /// <returns></returns>
        public short UpdateBSEEQScripMasterIncrementalFileInfo(string f_strFileName)
        {
            // Every record in the file is written to this one table.
            string l_strTableName = "BSEEQScripMaster";
            // Both bounds are cleared first, so the getters report only the records of this file.
            m_nMaxTempLastUpdatetime = 0;
            m_nMinTempLastUpdatetime = 0;
            m_strQueryString = "";

            FileStream l_objFileStream;
            object l_objReadObject;
            tagInfoFeedBSEEQScripInfo l_objTagInfoFeedBSEEQScripInfo;
             
            // This is a relative folder name, so it resolves against the process's current working
            // directory. The folder is created if it does not exist yet.
            string l_strBSEEQFilePath = "MarketViewTerminalMasters";

            if (l_strBSEEQFilePath != null)
            {
                if (!Directory.Exists(l_strBSEEQFilePath))
                {
                    Directory.CreateDirectory(l_strBSEEQFilePath);
                }
            }
            // A trailing backslash is added so the file name can be appended directly, e.g.
            // "MarketViewTerminalMasters\" plus "scrips.dat".
            if (!l_strBSEEQFilePath.EndsWith("\\"))
            {
                l_strBSEEQFilePath += "\\";
            }

            string l_strBSEEQFileName = l_strBSEEQFilePath + f_strFileName;

            // A missing file is created empty rather than treated as an error. The read loop then
            // sees zero bytes, so nothing is written to the table and both bounds stay 0.
            if (!File.Exists(l_strBSEEQFileName))
            {
                l_objFileStream = new FileStream(l_strBSEEQFileName, FileMode.CreateNew);
                l_objFileStream.Close();
            }

            //Open File
            l_objFileStream = new FileStream(l_strBSEEQFileName, FileMode.Open, FileAccess.Read);
            // The finally block closes the stream even when marshalling or a query throws. The
            // exception itself still reaches the caller.
            try
            {

            // One buffer, sized to the unmanaged layout of tagInfoFeedBSEEQScripInfo, is reused
            // for every record, so each read is meant to take exactly one record.
            // CheckFileSizeIntegrity tests whether a file length is a whole number of such
            // records.
            byte[] l_btUpdateInputline = new byte[Marshal.SizeOf(typeof(tagInfoFeedBSEEQScripInfo))];

            // Read returns 0 at end of file, which ends the loop.
            while (l_objFileStream.Read(l_btUpdateInputline, 0, l_btUpdateInputline.Length) > 0)
            {
                l_objTagInfoFeedBSEEQScripInfo = new tagInfoFeedBSEEQScripInfo();
                // The raw bytes are copied into unmanaged memory because PtrToStructure works from
                // a pointer. It then lays the structure's declared field layout over those bytes
                // to build the managed record.
                IntPtr l_objUniBuffer = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_objTagInfoFeedBSEEQScripInfo));
				
                Marshal.Copy(l_btUpdateInputline, 0, l_objUniBuffer, Marshal.SizeOf(l_objTagInfoFeedBSEEQScripInfo));
                l_objReadObject = Marshal.PtrToStructure(l_objUniBuffer, l_objTagInfoFeedBSEEQScripInfo.GetType());
                l_objTagInfoFeedBSEEQScripInfo = (tagInfoFeedBSEEQScripInfo)l_objReadObject;

                // Added to check Ticker Plant's Scrip LastUpdateTime
                if (m_nMinTempLastUpdatetime == 0)
                {
                    // Example with update times 50, 30, 70 in that order. The first record seeds
                    // min to 50 and raises max from 0 to 50. The second lowers min to 30. The
                    // third raises max to 70, so the file ends with min 30 and max 70.
                    m_nMinTempLastUpdatetime = l_objTagInfoFeedBSEEQScripInfo.ScripDetail.LastUpdateTime;
                }
                if (l_objTagInfoFeedBSEEQScripInfo.ScripDetail.LastUpdateTime > m_nMaxTempLastUpdatetime)
                {
                    m_nMaxTempLastUpdatetime = l_objTagInfoFeedBSEEQScripInfo.ScripDetail.LastUpdateTime;
                }
                if (l_objTagInfoFeedBSEEQScripInfo.ScripDetail.LastUpdateTime < m_nMinTempLastUpdatetime)
                {
                    m_nMinTempLastUpdatetime = l_objTagInfoFeedBSEEQScripInfo.ScripDetail.LastUpdateTime;
                }


                // DestroyStructure releases anything the marshaller allocated for reference fields
                // in the unmanaged copy, and FreeCoTaskMem then frees the block itself. The
                // managed structure already holds the values, so the SQL below can still read
                // them.
                Marshal.DestroyStructure(l_objUniBuffer, l_objTagInfoFeedBSEEQScripInfo.GetType());
                Marshal.FreeCoTaskMem(l_objUniBuffer);
                // Deleting every row with this FTCode before inserting leaves exactly one row per
                // FTCode after each record. A record therefore replaces its earlier version, and
                // reloading the same file adds no duplicates.
                m_strQueryString = "delete from  " + l_strTableName + " where nFTCode = " + l_objTagInfoFeedBSEEQScripInfo.ScripDetail.FTCode;
                // The delete goes through ExecuteQuery like a select, and any reader it returns is
                // closed at once so the shared field is free for the insert.
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if ((object)m_objDataReader != null)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                    
                }
                 
                // Values are inserted by position, so they must follow the table's column order: a
                // constant 1, FTCode, ScripCode, ScripId, ScripName, GroupName, MarketLot,
                // LastUpdateTime and Isin. Text fields have the trailing null characters of the
                // fixed-width record removed. All of them except Isin also pass through the
                // single-quote helper before being put inside quotes.
                m_strQueryString =  "insert into " + l_strTableName + "  values(" 
                    + 1 + "," + l_objTagInfoFeedBSEEQScripInfo.ScripDetail.FTCode + "," + l_objTagInfoFeedBSEEQScripInfo.ScripDetail.ScripCode + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objTagInfoFeedBSEEQScripInfo.ScripDetail.ScripId) + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objTagInfoFeedBSEEQScripInfo.ScripDetail.ScripName) + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objTagInfoFeedBSEEQScripInfo.ScripDetail.GroupName) + "'," + l_objTagInfoFeedBSEEQScripInfo.ScripDetail.MarketLot + "," + l_objTagInfoFeedBSEEQScripInfo.ScripDetail.LastUpdateTime + ",'" + CCommonFunctions.RemoveTrailingNullChar(l_objTagInfoFeedBSEEQScripInfo.ScripDetail.Isin)  + "')";

                // As with the delete, any reader the insert returns is closed before the next
                // record is read.
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if ((object)m_objDataReader != null)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }

            }
            }
            finally
            {
                l_objFileStream.Close();
            }

            // Every path that returns gives 0. Failures in file access or marshalling show up only
            // as exceptions.
            return (0);
        }

        /// <summary>
        /// Function for Initialize BSE;Cash Scrips for symbol search
        /// </summary>
        /// <param name="f_strFileName"></param>
        /// <returns></returns>
        public short InitializeBSEEQScripMasterFileInfoForSymbolSearch(string f_strFileName)
        {
			// The file must exist, since -1 from CheckFileExists means it does not. The symbols
			// themselves are read from the table, not from the file.
			if (-1 == CCommonFunctions.CheckFileExists(f_strFileName))
			{
				CErrorLog.WriteLog("BSEEQScripInfo.cs", " CheckFileExists()","File doesn't exists.", 5);
				return(-1);
			}
           
            string l_strBSEEQCashKey = "";
            string l_strSymbol = ""; 
            // Reads the whole table, one search-tree update per row.
            m_strQueryString = "select nFTCode, nmarketLot,sGroupName,sScripId, nScripCode from BSEEQScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString); 

            if ((object)m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    int l_nFtCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    string l_strScripId = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sScripId")).ToString();
                    int l_nScripCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nScripCode"));

                    // Example: FTCode 1234 gives the key "3|1|1234". CreateKey as written always
                    // returns 0, so this early return is not taken.
                    if (-1 == CreateKey(3, 1, l_nFtCode, ref l_strBSEEQCashKey))
                    {
                        CErrorLog.WriteLog("BSEEQScripInfo.cs", "  AddorUpdateBSEEQScripDetail()", "CreateKey() Failed.", 5);
                        return (-1);
                    }

                     
                    // Each row can add up to two search entries, and both map to the key plus
                    // "@@1", e.g. "3|1|1234@@1". Entries are added only while the shared equity
                    // symbol object exists, and an empty scrip ID adds none.
                    if ((l_strScripId != "") && (CCommonFunctions.m_objSymbolDescrAllEquity != null))
                    {
                        // The scrip ID and its suffix are upper-cased together, so ID "abc"
                        // becomes "ABC.BSE".
                        l_strSymbol = (l_strScripId + ".BSE").ToUpper();
                        CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(l_strSymbol, l_strBSEEQCashKey + "@@" + 1);

                    }

                    if ((l_nScripCode != 0) && (CCommonFunctions.m_objSymbolDescrAllEquity != null))
                    {
                        // Here only the literal suffix is upper-cased and the code is put in
                        // front, so scrip code 1234 gives "1234.BSE". A code of 0 adds no entry.
                        l_strSymbol = l_nScripCode.ToString() + ".BSE".ToUpper();
                        CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(l_strSymbol, (l_strBSEEQCashKey + "@@" + 1));
                    }

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            
            // Returns 0 after loading, including when the query gives no reader. It returns -1
            // only for a missing file.
            return(0);
        }


        /// <summary>
        /// Function to Create Key
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        /// <param name="f_nInstrumentType"></param>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_strBSEEQScripKey"></param>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strBSEEQScripKey)
        {

            // Joins segment, instrument type and FTCode with '|', so (3, 1, 1234) gives
            // "3|1|1234". Every caller in this class passes 3 and 1, so the keys differ only by
            // FTCode.
            f_strBSEEQScripKey = f_nSegmentId.ToString()
                    + '|' + f_nInstrumentType.ToString()
                    + '|' + f_nFTCode.ToString();

            // Always returns 0, so the -1 checks at the call sites never fire with this body.
            return (0);
        }

        /// <summary>
        /// Function to Get BSE;Cash CashInfo 
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_nExistStatus"></param>
        /// <param name="f_objTickerPlantBSEEQScripInfo"></param>
        /// <returns></returns>
        public short GetBSEEQScrip(int f_nFTCode, ref Int16 f_nExistStatus, ref CTickerPlantBSEEQScripInfo f_objTickerPlantBSEEQScripInfo)
        {
            // FTCode 0 is logged and rejected with -1 before any cache lookup or query. In that
            // case f_nExistStatus is left as the caller passed it.
            if (f_nFTCode == 0)
            {
                CErrorLog.WriteLog("BSEEQScripInfo.cs", " GetBSEEQScrip()", " GetBSEEQScrip() Failed.", 5);
                return (-1);
            }
            

            string l_strBSEEQScripKey = "";
            if (-1 == CreateKey(3, 1, f_nFTCode, ref l_strBSEEQScripKey))
            {
                CErrorLog.WriteLog("BSEEQScripInfo.cs", "  GetBSEEQScrip()", "CreateKey() Failed.", 5);
                return (-1);
            }
            // Cleared before the lookup, so it reads 1 only when the cache or a table row supplies
            // data.
            f_nExistStatus = 0;
            // On a cache hit, the caller's reference is replaced with the cached object and no
            // query runs.
            if (m_objBSEEQScripInfoHashtable.Contains(l_strBSEEQScripKey))
            {
                f_nExistStatus = 1;
                f_objTickerPlantBSEEQScripInfo = (CTickerPlantBSEEQScripInfo)(m_objBSEEQScripInfoHashtable[l_strBSEEQScripKey]);
            }
            else
            {
                m_strQueryString = "select nFTCode, nMarketLot,sGroupName,sScripId, nScripCode from BSEEQScripMaster where nFTCode = " + f_nFTCode;

                // On a cache miss the table is queried for this one FTCode.
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                if ((object)m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        // The caller's object is filled in place, so it must be non-null, with its
                        // header, detail and byte arrays already allocated. If several rows share
                        // the FTCode, later rows overwrite these fields, but only the first is
                        // added to the cache.
                        f_nExistStatus = 1; 
                        f_objTickerPlantBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 3;
                        f_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        f_objTickerPlantBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

                        // Copies the trimmed group name as ASCII bytes into the fixed array. The
                        // byte count equals the string length because ASCII uses one byte per
                        // character. Bytes past that length keep whatever the array held before,
                        // and a name longer than the array makes BlockCopy throw
                        // ArgumentException.
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGroupName")).ToString().Trim()), 0, f_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btGroupName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGroupName")).ToString().Trim().Length);

                        // The scrip ID is copied the same way into m_btScripId, under the same
                        // length rule.
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sScripId")).ToString().Trim()), 0, f_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btScripId, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sScripId")).ToString().Trim().Length);


                        f_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nScripCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nScripCode"));
                        f_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nMarketLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMarketLot"));

                        // Stores the filled object under the key, so the next request for this
                        // FTCode is answered from the cache. Nothing in this class removes
                        // entries, so a cached FTCode keeps its values even after the incremental
                        // load rewrites its row.
                        if (!m_objBSEEQScripInfoHashtable.Contains(l_strBSEEQScripKey))
                        {
                            m_objBSEEQScripInfoHashtable.Add(l_strBSEEQScripKey, f_objTickerPlantBSEEQScripInfo);
                        }
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            // Returns 0 whether or not the FTCode was found; f_nExistStatus carries that
            // difference.
            return (0);
        }



        /// <summary>
        /// Function to Get BSE;Cash CashInfo 
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_dsBSEDataInfo"></param>
        /// <param name="f_strScripKey"></param>
        /// <returns></returns>
        public short GetBSEEQScrip(int f_nFTCode, ref DataSet f_dsBSEDataInfo, ref string f_strScripKey)
        {

            // Same FTCode 0 guard as the cached overload.
            if (f_nFTCode == 0)
            {
                CErrorLog.WriteLog("BSEEQScripInfo.cs", " GetBSEEQScrip()", " GetBSEEQScrip() Failed.", 5);
                return (-1);
            }

            // The key is handed back to the caller, although this overload neither reads nor fills
            // the cache.
            f_strScripKey = "";
            if (-1 == CreateKey(3, 1, f_nFTCode, ref f_strScripKey))
            {
                CErrorLog.WriteLog("BSEEQScripInfo.cs", "  GetBSEEQScrip()", "CreateKey() Failed.", 5);
                return (-1);
            }
           



            m_strQueryString = "select nFTCode, nMarketLot,sGroupName,sScripId, nScripCode from BSEEQScripMaster where nFTCode = " + f_nFTCode;

            // ExecuteQueryWithAdapter fills a DataSet with the matching rows. The caller's DataSet
            // is replaced only when one comes back; otherwise it keeps its previous value.
            DataSet dsScripInfo = (DataSet)m_objDataLayer.ExecuteQueryWithAdapter(m_strQueryString);
            if (dsScripInfo != null)
            {
                f_dsBSEDataInfo = dsScripInfo;
            }

            return (0);
        }

        /// <summary>
        /// Function to Get BSE;Cash Scrip Info
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo"></param>
        /// <param name="f_objLinkListBSEEQScripMaster"></param>
        /// <returns></returns>
        public short GetBSEEQScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objLinkListBSEEQScripMaster)
        {
            string l_strSymbol = "";
            int l_nScripCode = 0;

            // Both filters come from fixed-size byte fields of the portfolio entry, with trailing
            // nulls removed. m_btSeries supplies the group.
            string l_strGroup = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btSeries);

            l_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);

            // Group-only request: every scrip whose group matches through LIKE is added, and the
            // method returns at once. If that query gives no reader, control falls through to the
            // block below, which still tries the scrip-code filter.
            if (((l_strSymbol == "") && (l_strGroup != "")))
            {
                m_strQueryString = "select nScripCode, sScripId, sGroupName, nFTCode from BSEEQScripMaster where sGroupName like '" + l_strGroup + "'";
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                if ((object)m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        // Each row gets a new info object with segment 3 and instrument type 1. No
                        // branch of this method fills the market lot.
                        CTickerPlantBSEEQScripInfo l_objTickerPlantBSEEQScripInfo = new CTickerPlantBSEEQScripInfo();

                        l_objTickerPlantBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 3;
                        l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        l_objTickerPlantBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGroupName")).ToString().Trim()), 0, l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btGroupName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGroupName")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sScripId")).ToString().Trim()), 0, l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btScripId, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sScripId")).ToString().Trim().Length);

                        l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nScripCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nScripCode"));
                        // Nodes are appended to the caller's list, which is not cleared first.
                        f_objLinkListBSEEQScripMaster.AddNode(l_objTickerPlantBSEEQScripInfo);
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                    // This return is reached only when the group query produced a reader, even if
                    // it had no rows.
                    return (0);
                }
            }
            {
                // Reached when a symbol was given, or when the group-only query returned no
                // reader. The symbol is read again from the same field and has the same value as
                // above.
                l_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
                l_nScripCode = System.Convert.ToInt32(f_objTickerPlantPortFolioInfo.m_nScripCode);
                // A non-zero scrip code takes priority; the symbol is used only when the code is
                // 0.
                if (l_nScripCode != 0)
                {
                    // Compares the code as quoted text through LIKE and accepts rows whose group
                    // matches the requested one or is the empty string. With an empty requested
                    // group, only rows whose group is the empty string match.
                    m_strQueryString = "select nScripCode, sScripId,sGroupName,nFTCode from BSEEQScripMaster where nScripCode like  '" + l_nScripCode + "' and ( sGroupName like '" + l_strGroup + "' or sGroupName like '')";
                    m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                    if ((object)m_objDataReader != null)
                    {
                        while (m_objDataReader.Read())
                        {
                            CTickerPlantBSEEQScripInfo l_objTickerPlantBSEEQScripInfo = new CTickerPlantBSEEQScripInfo();
                            l_objTickerPlantBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 3;
                            l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                            l_objTickerPlantBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                            System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGroupName")).ToString().Trim()), 0, l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btGroupName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGroupName")).ToString().Trim().Length);

                            System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sScripId")).ToString().Trim()), 0, l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btScripId, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sScripId")).ToString().Trim().Length);
                            l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nScripCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nScripCode"));

                            f_objLinkListBSEEQScripMaster.AddNode(l_objTickerPlantBSEEQScripInfo);

                        }
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                    }
                }
                else if (l_strSymbol != "")
                {
                    m_strQueryString = "";
                    // A non-exact search is a prefix match: symbol "AB" becomes LIKE 'AB%' and
                    // returns every scrip ID that starts with AB. The group is added as a filter
                    // only when one was given.
                    if (f_objTickerPlantPortFolioInfo.m_bExactStatus == false)
                    {
                        if (l_strGroup == "")
                        {
                            m_strQueryString = "select nScripCode, sScripId,sGroupName,nFTCode from BSEEQScripMaster where sScripId like  '" + l_strSymbol + "%' ";
                        }
                        else
                        {
                            m_strQueryString = "select nScripCode, sScripId,sGroupName,nFTCode from BSEEQScripMaster where sScripId like  '" + l_strSymbol + "%' and  sGroupName like '" + l_strGroup + "'";
                        }
                        m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                        if ((object)m_objDataReader != null)
                        {
                            while (m_objDataReader.Read())
                            {
                                CTickerPlantBSEEQScripInfo l_objTickerPlantBSEEQScripInfo = new CTickerPlantBSEEQScripInfo();

                                l_objTickerPlantBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 3;
                                l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                                l_objTickerPlantBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                                System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGroupName")).ToString().Trim()), 0, l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btGroupName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGroupName")).ToString().Trim().Length);

                                System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sScripId")).ToString().Trim()), 0, l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btScripId, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sScripId")).ToString().Trim().Length);
                                l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nScripCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nScripCode"));

                                f_objLinkListBSEEQScripMaster.AddNode(l_objTickerPlantBSEEQScripInfo);

                            }
                            m_objDataReader.Close();
                            m_objDataReader.Dispose();
                        }
                    }
                    else
                    {
                        // An exact search uses the symbol with no wildcard and, like the
                        // scrip-code branch, also accepts rows whose group is empty.
                        m_strQueryString = "select nScripCode, sScripId,sGroupName,nFTCode from BSEEQScripMaster where sScripId like  '" + l_strSymbol + "' and ( sGroupName like '" + l_strGroup + "' or sGroupName like '')";
                        m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                        if ((object)m_objDataReader != null)
                        {
                            while (m_objDataReader.Read())
                            {
                                CTickerPlantBSEEQScripInfo l_objTickerPlantBSEEQScripInfo = new CTickerPlantBSEEQScripInfo();
                                l_objTickerPlantBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 3;
                                l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                                l_objTickerPlantBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                                System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGroupName")).ToString().Trim()), 0, l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btGroupName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGroupName")).ToString().Trim().Length);

                                System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sScripId")).ToString().Trim()), 0, l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btScripId, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sScripId")).ToString().Trim().Length);
                                l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nScripCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nScripCode"));

                                f_objLinkListBSEEQScripMaster.AddNode(l_objTickerPlantBSEEQScripInfo);

                            }
                            m_objDataReader.Close();
                            m_objDataReader.Dispose();
                        }
                    }
                }
            }
            // Returns 0 on every path. An empty list means no match, or no usable filter, as when
            // the symbol, scrip code and group are all empty.
            return (0);
        }


        /// <summary>
        /// Function to get BSE;Cash quick watch info
        /// </summary>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_objTickerPlantBSEEQScripInfo"></param>
        /// <returns></returns>
        public short GetBSEEQQuickWatchData(string f_strSymbol, ref CTickerPlantBSEEQScripInfo f_objTickerPlantBSEEQScripInfo)
        {
            // Matches the scrip ID through LIKE, so any '%' or '_' in the symbol act as wildcards.
            // Each row builds a fresh object and gives it to the caller, so the last row read
            // wins; with no rows the caller's object is left unchanged.
            m_strQueryString = "select nFTCode,nScripCode, sScripId,sGroupName from BSEEQScripMaster where sScripId like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if ((object)m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    CTickerPlantBSEEQScripInfo l_objTickerPlantBSEEQScripInfo = new CTickerPlantBSEEQScripInfo();

                    l_objTickerPlantBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 3;
                    l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    l_objTickerPlantBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGroupName")).ToString().Trim()), 0, l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btGroupName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGroupName")).ToString().Trim().Length);

                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sScripId")).ToString().Trim()), 0, l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btScripId, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sScripId")).ToString().Trim().Length);
                    l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nScripCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nScripCode"));
                    
                    // This replaces the caller's reference rather than filling the object passed
                    // in.
                    f_objTickerPlantBSEEQScripInfo = l_objTickerPlantBSEEQScripInfo;
                }
                                
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (0);
        }

        /// <summary>
        /// Function to get BSE;Cash quick watch info
        /// </summary>
        /// <param name="f_nFTCodeRequested"></param>
        /// <param name="f_objTickerPlantBSEEQScripInfo"></param>
        /// <returns></returns>
        public short GetBSEEQQuickWatchData(int f_nFTCodeRequested, ref CTickerPlantBSEEQScripInfo f_objTickerPlantBSEEQScripInfo)
        {
            // Same as the symbol overload but looks up by FTCode with '=', so only rows for that
            // one code are read, and the last one wins.
            m_strQueryString = "select nFTCode,nScripCode, sScripId,sGroupName from BSEEQScripMaster where nFTCode = " + f_nFTCodeRequested;
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if ((object)m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    CTickerPlantBSEEQScripInfo l_objTickerPlantBSEEQScripInfo = new CTickerPlantBSEEQScripInfo();

                    l_objTickerPlantBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 3;
                    l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    l_objTickerPlantBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGroupName")).ToString().Trim()), 0, l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btGroupName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGroupName")).ToString().Trim().Length);

                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sScripId")).ToString().Trim()), 0, l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btScripId, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sScripId")).ToString().Trim().Length);
                    l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nScripCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nScripCode"));

                    f_objTickerPlantBSEEQScripInfo = l_objTickerPlantBSEEQScripInfo;
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (0);
        }

        /// <summary>
        /// Function to get BSE;Cash scrip code and group
        /// </summary>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_nScripCode"></param>
        /// <param name="f_strGroup"></param>
        /// <returns></returns>
        public short GetBSEEQScripCodeData(string f_strSymbol, ref int f_nScripCode, ref string f_strGroup)
        {
            // Returns the scrip code and group of the last row whose scrip ID matches. Both
            // outputs are left untouched when nothing matches.
            m_strQueryString = "select nFTCode,nScripCode, sScripId,sGroupName from BSEEQScripMaster where sScripId like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if ((object)m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The value goes through ToString and then Convert.ToInt32. A NULL code
                    // becomes an empty string, which Convert.ToInt32 rejects with a
                    // FormatException.
                    f_nScripCode = System.Convert.ToInt32(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nScripCode")).ToString());
                    
                    // The trimmed group is turned into ASCII bytes and passed to the byte-array
                    // form of the helper, which gives back a string.
                    f_strGroup = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGroupName")).ToString().Trim()));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (0);
        }


        /// <summary>
        /// Function to get all the ISIN
        /// </summary>
        /// <param name="f_strArrayListISIN"></param>
        /// <returns></returns>
        public short GetBSEEQISIN(ref ArrayList f_strArrayListISIN)
        {
            string l_strISIN = "";

            m_strQueryString = "select sISIN from BSEEQScripMaster ";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            
            if ((object)m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // ISINs are added as stored: untrimmed, with duplicates kept, and appended to
                    // the caller's list without clearing it.
                    l_strISIN = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString();
                    f_strArrayListISIN.Add(l_strISIN);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return (0);
        }


        /// <summary>
        /// Function to get all the Symbol
        /// </summary>
        /// <param name="f_strArrayListSymbol"></param>
        /// <returns></returns>
        public short GetBSEEQSymbol(ref ArrayList f_strArrayListSymbol)
        {
            string l_strSymbol = "";

            // Selects four columns but uses only the scrip ID, which is added untrimmed to the
            // caller's list.
            m_strQueryString = "select nFTCode,nScripCode, sScripId,sGroupName from BSEEQScripMaster ";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if ((object)m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    l_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sScripId")).ToString();
                    f_strArrayListSymbol.Add(l_strSymbol);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return (0);
        }

        /// <summary>
        /// Function to get BSE;Cash Groups
        /// </summary>
        /// <param name="f_strGroupArrayList"></param>
        /// <returns></returns>
        public short GetBSEGroup(ref ArrayList f_strGroupArrayList)
        {
            string l_strGroupName = "";

            // Each distinct stored group value is trimmed and appended to the caller's list.
            m_strQueryString = "select distinct(sGroupName) as gpname from BSEEQScripMaster ";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if ((object)m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    l_strGroupName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("gpname")).ToString().Trim();
                    f_strGroupArrayList.Add(l_strGroupName);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return (0);
        }

        /// <summary>
        /// Function to get BSE;Cash Scrip Code
        /// </summary>
        /// <param name="f_nArrayListScripCode"></param>
        /// <returns></returns>
        public short GetBSEEQScripCode(ref ArrayList f_nArrayListScripCode)
        {
            int l_nScripCode = 0;

            m_strQueryString = "select nScripCode from BSEEQScripMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if ((object)m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Scrip codes are stored in the ArrayList as boxed ints. A NULL code makes
                    // GetInt32 throw.
                    l_nScripCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nScripCode"));
                    f_nArrayListScripCode.Add(l_nScripCode);                    
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return (0);
        }


        /// <summary>
        /// Function to get BSE;Cash Scrip data
        /// </summary>
        /// <param name="f_objSymbolScripInfo"></param>
        /// <returns></returns>
        public short GetBSEEQScripCode(System.Collections.Hashtable f_objSymbolScripInfo)
        {
            int l_nScripCode = 0;

            // This overload fills a caller-supplied Hashtable with one tagScripInfo per FTCode
            // instead of a list of codes.
            m_strQueryString = "select nScripCode,sScripId,sGroupName,nFTCode,sISIN from BSEEQScripMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if ((object)m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    tagScripInfo p_objScripInfo = new tagScripInfo();
                    p_objScripInfo.m_nScripCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nScripCode"));
                    p_objScripInfo.m_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sScripId")).ToString().Trim();
                    p_objScripInfo.m_strSeries = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGroupName")).ToString().Trim();
                    p_objScripInfo.m_strIsin = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim();
                    // l_nScripCode holds the FTCode here, and the table is keyed by it. The keys
                    // are boxed ints, so lookups must use int keys.
                    l_nScripCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));

                    // Keys already present are kept, so the first row read for an FTCode wins and
                    // entries already in the caller's table are never overwritten.
                    if(!f_objSymbolScripInfo.ContainsKey(l_nScripCode))
                    {
                        f_objSymbolScripInfo.Add(l_nScripCode, p_objScripInfo);
                    }

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return (0);
        }


        /// <summary>
        /// Function to get BSE;Cash Symbol and Group
        /// </summary>
        /// <param name="f_nScripCode"></param>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_strGroupSeries"></param>
        /// <returns></returns>
        public short GetBSEEQSymbolAndGroup(int f_nScripCode, ref string f_strSymbol, ref string f_strGroupSeries)
        {
            // Looks up rows by equal scrip code.
            m_strQueryString = "select nScripCode, sScripId,sGroupName from BSEEQScripMaster where nScripCode  =" + f_nScripCode;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if ((object)m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Checks the code the query already filtered on, then breaks, so only the
                    // first row fills the outputs. Both outputs stay unchanged when no row
                    // matches.
                    if (f_nScripCode == m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nScripCode")))
                    {
                        f_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sScripId")).ToString().Trim();
                        f_strGroupSeries = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGroupName")).ToString().Trim();
                        break;
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return (0);
        }



        /// <summary>
        /// Function to get BSE;Cash Scrip Code and Group
        /// </summary>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_nScripCode"></param>
        /// <param name="f_strGroupSeries"></param>
        /// <returns></returns>
        public short GetBSEEQScripCodeAndGroup(string f_strSymbol, ref int f_nScripCode, ref string f_strGroupSeries)
        {
            // The query uses LIKE on the cleaned symbol, so it may return rows that differ from
            // it, for example through wildcards. The loop below keeps only an exact match.
            m_strQueryString = "select nScripCode, sScripId,sGroupName from BSEEQScripMaster where sScripId like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if ((object)m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Compares against f_strSymbol as passed, not the cleaned string used in the
                    // query, and takes the first trimmed scrip ID that is equal by ordinal
                    // comparison.
                    if (f_strSymbol == m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sScripId")).ToString().Trim())
                    {
                        f_nScripCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nScripCode"));
                        f_strGroupSeries = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGroupName")).ToString().Trim();
                        break;
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return (0);
        }


        /// <summary>
        /// Function to get BSE;Cash GetQuote Info
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_objGetQuoteInfo"></param>
        /// <returns></returns>
        public short GetBSEEQGetQuoteInfo(int f_nFTCode, ref CGetQuoteScripDataInfo f_objGetQuoteInfo)                                                                                    
        {
            m_strQueryString = "select nFTCode, nmarketLot from BSEEQScripMaster where nFTCode = " + f_nFTCode;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if ((object)m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Only the first row is read. The market lot goes through text and
                    // Convert.ToInt32, so a NULL lot throws FormatException; with no rows
                    // m_nMarketLot is left as it was.
                    f_objGetQuoteInfo.m_nMarketLot = System.Convert.ToInt32(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nmarketLot")).ToString().Trim());
                    break;
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (0);
        }


        /// <summary>
        /// Function to get BSE;Cash Group Master Records 
        /// </summary>
        /// <param name="f_strGroup"></param>
        /// <param name="l_strUserEntrySymbol"></param>
        /// <param name="f_objBSEEQGroupRecords"></param>
        /// <returns></returns>
        public short GetBSEEQGroupMasterRecords(string f_strGroup, string l_strUserEntrySymbol, ref CLINKLIST f_objBSEEQGroupRecords)
        {
            CTickerPlantBSEEQScripInfo l_objTickerPlantBSEEQScripInfo;
            CLINKLIST l_objLinkListBSEEQScripMaster = new CLINKLIST();

            // The group must match through LIKE and the scrip ID must start with the user's entry,
            // upper-cased first. Example: entry "ab" in group "A" gives sGroupName like 'A' and
            // sScripId like 'AB%'.
            m_strQueryString = "select sScripId, sGroupName, nFTCode from BSEEQScripMaster where sGroupName like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strGroup) + "' and sScripId like'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_strUserEntrySymbol.ToUpper()) + "%'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if ((object)m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Only FTCode, group and scrip ID are filled; the scrip code and market lot
                    // keep the object's defaults.
                    l_objTickerPlantBSEEQScripInfo = new CTickerPlantBSEEQScripInfo();
                    l_objTickerPlantBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 3;
                    l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    l_objTickerPlantBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGroupName")).ToString().Trim()), 0, l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btGroupName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sGroupName")).ToString().Trim().Length);

                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sScripId")).ToString().Trim()), 0, l_objTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btScripId, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sScripId")).ToString().Trim().Length);
                    l_objLinkListBSEEQScripMaster.AddNode(l_objTickerPlantBSEEQScripInfo);
                }
                //Assign the value
                f_objBSEEQGroupRecords = l_objLinkListBSEEQScripMaster;

                // A new list is built and handed to the caller only when the query returns a
                // reader. Otherwise the caller's list reference is left as it was.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }


            return (0);
        }



        /// <summary>
        /// Function to Find BSE;Cash file size integrity
        /// </summary>
        /// <param name="f_nFileSize"></param>
        /// <returns></returns>
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            // Passes only when the length is a whole multiple of the record size. With a 100-byte
            // record, for example, 300 bytes gives 0 and 350 gives -1; an empty file of 0 bytes
            // also passes.
            if (f_nFileSize % Marshal.SizeOf(typeof(tagInfoFeedBSEEQScripInfo)) == 0)
                return (0);
            else
                return (-1);
        }

    }
}
