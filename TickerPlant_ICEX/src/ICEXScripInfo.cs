/*
 * Serves ICEX scrip master lookups as a facade. The constructor creates one futures-and-options
 * helper and one spot helper, and almost every public method passes its arguments and ref output
 * on to one of them. The helper's result is reduced to two codes: -1 when the helper returned -1,
 * and 0 for any other value. Some wrappers also write an error log line on failure. Two methods
 * instead query the ICEXScripMaster table themselves through the data layer, reading rows through
 * the shared reader field and closing and disposing it afterwards.
 */
#region NameSpaces

using System;
using System.Collections;
using System.Data.OleDb;

#endregion NameSpaces
namespace TickerPlant_ICEX
{
    public class ICEXScripInfo
    {
        /// <summary>
        /// Helper for futures-and-options lookups; it also serves the portfolio-based spot overload
        /// further down.
        /// </summary>
        private CICEXFAOScripInfo m_objICEXFAOScripInfo;
        private CICEXSpotScripInfo m_objICEXSpotScripInfo;
        /// <summary>
        /// Shared by GetExpiryDates and GetICEXFAOMaxLastUpdateTime. Each assigns a fresh reader
        /// from the data layer and closes and disposes it once all rows are read, so no reader
        /// stays open between those calls.
        /// </summary>
        private OleDbDataReader m_objDataReader;
        private string m_strQueryString = "";
        /// <summary>
        /// Data layer instance taken from CDataLayer.DataLayer when the object is built; both
        /// direct queries run through its ExecuteQuery, whose result is cast to OleDbDataReader.
        /// </summary>
        private TickerPlant_Common.CDataLayer m_objDataLayer = TickerPlant_Common.CDataLayer.DataLayer;
        
        /// <summary>
        /// Both helpers are created here, so every forwarding method can call them without a null
        /// check.
        /// </summary>
        public ICEXScripInfo()
        {
            m_objICEXFAOScripInfo = new CICEXFAOScripInfo();
            m_objICEXSpotScripInfo = new CICEXSpotScripInfo();
        }

        /// <summary>
        /// Fills the ref scrip info from the contract key fields; only the helper's -1 is reported
        /// as failure, and any other helper value becomes 0.
        /// </summary>
        public Int16 GetICEXFAOScripInfo(Int32 f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol, Int32 f_nExpiryDate, Int32 f_nStrikePrice, byte[] f_btOptionType, ref CTickerPlantICEXScripInfo f_objTickerPlantICEXScripInfo)
        {           
            if (-1 == m_objICEXFAOScripInfo.GetICEXFAOScripInfo( f_nFTCode,f_btUniqueIdentifier,f_btSymbol,f_nExpiryDate,f_nStrikePrice,f_btOptionType, ref f_objTickerPlantICEXScripInfo))
            {
                return -1;
            }            
            return 0;
        }

        public Int16 GetICEXFAOScripInfoCustomIndexChartInfo(Int32 f_nSegmentId, Int32 f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol, Int32 f_nExpiryDate, Int32 f_nStrikePrice, byte[] f_btOptionType, ref CTickerPlantICEXScripInfo f_objTickerPlantICEXScripInfo)
        {
            if (-1 == m_objICEXFAOScripInfo.GetICEXFAOScripInfoCustomIndexChartInfo(f_nSegmentId, f_nFTCode, f_btUniqueIdentifier, f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref f_objTickerPlantICEXScripInfo))
            {
                return -1;
            }
            return 0;
        }


