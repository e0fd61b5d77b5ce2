/*
 * Reads USE contract rows from the BCXFAOScripMaster table through the shared CDataLayer and turns
 * each row into CTickerPlantBCXFAOScripInfo objects. It either fills one caller-supplied object or
 * appends new objects to a CLINKLIST. Queries are built as SQL text from caller values. Symbols
 * match as a prefix, a 0 expiry or strike and an empty option type act as wildcards where a query
 * says so, and single quotes are doubled before embedding. All query methods share the
 * m_objDataReader and m_strQueryString fields, so an instance runs one query at a time. The static
 * CreateKey supplies the contract key that CBCXFAOAdditionalInfo also uses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_USE
{
    public class CBCXFAOScripInfo
    {
        /// <summary>
        /// Shared by every query method and overwritten by each ExecuteQuery call; starting another
        /// query inside a read loop would replace the reader that loop is using.
        /// </summary>
        OleDbDataReader m_objDataReader;
        string m_strQueryString = "";
        /// <summary>
        /// Taken from CDataLayer.DataLayer when the object is created. Each ExecuteQuery result is
        /// cast to OleDbDataReader, and a null result is treated as no rows.
        /// </summary>
        CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        /// <summary>
        /// Hold the results of the latest GetMaxLastUpdateTime and GetMinLastUpdateTime calls; each
        /// stays unchanged when its query returns no reader.
        /// </summary>
        int m_nMaxLastUpdatetime = 0;       
        int m_nMinLastUpdatetime = 0;
        /// <summary>
        /// Looked up by CreateKey-format key in GetBCXFAOScripInfo before the database is queried.
        /// </summary>
        Hashtable m_objScripInfoHashtable = new Hashtable();


        /// <summary>
        /// Empty; all state comes from the field initialisers.
        /// </summary>
        public CBCXFAOScripInfo()
        {
        }

        /// <summary>
        /// Doubles each single quote so a value stays inside a SQL '...' literal, e.g. A'B becomes
        /// A''B. LIKE wildcards (% and _) are left as they are, so a value containing them still
        /// matches as a pattern. Null comes back as null.
        /// </summary>
        private static string EscapeQuotes(string f_strValue)
        {
            if (f_strValue == null)
                return null;
            return f_strValue.Replace("'", "''");
        }

        /// <summary>
        /// Returns the largest nlstuptm in the table. It returns 0 when the table is empty, because
        /// MAX yields NULL, or when the query gives no reader. The aggregate yields a single row,
        /// so the loop body runs once.
        /// </summary>
        public  int GetMaxLastUpdateTime()
        {           
            int lastupdatetime = 0;            
            m_strQueryString = "select max(nlstuptm) as maxtime from BCXFAOScripMaster";
            
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // GetInt32 throws on a NULL column, hence the IsDBNull test; the result then
                    // stays 0.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        lastupdatetime = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));                    
                }
                m_nMaxLastUpdatetime = lastupdatetime;
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return lastupdatetime;
        }

        /// <summary>
        /// Mirrors GetMaxLastUpdateTime with MIN: the smallest nlstuptm, or 0 for an empty table or
        /// no reader, also kept in m_nMinLastUpdatetime.
        /// </summary>
        public int GetMinLastUpdateTime()
        {            
            int lastupdatetime = 0;            
            m_strQueryString = "select min(nlstuptm) as mintime from BCXFAOScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {                   
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                        lastupdatetime = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
                }
                m_nMinLastUpdatetime = lastupdatetime;
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return lastupdatetime;
        }
        /// <summary>
        /// Returns 0 when the file length is a whole number of tagInfoFeedBCXFAOScripInfo records
        /// and -1 otherwise. An empty 0-byte file passes; a file one byte longer or shorter than N
        /// whole records fails.
        /// </summary>
        public Int16 CheckFileSizeIntegrity(Int64 f_nFileSize)
        {
            // Marshal.SizeOf follows the Pack = 1 layout: the header's size plus the 132-byte
            // scrip detail.
            if (f_nFileSize % (Marshal.SizeOf(new tagInfoFeedBCXFAOScripInfo())) == 0)
                return 0;
            else
                return -1;
        }
        
        /// <summary>
        /// Joins nine fields with '|' in a fixed order: segment, instrument type, FT code, asset
        /// token, instrument type name, symbol, expiry, strike, option type. The byte arrays are
        /// turned into text by CCommonFunctions.RemoveTrailingNullChar first. Segment 36, type 1,
        /// FT code 12, token 7, FUTCUR, symbol ABC, expiry 0, strike 0 and option XX give
        /// 36|1|12|7|FUTCUR|ABC|0|0|XX. It returns 0 in every case.
        /// </summary>
        public static Int16 CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nAssetToken, byte[] f_btInstrumentType, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref string f_strBCXFAOScripKey)
        {
            f_strBCXFAOScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + f_nAssetToken.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btInstrumentType) + '|' 
                + CCommonFunctions.RemoveTrailingNullChar(f_btSymbol) + '|' + f_nExpiryDate.ToString() + '|' + f_nStrikePrice.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);
          
            return 0;
        }

        /// <summary>
        /// Builds the same string as CreateKey. Only the parameter order differs: option type comes
        /// before instrument type and symbol, so arguments must be passed in this method's order.
        /// </summary>
        public static Int16 CreatePortFolioKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nAssetToken, byte[] f_btOptionType, byte[] f_btInstrumentType, byte[] l_btSymbol, int f_nExpiryDate, int f_nStrikePrice, ref string f_strBCXFAOScripKey)
        {
            f_strBCXFAOScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + f_nAssetToken.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btInstrumentType) + '|'
                + CCommonFunctions.RemoveTrailingNullChar(l_btSymbol) + '|' + f_nExpiryDate.ToString() + '|' + f_nStrikePrice.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);
            return 0;
        }

        /// <summary>
        /// Queries the contracts matching a portfolio entry and appends one new
        /// CTickerPlantBCXFAOScripInfo per row to the caller's list, leaving existing nodes in
        /// place. It returns 0 whether or not rows were found. The try/finally closes the reader
        /// even when reading a row throws.
        /// </summary>
        public Int16 GetBCXFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLINKLIST)
        {
           
                
            // Trailing NULs are removed and quotes doubled before the text goes into the query.
            string strSymbol = EscapeQuotes(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol));
            int nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            int nInstrumentId = f_objTickerPlantPortFolioInfo.m_nInstrumentId;
            string strInstrumentType = EscapeQuotes(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument));
            string strOptionType = EscapeQuotes(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType));
            // The portfolio strike is scaled by 10000 to the stored integer form, so 72.5 becomes
            // 725000.
            int nStrikePrice = Convert.ToInt32(f_objTickerPlantPortFolioInfo.m_nStrikePrice * 10000);

            // Symbol is a prefix match. An expiry of 0 makes 0 = 0 true, so any expiry matches. An
            // empty option type makes '' = '' true, so any option type matches. The instrument
            // type name uses LIKE without %, so it must equal the whole stored value unless it
            // contains wildcards.
            m_strQueryString = "Select * from BCXFAOScripMaster where sSymbol like '" + strSymbol + "%'  and ( nExpdt = " + nExpiryDate + " or 0 = " + nExpiryDate + ")  and (sOpttype like '" + strOptionType + "' or '' = '" + strOptionType + "') and sinsttynm  like '" + strInstrumentType + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                try
                {
                while (m_objDataReader.Read())
                {
                    CTickerPlantBCXFAOScripInfo objTickerPlantBCXFAOScripInfo = new CTickerPlantBCXFAOScripInfo();
                    // Segment is set to 36 rather than read from the table; the instrument type
                    // comes from the sInstty column.
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 36;
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("sInstty"));
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFtcode"));
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nScripCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nScriCode"));
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nAssetToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAsetoken"));
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nProductId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nProid"));
                    // Text columns are trimmed and converted with ASCII, one byte per character
                    // and '?' for non-ASCII. Each is copied for exactly its trimmed length, so
                    // bytes past the text keep what the destination array already held. If the
                    // trimmed text is longer than the destination array, Buffer.BlockCopy throws
                    // ArgumentException. The same pattern applies to every text column here and in
                    // the other row readers.
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsttynm")).ToString().Trim()), 0, objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btInstrumentTypeName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsttynm")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    // Expiry and strike are copied as stored integers; the strike stays in its
                    // ×10000 form.
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpdt"));
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrprice"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOpttype")).ToString().Trim()), 0, objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOpttype")).ToString().Trim().Length);
                    // Precision is read from nPresion as text, so a one-digit value fills a single
                    // byte of m_btPrecision.
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nPresion")).ToString().Trim()), 0, objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btPrecision, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nPresion")).ToString().Trim().Length);
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nPartionId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPartid"));
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConstadt"));
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetdt"));
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nMinimumLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinilot"));
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nBoardLotQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBoalotqty"));
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTicksize"));
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nInstrumentId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nContractExcStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nContrstdt"));
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nContractExcEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nContendt"));
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nQuantityMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nQunymul"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstname")).ToString().Trim()), 0, objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstname")).ToString().Trim().Length);
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nUnderlyingMarket = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUndergmkt"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContrtype")).ToString().Trim()), 0, objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btContractType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContrtype")).ToString().Trim().Length);
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBaseprice"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("cDelflag")).ToString().Trim()), 0, objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btDeleteFlag, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("cDelflag")).ToString().Trim().Length);
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstuptm"));
                    // Each row gets its own new object, so nodes in the list never share state.
                    f_objLINKLIST.AddNode(objTickerPlantBCXFAOScripInfo);
                }
                }
                finally
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            return 0;  

            
        }

        /// <summary>
        /// Looks up one contract, first in m_objScripInfoHashtable by CreateKey key with segment 36
        /// and type 1, otherwise by querying the table and filling the caller's object. With
        /// several matching rows the last one read wins; with none the object is left as it was.
        /// </summary>
        public Int16 GetBCXFAOScripInfo(int f_nFTCode,int f_nAssetToken,byte[] f_btOptionType,byte[] f_btInstrumentType,byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, CTickerPlantBCXFAOScripInfo f_objTickerPlantBCXFAOScripInfo)
        {
            Int16 nRetVal = 0;
            string strKey = "";
            if (-1 == CreateKey(36, 1, f_nFTCode, f_nAssetToken, f_btInstrumentType, f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref strKey))
            {
                CErrorLog.WriteLog(@"BCXFAOScripInfo.cs", " GetBCXFAOScripInfo()", " CreateKey() Failed.", 42);
                return -1;
            }
            // The byte arrays become query text through RemoveTrailingNullCharAndHandleSingleQoute
            // here rather than EscapeQuotes.
            string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btOptionType);
            string strInstrumentType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btInstrumentType);
            string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSymbol);
            // The strike is used unscaled, so callers pass the stored ×10000 integer, and 0
            // matches every strike. A whole-number double prints without a decimal point in the
            // query, e.g. 725000.
            double nStrikePrice = Convert.ToDouble(f_nStrikePrice);

            strOptionType = strOptionType.Trim();
            // N/A or empty becomes XX. Because '' = 'XX' is false, the filter then matches only
            // rows whose sOpttype is like XX rather than every row.
            if (strOptionType == "N/A" || strOptionType == "")
            {
                strOptionType = "XX"; 
            }
            

            if (m_objScripInfoHashtable.Contains(strKey))
            {
                nRetVal = 1;
                f_objTickerPlantBCXFAOScripInfo = (CTickerPlantBCXFAOScripInfo)m_objScripInfoHashtable[strKey];
            }
            else
            {
                // Unlike the portfolio query, the expiry must match exactly here, so an expiry of
                // 0 matches only rows stored with 0.
                m_strQueryString = "Select nSegmentId,nMsgCate,sInstty,nMsgCode,nMsgtimest,sMsgVer,nMsgLength,nScriCode,nFtcode,nAsetoken,sInsttynm,sSymbol,nExpdt,nStrprice,sOpttype,sInstname,nPresion,nPartid,nConstadt,nSetdt,nProid,nMinilot,nBoalotqty,nTicksize,nInstId,nContrstdt,nContendt,nQunymul,nUndergmkt,sContrtype,nBaseprice,cDelflag, nLstuptm from BCXFAOScripMaster where sSymbol like '" + strSymbol + "%' and (nStrprice = " + nStrikePrice + " or 0 = " + nStrikePrice + ") and  nExpdt = " + f_nExpiryDate + "  and (sOpttype like '" + strOptionType + "' or '' = '" + strOptionType + "') and sinsttynm  like '" + strInstrumentType + "'";

                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    // Each row overwrites the same object's fields, so the last row returned
                    // decides the result.
                    while (m_objDataReader.Read())
                    {
                        f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 36;
                        f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("sInstty"));
                        f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFtcode"));
                        f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nScripCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nScriCode"));
                        f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nAssetToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAsetoken"));
                        f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nProductId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nProid"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsttynm")).ToString().Trim()), 0, f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btInstrumentTypeName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsttynm")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpdt"));
                        f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrprice"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOpttype")).ToString().Trim()), 0, f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOpttype")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nPresion")).ToString().Trim()), 0, f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btPrecision, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nPresion")).ToString().Trim().Length);
                        f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nPartionId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPartid"));
                        f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConstadt"));
                        f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetdt"));
                        f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nMinimumLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinilot"));
                        f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nBoardLotQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBoalotqty"));
                        f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTicksize"));
                        f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nInstrumentId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                        f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nContractExcStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nContrstdt"));
                        f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nContractExcEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nContendt"));
                        f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nQuantityMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nQunymul"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstname")).ToString().Trim()), 0, f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstname")).ToString().Trim().Length);
                        f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nUnderlyingMarket = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUndergmkt"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContrtype")).ToString().Trim()), 0, f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btContractType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContrtype")).ToString().Trim().Length);
                        f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBaseprice"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("cDelflag")).ToString().Trim()), 0, f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btDeleteFlag, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("cDelflag")).ToString().Trim().Length);
                        f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstuptm"));
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            // Both paths return 0, so the result code does not show whether the contract came from
            // the table, from the database, or was not found at all.
            if (nRetVal == 1)
            {
                return 0;
            }

            return 0;
        }


        /// <summary>
        /// Loads every contract of the portfolio's instrument type into a fresh list and hands that
        /// list back through the ref parameter. The caller's list object is replaced, not added to.
        /// On -1 it logs and returns -1, leaving the caller's list untouched.
        /// </summary>
        public Int16 GetBCXFAOScripInfoForQuickWatch(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListBCXFAOScripMaster)
        {

            CLINKLIST objLinkListBCXFAOScripMaster = new CLINKLIST();  
            CLINKLIST objFilteredLinkList = new CLINKLIST();

            if (-1 == GetUSEAllInfoLinkListforQuickWatch(ref objLinkListBCXFAOScripMaster, f_objTickerPlantPortFolioInfo, objFilteredLinkList))
            {
                CErrorLog.WriteLog(@"BCXFAODataInfo.cs", " GetBCXFAOScripInfoForQuickWatch()", "  GetBFXAllInfoLinkListforQuickWatch() Failed.", 41);
                return -1;
            }
            
                // The callee fills its third argument rather than its ref list, which is why
                // objFilteredLinkList is the one returned.
                f_objLinkListBCXFAOScripMaster = objFilteredLinkList;
              
            return 0;
        }


        /// <summary>
        /// Appends one new object to f_objFilteredLinkList for every row whose sinsttynm matches
        /// the portfolio's instrument name; the ref list argument is not touched. No symbol, expiry
        /// or strike filter applies. It returns 0 whether or not the query gave a reader.
        /// </summary>
        public Int16 GetUSEAllInfoLinkListforQuickWatch(ref CLINKLIST f_objLinkListBCXFAOScripMaster, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objFilteredLinkList)
        {
            string strInstrumentType = EscapeQuotes(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument));
            
            m_strQueryString = "select * from BCXFAOScripMaster where sinsttynm like '" + strInstrumentType +  "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    CTickerPlantBCXFAOScripInfo objTickerPlantBCXFAOScripInfo = new CTickerPlantBCXFAOScripInfo();
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 36;
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("sInstty"));
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFtcode"));
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nScripCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nScriCode"));
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nAssetToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAsetoken"));
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nProductId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nProid"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsttynm")).ToString().Trim()), 0, objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btInstrumentTypeName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsttynm")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpdt"));
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrprice"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOpttype")).ToString().Trim()), 0, objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOpttype")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nPresion")).ToString().Trim()), 0, objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btPrecision, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nPresion")).ToString().Trim().Length);
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nPartionId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPartid"));
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConstadt"));
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetdt"));
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nMinimumLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinilot"));
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nBoardLotQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBoalotqty"));
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTicksize"));
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nInstrumentId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nContractExcStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nContrstdt"));
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nContractExcEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nContendt"));
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nQuantityMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nQunymul"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstname")).ToString().Trim()), 0, objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstname")).ToString().Trim().Length);
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nUnderlyingMarket = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUndergmkt"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContrtype")).ToString().Trim()), 0, objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btContractType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContrtype")).ToString().Trim().Length);
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBaseprice"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("cDelflag")).ToString().Trim()), 0, objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btDeleteFlag, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("cDelflag")).ToString().Trim().Length);
                    objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstuptm"));                   
                                     
                    f_objFilteredLinkList.AddNode(objTickerPlantBCXFAOScripInfo);
                }                
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }
        
        /// <summary>
        /// Appends each distinct expiry of the matching contracts to the caller's list in the order
        /// the rows arrive. Values already present are skipped, including those added by earlier
        /// calls.
        /// </summary>
        public Int16 GetExpiryDates(string f_strSymbol, bool f_bExactmatch, string f_strInstrument, string f_strOptionType, ref ArrayList f_nArrayExpiryDates)
        {
            string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            string strInstrumentType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);

            strOptionType = strOptionType.Trim();
            // With no option type given, this mapping means only rows whose sopttype is like XX
            // match.
            if (strOptionType == "N/A" || strOptionType == "")
            {
                strOptionType = "XX";
            }

            m_strQueryString = "select  nexpdt  from BCXFAOScripMaster where sSymbol like '" + strSymbol + "%' and (sopttype like '" + strOptionType + "' or '' = '" + strOptionType + "') and sinsttynm like '" + strInstrumentType + "'";
            int nExpiryDate = 0;
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpdt"));
                    // ArrayList.Contains compares boxed ints by value, so an expiry shared by
                    // several strikes is added once. Each check scans the list, so the cost grows
                    // with its length for every row.
                    if (!f_nArrayExpiryDates.Contains(nExpiryDate))
                        f_nArrayExpiryDates.Add(nExpiryDate);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Collects the distinct strikes for one symbol, instrument, option type and expiry. Each
        /// is converted from the stored ×10000 integer to a price rounded to two decimals, and
        /// appended after any values already in the list.
        /// </summary>
        public Int16 GetStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrice)
        {
            string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            string strInstrumentType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);

            strOptionType = strOptionType.Trim();
            if (strOptionType == "N/A" || strOptionType == "")
            {
                strOptionType = "XX";
            }

            m_strQueryString = "select  nStrprice  from BCXFAOScripMaster where sSymbol like '" + strSymbol + "%' and (sOpttype like '" + strOptionType +"' or '' = '" + strOptionType + "') and sinsttynm like '" + strInstrumentType + "' and nExpdt = " + f_nExpiryDate;
            double ndblStrikePrice = 0;
            int nStrikePrice = 0;
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrprice"));
                    // 725000 × 0.0001 gives 72.5. Rounding to two places also removes
                    // floating-point noise, so equal strikes compare equal in Contains.
                    ndblStrikePrice = Math.Round((nStrikePrice * 0.0001), 2);                    

                    if (!f_nArrayStrikePrice.Contains(ndblStrikePrice))
                    {
                        f_nArrayStrikePrice.Add(ndblStrikePrice);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }


        /// <summary>
        /// Fills the caller's object with the contract matching a quick-watch selection. The strike
        /// arrives as display text and is scaled to the stored form; blank text gives 0, which
        /// matches any strike. A null option type or strike text throws NullReferenceException at
        /// Trim. With several matches the last row wins, with none the object is unchanged, and the
        /// result is 0 either way.
        /// </summary>
        public Int16 GetBCXFAOQuickWatch(string f_strSymbol, int f_nExpiryDate, string f_strInstrumentType, string f_strOptionType, string f_strStrikePrice, ref CTickerPlantBCXFAOScripInfo f_objTickerPlantBCXFAOScripInfo)
        {
            string strSymbol = EscapeQuotes(f_strSymbol);
            int nExpiryDate = f_nExpiryDate;
            string strInstrumentType = EscapeQuotes(f_strInstrumentType);
            string strOptionType = EscapeQuotes(f_strOptionType);

            strOptionType = strOptionType.Trim();
            if (strOptionType == "N/A" || strOptionType == "")
            {
                strOptionType = "XX";
            }
            double nStrikePrice = 0;
            if (f_strStrikePrice.Trim() != "")
            {
                double ndblStrikePrice = Convert.ToDouble(f_strStrikePrice);
                nStrikePrice = Math.Round(ndblStrikePrice * 10000, 2);
            }

            // Expiry must match exactly; a 0 strike matches all strikes, and the XX mapping above
            // decides the option type filter.
            m_strQueryString = "select * from BCXFAOScripMaster where sSymbol like '" + strSymbol + "%' and (nstrprice = " + nStrikePrice + " or 0 = " + nStrikePrice + ") and (sOpttype like '" + strOptionType + "' or '' = '" + strOptionType + "') and nexpdt = " + nExpiryDate + " and sinsttynm like '" + strInstrumentType + "'";
           
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 36;
                    f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("sInstty"));
                    f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFtcode"));
                    f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nScripCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nScriCode"));
                    f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nAssetToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAsetoken"));
                    f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nProductId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nProid"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsttynm")).ToString().Trim()), 0, f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btInstrumentTypeName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsttynm")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpdt"));
                    f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrprice"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOpttype")).ToString().Trim()), 0, f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOpttype")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nPresion")).ToString().Trim()), 0, f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btPrecision, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nPresion")).ToString().Trim().Length);
                    f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nPartionId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPartid"));
                    f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConstadt"));
                    f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetdt"));
                    f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nMinimumLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinilot"));
                    f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nBoardLotQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBoalotqty"));
                    f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTicksize"));
                    f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nInstrumentId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                    f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nContractExcStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nContrstdt"));
                    f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nContractExcEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nContendt"));
                    f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nQuantityMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nQunymul"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstname")).ToString().Trim()), 0, f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstname")).ToString().Trim().Length);
                    f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nUnderlyingMarket = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUndergmkt"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContrtype")).ToString().Trim()), 0, f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btContractType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContrtype")).ToString().Trim().Length);
                    f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBaseprice"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("cDelflag")).ToString().Trim()), 0, f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btDeleteFlag, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("cDelflag")).ToString().Trim().Length);
                    f_objTickerPlantBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstuptm"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        public Int16 GetContractTypeRecords(ref CLINKLIST f_objLinkListBCXFAOScripMaster)
        {
            return 0;
        }

        /// <summary>
        /// Groups the instrument type 1 contracts whose symbol starts with the given text into one
        /// SortedList per symbol, keyed and ordered by expiry. Each SortedList, not an individual
        /// contract, is appended as a node of the caller's list.
        /// </summary>
        public Int16 GetContractTypeRecordsWithSymbol(string f_strSymbol, string f_strInstrument, bool f_bExactmatch, ref CLINKLIST f_objLinkListBCXFAOScripMaster)
        {
            string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            // Replaced by a new list for each symbol; the variable only carries the list of the
            // row being handled.
            SortedList<int, CTickerPlantBCXFAOScripInfo> objSortedListExpiryDates = new SortedList<int, CTickerPlantBCXFAOScripInfo>();
            Hashtable hashTable = new Hashtable();

            string strSymbolKey = "";
            int nInstrumentType;
            
            string strInstrumentType = EscapeQuotes(f_strInstrument);
            // Symbol is a prefix match and the instrument type name a whole-value LIKE; quotes are
            // doubled in both.
            m_strQueryString = "select * from BCXFAOScripMaster  where  sSymbol like '" + strSymbol + "%' and sinsttynm  like '" + strInstrumentType + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    CTickerPlantBCXFAOScripInfo objScripMaster = new CTickerPlantBCXFAOScripInfo();

                    objScripMaster.m_objTickerPlantMsgHeader.m_nSegmentId = 36;
                    objScripMaster.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("sInstty"));
                   
                    // A row that fails anywhere in this block is dropped by the empty catch, and
                    // reading goes on with the next row. Causes include a NULL integer column,
                    // text longer than its array, or a duplicate expiry.
                    try
                    {

                        objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFtcode"));
                        objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nScripCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nScriCode"));
                        objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nAssetToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAsetoken"));
                        objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nProductId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nProid"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsttynm")).ToString().Trim()), 0, objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_btInstrumentTypeName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsttynm")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpdt"));
                        objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrprice"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOpttype")).ToString().Trim()), 0, objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOpttype")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nPresion")).ToString().Trim()), 0, objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_btPrecision, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nPresion")).ToString().Trim().Length);
                        objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nPartionId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPartid"));
                        objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConstadt"));
                        objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetdt"));
                        objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nMinimumLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinilot"));
                        objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nBoardLotQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBoalotqty"));
                        objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTicksize"));
                        objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nInstrumentId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                        objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nContractExcStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nContrstdt"));
                        objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nContractExcEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nContendt"));
                        objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nQuantityMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nQunymul"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstname")).ToString().Trim()), 0, objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstname")).ToString().Trim().Length);
                        objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nUnderlyingMarket = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUndergmkt"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContrtype")).ToString().Trim()), 0, objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_btContractType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContrtype")).ToString().Trim().Length);
                        objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBaseprice"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("cDelflag")).ToString().Trim()), 0, objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_btDeleteFlag, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("cDelflag")).ToString().Trim().Length);
                        objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstuptm"));

                        if (objScripMaster != null)
                        {
                            strSymbolKey = CCommonFunctions.RemoveTrailingNullChar(objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_btSymbol);
                            nInstrumentType = objScripMaster.m_objTickerPlantMsgHeader.m_nInstrumentType;
                            // Only rows whose sInstty is 1 are grouped; other rows are read but
                            // not kept.
                            if (nInstrumentType == 1)
                            {
                                // A symbol already seen gets the row added to its existing list.
                                // SortedList.Add throws ArgumentException for an expiry already
                                // present, so of two rows with the same symbol and expiry only the
                                // first survives.
                                if (hashTable.Contains(strSymbolKey))
                                {
                                    objSortedListExpiryDates = new SortedList<int, CTickerPlantBCXFAOScripInfo>();
                                    objSortedListExpiryDates = (SortedList<int, CTickerPlantBCXFAOScripInfo>)hashTable[strSymbolKey];
                                    objSortedListExpiryDates.Add(objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nExpiryDate, objScripMaster);
                                    hashTable[strSymbolKey] = objSortedListExpiryDates;
                                }
                                else
                                {
                                    // The first row of a symbol starts that symbol's list.
                                    objSortedListExpiryDates = new SortedList<int, CTickerPlantBCXFAOScripInfo>();
                                    objSortedListExpiryDates.Add(objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nExpiryDate, objScripMaster);
                                    hashTable[strSymbolKey] = objSortedListExpiryDates;
                                }
                            }
                        }
                    }
                    catch(Exception )
                    {
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // Hashtable enumeration has no defined order, so the per-symbol lists reach the caller
            // in arbitrary order even though each list is sorted by expiry.
            IDictionaryEnumerator vEnum = hashTable.GetEnumerator();
            while (vEnum.MoveNext())
            {
                f_objLinkListBCXFAOScripMaster.AddNode(vEnum.Value);
            }

            return 0;
        }

        /// <summary>
        /// Clears the caller's list with DeleteAllNodes, then appends one new object per row of the
        /// whole table with no filter. If the query gives no reader the list stays empty. It
        /// returns 0 either way.
        /// </summary>
        public Int16 GetBCXFAOScripInfo(CLINKLIST f_objLinkListBCXFAOScripMaster)
        {
            f_objLinkListBCXFAOScripMaster.DeleteAllNodes();

            m_strQueryString = "select * from BCXFAOScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    CTickerPlantBCXFAOScripInfo objScripMaster = new CTickerPlantBCXFAOScripInfo();

                    objScripMaster.m_objTickerPlantMsgHeader.m_nSegmentId = 36;
                    objScripMaster.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("sInstty"));
                    objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFtcode"));
                    objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nScripCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nScriCode"));
                    objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nAssetToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAsetoken"));
                    objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nProductId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nProid"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsttynm")).ToString().Trim()), 0, objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_btInstrumentTypeName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsttynm")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpdt"));
                    objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrprice"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOpttype")).ToString().Trim()), 0, objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOpttype")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nPresion")).ToString().Trim()), 0, objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_btPrecision, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nPresion")).ToString().Trim().Length);
                    objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nPartionId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPartid"));
                    objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConstadt"));
                    objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetdt"));
                    objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nMinimumLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinilot"));
                    objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nBoardLotQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBoalotqty"));
                    objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTicksize"));
                    objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nInstrumentId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                    objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nContractExcStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nContrstdt"));
                    objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nContractExcEndDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nContendt"));
                    objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nQuantityMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nQunymul"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstname")).ToString().Trim()), 0, objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstname")).ToString().Trim().Length);
                    objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nUnderlyingMarket = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUndergmkt"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContrtype")).ToString().Trim()), 0, objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_btContractType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sContrtype")).ToString().Trim().Length);
                    objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBaseprice"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("cDelflag")).ToString().Trim()), 0, objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_btDeleteFlag, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("cDelflag")).ToString().Trim().Length);
                    objScripMaster.m_objTickerPlantBCXFAOScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstuptm"));

                    f_objLinkListBCXFAOScripMaster.AddNode(objScripMaster);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;



        }


        /// <summary>
        /// Fills tick size, market lot, instrument type name and contract start date of a quote
        /// object from the contract matching FT code, expiry, strike, option type and instrument
        /// type. A 0 strike and an empty option type match any value here, with no XX mapping;
        /// expiry must match exactly. The last matching row wins, and no match leaves the object
        /// unchanged.
        /// </summary>
        public Int16 GetBCXFAOGetQuoteScripDataInfo(int f_nFTCode, int f_nAssetToken, byte[] f_btOptionType, byte[] f_btInstrumentType, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            int nFTCode = f_nFTCode;
            int nAssetToken = f_nAssetToken;
            int nExpiryDate = f_nExpiryDate;
            string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btOptionType);
            string strInstrumentType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btInstrumentType);
            string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSymbol);            

            m_strQueryString = "select * from BCXFAOScripMaster where nFtcode = " + nFTCode + " and (nstrprice = " + f_nStrikePrice + " or 0 = " + f_nStrikePrice + ") and  nexpdt = " + f_nExpiryDate + "  and (sopttype like '" + strOptionType + "' or '' = '" + strOptionType + "') and sinsttynm like '" + strInstrumentType + "'";
           
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {                    
                    f_objGetQuoteScripDataInfo.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTicksize"));
                    // Market lot is taken from the nQunymul column, not from nMinilot or
                    // nBoalotqty.
                    f_objGetQuoteScripDataInfo.m_nMarketLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nQunymul"));
                    // The instrument type name column fills m_btInstrumentName, with the same
                    // trimmed-length copy and overflow rule as the other row readers.
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsttynm")).ToString().Trim()), 0, f_objGetQuoteScripDataInfo.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsttynm")).ToString().Trim().Length);
                    f_objGetQuoteScripDataInfo.m_nContractStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConstadt"));                   
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Collects each expiry for symbols and instrument type names starting with the given
        /// texts; both are prefix matches here. Each expiry maps to an object[] of asset token and
        /// expiry. SortedList keeps keys ascending, and the first row for an expiry wins. Entries
        /// already in the caller's list are kept.
        /// </summary>
        public Int16 GetExpiryDates(string f_strSymbol, string f_strInstType, ref SortedList f_nSortedListExpiryDates)
        {
            
            int nExpDate = 0;

            string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);

            m_strQueryString = "select nexpdt,nasetoken from BCXFAOScripMaster where sSymbol like '" + strSymbol + "%' and sinsttynm like '" + EscapeQuotes(f_strInstType) +  "%'" ;
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Built for every row but stored only when its expiry is not yet a key.
                    object[] key = new Object[2] { m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nasetoken")), m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nexpdt")) };
                    nExpDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nexpdt"));
                    if (!f_nSortedListExpiryDates.Contains(nExpDate))
                        f_nSortedListExpiryDates.Add(nExpDate, key);
                }
                 
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }
    }
}
