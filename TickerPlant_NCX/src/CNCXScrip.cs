/*
 * Answers NCX scrip master queries, applies incremental scrip master files to the database, and
 * builds the shared forex symbol-search list. Most public methods forward to the FAO lookup
 * object, or to the IRD object in the other part of the class, and map -1 to ERROR. The remaining
 * methods issue SQL through CDataLayer and read the results with the shared m_objDataReader.
 * UpdateScripMasterIncrementalFileInfo replaces each record by a delete followed by an insert and
 * records min/max last-update times, which the temp getters report afterwards. Every query method
 * overwrites the shared query string and reader left by the previous call.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.IO;
using System.Collections.Generic;
using TickerPlant_Common;



namespace TickerPlant_NCX
{
    public partial class CNCXScrip
    {
        #region Constants
        /// <summary>
        /// SUCCESS and ERROR are the return codes of the short-returning methods. ERROR equals the
        /// -1 that the lookup objects use for failure.
        /// </summary>
        private const short SUCCESS = 0;
        private const short ERROR = -1;
        /// <summary>
        /// Severity values passed to CErrorLog.WriteLog.
        /// </summary>
        private const short LOG_ERROR = 16;
        private const short LOG_USER_MSG_ERROR = 6;

        /// <summary>
        /// Instrument type codes stored in nInstType and in the incremental file header. They
        /// choose between the FAO and IRD tables in GetContractTypeRecords and
        /// UpdateScripMasterIncrementalFileInfo.
        /// </summary>
        private const int NCX_FUTIDX = 1;
        private const int NCX_FUTIRD = 2;
        /// <summary>
        /// Segment id written into every inserted row and every record built here. It is also the
        /// segment passed to CreateKey.
        /// </summary>
        private const int CSEGMENT_NCXFAO = 35;

        /// <summary>
        /// Table names used in the SQL text built by this class.
        /// </summary>
        private const string CNCXFAO_SCRIP_MASTER = "NCXFAOScripMaster";
        private const string CNCXIRD_SCRIP_MASTER = "NCXIRDScripMaster";
        /// <summary>
        /// Subfolder of the application startup path where incremental master files are read.
        /// </summary>
        private const string FOLDER_NAME = "MarketViewTerminalMasters";

        /// <summary>
        /// Instrument names that select the description format in the symbol-search load.
        /// </summary>
        private const string NCXFUTCUR_INSTRUMENT_NAME = "FUTCUR";
        private const string NCXOPTCUR_INSTRUMENT_NAME = "OPTCUR";
        /// <summary>
        /// Appended to a futures symbol to form its search descriptions. The leading space turns
        /// USDINR into USDINR NEAR.NSE-CUR.
        /// </summary>
        private const string NCX_NEAR = " NEAR.NSE-CUR";
        private const string NCX_NEXT = " NEXT.NSE-CUR";
        private const string NCX_FAR = " FAR.NSE-CUR";
        /// <summary>
        /// Ends every option description, after the formatted strike.
        /// </summary>
        private const string NCX_CUR_SUFFIX = ".NSE-CUR";
        private const char ORDER_DELIMITER = ':';

        /// <summary>
        /// Option type codes CA and CE get a C. prefix and PA and PE a P. prefix. Rows with any
        /// other code get no description.
        /// </summary>
        private const string NCXOPTION_CA1 = "CA";
        private const string NCXOPTION_CE1 = "CE";
        private const string NCXOPTION_PA1 = "PA";
        private const string NCXOPTION_PE1 = "PE";
        #endregion // Constants

        #region Member variables
        /// <summary>
        /// Holds the last SQL text built. The query methods share it, except GetNCXFAOSymbol by
        /// segment, which uses a local.
        /// </summary>
        string					   		m_strQueryString="";


        /// <summary>
        /// Shared data layer. ExecuteQuery results are cast to OleDbDataReader. For delete and
        /// insert statements the reader is only closed, never read.
        /// </summary>
        CDataLayer                          m_objDataLayer = CDataLayer.DataLayer;
        /// <summary>
        /// Reused by every query method, and each one closes and disposes it before returning
        /// normally.
        /// </summary>
        OleDbDataReader                     m_objDataReader;

        /// <summary>
        /// Range of LastUpdateTime values seen in the last incremental file, kept separately for
        /// each table. Zero means no record of that type was read.
        /// </summary>
        int m_nMaxFAOTempLastUpdatetime;
        int m_nMinFAOTempLastUpdatetime;
        int m_nMaxIRDTempLastUpdatetime;
        int m_nMinIRDTempLastUpdatetime;

        /// <summary>
        /// Lookup objects created once in the constructor. Every forwarding method in both parts of
        /// the class calls them.
        /// </summary>
        CNCXFAOScripInfo           m_objNCXFAOScripInfo;
        CNCXIRDScripInfo m_objNCXIRDScripInfo;        

        #endregion // Member variables

        #region Constructor

        public CNCXScrip()
        {
            m_objNCXFAOScripInfo = new CNCXFAOScripInfo();
            m_objNCXIRDScripInfo = new CNCXIRDScripInfo();
        }

        #endregion // Constructor
         
        #region Public functions
        /// <summary>
        /// Loads the FAO master through the lookup object. When that reports -1, an error is logged
        /// and ERROR is returned.
        /// </summary>
        public short InitializeNCXFAOScripMasterFileInfo()
        {
            if (-1 == m_objNCXFAOScripInfo.GetNCXFAOScripMasterFileInfo())
            {
                CErrorLog.WriteLog("NCXScripInfo.cs"," InitializeNCXFAOScripMasterFileInfo()"," GetNCXFAOScripMasterFileInfo() Failed.",LOG_ERROR);
                return ERROR;
            }
            return (SUCCESS);
        }

        /// <summary>
        /// Returned unchanged from the lookup, with no ERROR translation.
        /// </summary>
        public int GetNCXFAOExpiryPositionForMktEye(string f_strSymbol, int f_nExpirydate)
        {
            return m_objNCXFAOScripInfo.GetNCXFAOExpiryPositionForMktEye(f_strSymbol,f_nExpirydate);
        }

        public short GetNCXFAOScrip(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref CTickerPlantNCXFAOScripInfo f_objTickerPlantNCXFAOScripInfo)
        {
            if (-1 == m_objNCXFAOScripInfo.GetNCXFAOScrip(f_nFTCode,f_btInstrument,f_nExpiryDate,f_nStrikePrice, f_btOptionType,ref f_objTickerPlantNCXFAOScripInfo))
            {
                return ERROR;
            }
            return (SUCCESS);
        }

        public short GetNCXFAOScrip(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListNCXFAOScripMaster)
        {
            if (-1 == m_objNCXFAOScripInfo.GetNCXFAOScrip(f_objTickerPlantPortFolioInfo, ref f_objLinkListNCXFAOScripMaster))
            {
                return ERROR;
            }
            return (SUCCESS);
        }

        public short GetNCXFAOSymbolforQuickWatch(string f_strInstrument, ref ArrayList f_strSymbolArrayList)
        {
            if (-1 == m_objNCXFAOScripInfo.GetNCXFAOSymbolforQuickWatch(f_strInstrument, ref f_strSymbolArrayList))
            {
                return ERROR;
            }
            return (SUCCESS);
        }

        /// <summary>
        /// The info object is passed by value. The lookup can fill its fields but cannot replace
        /// the caller's reference.
        /// </summary>
        public short GetNCXFAOScripforQuickWatch(string f_strSymbol,string f_strInstrument, string f_strOptionType, string f_strStrikePrice, int f_nExpiryDate, CTickerPlantNCXFAOScripInfo l_objTickerPlantNCXFAOScripInfo)
        {
            if (-1 == m_objNCXFAOScripInfo.GetNCXFAOScripforQuickWatch(f_strSymbol, f_strInstrument,f_strOptionType, f_strStrikePrice,f_nExpiryDate, l_objTickerPlantNCXFAOScripInfo))
            {
                return ERROR;
            }
            return (SUCCESS);
        }

        /// <summary>
        /// Builds a list of per-symbol groups. Each node added is a SortedList of matching rows
        /// keyed by expiry date, so contracts within one symbol come out in ascending expiry order.
        /// The caller's list is cleared and refilled. SUCCESS is returned even when the query
        /// yields no rows.
        /// </summary>
        public short GetContractTypeRecords(int f_nInstrumentType,string f_strInstrumentName, ref CLINKLIST f_objLinkListNCXFAOScripMaster)
        {

            string l_strTableName = "";

            // Only NCX_FUTIDX and NCX_FUTIRD select a table. The same type value is also the
            // nInstType filter in the query.
            switch (f_nInstrumentType)
            {
                case NCX_FUTIDX:
                    l_strTableName = CNCXFAO_SCRIP_MASTER;
                    break;
                case NCX_FUTIRD:
                    l_strTableName = CNCXIRD_SCRIP_MASTER;
                    break;
            }

            SortedList<int, CTickerPlantNCXFAOScripInfo> sortedlist = new SortedList<int, CTickerPlantNCXFAOScripInfo>();
            Hashtable htb = new Hashtable();

            string strKey = "";
            CTickerPlantNCXFAOScripInfo l_objTickerPlantNCXFAOScripInfo;

            // The instrument name is matched with LIKE after its single quotes are doubled, so
            // wildcard characters in it act as patterns. A null name becomes an empty pattern.
            m_strQueryString = "select*  from " + l_strTableName + " where sInstName like '" + (f_strInstrumentName ?? "").Replace("'", "''") + "' and nInstType =" + f_nInstrumentType;
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Any exception while reading or grouping a row is swallowed. That row is
                    // skipped and reading continues with the next one.
                    try
                    {
                        // A new object is made for each row, because each one is kept inside the
                        // groups.
                        l_objTickerPlantNCXFAOScripInfo = new CTickerPlantNCXFAOScripInfo();
                        l_objTickerPlantNCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = CSEGMENT_NCXFAO;                        
                        l_objTickerPlantNCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstType"));
                        l_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        l_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nToken"));
                        l_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nAssetToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAstToken"));
                        // Trimmed ASCII text is copied into the detail's byte arrays. If a value
                        // does not fit, BlockCopy throws and the catch drops the row.
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, l_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, l_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        l_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                        l_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRateUnit")).ToString().Trim()), 0, l_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btRateUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sRateUnit")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, l_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                        l_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nPriceMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcMulti"));
                        l_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nConversionMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nConMulti"));
                        l_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nQuotationSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nQuotSize"));
                        l_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                        l_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nFreezeQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFrzQty"));
                        l_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrc"));
                        l_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUTime"));

                        if (null != l_objTickerPlantNCXFAOScripInfo)
                        {
                            // Rows are grouped by symbol after trailing null characters are
                            // removed.
                            strKey = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol);

                            if (htb.Contains(strKey))
                            {
                                sortedlist = new SortedList<int, CTickerPlantNCXFAOScripInfo>();
                                sortedlist = (SortedList<int, CTickerPlantNCXFAOScripInfo>)htb[strKey];
                                // A second row with an expiry date already in this symbol's
                                // SortedList makes Add throw, so only the first such row is kept.
                                sortedlist.Add(l_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate, l_objTickerPlantNCXFAOScripInfo);
                                htb[strKey] = sortedlist;
                            }

                            else
                            {
                                sortedlist = new SortedList<int, CTickerPlantNCXFAOScripInfo>();
                                sortedlist.Add(l_objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate, l_objTickerPlantNCXFAOScripInfo);
                                htb[strKey] = sortedlist;

                            }
                        }



                    }


                    catch (Exception)
                    { }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();

            }

            // The list is cleared after the query, so the caller's list is emptied even when the
            // reader is null.
            f_objLinkListNCXFAOScripMaster.DeleteAllNodes();
            // Hashtable enumeration order is unspecified. Symbol groups are therefore added in no
            // particular order; only expiry order within a group is fixed.
            IDictionaryEnumerator enu = htb.GetEnumerator();

            while (enu.MoveNext())
              f_objLinkListNCXFAOScripMaster.AddNode(enu.Value);

            return (SUCCESS);
        }

        /// <summary>
        /// On failure this logs with LOG_USER_MSG_ERROR rather than LOG_ERROR.
        /// </summary>
        public short GetNSECURSymbolForShortcutChart(int f_nFTCode, string f_strInstrument, ref string f_strSymbolInfo)
        {
            if (-1 == m_objNCXFAOScripInfo.GetNSECURSymbolforShortcutChart(f_nFTCode, f_strInstrument, ref f_strSymbolInfo))
            {
                CErrorLog.WriteLog("NCXScripInfo.cs", "GetNSECURSymbolForShortcutChart()" , "GetNSECURSymbolForShortcutChart() Failed.", LOG_USER_MSG_ERROR);
                return ERROR;
            }
            return (SUCCESS);
        }
        public short GetContractTypeRecordsWithSymbol(string f_strSymbol, bool f_bExactmatch, ref CLINKLIST f_objLinkListNCXFAOScripMaster)
        {
            if (-1 == m_objNCXFAOScripInfo.GetContractTypeRecordsWithSymbol(f_strSymbol, f_bExactmatch, ref f_objLinkListNCXFAOScripMaster))
            {
                CErrorLog.WriteLog("NCXScripInfo.cs", "GetContractTypeRecordsWithSymbol()", "GetNCXFAOGetQuoteScripDataInfo() Failed.", LOG_ERROR);
                return ERROR;
            }
            return (SUCCESS);
        }

        /// <summary>
        /// The symbol-based overload filters by instrument, symbol and option type with an
        /// exact-match flag. The next overload selects by FTCode and instrument.
        /// </summary>
        public short GetExpiryDates(string f_strInstrumnetName,string f_strSymbol,string f_strOptionType,bool f_bExactmatch,ref ArrayList f_strArraylistExpiryDates)
        {
            if (-1 == m_objNCXFAOScripInfo.GetExpiryDates(f_strInstrumnetName,f_strSymbol,f_strOptionType,f_bExactmatch,ref f_strArraylistExpiryDates))
            {
                return ERROR;
            }
            return (SUCCESS);
        }

        public short GetExpiryDates(int f_nFTCode, string f_strInstrument, ref ArrayList f_strArraylistExpiryDates)
        {
            if (-1 == m_objNCXFAOScripInfo.GetExpiryDates(f_nFTCode, f_strInstrument, ref f_strArraylistExpiryDates))
            {
                return ERROR;
            }
            return (SUCCESS);
        }
        public short GetNCXFAOScrip(string f_strSymbol,int f_nExpiryDate,string f_strInstrument,string f_strOptionType,string f_strStrikePrice,ref CTickerPlantNCXFAOScripInfo l_objTickerPlantNCXFAOScripInfo)
        {
            if (-1 == m_objNCXFAOScripInfo.GetNCXFAOScrip(f_strSymbol, f_nExpiryDate, f_strInstrument, f_strOptionType,f_strStrikePrice,ref l_objTickerPlantNCXFAOScripInfo)) 
            {
                return ERROR;
            }
            return (SUCCESS);
        }


        /// <summary>
        /// The option-chain helpers below forward to the FAO lookup and log on failure. Results
        /// come back through the ref ArrayList or Hashtable.
        /// </summary>
        public short GetNCXFutureExpiryDateForOptionChain( string f_strInstrument, string f_strSymbol, ref ArrayList f_strExpiry)
        {
            if (-1 == m_objNCXFAOScripInfo.GetNCXFutureExpiryDateForOptionChain(f_strInstrument, f_strSymbol,ref f_strExpiry))
            {
                CErrorLog.WriteLog("NCXScripInfo.cs", "GetNCXFutureExpiryDateForOptionChain()", "GetNCXFutureExpiryDateForOptionChain() Failed.", LOG_ERROR);
                return ERROR;
            }
            return (SUCCESS);
        }

        public short GetNCXSymbolForOptionChain(string f_strInstrument, ref Hashtable f_strSymbol)
        {
            if (-1 == m_objNCXFAOScripInfo.GetNCXSymbolForOptionChain(f_strInstrument, ref f_strSymbol))
            {
                CErrorLog.WriteLog("NCXScripInfo.cs", "GetNCXSymbolForOptionChain()", "GetNCXSymbolForOptionChain() Failed.", LOG_ERROR);
                return ERROR;
            }
            return (SUCCESS);
        }

        public short GetNCXExpiryDateForOptionChain(string f_strInstrument,string f_strSymbol, string f_strOptionType, ref ArrayList f_strExpiry)
        {
            if (-1 == m_objNCXFAOScripInfo.GetNCXExpiryDateForOptionChain(f_strInstrument ,f_strSymbol,f_strOptionType, ref f_strExpiry))
            {
                CErrorLog.WriteLog("NCXScripInfo.cs", "GetNCXExpiryDateForOptionChain()", "GetNCXExpiryDateForOptionChain() Failed.", LOG_ERROR);
                return ERROR;
            }
            return (SUCCESS);
        }

       

        /// <summary>
        /// Returned straight from the FAO lookup, with no ERROR translation.
        /// </summary>
        public int GetNCXFAOMaxLastUpdateTime()
        {
            return m_objNCXFAOScripInfo.GetMaxLastUpdateTime();
        }

        /// <summary>
        /// Meaningful only after UpdateScripMasterIncrementalFileInfo has run. They give the FUTIDX
        /// range of the last file read, or zero if that file had none.
        /// </summary>
        public int GetNCXFAOTempMaxLastUpdateTime()
        {
            return m_nMaxFAOTempLastUpdatetime;
        }
        public int GetNCXFAOTempMinLastUpdateTime()
        {
            return m_nMinFAOTempLastUpdatetime;
        }

        /// <summary>
        /// Returns the lookup's code unchanged.
        /// </summary>
        public short CheckNCXFAOFileSizeIntegrity(long f_nFileSize)
        {
            return m_objNCXFAOScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }

        public short GetNCXFAOGetQuoteScripDataInfo(int f_nFTCode, string f_strInstrument, int f_nExpiryDate, int f_nStrikePrice, string f_strOptionType, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            if (-1 == m_objNCXFAOScripInfo.GetNCXFAOGetQuoteScripDataInfo(f_nFTCode,f_strInstrument,f_nExpiryDate,f_nStrikePrice, f_strOptionType,ref f_objGetQuoteScripDataInfo))
            {
                CErrorLog.WriteLog("NCXScripInfo.cs"," GetNCXEQGetQuoteScripDataInfo()"," GetNCXEQGetQuoteScripDataInfo() Failed.",LOG_ERROR);
                return ERROR;
            }

            return (SUCCESS);

                    
        }

        /// <summary>
        /// The ordinary and quick-watch strike lookups are separate calls on the lookup object.
        /// Both write the same error log text.
        /// </summary>
        public short GetNCXFAOStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
        {
            if (-1 == m_objNCXFAOScripInfo.GetNCXFAOStrikePrice(f_strSymbol, f_strInstrument, f_strOptionType, f_nExpiryDate, ref f_nArrayStrikePrices))
            {
                CErrorLog.WriteLog("NCXScripInfo.cs", " GetNCXFAOStrikePrice()", " GetNCXFAOStrikePrice() Failed.", LOG_ERROR);
                return ERROR;
            }
            return (SUCCESS);
        }

        public short GetNCXFAOStrikePriceForQuickWatch(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
        {
            if (-1 == m_objNCXFAOScripInfo.GetNCXFAOStrikePriceForQuickWatch(f_strSymbol, f_strInstrument, f_strOptionType, f_nExpiryDate, ref f_nArrayStrikePrices))
            {
                CErrorLog.WriteLog("NCXScripInfo.cs", " GetNCXFAOStrikePrice()", " GetNCXFAOStrikePrice() Failed.", LOG_ERROR);
                return ERROR;
            }
            return (SUCCESS);
        }
        /// <summary>
        /// Applies an incremental master file to the FAO and IRD tables, one delete and one insert
        /// per record. The file holds fixed-size tagInfoFeedNCXFAOScripInfo records. Each record's
        /// instrument type decides the table and which min/max LastUpdateTime pair is updated.
        /// Records are applied in file order.
        /// </summary>
        public short UpdateScripMasterIncrementalFileInfo(string f_strFileName)
        {
            string l_strFAOTableName = CNCXFAO_SCRIP_MASTER;
            string l_strIRDTableName = CNCXIRD_SCRIP_MASTER;

            // Reset so the getters report only this file's range. A type with no records in the
            // file stays at zero.
            m_nMaxFAOTempLastUpdatetime = 0;
            m_nMinFAOTempLastUpdatetime = 0;
            m_nMaxIRDTempLastUpdatetime = 0;
            m_nMinIRDTempLastUpdatetime = 0;
            
            m_strQueryString = "";
            FileStream l_objFileStream;
            object objtagInfoFeedNCXFAOScripInfo;

            // The masters folder is created when missing. The path always gets a trailing
            // backslash before the file name is appended.
            string temp = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + FOLDER_NAME;
            if (temp != null && !Directory.Exists(temp))
                Directory.CreateDirectory(temp);

            if (!temp.EndsWith("\\")) temp = temp + "\\"; 

            string f_strFilePath = temp + f_strFileName;

            // A missing file is created empty, so the open below finds it. The read loop then ends
            // at once and SUCCESS is returned with all four times zero.
            if (!File.Exists(f_strFilePath))
            {
                l_objFileStream = new FileStream(f_strFilePath, FileMode.CreateNew);
                l_objFileStream.Close();
            }

            //Open the File
            l_objFileStream = new FileStream(f_strFilePath, FileMode.Open, FileAccess.Read);
            // The record size is the struct's marshalled size. A short final read ends the loop
            // and is not processed.
            byte[] l_btBuffer = new byte[Marshal.SizeOf(new tagInfoFeedNCXFAOScripInfo())];

            while (l_objFileStream.Read(l_btBuffer, 0, l_btBuffer.Length) == l_btBuffer.Length)
            {
                //fill the Metadata Structure
                tagInfoFeedNCXFAOScripInfo objtagInfoFeedNCXFAOScripInfo1 = new tagInfoFeedNCXFAOScripInfo();
                // Copies one record's bytes into unmanaged memory and marshals them into the
                // struct. The block at ptr is freed on every path through the loop body, including
                // the skip branch.
                IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(objtagInfoFeedNCXFAOScripInfo1));
                Marshal.Copy(l_btBuffer, 0, ptr, Marshal.SizeOf(objtagInfoFeedNCXFAOScripInfo1));
                objtagInfoFeedNCXFAOScripInfo = Marshal.PtrToStructure(ptr, objtagInfoFeedNCXFAOScripInfo1.GetType());
                objtagInfoFeedNCXFAOScripInfo1 = (tagInfoFeedNCXFAOScripInfo)objtagInfoFeedNCXFAOScripInfo;
                // Releases anything the marshaller allocated for reference fields at ptr before
                // the block itself is freed further down.
                Marshal.DestroyStructure(ptr, objtagInfoFeedNCXFAOScripInfo1.GetType());


                if(NCX_FUTIDX == objtagInfoFeedNCXFAOScripInfo1.InfoFeedMsgHeader.InstrumentType)
                {
                    // The first record of a type seeds the minimum, then the usual comparisons
                    // apply. Example: times 500, 300, 700 give min 300 and max 700. The max starts
                    // at 0 and becomes 500 on the first record.
                    if (0 == m_nMinFAOTempLastUpdatetime)
                        m_nMinFAOTempLastUpdatetime = objtagInfoFeedNCXFAOScripInfo1.ScripDetail.LastUpdateTime;
                    if (objtagInfoFeedNCXFAOScripInfo1.ScripDetail.LastUpdateTime > m_nMaxFAOTempLastUpdatetime)
                        m_nMaxFAOTempLastUpdatetime = objtagInfoFeedNCXFAOScripInfo1.ScripDetail.LastUpdateTime;
                    if (objtagInfoFeedNCXFAOScripInfo1.ScripDetail.LastUpdateTime < m_nMinFAOTempLastUpdatetime)
                        m_nMinFAOTempLastUpdatetime = objtagInfoFeedNCXFAOScripInfo1.ScripDetail.LastUpdateTime;

                    // Deletes any row with the same FTCode, symbol, expiry, strike and option type
                    // before the insert below. Reapplying a record therefore replaces the row
                    // instead of adding another. Text fields have trailing nulls removed and
                    // single quotes escaped.
                    m_strQueryString = "delete  from " + l_strFAOTableName + " where nFTCode = " + objtagInfoFeedNCXFAOScripInfo1.ScripDetail.FTCode + " and sSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objtagInfoFeedNCXFAOScripInfo1.ScripDetail.Symbol) + "'" + " and  nExpDate = " + objtagInfoFeedNCXFAOScripInfo1.ScripDetail.ExpiryDate + "and nStkPrice = " + objtagInfoFeedNCXFAOScripInfo1.ScripDetail.StrikePrice + "  and sOptType = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objtagInfoFeedNCXFAOScripInfo1.ScripDetail.OptionType) + "'";

                }

                else if(NCX_FUTIRD == objtagInfoFeedNCXFAOScripInfo1.InfoFeedMsgHeader.InstrumentType)
                {
                    if (0 == m_nMinIRDTempLastUpdatetime)
                        m_nMinIRDTempLastUpdatetime = objtagInfoFeedNCXFAOScripInfo1.ScripDetail.LastUpdateTime;
                    if (objtagInfoFeedNCXFAOScripInfo1.ScripDetail.LastUpdateTime > m_nMaxIRDTempLastUpdatetime)
                        m_nMaxIRDTempLastUpdatetime = objtagInfoFeedNCXFAOScripInfo1.ScripDetail.LastUpdateTime;
                    if (objtagInfoFeedNCXFAOScripInfo1.ScripDetail.LastUpdateTime < m_nMinIRDTempLastUpdatetime)
                        m_nMinIRDTempLastUpdatetime = objtagInfoFeedNCXFAOScripInfo1.ScripDetail.LastUpdateTime;

                    m_strQueryString = "delete  from " + l_strIRDTableName + " where nFTCode = " + objtagInfoFeedNCXFAOScripInfo1.ScripDetail.FTCode + " and sSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objtagInfoFeedNCXFAOScripInfo1.ScripDetail.Symbol) + "'" + " and  nExpDate = " + objtagInfoFeedNCXFAOScripInfo1.ScripDetail.ExpiryDate + "and nStkPrice = " + objtagInfoFeedNCXFAOScripInfo1.ScripDetail.StrikePrice + "  and sOptType = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objtagInfoFeedNCXFAOScripInfo1.ScripDetail.OptionType) + "'";

                }
                else
                {
                    // Records of any other instrument type are ignored. Their memory is freed here
                    // because the rest of the loop body is skipped.
                    Marshal.FreeCoTaskMem(ptr);
                    continue;
                }

                // A record that is neither FUTIDX nor FUTIRD is skipped above, so only its own
                // delete statement runs here.
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                // A delete returns no rows, so any reader that comes back is only closed and
                // disposed.
                if (m_objDataReader != null)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }

                // Record fields common to both tables, in the tables' column order after the fixed
                // leading columns.
                string temp1 = objtagInfoFeedNCXFAOScripInfo1.ScripDetail.FTCode + "," + objtagInfoFeedNCXFAOScripInfo1.ScripDetail.Token + "," + objtagInfoFeedNCXFAOScripInfo1.ScripDetail.AssetToken + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objtagInfoFeedNCXFAOScripInfo1.ScripDetail.InstrumentName) + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objtagInfoFeedNCXFAOScripInfo1.ScripDetail.Symbol) + "'," + objtagInfoFeedNCXFAOScripInfo1.ScripDetail.ExpiryDate + "," + objtagInfoFeedNCXFAOScripInfo1.ScripDetail.StrikePrice + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objtagInfoFeedNCXFAOScripInfo1.ScripDetail.OptionType) + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objtagInfoFeedNCXFAOScripInfo1.ScripDetail.MarketType) + "'," + objtagInfoFeedNCXFAOScripInfo1.ScripDetail.PriceMultiplier + "," + objtagInfoFeedNCXFAOScripInfo1.ScripDetail.ConversionMultiplier + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objtagInfoFeedNCXFAOScripInfo1.ScripDetail.RateUnit) + "'," + objtagInfoFeedNCXFAOScripInfo1.ScripDetail.QuotationSize + "," + objtagInfoFeedNCXFAOScripInfo1.ScripDetail.TickSize + "," + objtagInfoFeedNCXFAOScripInfo1.ScripDetail.FreezeQuantity + "," + objtagInfoFeedNCXFAOScripInfo1.ScripDetail.BasePrice + "," + objtagInfoFeedNCXFAOScripInfo1.ScripDetail.LastUpdateTime;


                // Inserts by position. Segment id, 0, instrument type, 0, the message time stamp,
                // a blank string and 0 come before the record fields, so the table's column order
                // has to follow this sequence.
                if (NCX_FUTIDX == objtagInfoFeedNCXFAOScripInfo1.InfoFeedMsgHeader.InstrumentType)
                    m_strQueryString = "insert into " + l_strFAOTableName + "  values(" + CSEGMENT_NCXFAO + "," + 0 + "," + NCX_FUTIDX + "," + 0 + "," + objtagInfoFeedNCXFAOScripInfo1.InfoFeedMsgHeader.MsgTimeStamp + ",' ',0," + temp1 + ")";
                else if (NCX_FUTIRD == objtagInfoFeedNCXFAOScripInfo1.InfoFeedMsgHeader.InstrumentType)
                    m_strQueryString = "insert into " + l_strIRDTableName + " values(" + CSEGMENT_NCXFAO + "," + 0 + "," + NCX_FUTIRD + "," + 0 + "," + objtagInfoFeedNCXFAOScripInfo1.InfoFeedMsgHeader.MsgTimeStamp + ",' ',0," + temp1 + ")";


                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
                // Frees the record's unmanaged block once both statements have run.
                Marshal.FreeCoTaskMem(ptr);
            }
            // SUCCESS is returned however many records were applied or skipped.
            l_objFileStream.Close();
            return (SUCCESS);
        }

        /// <summary>
        /// Sets f_bIsExist to true when at least one FAO row matches the FTCode and symbol. It
        /// never sets false, so the caller's initial value stands when nothing matches. Always
        /// returns SUCCESS.
        /// </summary>
        public short IsSymbolExist(int f_nFTCode, string f_strSymbol, ref bool f_bIsExist)
        {            
            // The symbol has trailing nulls removed and single quotes escaped before it goes into
            // the SQL text.
            m_strQueryString = "select nFTCode from NCXFAOScripMaster where nFTCode=" + f_nFTCode.ToString() + " and sSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol)+"'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_bIsExist = true;
                    break;
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (SUCCESS);
        }

        /// <summary>
        /// Reads every row with the requested FTCode and keeps the symbol of the last row read.
        /// With no rows, f_strSymbol is left as passed. Always returns SUCCESS.
        /// </summary>
        public short GetNCXFAOSymbol(int f_nSegmentId, int f_nInstrumentType, int f_nFTCodeRequested, ref string f_strSymbol)
        {
            string l_strQueryString="";         
            l_strQueryString = "select * from NCXFAOScripMaster where nFTCode = " + f_nFTCodeRequested;
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(l_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (SUCCESS);
        }

        public short GetNCXFAOIdentifierOfTheUnderlying(int f_nFTCode, ref int f_nIdentifierOfTheUnderLying,string f_strSymbol)
        {
            // sInstCode is matched with LIKE against the symbol, with its quotes doubled.
            m_strQueryString = "select nidundlyng as IdentifierOfTheUnderLying from NCXFAOScripMaster where nFTCode = " + f_nFTCode + " and sInstCode like '" + (f_strSymbol ?? "").Replace("'", "''") + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // When several rows match, the last value read wins. With none, the ref value is
                // unchanged and SUCCESS is still returned.
                while (m_objDataReader.Read())
                {
                    f_nIdentifierOfTheUnderLying = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("IdentifierOfTheUnderLying"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (SUCCESS);
        }

        public short GetNCXFAOSymbol(int f_nFTCode,int f_nIdentifierOfTheUnderLying, ref string f_strSymbol)
        {
            // Looks up the distinct sInstCode values for this FTCode and underlying identifier. If
            // more than one comes back, the last one read is kept.
            m_strQueryString = "select Distinct(sInstCode) as Symbol from NCXFAOScripMaster where nFTCode = " + f_nFTCode + " and nidundlyng = " + f_nIdentifierOfTheUnderLying;
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("Symbol")).ToString().Trim();
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns -1 only when f_strSymbol is empty at this point. A caller that passed a
            // non-empty value gets SUCCESS and that same value back when nothing matches.
            if (f_strSymbol == "")
                return -1;
            return (SUCCESS);
        }

        public short InitializeNCXFAOScripMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            if (-1 == (CCommonFunctions.CheckFileExists(f_strFileName)))
            {
                CErrorLog.WriteLog("NCXScripInfo.cs", " InitializeNCXFAOScripMasterFileInfoForSymbolSearch : CheckFileExists()", "File doesn't exists.", LOG_ERROR);
                return (ERROR);
            }


            string l_strSymbolDescr = "";
            string l_strKey = "";

            string l_strExpiryMonth = "";
            string l_strInstrumentName = "";

            string l_strSymbol = "";
            string l_strOption = "";

            int l_nStrikePrice = 0;
            int l_nExpiryDate = 0;
            int l_nToken = 0;

            string l_strExpiryDay = "";

            // These buffers are reused across rows and are cleared before each row is copied in.
            byte[] btInstrumnetName = new byte[7];
            byte[] btOptionType = new byte[3];
            // Same value as CSEGMENT_NCXFAO, passed as text to the expiry conversion helpers.
            object l_objInsType = 35;
            string l_strExpiryDayWeekMonth = "";

            // Rows with an expiry before the server time stamp are excluded. The ascending expiry
            // order is what the weekly numbering below depends on.
            m_strQueryString = "select * from NCXFAOScripMaster where nExpDate >= " + CCommonConstants.TICKERPLANT_ACTUAL_SERVER_TIME_STAMP + "order by nExpDate";

            //Make the changing IndSpl as weekwise for USDINR
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // Week counter state for USDINR options. It carries across all rows of the loop
                // and is updated only by USDINR option rows.
                int currentweek=0;
                string l_currentMonth="";
                string l_currentDay="";

                while (m_objDataReader.Read())
                {
                    // CheckForExpiry may change l_nS through its ref argument. Only rows where it
                    // is still 1 afterwards are processed.
                    short l_nS = 1;
                    l_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));

                    CCommonFunctions.CheckForExpiry(35, l_nExpiryDate, ref l_nS);
                    if (1 == l_nS)
                    {
                        // The row's FTCode is used as the token when the key is built.
                        l_nToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        l_strInstrumentName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim();
                        // The buffers are cleared so bytes left from a longer earlier value do not
                        // remain after shorter text is copied in.
                        Array.Clear(btInstrumnetName, 0, btInstrumnetName.Length);
                        Array.Clear(btOptionType, 0, btOptionType.Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()), 0, btInstrumnetName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
                        Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);

                        l_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();
                        l_strOption = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim();
                        l_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                        CCommonFunctions.ConvertToDateTime(l_nExpiryDate, l_objInsType.ToString());
                        l_strExpiryMonth = CCommonFunctions.ConvertExpiryToMonth(l_nExpiryDate, l_objInsType.ToString());
                        l_strExpiryDay = CCommonFunctions.ConvertExpiryToDayAndMonth(l_nExpiryDate, l_objInsType.ToString());

                        // Only USDINR options get week-numbered expiry labels. Other options and
                        // all futures use the month string alone.
                        if (l_strInstrumentName == "OPTCUR")
                        {
                            if (l_strSymbol.Equals("USDINR"))
                            {
                                // The first USDINR option row starts week 1 in its month.
                                if (currentweek == 0)
                                {
                                    currentweek = currentweek + 1;
                                    l_currentDay = l_strExpiryDay;
                                    l_currentMonth = l_strExpiryMonth;
                                }

                                // A new month restarts at week 1, and a new day in the same month
                                // moves to the next week. Example: rows expiring on days d1, d1,
                                // d2 of month M and d3 of month N are labelled W1 M, W1 M, W2 M,
                                // W1 N.
                                if (!l_currentMonth.Equals(l_strExpiryMonth))
                                {
                                    currentweek = 1;
                                    l_currentDay = l_strExpiryDay;
                                    l_currentMonth = l_strExpiryMonth;
                                }

                                else if (l_currentMonth.Equals(l_strExpiryMonth) && !l_currentDay.Equals(l_strExpiryDay) && currentweek != 0)
                                {
                                    currentweek = currentweek + 1;
                                    l_currentDay = l_strExpiryDay;
                                    l_currentMonth = l_strExpiryMonth;
                                }
                                l_strExpiryDayWeekMonth = "W" + currentweek + " " + l_strExpiryMonth;
                                l_strExpiryDay = l_strExpiryDayWeekMonth;

                            }

                            else
                                l_strExpiryDay = l_strExpiryMonth;
                        }
                        else
                            l_strExpiryDay = l_strExpiryMonth;


                        // Every row's key is built with NCX_FUTIDX. If key building fails, the
                        // reader is closed and the load stops with ERROR; entries already added
                        // stay in the list.
                        if (-1 == CNCXFAOScripInfo.CreateKey(CSEGMENT_NCXFAO, NCX_FUTIDX, l_nToken, btInstrumnetName, (int)l_nExpiryDate, l_nStrikePrice, btOptionType, ref l_strKey))
                        {
                            CErrorLog.WriteLog("NCXScripInfo.cs", " InitializeScripMasterFileInfoForSymbolSearch()", "CNCXFAOTouchlineDetail.CreateKey() Failed.", LOG_ERROR);
                            m_objDataReader.Close();
                            m_objDataReader.Dispose();
                            return (ERROR);
                        }

                        if ("" != l_strSymbol)
                        {
                            // Descriptions are stored only when the shared list exists. Otherwise
                            // rows are read but nothing is recorded.
                            if (null != CCommonFunctions.m_objSymbolDescrAllForex)
                            {
                                double l_nStrikepricedecimal = 0;
                                double l_nStrikepricedecimal1;

                                switch (l_strInstrumentName)
                                {
                                    // Each futures row writes the same three upper-cased
                                    // descriptions for its symbol, with order numbers 1, 2 and 3
                                    // after the delimiter. For example, USDINR NEXT.NSE-CUR maps
                                    // to key@@1:2.
                                    case NCXFUTCUR_INSTRUMENT_NAME:
                                        {
                                            l_strSymbolDescr = l_strSymbol + NCX_NEAR;
                                            CCommonFunctions.m_objSymbolDescrAllForex.AddOrUpdateNode(l_strSymbolDescr.ToUpper(), l_strKey + "@@" + 1 + ORDER_DELIMITER + ((short)1));
                                            l_strSymbolDescr = l_strSymbol + NCX_NEXT;
                                            CCommonFunctions.m_objSymbolDescrAllForex.AddOrUpdateNode(l_strSymbolDescr.ToUpper(), l_strKey + "@@" + 1 + ORDER_DELIMITER + ((short)2));
                                            l_strSymbolDescr = l_strSymbol + NCX_FAR;
                                            CCommonFunctions.m_objSymbolDescrAllForex.AddOrUpdateNode(l_strSymbolDescr.ToUpper(), l_strKey + "@@" + 1 + ORDER_DELIMITER + ((short)3));
                                            break;
                                        }
                                    case NCXOPTCUR_INSTRUMENT_NAME:
                                        {
                                            switch (l_strOption)
                                            {
                                                case NCXOPTION_CA1:
                                                case NCXOPTION_CE1:


                                                    l_nStrikepricedecimal = l_nStrikePrice;
                                                    // The strike is divided by 10000 and rounded to two
                                                    // decimals: 735000 becomes 73.50, giving C.USDINR W1
                                                    // M 73.50.NSE-CUR. Option descriptions are not
                                                    // upper-cased.
                                                    l_nStrikepricedecimal1 = System.Math.Round(l_nStrikepricedecimal / 10000, 2);
                                                    l_strSymbolDescr = "C." + l_strSymbol + " " + l_strExpiryDay + " " + l_nStrikepricedecimal1.ToString("0.00") + NCX_CUR_SUFFIX;

                                                    CCommonFunctions.m_objSymbolDescrAllForex.AddOrUpdateNode(l_strSymbolDescr, l_strKey + "@@" + 1);

                                                    break;

                                                case NCXOPTION_PA1:
                                                case NCXOPTION_PE1:

                                                    l_nStrikepricedecimal = l_nStrikePrice;
                                                    l_nStrikepricedecimal1 = System.Math.Round(l_nStrikepricedecimal / 10000, 2);
                                                    // Same format as calls, with a P. prefix.
                                                    l_strSymbolDescr = "P." + l_strSymbol + " " + l_strExpiryDay.ToString() + " " + l_nStrikepricedecimal1.ToString("0.00") + NCX_CUR_SUFFIX;

                                                    CCommonFunctions.m_objSymbolDescrAllForex.AddOrUpdateNode(l_strSymbolDescr, l_strKey + "@@" + 1);

                                                    break;
                                            }

                                            break;
                                        }
                                }   
                            }
                        }
                    }
                }
                // Closed here on the normal path. The CreateKey failure path closes the reader
                // itself before returning.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return (SUCCESS);
        }

        #endregion // Public Functions
    }
}
