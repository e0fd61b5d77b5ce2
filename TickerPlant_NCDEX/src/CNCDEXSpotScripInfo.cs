/*
 * Reads rows of the NCDEXSpotScripMaster table through the shared CDataLayer and turns each row
 * into a CTickerPlantNCDEXScripInfo stamped with segment 9, instrument type 2, the row's FT code
 * and its trimmed ASCII symbol. Single-scrip lookups go through a hashtable cache keyed by
 * CreateKey. List lookups append new objects to a caller's CLINKLIST. Other methods return the max
 * or min nLoDBUpdDT or the distinct symbols. Every method reassigns the shared m_strQueryString
 * and m_objDataReader fields, then closes and disposes the reader after its read loop.
 */
using System;
using System.Collections;
using System.Text;
using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
	public class CNCDEXSpotScripInfo
    {
        /// <summary>
        /// Scratch SQL text, overwritten by each method just before it runs its query.
        /// </summary>
        private string m_strQueryString = "";
        /// <summary>
        /// Taken from the static CDataLayer.DataLayer when the instance is built. Each ExecuteQuery
        /// result is cast to OleDbDataReader, and a null result makes a method skip reading and
        /// return its default.
        /// </summary>
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        /// <summary>
        /// One reader field is reused by every method, so a method must finish with it before
        /// another query starts.
        /// </summary>
        private System.Data.OleDb.OleDbDataReader m_objDataReader;

        /// <summary>
        /// This hashtable should contain
        /// key = SegmentId|InstrumentType|FTCode|Symbol
        /// value = CTickerPlantNCDEXScripInfo
        /// </summary>
        private Hashtable m_objScripInfoHashtable = new Hashtable();


        /// <summary>
        /// An aggregate query yields one row. If the reader is null, or the value cannot be read as
        /// an Int32 (for example a NULL max from an empty table), the exception is swallowed and 0
        /// is returned.
        /// </summary>
        public int GetMaxLastUpdateTime()
        {
            int nLoDBUpdDT = 0;
            m_strQueryString = "select max(nLoDBUpdDT) as maxtime from NCDEXSpotScripMaster";
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    try
                    {
                        nLoDBUpdDT = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                    }
                    catch (Exception)
                    {
                    }

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return nLoDBUpdDT;
        }

        /// <summary>
        /// Same pattern as GetMaxLastUpdateTime, so a result of 0 can mean an empty table, an
        /// unreadable value or a null reader.
        /// </summary>
        public int GetMinLastUpdateTime()
        {
            int nLoDBUpdDT = 0;
            m_strQueryString = "select min(nLoDBUpdDT) as mintime from NCDEXSpotScripMaster";
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    try
                    {
                        nLoDBUpdDT = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
                    }
                    catch (Exception)
                    {
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return nLoDBUpdDT;
        }

        /// <summary>
        /// For ScripInfo
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btSymbol, ref string f_strNCDEXSpotScripKey)
        {
            // Joins the three numbers and the symbol text with '|'. For example, segment 9, type 2
            // and FT code 1234 give "9|2|1234|" followed by the symbol. The method returns 0 in
            // every case.
            f_strNCDEXSpotScripKey = f_nSegmentId + "|" + f_nInstrumentType + "|" + f_nFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);
            return 0;
        }

        /// <summary>
        /// Returns 0 when the scrip is found in the cache or the database, and -1 otherwise. A zero
        /// FT code is logged and rejected before any lookup.
        /// </summary>
        public short GetNCDEXSpotScripInfo(int f_nFTCode, byte[] f_btSymbol,
                                     ref CTickerPlantNCDEXScripInfo f_objTickerPlantNCDEXScripInfo)
        {
            short nStatus = 0;
            string strNCDEXScripInfoKey = "";

            if (f_nFTCode == 0)
            {
                CErrorLog.WriteLog("NCDEXScripInfo.cs", " GetNCDEXSpotScripInfo()",
                    "FTCode Zero Found ", 7);
                return -1;
            }

            // The key uses the fixed segment 9 and instrument type 2, the same values later
            // written into the header, so cache keys and stored objects agree.
            if (-1 == CreateKey(9, 2, f_nFTCode, f_btSymbol, ref strNCDEXScripInfoKey))
            {
                CErrorLog.WriteLog("NCDEXScripInfo.cs", " GetNCDEXSpotScripInfo()", 
                    " CreateKey() Failed.", 7);

                return -1;

            }

            // On a cache hit the caller's reference is replaced by the stored object and no query
            // runs.
            if (m_objScripInfoHashtable.Contains(strNCDEXScripInfoKey))
            {
                nStatus = 1;
                f_objTickerPlantNCDEXScripInfo = (CTickerPlantNCDEXScripInfo)m_objScripInfoHashtable[strNCDEXScripInfoKey];
            }
            else
            {
                // No wildcard is appended to the symbol, so LIKE acts as an equality match unless
                // the symbol text itself contains pattern characters.
                m_strQueryString = "select nFTCode, sSymbol from NCDEXSpotScripMaster where nFTCode = " + f_nFTCode +
                    " and sSymbol like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSymbol) + "'";
                m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {

                        // Writes into the caller's object, so it must be non-null with its header,
                        // detail and m_btSymbol array already allocated. The array must hold at
                        // least the trimmed symbol length.
                        f_objTickerPlantNCDEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 9;
                        f_objTickerPlantNCDEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
                        f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        // Only the trimmed symbol's bytes are copied. Any bytes after them in
                        // m_btSymbol keep whatever they held before.
                        Buffer.BlockCopy( Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);

                        nStatus = 1;
                        // If several rows match, each overwrites the caller's object. Only the
                        // first is added, because Hashtable.Add would throw on a duplicate key.
                        if (!m_objScripInfoHashtable.Contains(strNCDEXScripInfoKey))
                        {
                            m_objScripInfoHashtable.Add(strNCDEXScripInfoKey, f_objTickerPlantNCDEXScripInfo);
                        }
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            // nStatus is 1 only after a cache hit or at least one database row.
            if (nStatus == 1)
            {

                return 0;

            }
            return -1;
        }

        /// <summary>
        /// Builds a fresh list and, only if the fill succeeds, replaces the caller's list reference
        /// with it, so the caller's previous list is not modified.
        /// </summary>
        public short GetNCDEXSpotScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListNCDEXSpotScripMaster)
        {
            CLINKLIST objLinkListNCDEXSpotScripMaster = new CLINKLIST();
            if ( -1 == GetNCDEXAllInfoLinkList(f_objTickerPlantPortFolioInfo, objLinkListNCDEXSpotScripMaster))
            {
                return -1 ;
            }

            f_objLinkListNCDEXSpotScripMaster = objLinkListNCDEXSpotScripMaster;
            return 0;
        }

        /// <summary>
        /// Appends every scrip whose symbol starts with the portfolio's code symbol. A zero or
        /// empty expiry means no expiry filter. For example, symbol "GOLD" with expiry 0 queries
        /// sSymbol like 'GOLD%', while expiry 5 adds "and nExpryDate = 5". The method returns 0
        /// even when nothing matches.
        /// </summary>
        public short GetNCDEXAllInfoLinkList(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo , CLINKLIST f_objFilteredLinkList )
        {
            CTickerPlantNCDEXScripInfo objTickerPlantNCDEXSpotScripInfo;
            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string strExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate.ToString();

            //Case 1 : Equity
            if (strExpiryDate == "" || strExpiryDate == "0")
            {
                m_strQueryString = "select nFTCode, sSymbol from NCDEXSpotScripMaster where sSymbol like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(strSymbol) + "%'";
            }
                //Case 2 : Future or Option
            else
            {
                m_strQueryString = "select nFTCode,  sSymbol from NCDEXSpotScripMaster where sSymbol like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(strSymbol) + "%' and nExpryDate = " + strExpiryDate;
            }

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // A new object per row, so each list node is independent, unlike the single
                    // lookup, which writes into the caller's object.
                    objTickerPlantNCDEXSpotScripInfo = new CTickerPlantNCDEXScripInfo();

                    objTickerPlantNCDEXSpotScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 9;
                    objTickerPlantNCDEXSpotScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
                    objTickerPlantNCDEXSpotScripInfo.m_objTickerPlantSCripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantNCDEXSpotScripInfo.m_objTickerPlantSCripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);

                    //Putting All Scrip Which Are Match With this Condition
                    f_objFilteredLinkList.AddNode(objTickerPlantNCDEXSpotScripInfo);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }

        /// <summary>
        /// Appends trimmed distinct symbols to the caller's list without clearing it first, so the
        /// list must be non-null and may already hold entries.
        /// </summary>
        public short GetNCDEXSpotSymbol(ref ArrayList f_strArrayListSymbol)
        {
            string strSymbol = "";
            m_strQueryString = "select distinct(sSymbol) as Symbol from NCDEXSpotScripMaster  ";
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("Symbol")).ToString().Trim();
                    f_strArrayListSymbol.Add(strSymbol);
 
                }
                
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Matches the symbol exactly, as in the single lookup. It returns 0 even when no row is
        /// found, leaving the caller's object unchanged.
        /// </summary>
        public short GetNCDEXSpotQuickWatch(string f_strSymbol, ref CTickerPlantNCDEXScripInfo f_objTickerPlantNCDEXFAOScripInfo)
        {
            m_strQueryString = "select nFTCode, sSymbol from NCDEXSpotScripMaster where sSymbol like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) + "'";
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Any failure while filling the object, such as a too-small m_btSymbol array,
                    // closes the reader and returns -1. Fields already written stay in the object.
                    try
                    {
                        f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 9;
                        f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
                        f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, 
                            f_objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    }
                    catch(Exception)
                    {
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                        return -1;
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
            
        /// <summary>
        /// Loads every row of the table, one new node per row, appended after any nodes the list
        /// already holds. Returns 0 even if the reader is null.
        /// </summary>
        public short GetNCDEXSpotScripInfo(CLINKLIST f_objLinkListNCDEXSpotScripMaster)
        {
            CTickerPlantNCDEXScripInfo objTickerPlantNCDEXFAOScripInfo;
            m_strQueryString = "select nFTCode, sSymbol from NCDEXSpotScripMaster";
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    objTickerPlantNCDEXFAOScripInfo = new CTickerPlantNCDEXScripInfo();

                    objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 9;
                    objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
                    objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantNCDEXFAOScripInfo.m_objTickerPlantSCripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);

                    //Putting Into Linklist
                    f_objLinkListNCDEXSpotScripMaster.AddNode(objTickerPlantNCDEXFAOScripInfo);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }
        
	}
}
