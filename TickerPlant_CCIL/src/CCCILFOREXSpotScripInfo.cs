/*
 * Loads and maintains the CCILFOREXSPOTScripMaster table through the shared CDataLayer.
 * Incremental master files hold fixed-size tagInfoFeedCCILFOREXSpotScripInfo records and are read
 * one record at a time. For each instrument-type-7 record, any row with the same FT code and
 * composite symbol is deleted and a fresh row is inserted, and the range of update times seen is
 * kept in two fields. Query methods read rows back into CTickerPlantCCILFOREXSpotScripInfo objects
 * stamped with segment 24 and instrument type 7, filling a linked list, a caller's object or a
 * key-based cache. The querying methods share one reader field and one query-string field and
 * close the reader before they return.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.IO;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_CCIL
{
    public class CCCILFOREXSpotScripInfo
    {
        /// <summary>
        /// Cache of scrip objects keyed by strings from CreateKey. Only GetCCILFOREXScrip fills it,
        /// after a database hit, and nothing in this class removes entries.
        /// </summary>
        private Hashtable m_objScripInfoHashtable = new Hashtable();
        /// <summary>
        /// Reused by every querying method. Each method closes and disposes it before returning, so
        /// the next query can assign a fresh reader.
        /// </summary>
        private OleDbDataReader m_objDataReader;
        private string m_strQueryString = "";
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        /// <summary>
        /// Largest and smallest LastUpdateTime among type-7 records of the file last passed to
        /// UpdateScripMasterIncrementalFileInfo. Both are reset to 0 at the start of that call and
        /// stay 0 if the file holds no type-7 record.
        /// </summary>
        private int m_nMaxFOREXTempLastUpdatetime;
        private int m_nMinFOREXTempLastUpdatetime;

        public int GetFOREXTempMaxLastUpdateTime()
        {
            return m_nMaxFOREXTempLastUpdatetime;
        }

        public int GetFOREXTempMinLastUpdateTime()
        {
            return m_nMinFOREXTempLastUpdatetime;
        }

        /// <summary>
        /// Reads the largest nLstUpdTim over the whole table, not just one file. Returns 0 when
        /// ExecuteQuery gives no reader or the aggregate is NULL.
        /// </summary>
        public int GetMaxLastUpdateTime()
        {
            int nMaxTime = 0;
            m_strQueryString = "select max(nLstUpdTim) as maxtime from CCILFOREXSPOTScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if ( m_objDataReader != null  )
            {
                while ( m_objDataReader.Read() )
                {
                    // MAX over an empty table yields a single NULL row, which leaves the result 0.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        nMaxTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return nMaxTime;
        }

        /// <summary>
        /// Mirror of GetMaxLastUpdateTime using MIN. It also returns 0 when no reader is returned.
        /// </summary>
        public int GetMinLastUpdateTime()
        {
            int nMinTime = 0;
            m_strQueryString = "select min(nLstUpdTim) as mintime from CCILFOREXSPOTScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if ( m_objDataReader != null  )
            {
                while ( m_objDataReader.Read() )
                {
                    // MIN over an empty table yields a single NULL row, which leaves the result 0.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                        nMinTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return nMinTime;
        }
        
        /// <summary>
        /// Builds the cache key as segment, instrument type, FT code and symbol text joined by '|'.
        /// For example, 24, 7 and 1001 give "24|7|1001|" followed by the symbol as
        /// RemoveTrailingNullChar returns it. The result comes back through the ref parameter, and
        /// the method returns 0 in every case.
        /// </summary>
        public static Int16 CreateKey( int f_nSegmentId , int f_nInstrumentType , int f_nFTCode , Byte[] f_btCompositeSymbol , ref string f_strCCILFOREXSpotScripKey )
        {
            f_strCCILFOREXSpotScripKey =  f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar( f_btCompositeSymbol );
            return 0;
        }
        
        public Int16 CheckFileSizeIntegrity( long f_nFileSize )
        {
            // A file is accepted only if its length is a whole number of records. With record size
            // s, a length of 3*s returns 0, 3*s+1 returns -1, and an empty file returns 0.
            if ( 0 == f_nFileSize % Marshal.SizeOf(typeof(tagInfoFeedCCILFOREXSpotScripInfo)) )
            {
                return 0;
            }
            return -1;
        }
        
        /// <summary>
        /// Appends each distinct trimmed composite symbol in the table to the caller's list.
        /// Entries already in the list are kept and never added twice. The list must be non-null,
        /// and the method returns 0 even when no reader comes back.
        /// </summary>
        public Int16 GetCCILFOREXSymbolList( CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo , ref ArrayList f_strArrayListSymbol )
        {
            string strScripSymbol = "";
            m_strQueryString = "select sCompSymbl from CCILFOREXSPOTScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            
            if ( m_objDataReader != null  )
            {
                while ( m_objDataReader.Read() )
                {
                    // DBNull.ToString() gives an empty string, so a NULL symbol adds "" to the
                    // list once.
                    strScripSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompSymbl")).ToString().Trim();
                    if (!f_strArrayListSymbol.Contains(strScripSymbol))
                    {
                        f_strArrayListSymbol.Add(strScripSymbol);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Same result as the overload above, for callers without a portfolio object.
        /// </summary>
        public Int16 GetCCILFOREXSymbolList( ref ArrayList f_strArrayListSymbol )
        {
            string strSecurityId = "";
            m_strQueryString = "select sCompSymbl from CCILFOREXSPOTScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            
            if ( m_objDataReader != null  )
            {
                while ( m_objDataReader.Read() )
                {
                    strSecurityId = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompSymbl")).ToString().Trim();
                    if (!f_strArrayListSymbol.Contains(strSecurityId))
                    {
                        f_strArrayListSymbol.Add(strSecurityId);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
        
        /// <summary>
        /// Adds one new scrip object per row whose composite symbol matches the portfolio's
        /// m_btCodeSymbol. Several matching rows, for example under different FT codes, give
        /// several list nodes. The method returns 0 whether or not anything matched.
        /// </summary>
        public Int16 GetCCILFOREXScripInfo( CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo , ref CLINKLIST f_objLinkListCCILFOREXScripMaster )
        {
            CTickerPlantCCILFOREXSpotScripInfo m_objTickerPlantCCILFOREXSpotScripInfo;
            string strSecurityId = "";
            strSecurityId = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute( f_objTickerPlantPortFolioInfo.m_btCodeSymbol );

            m_strQueryString = "select * from " + "CCILFOREXSPOTScripMaster" + " where sCompSymbl ='" + strSecurityId + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if ( m_objDataReader != null  )
            {
                while ( m_objDataReader.Read() )
                {
                    // A new object per row is needed because each node added to the list must hold
                    // its own data.
                    m_objTickerPlantCCILFOREXSpotScripInfo = new CTickerPlantCCILFOREXSpotScripInfo();

                    // Segment and instrument type are fixed here rather than read from the row.
                    m_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 24;
                    m_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 7;
                    
                    m_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    // Only the trimmed text's length is copied, so the remaining bytes of the
                    // fixed array keep their prior content. BlockCopy throws if the text is longer
                    // than the destination. Non-ASCII characters become '?'.
                    Buffer.BlockCopy( System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim() ) , 0 , m_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_btSource , 0 , m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim().Length);
                    Buffer.BlockCopy( System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradeType")).ToString().Trim() ) , 0 , m_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_btTradeType , 0 , m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradeType")).ToString().Trim().Length);
                    Buffer.BlockCopy( System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim() ) , 0 , m_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_btExchangeSymbol , 0 , m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy( System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompSymbl")).ToString().Trim() ) , 0 , m_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_btCompositeSymbol , 0 , m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompSymbl")).ToString().Trim().Length);
                    // GetInt32 throws if the column is NULL or not a 32-bit integer. The price
                    // multiplier is stored as a double, and the conversion multiplier stays an
                    // integer.
                    m_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_nPriceMultiplier = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    m_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                    m_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));

                    f_objLinkListCCILFOREXScripMaster.AddNode(m_objTickerPlantCCILFOREXSpotScripInfo);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Looks up one scrip by FT code and composite symbol, first in the cache and then in the
        /// table. It returns 0 with f_nExistStatus set to 1 when the scrip is found. It returns -1
        /// with status 0 when the scrip is not found or the FT code is 0.
        /// </summary>
        public Int16 GetCCILFOREXScrip( Int32 f_nFTCode, Byte[] f_btCompositeSymbol , ref Int16 f_nExistStatus , ref CTickerPlantCCILFOREXSpotScripInfo f_objTickerPlantCCILFOREXSpotScripInfo )
        {
            f_nExistStatus = 0;
            // An FT code of 0 is rejected before any key or query is built.
            if ( 0 == f_nFTCode  )
            {
                CErrorLog.WriteLog( "CCILScripInfo.cs"  , " GetCCILFOREXScrip()" , " GetCCILFOREXScrip() Failed." , (Int16)18 );
                return -1;
            }

            Int16 nReturnValue;
            nReturnValue = 0;

            String strScripKey;
            strScripKey = "";
            if (-1 == CreateKey(34, 7, f_nFTCode, f_btCompositeSymbol, ref strScripKey))
            {
                CErrorLog.WriteLog("CCILScripInfo.cs", " GetCCILFOREXScrip()", "create key failed ", (Int16)18);
                return -1;
            }
            // On a cache hit, the caller's reference is replaced by the cached object and the
            // database is not queried.
            if (m_objScripInfoHashtable.Contains(strScripKey))
            {
                nReturnValue = 1;
                f_objTickerPlantCCILFOREXSpotScripInfo = (CTickerPlantCCILFOREXSpotScripInfo)m_objScripInfoHashtable[strScripKey];
            }
            else
            {
                // The table is filtered on both symbol and FT code, so rows that share a symbol
                // under another FT code do not match.
                m_strQueryString = "select * from " + "CCILFOREXSPOTScripMaster" + " where sCompSymbl ='" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btCompositeSymbol) + "' and nFTCode = " + f_nFTCode;
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    // Each row overwrites the caller's object in place. If several rows match, the
                    // caller ends with the last one's values.
                    while (m_objDataReader.Read())
                    {
                        f_nExistStatus = 1;

                        f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 24;
                        f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 7;

                        f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim()), 0, f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_btSource, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradeType")).ToString().Trim()), 0, f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_btTradeType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradeType")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()), 0, f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompSymbl")).ToString().Trim()), 0, f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_btCompositeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompSymbl")).ToString().Trim().Length);
                        f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_nPriceMultiplier = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                        f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                        f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                        
                        nReturnValue = 1;
                        // The first row for a key is cached. The Contains check stops
                        // Hashtable.Add from throwing on a repeat key within the same result set.
                        if (!m_objScripInfoHashtable.Contains(strScripKey))
                        {
                            m_objScripInfoHashtable.Add(strScripKey, f_objTickerPlantCCILFOREXSpotScripInfo);
                        }
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }

            // nReturnValue is 1 only after a cache hit or at least one row read. That single flag
            // decides both the status and the return code.
            if (1 == nReturnValue)
            {
                f_nExistStatus = 1;
                return 0;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Fills the caller's object with the table row matching the symbol. If several rows match,
        /// the last one wins. With no match the object is left untouched, and the method still
        /// returns 0.
        /// </summary>
        public Int16 GetCCILFOREXSpotQuickWatch(string f_strInstrumentType, string f_strSymbol, ref CTickerPlantCCILFOREXSpotScripInfo f_objTickerPlantCCILFOREXSpotScripInfo)
        {
            // Single quotes in the symbol are doubled so the SQL literal stays one string. A null
            // symbol is matched as the empty string.
            m_strQueryString = "select * from " + "CCILFOREXSPOTScripMaster" + " where sCompSymbl ='" + (f_strSymbol == null ? "" : f_strSymbol.Replace("'", "''")) + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 24;
                    f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 7;
                    f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim()), 0, f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_btSource, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSource")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradeType")).ToString().Trim()), 0, f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_btTradeType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTradeType")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()), 0, f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompSymbl")).ToString().Trim()), 0, f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_btCompositeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompSymbl")).ToString().Trim().Length);
                    f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_nPriceMultiplier = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                    f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        public Int16 GetCCILFOREXSpotScripInfoForMarketDepth(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListCCILFOREXSpotScripMaster)
        {
            return 0;
        }

        /// <summary>
        /// Reads an incremental file from the MarketViewTerminalMasters folder and writes each
        /// type-7 record into the table as a delete-then-insert on FT code and composite symbol. It
        /// also records the minimum and maximum update times for the getters above. It returns 0
        /// after the whole file is read.
        /// </summary>
        public Int16 UpdateScripMasterIncrementalFileInfo( String f_strFileName )
        {
            //SCRIP MASTER UPDATION ARCHITECHTURE
            //1 Read from file and insert into database
            m_nMaxFOREXTempLastUpdatetime = 0;
            m_nMinFOREXTempLastUpdatetime = 0;

            bool bFound = false;
            m_strQueryString = "";
            FileStream fileStream;
            Object objData;
            tagInfoFeedCCILFOREXSpotScripInfo tagInfoFeedCCILFOREXSpotScripInfoStructure;
            // The folder path is relative, so it resolves against the process's current directory
            // and is created if absent.
            String strFilePath = "MarketViewTerminalMasters";
            if( strFilePath != null && !Directory.Exists(strFilePath) )
            {                        
                Directory.CreateDirectory(strFilePath);
            }
            if( !strFilePath.EndsWith(@"\") )
            {
                strFilePath = strFilePath + @"\";
            }
            String strPath = strFilePath + f_strFileName;
            // Create a file to write to.
            if (!File.Exists(strPath))
            {
                // A missing file is created empty, so the read below opens it successfully and its
                // loop runs zero times.
                fileStream = new FileStream(strPath, FileMode.CreateNew);
                fileStream.Close();
            }

            // Open the file to read from.
            fileStream = new FileStream(strPath, FileMode.Open, FileAccess.Read);
            // The buffer holds exactly one record, so each loop pass handles one record. This is
            // the same unit that CheckFileSizeIntegrity checks the file length against.
            byte[] byBuffer = new byte[Marshal.SizeOf(typeof(tagInfoFeedCCILFOREXSpotScripInfo))];
            while(fileStream.Read(byBuffer,0,byBuffer.Length) > 0)
			{
                bFound = false;
                tagInfoFeedCCILFOREXSpotScripInfoStructure = new tagInfoFeedCCILFOREXSpotScripInfo();
				// The record bytes are copied into unmanaged memory and marshalled into the
				// struct. DestroyStructure releases any memory the struct's fields refer to, and
				// FreeCoTaskMem later frees the block itself on both the skip path and the normal
				// path.
				IntPtr ptrSharedata = Marshal.AllocCoTaskMem(Marshal.SizeOf(tagInfoFeedCCILFOREXSpotScripInfoStructure));
				Marshal.Copy(byBuffer , 0 , ptrSharedata , Marshal.SizeOf(tagInfoFeedCCILFOREXSpotScripInfoStructure) );
				objData = Marshal.PtrToStructure(ptrSharedata,tagInfoFeedCCILFOREXSpotScripInfoStructure.GetType());
				tagInfoFeedCCILFOREXSpotScripInfoStructure = (tagInfoFeedCCILFOREXSpotScripInfo)objData;
				Marshal.DestroyStructure(ptrSharedata,tagInfoFeedCCILFOREXSpotScripInfoStructure.GetType());

                //calculate min and max last update times
                if (7 == tagInfoFeedCCILFOREXSpotScripInfoStructure.InfoFeedMsgHeader.InstrumentType )
                {
                    // The first type-7 record seeds the minimum. Later records widen the range.
                    // For example, times 500, 300 and 800 end with a minimum of 300 and a maximum
                    // of 800.
                    if ( 0 == m_nMinFOREXTempLastUpdatetime )
                    {
                        m_nMinFOREXTempLastUpdatetime = tagInfoFeedCCILFOREXSpotScripInfoStructure.ScripDetail.LastUpdateTime;
                    }
                    if ( tagInfoFeedCCILFOREXSpotScripInfoStructure.ScripDetail.LastUpdateTime > m_nMaxFOREXTempLastUpdatetime )
                    {
                        m_nMaxFOREXTempLastUpdatetime = tagInfoFeedCCILFOREXSpotScripInfoStructure.ScripDetail.LastUpdateTime;
                    }
                    if ( tagInfoFeedCCILFOREXSpotScripInfoStructure.ScripDetail.LastUpdateTime < m_nMinFOREXTempLastUpdatetime )
                    {
                        m_nMinFOREXTempLastUpdatetime = tagInfoFeedCCILFOREXSpotScripInfoStructure.ScripDetail.LastUpdateTime;
                    }
                    // The lookup matches on FT code and composite symbol, the same pair used by
                    // the delete below.
                    m_strQueryString = "select * from " + "CCILFOREXSPOTScripMaster" + " where nFTCode = " +  tagInfoFeedCCILFOREXSpotScripInfoStructure.ScripDetail.FTCode + " and sCompSymbl = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute( tagInfoFeedCCILFOREXSpotScripInfoStructure.ScripDetail.CompositeSymbol ) + "'";
                }
                // The query string is only rebuilt for instrument type 7; records of any other
                // type are skipped here.
                if ( 7 != tagInfoFeedCCILFOREXSpotScripInfoStructure.InfoFeedMsgHeader.InstrumentType )
                {
                    // Records of other types free their unmanaged block before skipping, because
                    // the free at the end of the loop is not reached.
                    Marshal.FreeCoTaskMem(ptrSharedata);
                    continue;
                }
                // This query only checks whether a matching row exists. bFound becomes true if at
                // least one row is read.
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if ( m_objDataReader != null  )
                {
                    while ( m_objDataReader.Read() )
                    {
                        bFound = true;
                    }
                    if ( m_objDataReader != null )
                    {
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                    }
                    // An existing row is deleted first, so the insert below leaves exactly one row
                    // per FT code and symbol pair from this file.
                    if(bFound)
                    {
                        if ( 7 == tagInfoFeedCCILFOREXSpotScripInfoStructure.InfoFeedMsgHeader.InstrumentType )
                        {
                            m_strQueryString = "delete from " + "CCILFOREXSPOTScripMaster" + " where nFTCode = " +  tagInfoFeedCCILFOREXSpotScripInfoStructure.ScripDetail.FTCode + " and sCompSymbl = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute( tagInfoFeedCCILFOREXSpotScripInfoStructure.ScripDetail.CompositeSymbol ) + "'";
                        }
                        // ExecuteQuery is also used for the delete and insert statements. Any
                        // reader it returns is closed right away.
                        m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                        if ( m_objDataReader != null  )
                        {
                            m_objDataReader.Close();
                            m_objDataReader.Dispose();
                        }
                    }
                    String strQueryValuesClause;
                    // Holds the record's own fields in table order: FT code, source, trade type,
                    // exchange symbol, composite symbol, price multiplier, conversion multiplier
                    // and last update time. It ends with the closing parenthesis of the VALUES
                    // list.
                    strQueryValuesClause = tagInfoFeedCCILFOREXSpotScripInfoStructure.ScripDetail.FTCode + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute( tagInfoFeedCCILFOREXSpotScripInfoStructure.ScripDetail.Source ) + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute( tagInfoFeedCCILFOREXSpotScripInfoStructure.ScripDetail.TradeType ) + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute( tagInfoFeedCCILFOREXSpotScripInfoStructure.ScripDetail.ExchangeSymbol ) + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute( tagInfoFeedCCILFOREXSpotScripInfoStructure.ScripDetail.CompositeSymbol ) + "'," + tagInfoFeedCCILFOREXSpotScripInfoStructure.ScripDetail.PriceMultiplier + "," + tagInfoFeedCCILFOREXSpotScripInfoStructure.ScripDetail.ConversionMultiplier + "," + tagInfoFeedCCILFOREXSpotScripInfoStructure.ScripDetail.LastUpdateTime + ")";

                    if ( 7 == tagInfoFeedCCILFOREXSpotScripInfoStructure.InfoFeedMsgHeader.InstrumentType )
                    {
                        // The insert gives no column list, so the values must follow the table's
                        // column order. The leading values are the fixed 24, 0, 7 and 0, the
                        // header's MsgTimeStamp, a single-space string and 0, followed by the
                        // record's own values.
                        m_strQueryString = "insert into " + "CCILFOREXSPOTScripMaster" + " values(" + 24 + "," + 0 + "," + 7 + ",0," + tagInfoFeedCCILFOREXSpotScripInfoStructure.InfoFeedMsgHeader.MsgTimeStamp + ",' ',0," + strQueryValuesClause;
                    }
                    m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                    if ( m_objDataReader != null  )
                    {
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                    }
                }
                // Frees this record's unmanaged block before the next buffer is read.
                Marshal.FreeCoTaskMem(ptrSharedata);
            }
            fileStream.Close();
            return 0;
        }
    }
}