        public Int16 GetICEXSpotScripInfo(Int32 f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol, Int32 f_nExpiryDate, Int32 f_nStrikePrice, byte[] f_btOptionType, ref CTickerPlantICEXScripInfo f_objTickerPlantICEXScripInfo)
        {
            if (-1 == m_objICEXSpotScripInfo.GetICEXSpotScripInfo(f_nFTCode, f_btUniqueIdentifier, f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref f_objTickerPlantICEXScripInfo))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Fills the passed list with futures-and-options symbols through the helper and writes a
        /// log line when the helper returns -1.
        /// </summary>
        public Int16 GetICEXFAOScripInfo(ref ArrayList f_strArrayListSymbol)
        {           
            if (-1 == m_objICEXFAOScripInfo.GetICEXFAOSymbol(ref f_strArrayListSymbol))
            {
                TickerPlant_Common.CErrorLog.WriteLog("ICEXDataInfo.cs", "GetICEXFAOScripInfo()", "GetICEXFAOSymbol() Failed.", 52);
                return -1;
            }           
            return 0;
        }

        

        public Int16 GetICEXFAOScripInfo(TickerPlant_Common.CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref TickerPlant_Common.CLINKLIST f_objLinkListMCXFAOScripMaster)
        {
            if (-1 == m_objICEXFAOScripInfo.GetICEXFAOScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListMCXFAOScripMaster))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Takes a portfolio and fills the linked list like the overload above, but forwards to the
        /// futures-and-options helper's GetICEXSpotScripInfo rather than to the spot helper.
        /// </summary>
        public Int16 GetICEXSpotScripInfo(TickerPlant_Common.CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref TickerPlant_Common.CLINKLIST f_objLinkListMCXFAOScripMaster)
        {
            if (-1 == m_objICEXFAOScripInfo.GetICEXSpotScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListMCXFAOScripMaster))
            {
                return -1;
            }
            return 0;
        }

