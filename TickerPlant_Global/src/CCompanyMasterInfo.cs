/*
 * Reads and maintains the CompanyMasterData table through CDataLayer. It reports the newest and
 * oldest nLstUpdTim values and lists a sector's companies into a linked list. It looks up a
 * company's name (cached per instance) or sector code by FT code. It also applies a binary file of
 * fixed-size company records by deleting and reinserting the matching rows. Every database method
 * builds its SQL in the same query-string field, reads through the same reader field, and closes
 * and disposes that reader before returning. The file-applying method also records the lowest and
 * highest LastUpdateTime it read, which the two Temp getters return afterwards.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.IO;
using TickerPlant_Common;
using System.Text;

namespace TickerPlant_Global
{
    public class CCompanyMasterInfo
    {
        /// <summary>
        /// Holds the SQL text of the latest query; each method overwrites it before running its
        /// own.
        /// </summary>
        string m_strQueryString;
        CDataLayer m_objDataLayer;
        /// <summary>
        /// Reader for the query in progress; each method reassigns it and closes it again, so an
        /// open reader never outlives a completed call.
        /// </summary>
        OleDbDataReader m_objDataReader;
        /// <summary>
        /// Lowest and highest LastUpdateTime (this field and the next) among the records read by
        /// the last UpdateScripMasterIncrementalFileInfo run; both are reset to 0 when that run
        /// starts.
        /// </summary>
        int m_nMaxCompanyMasterTempLastUpdatetime;
        int m_nMinCompanyMasterTempLastUpdatetime;
        /// <summary>
        /// Cache from the FT code, stored as its decimal string, to the trimmed company name; only
        /// GetCompanyName fills it.
        /// </summary>
        Hashtable m_objFTCodeCompanyNameHashTable;

        /// <summary>
        /// Returns 0 when the reader is null or the table is empty (a NULL max).
        /// </summary>
        public int GetCompanyMasterMaxLastUpdateTime()
        {
            int l_nMaxLatestUpdateTime = 0;
            m_strQueryString = "select max(nLstUpdTim) as maxtime from CompanyMasterData";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // MAX without GROUP BY yields exactly one row, so this loop reads once.
                while (m_objDataReader.Read())
                {
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        l_nMaxLatestUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return l_nMaxLatestUpdateTime;
        }

        /// <summary>
        /// Returns 0 when the reader is null or the table is empty (a NULL min).
        /// </summary>
        public int GetCompanyMasterMinLastUpdateTime()
        {
            int l_nMinLatestUpdateTime = 0;
            m_strQueryString = "select min(nLstUpdTim) as mintime from CompanyMasterData";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                        l_nMinLatestUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return l_nMinLatestUpdateTime;
        }

        /// <summary>
        /// Returns the value left by the last UpdateScripMasterIncrementalFileInfo call; it is 0
        /// before any call or when that call read no complete record.
        /// </summary>
        public int GetCompanyMasterTempMaxLastUpdateTime()
        {
            return m_nMaxCompanyMasterTempLastUpdatetime;
        }

        public int GetCompanyMasterTempMinLastUpdateTime()
        {
            return m_nMinCompanyMasterTempLastUpdatetime;
        }

        /// <summary>
        /// The data layer comes from the static CDataLayer.DataLayer member, and each new instance
        /// starts with an empty name cache.
        /// </summary>
        public CCompanyMasterInfo()
        {
            m_strQueryString = "";
            m_objDataLayer = CDataLayer.DataLayer;
            m_objFTCodeCompanyNameHashTable = new Hashtable();
        }

        /// <summary>
        /// Copies a parsed file record into a CTickerPlantCompanyMaster, assigning integer fields
        /// directly and text fields by BlockCopy of fixed byte counts (16, 36, 6, 26, 9 and 101).
        /// Both the struct's arrays and the object's arrays must be at least that long, or
        /// BlockCopy throws ArgumentException. It always returns 0.
        /// </summary>
        private short ConvertStructToClassInfo(tagTerminalCompanyMaster f_stTerminalCompanyMasterInfo, CTickerPlantCompanyMaster f_objTickerPlantCompanyMaster)
        {
            Buffer.BlockCopy(f_stTerminalCompanyMasterInfo.CBNMark, 0, f_objTickerPlantCompanyMaster.m_btCBNMark, 0, 16);
            Buffer.BlockCopy(f_stTerminalCompanyMasterInfo.CompanyName, 0, f_objTickerPlantCompanyMaster.m_btCompanyName, 0, 36);
            f_objTickerPlantCompanyMaster.m_nADR = f_stTerminalCompanyMasterInfo.ADR;
            f_objTickerPlantCompanyMaster.m_nAGMTime = f_stTerminalCompanyMasterInfo.AGMTime;
            f_objTickerPlantCompanyMaster.m_nCreationTime = f_stTerminalCompanyMasterInfo.CreationTime;
            f_objTickerPlantCompanyMaster.m_nDematInfo = f_stTerminalCompanyMasterInfo.DematInfo;
            f_objTickerPlantCompanyMaster.m_nDERStock = f_stTerminalCompanyMasterInfo.DERStock;
            f_objTickerPlantCompanyMaster.m_nFTCode = f_stTerminalCompanyMasterInfo.FTCode;
            f_objTickerPlantCompanyMaster.m_nFV = f_stTerminalCompanyMasterInfo.FV;
            f_objTickerPlantCompanyMaster.m_nGDR = f_stTerminalCompanyMasterInfo.GDR;
            f_objTickerPlantCompanyMaster.m_nHseCode = f_stTerminalCompanyMasterInfo.HseCode;
            Buffer.BlockCopy(f_stTerminalCompanyMasterInfo.FinMonth, 0, f_objTickerPlantCompanyMaster.m_btFinMonth, 0, 6);
            Buffer.BlockCopy(f_stTerminalCompanyMasterInfo.FinType, 0, f_objTickerPlantCompanyMaster.m_btFinType, 0, 26);
            f_objTickerPlantCompanyMaster.m_nIncYear = f_stTerminalCompanyMasterInfo.IncYear;
            f_objTickerPlantCompanyMaster.m_nKeyIdChairman = f_stTerminalCompanyMasterInfo.KeyIdChairman;
            f_objTickerPlantCompanyMaster.m_nKeyIdCoSec = f_stTerminalCompanyMasterInfo.KeyIdCoSec;
            Buffer.BlockCopy(f_stTerminalCompanyMasterInfo.ListInfo, 0, f_objTickerPlantCompanyMaster.m_btListInfo, 0, 9);
            f_objTickerPlantCompanyMaster.m_nLastUpdateTime = f_stTerminalCompanyMasterInfo.LastUpdateTime;
            f_objTickerPlantCompanyMaster.m_nMarketLot = f_stTerminalCompanyMasterInfo.MarketLot;
            f_objTickerPlantCompanyMaster.m_nSecCode = f_stTerminalCompanyMasterInfo.SecCode;
            f_objTickerPlantCompanyMaster.m_nUpdateFlag = f_stTerminalCompanyMasterInfo.UpdateFlag;
            Buffer.BlockCopy(f_stTerminalCompanyMasterInfo.WebUrl, 0, f_objTickerPlantCompanyMaster.m_btWebUrl, 0, 101);
            return 0;
        }

        /// <summary>
        /// Runs one query for all rows with the given nSecCode and appends one new
        /// CTickerPlantCompanyMaster per row to the caller's list; the list is added to, not
        /// cleared. It returns 0 whether rows were found, none matched or the reader was null.
        /// </summary>
        public short GetCompanyScripMasterList(int f_nSectorCode, ref CLINKLIST f_objCompanyScripMasterList)
        {
            CTickerPlantCompanyMaster l_objTickerPlantCompanyMaster;

            m_strQueryString = "select * from CompanyMasterData where nSecCode = " + f_nSectorCode;
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    l_objTickerPlantCompanyMaster = new CTickerPlantCompanyMaster();
                    // Integer columns are read with GetInt32, so each must hold a non-null 32-bit
                    // integer or the read throws.
                    l_objTickerPlantCompanyMaster.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    // Text columns are trimmed and encoded as ASCII, one byte per character, and
                    // only that many bytes are copied. For example, " XY LTD " trims to "XY LTD",
                    // which fills the first 6 bytes of m_btCompanyName while the rest of the array
                    // keeps its initial contents. The destination array must be at least as long
                    // as the trimmed text.
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompanyNm")).ToString().Trim()), 0, l_objTickerPlantCompanyMaster.m_btCompanyName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompanyNm")).ToString().Trim().Length);
                    l_objTickerPlantCompanyMaster.m_nSecCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSecCode"));
                    l_objTickerPlantCompanyMaster.m_nHseCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nHseCode"));
                    l_objTickerPlantCompanyMaster.m_nMarketLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMarketLot"));
                    l_objTickerPlantCompanyMaster.m_nFV = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFV"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFinType")).ToString().Trim()), 0, l_objTickerPlantCompanyMaster.m_btFinType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFinType")).ToString().Trim().Length);
                    l_objTickerPlantCompanyMaster.m_nDematInfo = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDematInfo"));
                    l_objTickerPlantCompanyMaster.m_nDERStock = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nDERStock"));
                    l_objTickerPlantCompanyMaster.m_nADR = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nADR"));
                    l_objTickerPlantCompanyMaster.m_nGDR = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nGDR"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sListInfo")).ToString().Trim()), 0, l_objTickerPlantCompanyMaster.m_btListInfo, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sListInfo")).ToString().Trim().Length);
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCBNMark")).ToString().Trim()), 0, l_objTickerPlantCompanyMaster.m_btCBNMark, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCBNMark")).ToString().Trim().Length);
                    l_objTickerPlantCompanyMaster.m_nIncYear = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIncYear"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFinMonth")).ToString().Trim()), 0, l_objTickerPlantCompanyMaster.m_btFinMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sFinMonth")).ToString().Trim().Length);
                    l_objTickerPlantCompanyMaster.m_nKeyIdChairman = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nKeyIdCman"));
                    l_objTickerPlantCompanyMaster.m_nKeyIdCoSec = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nKeyIdCSec"));
                    Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sWebUrl")).ToString().Trim()), 0, l_objTickerPlantCompanyMaster.m_btWebUrl, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sWebUrl")).ToString().Trim().Length);
                    l_objTickerPlantCompanyMaster.m_nAGMTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAGMTime"));
                    l_objTickerPlantCompanyMaster.m_nUpdateFlag = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdateFlg"));
                    l_objTickerPlantCompanyMaster.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreTim"));
                    l_objTickerPlantCompanyMaster.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));

                    f_objCompanyScripMasterList.AddNode(l_objTickerPlantCompanyMaster);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Builds the sector key as the plain decimal text of the code, so 12 becomes "12"; it
        /// always returns 0.
        /// </summary>
        public static short CreateKey(int f_nSectorCode, ref string f_strSectorKey)
        {
            f_strSectorKey = f_nSectorCode.ToString();
            return 0;
        }

        /// <summary>
        /// Checks the cache first, keyed by the FT code as a string. A miss queries the table and
        /// caches the name only when a row is found.
        /// </summary>
        public short GetCompanyName(int f_nFTCode, ref string f_strCompanyName)
        {
            if (m_objFTCodeCompanyNameHashTable.Contains(f_nFTCode.ToString()))
            {
                f_strCompanyName = (string)m_objFTCodeCompanyNameHashTable[f_nFTCode.ToString()];
            }
            else
            {
                m_strQueryString = "select sCompanyNm from CompanyMasterData where nFTCode = " + f_nFTCode;
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                bool l_bNameFound = false;

                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        // If several rows match, the last one wins. If none match, the caller's
                        // incoming value is kept and nothing is cached.
                        f_strCompanyName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCompanyNm")).ToString().Trim();
                        l_bNameFound = true;
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
                // Only found names are cached, so an unknown FT code queries the table again on
                // every call. A cached name is never refreshed, even after
                // UpdateScripMasterIncrementalFileInfo rewrites its row.
                if (l_bNameFound)
                    m_objFTCodeCompanyNameHashTable.Add(f_nFTCode.ToString(), f_strCompanyName);
            }
            return 0;
        }

        /// <summary>
        /// Leaves the caller's f_nSectorCode untouched when no row matches and takes the last row
        /// when several do; it returns 0 in every case.
        /// </summary>
        public short GetSectorCode(int f_nFTCode, ref int f_nSectorCode)
        {
            m_strQueryString = "select nseccode from CompanyMasterData where nFTCode = " + f_nFTCode;
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_nSectorCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nseccode"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Applies a file of company records to CompanyMasterData. The file is looked up in the
        /// MarketViewTerminalMasters folder relative to the current directory, and the folder and
        /// an empty file are created when absent, so a missing file applies nothing. Each complete
        /// record replaces any row with the same FT code and sector code. The method always returns
        /// 0.
        /// </summary>
        public short UpdateScripMasterIncrementalFileInfo(string f_strFileName)
        {
            bool m_bRecordFound = false;

            // Resetting here makes the Temp getters describe only this run; if no record is read,
            // both stay 0.
            m_nMaxCompanyMasterTempLastUpdatetime = 0;
            m_nMinCompanyMasterTempLastUpdatetime = 0;
            m_strQueryString = "";

            string l_strPath = "MarketViewTerminalMasters";
            if (l_strPath != null && !Directory.Exists(l_strPath))
            {
                Directory.CreateDirectory(l_strPath);
            }
            if (!l_strPath.EndsWith("\\"))
            {
                l_strPath += "\\";
            }
            String l_strCscInputFile = l_strPath + f_strFileName;
            if (!File.Exists(l_strCscInputFile))
            {
                // CreateNew leaves an empty file so the Open below succeeds; the read loop then
                // ends at once.
                FileStream l_ObjTemFileCreation = new FileStream(l_strCscInputFile, FileMode.CreateNew);
                l_ObjTemFileCreation.Close();
            }

            FileStream fileStream = new FileStream(l_strCscInputFile, FileMode.Open, FileAccess.Read);
            // One record is exactly the marshalled size of tagTerminalCompanyMaster, so the file
            // must be a plain sequence of records in that layout with nothing between them.
            byte[] bytes = new byte[Marshal.SizeOf(typeof(tagTerminalCompanyMaster))];

            tagTerminalCompanyMaster structure;
            object obj;
            IntPtr ptrBuffer;

            // Reads one record per pass. A short final read ends the loop without being parsed.
            while (fileStream.Read(bytes, 0, bytes.Length) == bytes.Length)
            {
                // Reset for each record so a match found for the previous record cannot trigger a
                // delete for this one.
                m_bRecordFound = false;

                structure = new tagTerminalCompanyMaster();
                // The bytes are copied into a CoTaskMem block and marshalled into the struct.
                // DestroyStructure then releases any unmanaged memory held by the block's fields,
                // and FreeCoTaskMem frees the block itself at the end of the pass.
                ptrBuffer = Marshal.AllocCoTaskMem(Marshal.SizeOf(structure));
                Marshal.Copy(bytes, 0, ptrBuffer, Marshal.SizeOf(structure));
                obj = Marshal.PtrToStructure(ptrBuffer, structure.GetType());
                structure = (tagTerminalCompanyMaster)obj;
                Marshal.DestroyStructure(ptrBuffer, structure.GetType());

                // 0 serves as "not set yet": times 500, 300 and 700 take the minimum from 500 to
                // 300 and the maximum from 500 to 700. Because of this, a time of 0 holds the
                // minimum only until the next record replaces it; 500, 0 and 400 end with a
                // minimum of 400.
                if (m_nMinCompanyMasterTempLastUpdatetime == 0)
                {
                    m_nMinCompanyMasterTempLastUpdatetime = structure.LastUpdateTime;
                }
                if (structure.LastUpdateTime > m_nMaxCompanyMasterTempLastUpdatetime)
                {
                    m_nMaxCompanyMasterTempLastUpdatetime = structure.LastUpdateTime;
                }
                if (structure.LastUpdateTime < m_nMinCompanyMasterTempLastUpdatetime)
                {
                    m_nMinCompanyMasterTempLastUpdatetime = structure.LastUpdateTime;
                }
                // This query only tests whether a row with this FT code and sector code exists;
                // its columns are not read.
                m_strQueryString = "select * from CompanyMasterData where nFTCode = " + structure.FTCode + " and nSecCode = " + structure.SecCode;
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                // If this reader is null, the record is skipped: neither the delete nor the insert
                // runs for it.
                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        m_bRecordFound = true;

                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();

                    if (m_bRecordFound)
                    {
                        // Deleting before the insert below keeps one row per FT code and sector
                        // code, so re-applying a file adds no duplicates. When a file lists the
                        // same pair twice, the later record is the one left.
                        m_strQueryString = "delete from CompanyMasterData where nFTCode = " + structure.FTCode + " and  nSecCode = " + structure.SecCode;
                        m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                        if (m_objDataReader != null)
                        {
                            m_objDataReader.Close();
                            m_objDataReader.Dispose();
                        }
                    }
                    // The VALUES list names no columns, so it relies on the table's column order,
                    // the same order in which GetCompanyScripMasterList reads them, from nFTCode
                    // through nLstUpdTim. Text fields pass through
                    // CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute and are wrapped
                    // in single quotes, while numbers are written as they are.
                    m_strQueryString = "insert into CompanyMasterData values(" + structure.FTCode + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(structure.CompanyName) + "'," + structure.SecCode + "," + structure.HseCode + "," + structure.MarketLot + "," + structure.FV + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(structure.FinType) + "'," + structure.DematInfo + "," + structure.DERStock + "," + structure.ADR + "," + structure.GDR + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(structure.ListInfo) + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(structure.CBNMark) + "'," + structure.IncYear + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(structure.FinMonth) + "'," + structure.KeyIdChairman + "," + structure.KeyIdCoSec + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(structure.WebUrl) + "'," + structure.AGMTime + "," + structure.UpdateFlag + "," + structure.CreationTime + "," + structure.LastUpdateTime + ")";
                    m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                    if (m_objDataReader != null)
                    {
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                    }
                }
                // Frees this pass's block whether or not the record was written.
                Marshal.FreeCoTaskMem(ptrBuffer);
            }
            fileStream.Close();
            return 0;
        }
    }
}