        public Int16 GetICEXSpotScripInfo(ref ArrayList f_strArrayListSymbol)
        {
            if (-1 == m_objICEXSpotScripInfo.GetICEXSpotSymbol(ref f_strArrayListSymbol))
            {
                TickerPlant_Common.CErrorLog.WriteLog("ICEXDataInfo.cs", "GetICEXSpotScripInfo()", "GetICEXSpotScripInfo() Failed.", 52);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Collects expiry dates of instrument type 1 rows whose symbol matches, appending to the
        /// caller's list without clearing it. Duplicates are kept, since the query has no DISTINCT.
        /// It returns 0 even when the data layer gives no reader, in which case the list is left
        /// unchanged.
        /// </summary>
        public Int16 GetExpiryDates(string f_strOptionType, string f_strSymbol, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
        {
            string strQuery = "";
            Int32 nExpiryDate = 0;
            // Single quotes are doubled so a symbol such as O'X becomes O''X inside the SQL
            // literal; a null symbol becomes an empty string.
            string strSymbol = (f_strSymbol ?? "").Replace("'", "''");
            if (f_bExactmatch)
            {
                // With no wildcard appended, LIKE compares the whole symbol, so GOLD matches only
                // GOLD.
                strQuery = "select nexprydt from ICEXScripMaster where ssymbol Like '" + strSymbol + "' and ninsttype = 1";
            }
            else
            {
                // The trailing % makes this a prefix search, so GOLD also matches GOLDM.
                strQuery = "select nexprydt from ICEXScripMaster where ssymbol Like '" + strSymbol + "%' and ninsttype = 1";
            }

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strQuery);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Convert.ToInt32 accepts any numeric column type, but a NULL expiry value
                    // would throw because DBNull cannot be converted to an integer.
                    nExpiryDate = Convert.ToInt32(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nexprydt")));
                    f_nArrayExpiryDates.Add(nExpiryDate);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }

        /// <summary>
        /// Looks up one futures-and-options contract by symbol and expiry date into the ref object;
        /// unlike the list methods, it logs nothing on failure.
        /// </summary>
        public Int16 GetICEXQuickWatch(string f_strSymbol, Int32 f_nExpiryDate,ref CTickerPlantICEXScripInfo f_objTickerPlantScripInfo)
        {            
            if (-1 == m_objICEXFAOScripInfo.GetICEXQuickWatch(f_strSymbol, f_nExpiryDate, ref f_objTickerPlantScripInfo))
            {
                return -1;
            }

            return 0;
        }
        
        /// <summary>
        /// Forwards the instrument type, symbol and exact-match flag to the helper, which fills the
        /// linked list; on -1 a log line is written before returning -1.
        /// </summary>
        public Int16 GetContractTypeRecordsWithSymbol(int f_nInstrumentType, string f_strSymbol, bool f_bExactmatch, ref TickerPlant_Common.CLINKLIST f_objLinkListMCXFAOScripMaster)
        {
            if (-1 == m_objICEXFAOScripInfo.GetContractTypeRecordsWithSymbol(f_nInstrumentType, f_strSymbol, f_bExactmatch, ref f_objLinkListMCXFAOScripMaster))
            {
                TickerPlant_Common.CErrorLog.WriteLog("ICEXScripInfo.cs", "GetContractTypeRecordsWithSymbol()", "GetMCXFAOGetQuoteScripDataInfo() Failed.", 6);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Spot lookup by symbol alone, since spot contracts are queried here without an expiry
        /// date.
        /// </summary>
        public Int16 GetICEXSpotQuickWatch(string f_strSymbol, ref CTickerPlantICEXScripInfo f_objTickerPlantScripInfo)
        {
            if (-1 == m_objICEXSpotScripInfo.GetICEXSpotQuickWatch(f_strSymbol, ref f_objTickerPlantScripInfo))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Same as the symbol variant above but filtered only by instrument type, with the same
        /// logging on -1.
        /// </summary>
        public Int16 GetContractTypeRecords(int f_nInstrumentType, ref TickerPlant_Common.CLINKLIST f_objLinkListMCXFAOScripMaster)
        {
            if (-1 == m_objICEXFAOScripInfo.GetContractTypeRecords(f_nInstrumentType, ref f_objLinkListMCXFAOScripMaster))
            {
                TickerPlant_Common.CErrorLog.WriteLog("ICEXScripInfo.cs", "GetContractTypeRecords()", "GetMCXFAOGetQuoteScripDataInfo() Failed.", 6);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Returns the largest nlut value in ICEXScripMaster, or 0 when the data layer returns no
        /// reader or the maximum is NULL.
        /// </summary>
        public Int32 GetICEXFAOMaxLastUpdateTime()
        {
            string strQuery = "";
            Int32 nLastUpdateTime = 0;             
            strQuery = "select max(nlut) as maxtime from ICEXScripMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strQuery);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // MAX over an empty table yields one DBNull row, which leaves the result at 0.
                    // The column must also be a 32-bit integer, because GetInt32 does no conversion.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));                    
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return nLastUpdateTime;
        }
              
                
        /// <summary>
        /// Symbol-and-expiry overload; any helper result other than -1 is reported as success.
        /// </summary>
        public Int16 GetICEXFAOScripInfo(string f_strSymbol, Int32 f_nExpiryDate, ref CTickerPlantICEXScripInfo f_objTickerPlantICEXScripInfo)
        {          
            if (-1 == m_objICEXFAOScripInfo.GetICEXFAOScripInfo(f_strSymbol, f_nExpiryDate,ref f_objTickerPlantICEXScripInfo))
            {
                return -1;
            }   
            return 0;
        }
        
        /// <summary>
        /// Fills the get-quote data object from the contract key; the helper receives the symbol
        /// after the option type, an order that differs from this method's own parameters.
        /// </summary>
        public Int16 GetICEXFAOGetQuoteScripDataInfo(Int32 f_nFTCode, byte[] f_btUniqueIdentifier, Int32 f_nExpiryDate, Int32 f_nStrikePrice, byte[] f_btOptionType, byte[] f_btSymbol, ref TickerPlant_Common.CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {           
            if (-1 == m_objICEXFAOScripInfo.GetICEXFAOGetQuoteScripDataInfo(f_nFTCode,f_btUniqueIdentifier, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_btSymbol, ref f_objGetQuoteScripDataInfo))
            {
                TickerPlant_Common.CErrorLog.WriteLog("ICEXScripInfo.cs", "GetICEXFAOGetQuoteScripDataInfo()", "GetICEXFAOGetQuoteScripDataInfo() Failed.", 52);
                return -1;
            }            
            return 0;
        }

        /// <summary>
        /// Resolves a unique identifier string for the given code, instrument type, expiry and
        /// symbol into the ref string, logging and returning -1 when the helper fails.
        /// </summary>
        public Int16 GetICEXFAOGetUniqueIdentifierDataInfo(Int32 f_nFTCode, Int32 nInstrumentType, Int32 f_nExpiryDate, string f_strSymbol, ref string f_btUniqueIdentifier )
        {
            if (-1 == m_objICEXFAOScripInfo.GetICEXFAOGetUniqueIdentifierDataInfo(f_nFTCode,nInstrumentType, f_nExpiryDate, f_strSymbol, ref f_btUniqueIdentifier ))
            {
                TickerPlant_Common.CErrorLog.WriteLog("ICEXScripInfo.cs", "GetICEXFAOGetUniqueIdentifierDataInfo()", "GetICEXFAOGetUniqueIdentifierDataInfo() Failed.", 52);
                return -1;
            }
            return 0;
        }
    }
}
