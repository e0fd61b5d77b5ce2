using System;
using System.Data;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_CCIL
{
    /// <summary>
    /// This File have Data Members of CCILDataInfo Class which Uses All CCCIL Class File as Object 
    /// and it Contains CCCILDataInfo Class of Information about all Data
    /// </summary>
    public class CCCILDataInfo
    {
        #region Member Variables

        //CCIL RBI NDSOM Data 
        private CCCILRBINDSOMScripInfo m_objCCILRBINDSOMScripInfo;
        
        //CCIL CROMS Data
        private CCCILCROMSScripInfo m_objCCILCROMSScripInfo;
        
        //CCIL RBI NDSCALLMONEY Data 
        private CCCILRBINDSCALLMONEYScripInfo m_objCCILRBINDSCALLMONEYScripInfo;
        
        //CCIL CBLO Data 
        private CCCILCBLOScripInfo m_objCCILCBLOScripInfo;
        
        //CCIL CALL Data  
        private CCCILCALLScripInfo m_objCCILCALLScripInfo;
        
        //NDS CALL MONEY TICKER PLANT Database Class ScripInfo Return Details
        private CTickerPlantCCILRBINDSCALLMONEYScripInfo m_objTickerPlantCCILRBINDSCALLMONEYScripInfo;
        
        //CCIL REPO Data  
        private CCCILREPOScripInfo m_objCCILREPOScripInfo;
        private CCCILREPOScripInfo m_objTempCCILREPOScripInfo;
        
        //CCIL RBI NDSOM Data 
        private CCCILRBINDSOMTouchlineInfo m_objCCILRBINDSOMTouchlineInfo;
        
        //CCIL CROMS Data 
        private CCCILCROMSTouchlineInfo m_objCCILCROMSTouchlineInfo;
        
        //CCIL RBI NDSCALLMONEY Data 
        private CCCILRBINDSCALLMONEYTouchlineInfo m_objCCILRBINDSCALLMONEYTouchlineInfo;
        
        //CCIL REPO Data  
        private CCCILREPOTouchlineInfo m_objCCILREPOTouchlineInfo;
        
        //CCIL CBLO Data 
        private CCILCBLOTouchlineInfo m_objCCILCBLOTouchlineInfo;
        
        //CCIL CALL Data  
        private CCCILCALLTouchlineInfo m_objCCILCALLTouchlineInfo;

        //CCIL FOREX SPOT Data 
        private CCCILFOREXSpotTouchlineInfo m_objCCILFOREXSpotTouchlineInfo;
        private CCCILFOREXSpotScripInfo m_objCCILFOREXSpotScripInfo;

        //Variable to keep track of a record not getting modified more than once for NDSOM
        private CLINKLIST m_objLinkListForTempNDSOMRecords;
        
        //Variable to keep track of a record not getting modified more than once for NDSCALLMONEY
        private CLINKLIST m_objLinkListForTempNDSCALLMONEYRecords;
        
        //Variable to keep track of a record not getting modified more than once for CCILCBLO
        private CLINKLIST m_objLinkListForTempCBLORecords;
        
        //Variable to keep track of a record not getting modified more than once for CCILCALL
        private CLINKLIST m_objLinkListForTempCALLRecords;

        //Variable to keep track of a record not getting modified more than once for CCILREPO
        private CLINKLIST m_objLinkListForTempREPORecords;

        //Variable to keep track of a record not getting modified more than once for CCILFOREXSPOT
        private CLINKLIST m_objLinkListForTempForexSpotRecords;

        //Variable to keep track of a record not getting modified more than once for CCILCROMSNDSOM
        private CLINKLIST m_objLinkListForTempCROMSRecords;

        //Critical section object
        public static object m_objMRECCILCROMS = 1;
        public static object m_objMRECCILFOREX = 1;
        public static object m_objMRECCILRBSNDSOM = 1;
        public static object m_objMRECCILRBSNDSCALLMONEY = 1;
        public static object m_objMRECCILCALL = 1;
        public static object m_objMRECCILREPO = 1;
        public static object m_objMRECCILCBLO = 1;

        #endregion Member Variables

        #region Construnctor

        /// <summary>
        ///  Constructor creates an instance of the CCILDataInfo class and 
        ///  initializes the variables and creates an object for the associated class
        /// </summary>
        public CCCILDataInfo()
        {
            // One store object is created for each segment's instrument master. Every master-side
            // query below goes through one of these and holds that segment's lock while it runs.
            m_objCCILRBINDSOMScripInfo = new CCCILRBINDSOMScripInfo();
            m_objCCILRBINDSCALLMONEYScripInfo = new CCCILRBINDSCALLMONEYScripInfo();
            m_objCCILCBLOScripInfo = new CCCILCBLOScripInfo();
            m_objCCILCALLScripInfo = new CCCILCALLScripInfo();
            m_objCCILREPOScripInfo = new CCCILREPOScripInfo();

            m_objCCILCROMSScripInfo = new CCCILCROMSScripInfo();

            // This is a second, separate REPO master object. The calls shown here never read from
            // it, so it stays apart from m_objCCILREPOScripInfo.
            m_objTempCCILREPOScripInfo = new CCCILREPOScripInfo();

            // This is a CTickerPlant record object. It is held beside the CCCIL store objects
            // rather than being one of them.
            m_objTickerPlantCCILRBINDSCALLMONEYScripInfo = new CTickerPlantCCILRBINDSCALLMONEYScripInfo();
            // The touchline stores hold the live quotes. The wrappers below call into them without
            // taking a lock here, so any ordering between feed writes and readers rests inside
            // those stores.
            m_objCCILRBINDSOMTouchlineInfo = new CCCILRBINDSOMTouchlineInfo();
            m_objCCILRBINDSCALLMONEYTouchlineInfo = new CCCILRBINDSCALLMONEYTouchlineInfo();
            m_objCCILREPOTouchlineInfo = new CCCILREPOTouchlineInfo();
            m_objCCILCBLOTouchlineInfo = new CCILCBLOTouchlineInfo();
            m_objCCILCALLTouchlineInfo = new CCCILCALLTouchlineInfo();
            m_objCCILFOREXSpotScripInfo = new CCCILFOREXSpotScripInfo();

            m_objCCILCROMSTouchlineInfo = new CCCILCROMSTouchlineInfo();

            m_objCCILFOREXSpotTouchlineInfo = new CCCILFOREXSpotTouchlineInfo();
            // The per-segment lists are created empty here. No method shown in this class reads or
            // writes them.
            m_objLinkListForTempNDSOMRecords = new CLINKLIST();
            m_objLinkListForTempNDSCALLMONEYRecords = new CLINKLIST();
            m_objLinkListForTempCBLORecords = new CLINKLIST();
            m_objLinkListForTempCALLRecords = new CLINKLIST();
            m_objLinkListForTempREPORecords = new CLINKLIST();

            m_objLinkListForTempCROMSRecords = new CLINKLIST();
        }

        #endregion Construnctor

        #region Public Methods

        #region CCILRBINDSOM Methods

        /// <summary>
        /// This function will Check  whether  BondSensitivityKey exists 
        /// </summary>
        /// <param name="f_strBondSensitivityKey">
        /// Bond Sensitivity key to be checked
        /// </param>
        /// <returns>
        ///0 success
        /// -1 if the BondSensitivityKey does not exists
        /// </returns>
        public short IsBondSensitivityKeyExist(string f_strBondSensitivityKey)
        {
            // The return values are inverted here. A zero from IsKeyExist means the key was not
            // found, and this method turns that into -1. Any other result from IsKeyExist becomes
            // 0.
            if (m_objCCILRBINDSOMScripInfo.IsKeyExist(f_strBondSensitivityKey) == 0)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// This function Checks whether all records  are successfully received or not for NDSOM
        /// </summary>
        /// <returns>
        ///  1 if proper
        /// -1 if Total Records in the scripmaster is not matching with filesize 
        /// </returns>
        public int CheckCCILRBINDSOMFileSizeIntegrity(long f_nFileSize)
        {
            // The integrity result is passed straight back. Per the comment above, 1 means the
            // record count matches the file size and -1 means it does not.
            return m_objCCILRBINDSOMScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }

        /// <summary>
        /// This function stores the  message in structure to CTickerPlantNDSOM class object.
        /// </summary>
        /// <param name="f_stInfoFeedCCILRBINDSOMTouchline">
        /// message data as sent by NDSOM
        /// </param>
        /// <param name="f_objTickerPlantCCILRBINDSOMTouchline">
        /// CTickerPlantCCILRBINDSOMTouchline object which holds the converted message
        /// </param>
        /// <returns>
        /// 0 success
        /// -1 on function call error
        /// </returns>
        public short ConvertStructToClassInfo(tagInfoFeedCCILRBINDSOMTouchline f_stInfoFeedCCILRBINDSOMTouchline,
                                            CTickerPlantCCILRBINDSOMTouchline f_objTickerPlantCCILRBINDSOMTouchline)
        {
            // Conversion runs without a lock. It fills only the caller's object and has no shared
            // table to guard at this level. A failure is logged once here and reported as -1.
            if (m_objCCILRBINDSOMTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedCCILRBINDSOMTouchline,
                                                                        f_objTickerPlantCCILRBINDSOMTouchline) == -1)
            {
                CErrorLog.WriteLog ( "CCILDataInfo.cs","ConvertStructToClassInfo()","ConvertStructToClassInfo() Failed. for NDSOM", 18 );
                return -1;
            }
            return 0;
        }


        /// <summary>
        /// Overload the function.
        /// 
        ///  This function stores the message in structure to CTickerPlantNDSOM class object.
        /// </summary>
        /// <param name="f_stInfoFeedCCILRBINDSOMTouchline">
        /// Message data as sent by NDSOM
        /// </param>
        /// <param name="f_objTickerPlantCCILRBINDSOMTouchline">
        /// CTickerPlantCCILRBINDSOMTouchline object which holds the converted message
        /// </param>
        /// <returns>
        /// 0 success
        /// -1 on function call error
        /// </returns>
        public short ConvertStructToClassInfo(tagInfoFeedCCILRBINDSOMTouchline f_stInfoFeedCCILRBINDSOMTouchline,
                                              CTickerPlantCCILRBINDSOMTouchline f_objTickerPlantCCILRBINDSOMTouchline,
                                              bool f_bNOMDFlag)
        {
            // This overload passes the NOMD flag down to the store. Only the store decides how the
            // flag changes the conversion.
            if (m_objCCILRBINDSOMTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedCCILRBINDSOMTouchline,
                                                                        f_objTickerPlantCCILRBINDSOMTouchline,
                                                                        f_bNOMDFlag) == -1)
            {
                CErrorLog.WriteLog ( "CCILDataInfo.cs","ConvertStructToClassInfo()","ConvertStructToClassInfo() Failed. for NDSOM", 18);
                return -1;
            }
            return 0;
        }

        public short ConvertStructToClassInfo(tagInfoFeedCCILRBINDSCALLMONEYTouchline f_stInfoFeedCCILRBINDSCALLMONEYTouchline,
                                              CTickerPlantCCILRBINDSCALLMONEYTouchline f_objTickerPlantCCILRBINDSCALLMONEYTouchline,
                                              bool f_bNOMDFlag)
        {

            // This overload handles NDS call money. It keeps the ConvertStructToClassInfo name, so
            // the call is chosen by the struct type passed in.
            if (m_objCCILRBINDSCALLMONEYTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedCCILRBINDSCALLMONEYTouchline,
                                                                        f_objTickerPlantCCILRBINDSCALLMONEYTouchline,
                                                                        f_bNOMDFlag) == -1)
            {
                CErrorLog.WriteLog ( "CCILDataInfo.cs","ConvertStructToClassInfo()","ConvertStructToClassInfo() Failed. for NDS CALL MONEY", 18);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// This function will add/update the .net  NDSOM object in the hash table if
        /// it does not exist in the table
        /// </summary>
        /// <param name="f_objTickerPlantCCILRBINDSOMTouchline">
        /// .Net NDSOM Message to be added or updated
        /// </param>
        /// <returns>
        /// 0 success message added
        /// -1 on function call error
        /// </returns>
        public short AddorUpdateCCILRBINDSOMTouchlineInfo(CTickerPlantCCILRBINDSOMTouchline f_objTickerPlantCCILRBINDSOMTouchline)
        {
            // The add-or-update runs without a lock at this level. Any guard against concurrent
            // updates on the same key must live inside the touchline store.
            if (m_objCCILRBINDSOMTouchlineInfo.
                    AddorUpdateCCILRBINDSOMTouchlineInfo(f_objTickerPlantCCILRBINDSOMTouchline) == -1)
            {
                CErrorLog.WriteLog ( "CCILDataInfo.cs","AddorUpdateCCILRBINDSOMTouchlineInfo()","AddorUpdateCCILRBINDSOMTouchlineInfo() Failed. for NDSOM", 18);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// This function is used to call the Ticker Plant database class  that 
        /// returns the record to write to the database which has to be updated.
        /// </summary>
        /// <param name="f_objTickerPlantCCILRBINDSOMTouchline">
        /// Object which receives the NDSOM touchline record
        /// </param>
        /// <returns>
        /// 0 success
        /// -1 on function call error
        /// </returns>
        public short GetCCILRBINDSOMTouchlineInfo(int f_nFTCode,
                                                  byte[] f_btISIN,
                                                  byte[] f_btInstrument,
                                                  byte[] f_btSettlementIndicator,
                                                  byte[] f_btInstrumentShortDescription,
                                                  byte[] f_btMarketType,
                                                  byte[] f_btBookIndicator,
                                                  byte f_btSymbolType, 
                                                  CTickerPlantCCILRBINDSOMTouchline f_objTickerPlantCCILRBINDSOMTouchline)
        {
            // The record key is made of the FT code, six byte-array fields and the symbol type. A
            // lookup must supply all of them exactly as the feed gave them, or it will not match.
            if (-1 == m_objCCILRBINDSOMTouchlineInfo.
                        GetCCILRBINDSOMTouchlineInfo(f_nFTCode, 
                                                     f_btISIN, 
                                                     f_btInstrument, 
                                                     f_btSettlementIndicator, 
                                                     f_btInstrumentShortDescription, 
                                                     f_btMarketType, 
                                                     f_btBookIndicator, 
                                                     f_btSymbolType, 
                                                     f_objTickerPlantCCILRBINDSOMTouchline))
            {
                // A failed lookup is not logged here, unlike add or update. The caller gets only
                // -1.
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// This function calls the function to update the record in the Hashtable 
        /// of NDSOM with the message id sent containing the object NDSOM.
        /// </summary>
        /// <param name="f_objTickerPlantCCILRBINDSOMTouchline">
        /// Message field datamembers containing  NDSOM message object
        /// </param>
        /// <returns>
        /// 0 success
        /// -1 on function call error
        /// </returns>
        public short UpdateCCILRBINDSOMTouchlineInfo(CTickerPlantCCILRBINDSOMTouchline f_objTickerPlantCCILRBINDSOMTouchline)
        {
            // The update goes to an existing touchline. The separate add-or-update call is the one
            // for records that may be new.
            if (m_objCCILRBINDSOMTouchlineInfo.
                            UpdateCCILRBINDSOMTouchlineInfo(f_objTickerPlantCCILRBINDSOMTouchline) == -1)
            {
                CErrorLog.WriteLog ( "CCILDataInfo.cs","UpdateCCILRBINDSOMTouchlineInfo()","UpdateCCILRBINDSOMTouchlineInfo() failed. for NDSOM", 18);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Deletes record from  NDSOM Touchline Hash Table
        /// </summary>
        /// <param name="f_nFTCode">
        /// FT code of the NDSOM record
        /// </param>
        /// <returns>
        ///  0 success
        /// -1 on function call error
        /// </returns>
        public short DeleteCCILRBINDSOMTouchlineInfo(int f_nFTCode,
                                                     byte[] f_btISIN,
                                                     byte[] f_btInstrument,
                                                     byte[] f_btSettlementIndicator,
                                                     byte[] f_btInstrumentShortDescription, 
                                                     byte[] f_btMarketType, 
                                                     byte[] f_btBookIndicator, 
                                                     byte f_btSymbolType)
        {
            // A delete needs the same full key used by the lookup. If any field differs, a
            // different record is targeted.
            if (-1 == m_objCCILRBINDSOMTouchlineInfo.
                        DeleteCCILRBINDSOMTouchlineInfo(f_nFTCode, 
                                                        f_btISIN, 
                                                        f_btInstrument, 
                                                        f_btSettlementIndicator, 
                                                        f_btInstrumentShortDescription, 
                                                        f_btMarketType, 
                                                        f_btBookIndicator, 
                                                        f_btSymbolType))
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// This function is used to Calls the CCILRBINDSOM Ticker Plant class 
        /// function that brings the cout from the hash table.
        /// </summary>
        /// <returns>
        /// 0 on success .
        /// -1 on function call error.
        /// </returns>
        public short GetCCILRBINDSOMDetailHashCount()
        {
            // Only failure is passed on. The count itself is not returned: 0 means the call
            // worked, whatever the count was.
            if (m_objCCILRBINDSOMTouchlineInfo.GetCCILRBINDSOMDetailHashCount() == -1)
            {
                CErrorLog.WriteLog ( "CCILDataInfo.cs","GetCCILRBINDSOMDetailHashCount()","GetCCILRBINDSOMDetailHashCount() failed. for NDSOM", 18);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// This function returns the temporary Maximum Last Update Time from the
        /// hashtable of the NDSOM Script Master
        /// </summary>
        /// <returns>
        ///	Maximum Last Update Time
        /// </returns>
        public int GetCCILRBINDSOMTempMaxLastUpdateTime()
        {
            int nReturnValue = 0;
            // The temporary min and max values are read under the NDSOM lock. This keeps them
            // consistent with a master update running at the same time on the same segment.
            lock (m_objMRECCILRBSNDSOM)
            {
                // If the call inside the lock throws, the lock is released and the exception
                // reaches the caller. No default value is returned in that case.
                nReturnValue = m_objCCILRBINDSOMScripInfo.GetRBINDSOMTempMaxLastUpdateTime();
            }
            return nReturnValue;
        }
        /// <summary>
        /// This function returns the temporary Minimum Last Update Time from the
        /// hashtable of the NDSOM Script Master
        /// </summary>
        /// <returns>
        ///	Minimum Last Update Time
        /// </returns>
        public int GetCCILRBINDSOMTempMinLastUpdateTime()
        {
            int nReturnValue = 0;
            lock (m_objMRECCILRBSNDSOM)
            {
                nReturnValue = m_objCCILRBINDSOMScripInfo.GetRBINDSOMTempMinLastUpdateTime();
            }
            return nReturnValue;
        }
        /// <summary>
        /// This function returns the Minimum Last Update Time from the
        /// hashtable of the NDSOM Script Master
        /// </summary>
        /// <returns>
        ///	Minimum Last Update Time
        /// </returns>
        public int  GetCCILRBINDSOMMinLastUpdateTime()
        {
            int nReturnValue = 0;
            // The min and max times come from the committed master values, not from the temporary
            // ones above.
            lock (m_objMRECCILRBSNDSOM)
            {
                nReturnValue=  m_objCCILRBINDSOMScripInfo.GetMinLastUpdateTime();
            }
            return nReturnValue;
        }
        /// <summary>
        /// This function returns the Maximum Last Update Time from the
        /// hashtable of the NDSOM Script Master
        /// </summary>
        /// <returns>
        ///	Maximum Last Update Time
        /// </returns>
        public int GetCCILRBINDSOMMaxLastUpdateTime()
        {
            int nReturnValue = 0;
            lock (m_objMRECCILRBSNDSOM)
            {
                nReturnValue= m_objCCILRBINDSOMScripInfo.GetMaxLastUpdateTime();
            }
            return nReturnValue;
        }
        /// <summary>
        /// This function gets the NDSOM bonds matching the filters.
        /// </summary>
        /// <param name="f_strFilters">
        /// Search filters
        /// </param>
        /// <param name="f_objTable">
        /// Table which receives the bonds
        /// </param>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILRBINDSOMBondTable(string f_strFilters, ref DataTable f_objTable)
        {
            // The filter string is handed to the store unchanged. Its syntax is whatever that
            // store accepts. The ref table may be replaced by the store.
            lock (m_objMRECCILRBSNDSOM)
            {
                // On failure the lock is still released when the method returns from inside the
                // block.
                if (-1 == m_objCCILRBINDSOMScripInfo.GetCCILRBINDSOMBondSearch(f_strFilters, ref f_objTable))
                {
                    CErrorLog.WriteLog("CCILDataInfo.cs", "GetCCILRBINDSCallMoneySymbolList()", "m_objCCILRBINDSCALLMONEYScripInfo.GetCCILRBINDSCallMoneySymbolList Failed.", 18);
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// This function gets the symbol list of NDSOM.
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">
        /// Portfolio information
        /// </param>
        /// <param name="f_strArrayListSymbol">
        /// List which receives the symbols
        /// </param>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILRBINDSOMSymbolList(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, 
                                                ref ArrayList f_strArrayListSymbol)
        {
            lock (m_objMRECCILRBSNDSOM)
            {
                // The symbols are written into the caller's ArrayList, which is passed by ref. The
                // store may fill it or replace it.
                if(-1 == m_objCCILRBINDSOMScripInfo.GetCCILRBINDSOMSymbolList(f_objTickerPlantPortFolioInfo, ref f_strArrayListSymbol))
                {
                    CErrorLog.WriteLog("CCILDataInfo.cs", "GetCCILRBINDSCallMoneySymbolList()", "m_objCCILRBINDSCALLMONEYScripInfo.GetCCILRBINDSCallMoneySymbolList Failed.", 18);
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Retrieves the NDSOM Scrip info for the given key
        /// </summary>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILRBINDSOMScrip( int f_nFTCode,
                                            byte[] f_btISIN,
                                            byte[] f_btInstrument,
                                            byte[] f_btSettlementIndicator,
                                            byte[] f_btInstrumentShortDescription,
                                            byte[] f_btTypeOfMarket,
                                            byte[] f_btBookIndicator,
                                            byte f_btSymbolType,
                                            ref short f_nExistStatus,
                                            ref CTickerPlantCCILRBINDSOMScripInfo f_objTickerPlantCCILRBINDSOMScripInfo)
        {
            lock (m_objMRECCILRBSNDSOM)
            {
                // f_nExistStatus is set by the store and tells the caller whether the key was
                // found. A return of 0 alone does not mean the record exists.
                if (-1 == m_objCCILRBINDSOMScripInfo.
                        GetCCILRBINDSOMScrip(   f_nFTCode,
                                                f_btISIN,
                                                f_btInstrument,
                                                f_btSettlementIndicator,
                                                f_btInstrumentShortDescription,
                                                f_btTypeOfMarket,
                                                f_btBookIndicator,
                                                f_btSymbolType,
                                                ref f_nExistStatus,
                                                ref f_objTickerPlantCCILRBINDSOMScripInfo))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Retrieves the CCILRBINDSOM Scrip info from the Hast table based on the ISIN Number
        /// </summary>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILRBINDSOMISINScrip(byte[] f_btISIN,
                                               ref CTickerPlantCCILRBINDSOMScripInfo f_objTickerPlantCCILRBINDSOMScripInfo)
        {
            lock (m_objMRECCILRBSNDSOM)
            {
                // This is a lookup by ISIN only. If more than one record shares an ISIN, which one
                // comes back is decided by the store.
                if (-1 == m_objCCILRBINDSOMScripInfo.GetCCILRBINDSOMISINScrip(f_btISIN, ref f_objTickerPlantCCILRBINDSOMScripInfo))
                {
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// This function gets the scrip list of CCILRBINDSOM.based on the User Peference.Returns the List
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">
        /// Portfolio information
        /// </param>
        /// <param name="f_objLinkListCCILRBINDSOMScripMaster">
        /// List which receives the scrips
        /// </param>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILRBINDSOMScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                              ref CLINKLIST f_objLinkListCCILRBINDSOMScripMaster)
        {
            lock (m_objMRECCILRBSNDSOM)
            {
                if (-1 == m_objCCILRBINDSOMScripInfo.GetCCILRBINDSOMScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListCCILRBINDSOMScripMaster))
                {
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Gets the ISIN Numbers
        /// </summary>
        /// <param name="f_objArrISINNo">List which receives the ISIN Numbers</param>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILRBINDSOMISINNo(ref ArrayList f_objArrISINNo)
        {
            // Like the scrip queries, this runs under the NDSOM lock.
            lock (m_objMRECCILRBSNDSOM)
            {
                if (-1 == m_objCCILRBINDSOMScripInfo.GetCCILRBINDSOMISINNo( ref f_objArrISINNo))
                {
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Gets the ISIN Number
        /// </summary>
        /// <param name="f_strISINNo">Receives the ISIN Number</param>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILRBINDSOMISINNo(string f_strSettlementIndicator, string f_strBookIndicator, string f_strSymbolType, string f_strSymbol, ref string f_strISINNo)
        {
            // This overload also runs under the lock. It looks up the ISIN from settlement,
            // book, symbol type and symbol, and gives back the ISIN through the ref string.
            lock (m_objMRECCILRBSNDSOM)
            {
                if (-1 == m_objCCILRBINDSOMScripInfo.GetCCILRBINDSOMISINNo(f_strSettlementIndicator, f_strBookIndicator, f_strSymbolType, f_strSymbol, ref f_strISINNo))
                {
                    return -1;
                }
            }
            return 0;
        }
        
        /// <summary>
        /// This function gets the scrip list of CCILRBINDSOM for market depth.based on the User Peference.Returns the List
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">Portfolio information</param>
        /// <param name="f_objLinkListCCILRBINDSOMScripMaster">
        /// List which receives the scrips
        /// </param>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILRBINDSOMScripInfoForMarketDepth(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                                            ref CLINKLIST f_objLinkListCCILRBINDSOMScripMaster)
        {
            lock (m_objMRECCILRBSNDSOM)
            {
                // The market-depth list comes from a separate store call from
                // GetCCILRBINDSOMScripInfo. The two lists can differ in what they contain.
                if (-1 == m_objCCILRBINDSOMScripInfo.
                                GetCCILRBINDSOMScripInfoForMarketDepth(f_objTickerPlantPortFolioInfo,
                                                                       ref f_objLinkListCCILRBINDSOMScripMaster))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// This looks up a single scrip for the quick-watch view from text fields, not from the FT
        /// code and byte-array key used elsewhere.
        /// </summary>
        public short GetCCILRBINDSOMQuickWatch(string f_strInstrument, string f_strInstrumentType, string f_strBookIndicator, string f_strSymbolType, string f_strSymbol, 
                                                  ref CTickerPlantCCILRBINDSOMScripInfo f_objTickerPlantCCILRBINDSOMScripInfo)
        {
            lock (m_objMRECCILRBSNDSOM)
            {
                if (-1 == m_objCCILRBINDSOMScripInfo.
                         GetCCILRBINDSOMQuickWatch(f_strInstrument, f_strInstrumentType, f_strBookIndicator, f_strSymbolType, f_strSymbol, 
                                                       ref f_objTickerPlantCCILRBINDSOMScripInfo))
                {
                    CErrorLog.WriteLog("CCILDataInfo.cs", " GetCCILRBINDSOMQuickWatch()", "GetCCILRBINDSOMQuickWatch() Failed.", 18);
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// This function gets the quick watch data of CCILRBINDSOM.based on the User Peference.
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">
        /// Portfolio information
        /// </param>
        /// <param name="l_objTickerPlantCCILRBINDSOMScripInfo">
        /// Receives the scrip info
        /// </param>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILRBINDSOMQuickWatchData(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                                         ref CTickerPlantCCILRBINDSOMScripInfo l_objTickerPlantCCILRBINDSOMScripInfo)
         {
             lock (m_objMRECCILRBSNDSOM)
             {
                // The quick-watch data is chosen from the portfolio preferences rather than from
                // an explicit key.
                if (-1 == m_objCCILRBINDSOMScripInfo.
                                GetCCILRBINDSOMQuickWatchData(f_objTickerPlantPortFolioInfo,
                                                              ref l_objTickerPlantCCILRBINDSOMScripInfo))
                 {
                     return -1;
                 }
             }
             return 0;
         }
        /// <summary>
        /// Retrieves the Settlement Type
        /// </summary>
        /// <param name="f_strArrayList">List which receives the settlement types</param>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILRBINDSOMSettlementType(string f_strSymbol, ref ArrayList f_strArrayList)
        {
            lock (m_objMRECCILRBSNDSOM)
            {
                // The settlement types for one symbol are added to the caller's list under the
                // NDSOM lock.
                if (-1 == m_objCCILRBINDSOMScripInfo.GetCCILRBINDSOMSettlementType(f_strSymbol, ref f_strArrayList))
                {
                    CErrorLog.WriteLog("CCILDataInfo.cs", "GetCCILRBINDSCALLMONEYSettlementType()", "m_objCCILRBINDSCALLMONEYScripInfo.GetCCILRBINDSCALLMONEYSettlementType Failed.", 18);
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// This function is used to call the function in Hash class bfile to update the Incremental file
        /// infomation in the database.
        /// </summary>
        /// <param name="f_strFileName">
        /// As a String incremental fila name to be updated
        /// </param>
        /// <returns>
        /// 0 Success
        /// -1 on function call error
        /// </returns>
        public short UpdateCCILRBINDSOMScripMasterIncrementalFileInfo(string f_strFileName)
        {
            // The incremental master-file update runs under the segment lock. Readers of this
            // segment wait until the file has been applied.
            lock (m_objMRECCILRBSNDSOM)
            {
                if (-1 == m_objCCILRBINDSOMScripInfo.UpdateScripMasterIncrementalFileInfo(f_strFileName))
                {
                    CErrorLog.WriteLog("CCILDataInfo.cs", " UpdateScripMasterIncrementalFileInfo()", " UpdateScripMasterIncrementalFileInfo() Failed.", 18);
                    return -1;
                }
            }

            return 0;
        }
        #endregion CCILRBINDSOM Methods

        #region CCILRBINDSCALLMONEY Methods
        
        /// <summary>
        /// This function Checks whether all records  are successfully received or not for NDSCALLMONEY
        /// </summary>
        /// <returns>
        ///  0 always
        /// </returns>
        public int CheckCCILRBINDSCALLMONEYFileSizeIntegrity(long f_nFileSize)
        {
            // The integrity result is thrown away. Callers always get 0, whatever the check found.
            m_objCCILRBINDSCALLMONEYScripInfo.CheckFileSizeIntegrity(f_nFileSize);
            return 0;
        }

        /// <summary>
        /// This function stores the message in structure to CTickerPlantCCILRBINDSCALLMONEY class object.
        /// </summary>
        /// <param name="f_stInfoFeedCCILRBINDSCALLMONEYTouchline">
        /// message data as sent by f_stInfoFeedCCILRBINDSCALLMONEYTouchline
        /// </param>
        /// <param name="f_objTickerPlantCCILRBINDSCALLMONEYTouchline">
        /// CTickerPlantCCILRBINDSCALLMONEYTouchline object which holds the converted message
        /// </param>
        /// <returns>
        /// 0 success
        /// -1 on function call error
        /// </returns>
        public short ConvertStructToClassInfo(tagInfoFeedCCILRBINDSCALLMONEYTouchline f_stInfoFeedCCILRBINDSCALLMONEYTouchline,
                                            CTickerPlantCCILRBINDSCALLMONEYTouchline f_objTickerPlantCCILRBINDSCALLMONEYTouchline)
        {
            // This overload has no NOMD flag. It is NDS call money's counterpart of the
            // two-argument NDSOM conversion.
            if (m_objCCILRBINDSCALLMONEYTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedCCILRBINDSCALLMONEYTouchline,
                                                                               f_objTickerPlantCCILRBINDSCALLMONEYTouchline) == -1)
            {
                CErrorLog.WriteLog ( "CCILDataInfo.cs","ConvertStructToClassInfo()","ConvertStructToClassInfo() Failed. for NDSCALLMONEY", 18);
                return -1;
            }
            return 0;
        }


        /// <summary>
        /// This function will add/update the .net  NDSCALLMONEY object in the hash table if
        /// it does not exist in the table
        /// </summary>
        /// <param name="f_objTickerPlantCCILRBINDSCALLMONEYTouchline">
        /// .Net NDSCALLMONEY Message to be added or updated
        /// </param>
        /// <returns>
        /// 0 success message added
        /// -1 on function call error
        /// </returns>
        public short AddorUpdateCCILRBINDSCALLMONEYTouchlineInfo(CTickerPlantCCILRBINDSCALLMONEYTouchline f_objTickerPlantCCILRBINDSCALLMONEYTouchline)
        {
            // The store method spells it AddOrUpdate while this wrapper spells it AddorUpdate.
            // Both names are in use.
            if (m_objCCILRBINDSCALLMONEYTouchlineInfo.
                    AddOrUpdateCCILRBINDSCALLMONEYTouchlineInfo(f_objTickerPlantCCILRBINDSCALLMONEYTouchline) == -1)
            {
                CErrorLog.WriteLog ( "CCILDataInfo.cs","AddOrUpdateCCILRBINDSCALLMONEYTouchlineInfo()","AddOrUpdateCCILRBINDSCALLMONEYTouchlineInfo() Failed. for NDSCALLMONEY", 18);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// This function is used to call the Ticker Plant database class  that 
        /// returns the record to write to the database which has to be updated.
        /// </summary>
        /// <param name="f_objTickerPlantCCILRBINDSCALLMONEYTouchline">
        /// Object which receives the NDSCALLMONEY touchline record
        /// </param>
        /// <returns>
        /// 0 success
        /// -1 on function call error
        /// </returns>
        public short GetCCILRBINDSCALLMONEYTouchlineInfo(int f_nFTCode, 
                                                         byte[] f_btInstrumentIdentity,
                                                         byte[] f_btInstrumentIndicator, 
                                                         byte[] f_btSettlementIndicator, 
                                                         CTickerPlantCCILRBINDSCALLMONEYTouchline f_objTickerPlantCCILRBINDSCALLMONEYTouchline)
        {
            // The call-money key is the FT code, instrument identity, instrument indicator and
            // settlement indicator.
            if (-1 == m_objCCILRBINDSCALLMONEYTouchlineInfo.
                        GetCCILRBINDSCALLMONEYTouchlineInfo(    f_nFTCode, 
                                                                f_btInstrumentIdentity,
                                                                f_btInstrumentIndicator,
                                                                f_btSettlementIndicator, 
                                                                f_objTickerPlantCCILRBINDSCALLMONEYTouchline))
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// This function calls the function to update the record in the Hashtable 
        /// of NDSCALLMONEY with the message id sent containing the object NDSCALLMONEY.
        /// </summary>
        /// <param name="f_objTickerPlantCCILRBINDSCALLMONEYTouchline">
        /// Message field datamembers containing  NDSCALLMONEY message object
        /// </param>
        /// <returns>
        /// 0 success
        /// -1 on function call error
        /// </returns>
        public short UpdateCCILRBINDSCALLMONEYTouchlineInfo(CTickerPlantCCILRBINDSCALLMONEYTouchline f_objTickerPlantCCILRBINDSCALLMONEYTouchline)
        {
            if (m_objCCILRBINDSCALLMONEYTouchlineInfo.
                            UpdateCCILRBINDSCALLMONEYTouchlineInfo(f_objTickerPlantCCILRBINDSCALLMONEYTouchline) == -1)
            {
                CErrorLog.WriteLog ( "CCILDataInfo.cs","UpdateCCILRBINDSCALLMONEYTouchlineInfo()","UpdateCCILRBINDSCALLMONEYTouchlineInfo()", 18);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Deletes record from  NDSCALLMONEY Touchline Hash Table
        /// </summary>
        /// <param name="f_nFTCode">
        /// FT code of the NDSCALLMONEY record
        /// </param>
        /// <returns>
        ///  0 success
        /// -1 on function call error
        /// </returns>
        public short DeleteCCILRBINDSCALLMONEYTouchlineInfo(int f_nFTCode,
                                                             byte[] f_btInstrumentIdentity,
                                                             byte[] f_btInstrumentIndicator,
                                                             byte[] f_btSettlementIndicator,
                                                             string f_strSettlementType, 
                                                             CTickerPlantCCILRBINDSCALLMONEYTouchline f_objTickerPlantCCILRBINDSCALLMONEYTouchline)
        {
            // f_objTickerPlantCCILRBINDSCALLMONEYTouchline is taken but not passed to the store.
            // Only the key fields and the settlement type select the record to remove.
            if (-1 == m_objCCILRBINDSCALLMONEYTouchlineInfo.
                        DeleteCCILRBINDSCALLMONEYTouchlineInfo( f_nFTCode, 
                                                                f_btInstrumentIdentity,
                                                                f_btInstrumentIndicator,
                                                                f_btSettlementIndicator, 
                                                                f_strSettlementType))
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// This function is used to Calls the CCILRBINDSCALLMONEY Ticker Plant class 
        /// function that brings the cout from the hash table.
        /// </summary>
        /// <returns>
        /// 0 on success .
        /// -1 on function call error.
        /// </returns>
        public int GetCCILRBINDSCALLMONEYDetailHashCount()
        {
            // This returns int, but still only 0 or -1, not the count.
            if (m_objCCILRBINDSCALLMONEYTouchlineInfo.GetCCILRBINDSCALLMONEYDetailHashCount() == -1)
            {
                CErrorLog.WriteLog ( "CCILDataInfo.cs","GetCCILRBINDSCALLMONEYDetailHashCount()","GetCCILRBINDSCALLMONEYDetailHashCount() Failed. for NDSCALLMONEY", 18);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// This function returns the temporary Maximum Last Update Time from the
        /// hashtable of the NDSCALLMONEY Script Master
        /// </summary>
        /// <returns>
        ///	Maximum Last Update Time
        /// </returns>
        public int GetCCILRBINDSCALLMONEYTempMaxLastUpdateTime()
        {
            int nReturnValue = 0;
            // Reads go under the call-money lock, which is separate from the NDSOM lock.
            lock (m_objMRECCILRBSNDSCALLMONEY)
            {
                nReturnValue = m_objCCILRBINDSCALLMONEYScripInfo.GetRBINDSCALLMONEYTempMaxLastUpdateTime();
            }
            return nReturnValue;
        }
        /// <summary>
        /// This function returns the temporary Minimum Last Update Time from the
        /// hashtable of the NDSCALLMONEY Script Master
        /// </summary>
        /// <returns>
        ///	Minimum Last Update Time
        /// </returns>
        public int GetCCILRBINDSCALLMONEYTempMinLastUpdateTime()
        {
            int nReturnValue = 0;
            lock (m_objMRECCILRBSNDSCALLMONEY)
            {
                nReturnValue = m_objCCILRBINDSCALLMONEYScripInfo.GetRBINDSCALLMONEYTempMinLastUpdateTime();
            }
            return nReturnValue;
        }
        /// <summary>
        /// This function returns the Maximum Last Update Time from the
        /// hashtable of the NDSCALLMONEY Script Master
        /// </summary>
        /// <returns>
        ///	Maximum Last Update Time
        /// </returns>
        public int GetCCILRBINDSCALLMONEYMaxLastUpdateTime()
        {
            int nReturnValue = 0;
            lock (m_objMRECCILRBSNDSCALLMONEY)
            {
                // Call money offers only the maximum committed time here. There is no matching
                // minimum accessor among these calls.
                nReturnValue = m_objCCILRBINDSCALLMONEYScripInfo.GetMaxLastUpdateTime();
            }
            return nReturnValue;
        }
        /// <summary>
        /// This function gets the symbol list of NDS_CALL_MONEY.
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">
        /// Portfolio information
        /// </param>
        /// <param name="f_strArrayListSymbol">
        /// List which receives the symbols
        /// </param>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILRBINDSCallMoneySymbolList(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                                     ref ArrayList f_strArrayListSymbol)
        {
            lock (m_objMRECCILRBSNDSCALLMONEY)
            {
                // The symbols are filtered by the portfolio preferences and written into the ref
                // list.
                if (-1 == m_objCCILRBINDSCALLMONEYScripInfo.GetCCILRBINDSCallMoneySymbolList(f_objTickerPlantPortFolioInfo, ref f_strArrayListSymbol))
                {
                    CErrorLog.WriteLog("CCILDataInfo.cs", "GetCCILRBINDSCallMoneySymbolList()", "m_objCCILRBINDSCALLMONEYScripInfo.GetCCILRBINDSCallMoneySymbolList Failed.", 18);
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Gets the Settlement Type
        /// </summary>
        /// <param name="f_strArrayList">List which receives the settlement types</param>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILRBINDSCALLMONEYSettlementType(string f_strSymbol, ref ArrayList f_strArrayList)
        {
            lock (m_objMRECCILRBSNDSCALLMONEY)
            {
                // The settlement types for the symbol go into the caller's list. An empty result
                // is not treated as failure at this level.
                if (-1 == m_objCCILRBINDSCALLMONEYScripInfo.GetCCILRBINDSCALLMONEYSettlementType(f_strSymbol, ref f_strArrayList))
                {
                    CErrorLog.WriteLog("CCILDataInfo.cs", "GetCCILRBINDSCALLMONEYSettlementType()", "m_objCCILRBINDSCALLMONEYScripInfo.GetCCILRBINDSCALLMONEYSettlementType Failed.", 18);
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Gets the Maturity Date
        /// </summary>
        /// <param name="f_strArrayList">List which receives the maturity dates</param>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILRBINDSCALLMONEYMaturityDate(string f_strSymbol, ref ArrayList f_strArrayList)
        {
            lock (m_objMRECCILRBSNDSCALLMONEY)
            {
                // The maturity dates for the symbol go into the caller's list under the call-money
                // lock.
                if (-1 == m_objCCILRBINDSCALLMONEYScripInfo.GetCCILRBINDSCALLMONEYMaturityDate(f_strSymbol, ref f_strArrayList))
                {
                    CErrorLog.WriteLog("CCILDataInfo.cs", "GetCCILRBINDSCALLMONEYMaturityDate()", "m_objCCILRBINDSCALLMONEYScripInfo.GetCCILRBINDSCALLMONEYMaturityDate Failed.", 18);
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Retrieves the NDSCALLMONEY Scrip info for the given key
        /// </summary>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILRBINDSCALLMONEYScrip( int f_nFTCode,
                                                   byte[] f_btInstrumentIdentity,
                                                   byte[] f_btInstrumentIndicator,
                                                   byte[] f_btSettlementIndicator,
                                                   ref short f_nExistStatus,
                                                   ref CTickerPlantCCILRBINDSCALLMONEYScripInfo f_objTickerPlantCCILRBINDSCALLMONEYScripInfo)
        {
            lock (m_objMRECCILRBSNDSCALLMONEY)
            {
                // f_nExistStatus carries the found or not-found result. Unlike the NDSOM version,
                // a -1 here is also logged.
                if (-1 == m_objCCILRBINDSCALLMONEYScripInfo.
                        GetCCILRBINDSCALLMONEYScrip(f_nFTCode,
                                                    f_btInstrumentIdentity,
                                                    f_btInstrumentIndicator,
                                                    f_btSettlementIndicator,
                                                    ref f_nExistStatus,
                                                    ref f_objTickerPlantCCILRBINDSCALLMONEYScripInfo))
                {
                    CErrorLog.WriteLog("CCILDataInfo.cs", "GetCCILRBINDSCALLMONEYScrip()", "GetCCILRBINDSCALLMONEYScrip() Failed", 18);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// This is the call-money quick watch based on portfolio preferences. It mirrors the NDSOM
        /// version and returns -1 without logging.
        /// </summary>
        public short GetCCILRBINDSCALLMONEYQuickWatchData(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                                        ref CTickerPlantCCILRBINDSCALLMONEYScripInfo l_objTickerPlantCCILRBINDSCALLMONEYScripInfo)
        {
            lock (m_objMRECCILRBSNDSCALLMONEY)
            {
                if (-1 == m_objCCILRBINDSCALLMONEYScripInfo.
                                GetCCILRBINDSCALLMONEYQuickWatchData(f_objTickerPlantPortFolioInfo,
                                                                     ref l_objTickerPlantCCILRBINDSCALLMONEYScripInfo))
                {
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// This function gets the scrip list of NDSCALLMONEY.based on the User Peference.Returns the List
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">
        /// Portfolio information
        /// </param>
        /// <param name="f_objLinkListCCILRBINDSOMScripMaster">
        /// List which receives the scrips
        /// </param>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILRBINDSCALLMONEYScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                         ref CLINKLIST f_objLinkListCCILRBINDSOMScripMaster)
        {
            lock (m_objMRECCILRBSNDSCALLMONEY)
            {
                // The store method spells CallMoney in mixed case. The ref list receives the
                // scrips chosen by the portfolio preferences.
                if (-1 == m_objCCILRBINDSCALLMONEYScripInfo.GetCCILRBINDSCallMoneyScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListCCILRBINDSOMScripMaster))
                {
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// This function gets the scrip list of NDSCALLMONEY for market depth.based on the User Peference.Returns the List
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">Portfolio information</param>
        /// <param name="f_objLinkListCCILRBINDSCALLMONEYScripMaster">
        /// List which receives the scrips
        /// </param>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILRBINDSCALLMONEYScripInfoForMarketDepth(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                                                    ref CLINKLIST f_objLinkListCCILRBINDSCALLMONEYScripMaster)
        {
            lock (m_objMRECCILRBSNDSCALLMONEY)
            {
                if (-1 == m_objCCILRBINDSCALLMONEYScripInfo.
                                GetCCILRBINDSCALLMONEYScripInfoForMarketDepth(f_objTickerPlantPortFolioInfo,
                                                                              ref f_objLinkListCCILRBINDSCALLMONEYScripMaster))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// This looks up a single scrip by instrument, type, symbol and settlement indicator under
        /// the call-money lock.
        /// </summary>
        public short GetCCILRBINDSCALLMONEYQuickWatch(string f_strInstrument, string f_strInstrumentType, 
                                                        string f_strSymbol, 
                                                        string f_strSettlementIndicator, 
                                                        ref CTickerPlantCCILRBINDSCALLMONEYScripInfo f_objTickerPlantCCILRBINDSOMScripInfo)
        {
            lock (m_objMRECCILRBSNDSCALLMONEY)
            {
                if (-1 == m_objCCILRBINDSCALLMONEYScripInfo.
                         GetCCILRBINDSCALLMONEYQuickWatch(f_strInstrument, f_strInstrumentType, 
                                                          f_strSymbol, 
                                                          f_strSettlementIndicator,
                                                          ref f_objTickerPlantCCILRBINDSOMScripInfo))
                {
                    CErrorLog.WriteLog("CCILDataInfo.cs", " GetCCILRBINDSOMQuickWatch()", "GetCCILRBINDSOMQuickWatch() Failed.", 18);
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// This function is used to call the function in Hash class bfile to update the Incremental file
        /// infomation in the database.
        /// </summary>
        /// <param name="f_strFileName">
        /// As a String incremental fila name to be updated
        /// </param>
        /// <returns>
        /// 0 Success
        /// -1 on function call error
        /// </returns>
        public short UpdateCCILRBINDSCALLMONEYScripMasterIncrementalFileInfo(string f_strFileName)
        {
            lock (m_objMRECCILRBSNDSCALLMONEY)
            {
                // The incremental file is applied under the call-money lock, so call-money reads
                // wait until it finishes.
                if (-1 == m_objCCILRBINDSCALLMONEYScripInfo.UpdateScripMasterIncrementalFileInfo(f_strFileName))
                {
                    CErrorLog.WriteLog("CCILDataInfo.cs", " UpdateScripMasterIncrementalFileInfo()", " UpdateScripMasterIncrementalFileInfo() Failed.", 18);
                    return -1;
                }
            }

            return 0;
        }

        #endregion CCILRBINDSCALLMONEY Methods
        #region CCILCBLOScripInfo Methods

        #region CCILCBLO Stream
        /// <summary>
        /// This function Checks whether all records  are successfully received or not for CBLO
        /// </summary>
        /// <returns>
        ///  0 always
        /// </returns>
        public short CheckCCILCBLOFileSizeIntegrity(long f_nFileSize)
        {

            // As with call money, the check's result is discarded and callers always get 0.
            m_objCCILCBLOScripInfo.CheckFileSizeIntegrity(f_nFileSize);
            return 0;
        }
        /// <summary>
        /// This function stores the message in structure to CTickerPlantCCILCBLO class object.
        /// </summary>
        /// <param name="f_stInfoFeedCCILCBLOTouchline">
        /// message data as sent by CCILCBLO
        /// </param>
        /// <param name="f_objTickerPlantCCILCBLOTouchline">
        /// CTickerPlantCCILCBLOTouchline object which holds the converted message
        /// </param>
        /// <returns>
        /// 0 success
        /// -1 on function call error
        /// </returns>
        public short ConvertStructToClass(tagInfoFeedCCILCBLOTouchline f_stInfoFeedCCILCBLOTouchline,
                                            CTickerPlantCCILCBLOTouchline f_objTickerPlantCCILCBLOTouchline)
        {
            // CBLO uses the method name ConvertStructToClass, not ConvertStructToClassInfo, both
            // in the wrapper and in the store.
            if (m_objCCILCBLOTouchlineInfo.ConvertStructToClass(f_stInfoFeedCCILCBLOTouchline, f_objTickerPlantCCILCBLOTouchline) == -1)
            {
                CErrorLog.WriteLog ( "CCILDataInfo.cs","ConvertStructToClass()","ConvertStructToClass() Failed. for CCILCBLO", 18);
                return -1;
            }
            return 0;
        }


        /// <summary>
        /// This function will add/update the .net  CCILCBLO object in the hash table if
        /// it does not exist in the table
        /// </summary>
        /// <param name="f_objTickerPlantCCILCBLOTouchline">
        /// .Net CCILCBLO Message to be added or updated
        /// </param>
        /// <returns>
        /// 0 success message added
        /// -1 on function call error
        /// </returns>
        public short AddOrUpdateCCILCBLOTouchlineInfo(CTickerPlantCCILCBLOTouchline f_objTickerPlantCCILCBLOTouchline)
        {
            // The add-or-update runs without a lock at this level, like the other touchline
            // writes.
            if (m_objCCILCBLOTouchlineInfo.
                    AddOrUpdateCCILCBLOTouchlineInfo(f_objTickerPlantCCILCBLOTouchline) == -1)
            {
                CErrorLog.WriteLog ( "CCILDataInfo.cs","AddOrUpdateCCILCBLOTouchlineInfo()","AddOrUpdateCCILCBLOTouchlineInfo() Failed. for CCILCBLO", 18);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// This function is used to call the Ticker Plant database class  that 
        /// returns the record to write to the database which has to be updated.
        /// </summary>
        /// <param name="f_objTickerPlantCCILCBLOTouchline">
        /// Object which receives the CBLO touchline record
        /// </param>
        /// <returns>
        /// 0 success
        /// -1 on function call error
        /// </returns>
        public short GetCCILCBLOTouchlineInfo(  int f_nFTCode, 
                                                byte[] f_btCBLOID,
                                                byte[] f_btSettlementIndicator, 
                                                CTickerPlantCCILCBLOTouchline f_objTickerPlantCCILCBLOTouchline)
        {
            // The CBLO touchline key is the FT code, the CBLO id and the settlement indicator.
            if (-1 == m_objCCILCBLOTouchlineInfo.
                        GetCCILCBLOTouchlineInfo(   f_nFTCode, 
                                                    f_btCBLOID,
                                                    f_btSettlementIndicator, 
                                                    f_objTickerPlantCCILCBLOTouchline))
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// This function calls the function to update the record in the Hashtable 
        /// of CCILCBLO with the message id sent containing the object CCILCBLO.
        /// </summary>
        /// <param name="f_objTickerPlantCCILCBLOTouchline">
        /// Message field datamembers containing  CCILCBLO message object
        /// </param>
        /// <returns>
        /// 0 success
        /// -1 on function call error
        /// </returns>
        public short UpdateCCILCBLOTouchlineInfo(CTickerPlantCCILCBLOTouchline f_objTickerPlantCCILCBLOTouchline)
        {
            if (m_objCCILCBLOTouchlineInfo.
                            UpdateCCILCBLOTouchlineInfo(f_objTickerPlantCCILCBLOTouchline) == -1)
            {
                CErrorLog.WriteLog ( "CCILDataInfo.cs","UpdateCCILCBLOTouchlineInfo()","UpdateCCILCBLOTouchlineInfo() failed. for CCILCBLO", 18);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Deletes record from  CCILCBLO Touchline Hash Table
        /// </summary>
        /// <param name="f_nFTCode">
        /// FT code of the CCILCBLO record
        /// </param>
        /// <returns>
        ///  0 success
        /// -1 on function call error
        /// </returns>
        public short DeleteCCILCBLOTouchlineInfo(   int f_nFTCode, 
                                                    byte[] f_btCBLOID,
                                                    byte[] f_btSettlementIndicator, 
                                                    CTickerPlantCCILCBLOTouchline f_objCTickerPlantCCILCBLOTouchline)
        {
            // Here the caller's touchline object is passed to the store along with the key, unlike
            // the call-money delete.
            if (-1 == m_objCCILCBLOTouchlineInfo.
                        DeleteCCILCBLOTouchlineInfo(f_nFTCode, 
                                                    f_btCBLOID,
                                                    f_btSettlementIndicator, 
                                                    f_objCTickerPlantCCILCBLOTouchline))
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// This function is used to Calls the CCILCBLO Ticker Plant class 
        /// function that brings the cout from the hash table.
        /// </summary>
        /// <returns>
        /// 0 on success .
        /// -1 on function call error.
        /// </returns>
        public int GetCCILCBLODetailHashCount()
        {
            // Only 0 or -1 is returned, never the count.
            if (m_objCCILCBLOTouchlineInfo.GetCCILCBLODetailHashCount() == -1)
            {
                CErrorLog.WriteLog ( "CCILDataInfo.cs","GetCCILCBLODetailHashCount()","GetCCILCBLODetailHashCount() Failed. for CCILCBLO", 18);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// This function returns the temporary Maximum Last Update Time from the
        /// hashtable of the CBLO Script Master
        /// </summary>
        /// <returns>
        ///	Maximum Last Update Time
        /// </returns>
        public int GetCCILCBLOTempMaxLastUpdateTime()
        {
            int nReturnValue = 0;
            // The CBLO temporary times are read under the CBLO lock.
            lock (m_objMRECCILCBLO)
            {
                nReturnValue = m_objCCILCBLOScripInfo.GetCBLOTempMaxLastUpdateTime();
            }
            return nReturnValue;
        }
        /// <summary>
        /// This function returns the temporary Minimum Last Update Time from the
        /// hashtable of the CBLO Script Master
        /// </summary>
        /// <returns>
        ///	Minimum Last Update Time
        /// </returns>
        public int GetCCILCBLOTempMinLastUpdateTime()
        {
            int nReturnValue = 0;
            lock (m_objMRECCILCBLO)
            {
                nReturnValue = m_objCCILCBLOScripInfo.GetCBLOTempMinLastUpdateTime();
            }
            return nReturnValue;
        }
        /// <summary>
        /// This function returns the Maximum Last Update Time from the
        /// hashtable of the CBLO Script Master
        /// </summary>
        /// <returns>
        ///	Maximum Last Update Time
        /// </returns>
        public int GetCCILCBLOMaxLastUpdateTime()
        {
            int nReturnValue = 0;
            lock (m_objMRECCILCBLO)
            {
                nReturnValue = m_objCCILCBLOScripInfo.GetMaxLastUpdateTime();
            }
            return nReturnValue;
        }

        #endregion CCILCBLO Stream

        #region Query

        /// <summary>
        /// Retrieves the Settlement Type
        /// </summary>
        /// <param name="f_strArrayList">List which receives the settlement types</param>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILCBLOSettlementType(string f_strSymbol, ref ArrayList f_strArrayList)
        {
            lock (m_objMRECCILCBLO)
            {
                // The settlement types for one CBLO symbol go into the caller's list.
                if (-1 == m_objCCILCBLOScripInfo.GetCCILCBLOSettlementType(f_strSymbol, ref f_strArrayList))
                {
                    CErrorLog.WriteLog("CCILDataInfo.cs", "GetCCILCBLOSettlementType()", "m_objCCILCBLOScripInfo.GetCCILCBLOSettlementType Failed.", 18);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// This function gets the quick watch scrip of CCILCBLO.
        /// </summary>
        /// <param name="f_objTickerPlantCCILCBLOScripInfo">
        /// Receives the scrip info
        /// </param>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILCBLOQuickWatch(string f_strInstrumentType, string f_strCBLOID, string f_strSettlementIndicator, string f_strSymbol, 
                                            ref CTickerPlantCCILCBLOScripInfo f_objTickerPlantCCILCBLOScripInfo)
        {
            lock (m_objMRECCILCBLO)
            {
                // This looks up a single quick-watch scrip by type, CBLO id, settlement indicator
                // and symbol.
                if (-1 == m_objCCILCBLOScripInfo.GetCCILCBLOQuickWatch(f_strInstrumentType, f_strCBLOID, f_strSettlementIndicator, f_strSymbol, ref f_objTickerPlantCCILCBLOScripInfo))
                {
                    CErrorLog.WriteLog("CCILDataInfo.cs", " GetCCILCBLOQuickWatch()", "GetCCILCBLOQuickWatch() Failed.", 18);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// This function gets the quick watch data of CCILCBLO for the symbol.
        /// </summary>
        /// <param name="f_strSymbol">
        /// Symbol
        /// </param>
        /// <param name="f_objTickerPlantCCILCBLOScripInfo">
        /// Receives the scrip info
        /// </param>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILCBLOQuickWatchData( string f_strSymbol, ref CTickerPlantCCILCBLOScripInfo f_objTickerPlantCCILCBLOScripInfo)
         {
             lock (m_objMRECCILCBLO)
             {
                 // The quick-watch data is looked up by symbol alone. A failure is not logged.
                 if (-1 == m_objCCILCBLOScripInfo.GetCCILCBLOQuickWatchData(f_strSymbol, ref f_objTickerPlantCCILCBLOScripInfo))
                 {
                     return -1;
                 }
             }
             return 0;
         }

        /// <summary>
        /// This function gets the scrip list of CCILCBLO.based on the User Peference.Returns the List
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">
        /// Portfolio information
        /// </param>
        /// <param name="f_objLinkListCCILCBLOScripMaster">
        /// List which receives the scrips
        /// </param>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILCBLOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                        ref CLINKLIST f_objLinkListCCILCBLOScripMaster)
        {
            lock (m_objMRECCILCBLO)
            {
                // The portfolio-filtered scrips go into the ref linked list.
                if (-1 == m_objCCILCBLOScripInfo.GetCCILCBLOScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListCCILCBLOScripMaster))
                {
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// This function gets the symbol list of CCILCBLO.based on the User Peference.Returns the List
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">
        /// Portfolio information
        /// </param>
        /// <param name="f_strArrayListSymbol">
        /// List which receives the symbols
        /// </param>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILCBLOSymbolList(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, 
                                            ref ArrayList f_strArrayListSymbol)
        {
            lock (m_objMRECCILCBLO)
            {
                // The symbols chosen by the portfolio preferences go into the ref list. A failure
                // is logged.
                if(-1 == m_objCCILCBLOScripInfo.GetCCILCBLOSymbolList(f_objTickerPlantPortFolioInfo, ref f_strArrayListSymbol))
                {
                    CErrorLog.WriteLog("CCILDataInfo.cs", "GetCCILCBLOSymbolList()", "GetCCILCBLOSymbolList() Failed.", 18);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Retrieves the CCILCBLO Scrip info for the given key
        /// </summary>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILCBLOScrip(int f_nFTCode, 
                                     byte[] f_btCBLOId,
                                     byte[] f_btSettlementIndicator, 
                                     ref short f_nExistStatus,
                                     ref CTickerPlantCCILCBLOScripInfo f_objTickerPlantCCILCBLOScripInfo)
        {
            lock (m_objMRECCILCBLO)
            {
                // The exist status tells found from not found. -1 is kept for a call failure.
                if (-1 == m_objCCILCBLOScripInfo.
                    GetCCILCBLOScrip(   f_nFTCode, 
                                        f_btCBLOId,
                                        f_btSettlementIndicator,
                                        ref f_nExistStatus,
                                        ref f_objTickerPlantCCILCBLOScripInfo))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// This function gets the scrip list of CCILCBLO for market depth.based on the User Peference.Returns the List
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">
        /// Portfolio information
        /// </param>
        /// <param name="f_objLinkListCCILCBLOScripMaster">
        /// List which receives the scrips
        /// </param>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILCBLOScripInfoForMarketDepth(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                                        ref CLINKLIST f_objLinkListCCILCBLOScripMaster)
        {
            lock (m_objMRECCILCBLO)
            {
                // The market-depth scrip list is built from the portfolio preferences under the
                // CBLO lock.
                if (-1 == m_objCCILCBLOScripInfo.
                                GetCCILCBLOScripInfoForMarketDepth(f_objTickerPlantPortFolioInfo,
                                                                    ref f_objLinkListCCILCBLOScripMaster))
                {
                    return -1;
                }
            }
            return 0;
        }

       #endregion Query

       #region Updation
        /// <summary>
        /// This function is used to call the function in Hash class bfile to update the Incremental file
        /// infomation in the database.
        /// </summary>
        /// <param name="f_strFileName">
        /// As a String incremental fila name to be updated
        /// </param>
        /// <returns>
        /// 0 Success
        /// -1 on function call error
        /// </returns>
        public short UpdateCCILCBLOScripMasterIncrementalFileInfo(string f_strFileName)
        {
            lock (m_objMRECCILCBLO)
            {
                // CBLO reads wait while the incremental file is applied.
                if (-1 == m_objCCILCBLOScripInfo.UpdateScripMasterIncrementalFileInfo(f_strFileName))
                {
                    CErrorLog.WriteLog("CCILDataInfo.cs", " UpdateCCILCBLOScripMasterIncrementalFileInfo()", " UpdateCCILCBLOScripMasterIncrementalFileInfo() Failed.", 18);
                    return -1;
                }
            }

            return 0;
        }
        #endregion Updation
        #endregion CCILCBLOScripInfo Methods

        #region CCILCALLScripInfo Methods
        /// <summary>
        /// This function Checks whether all records  are successfully received or not for CALL
        /// </summary>
        /// <returns>
        ///  1 if proper
        /// -1 if Total Records in the scripmaster is not matching with filesize 
        /// </returns>
        public int CheckCCILCALLScripFileSizeIntegrity(long f_nFileSize)
        {
            // Unlike CBLO and call money, CALL passes the integrity result on: 1 for a match, -1
            // for a mismatch.
            return m_objCCILCALLScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }
        /// <summary>
        /// This function stores the message in structure to CTickerPlantCCILCALL class object.
        /// </summary>
        /// <param name="f_stInfoFeedCCILCALLTouchline">
        /// message data as sent by CCILCALL
        /// </param>
        /// <param name="f_objTickerPlantCCILCALLTouchline">
        /// CTickerPlantCCILCALLTouchline object which holds the converted message
        /// </param>
        /// <returns>
        /// 0 success
        /// -1 on function call error
        /// </returns>
        public short ConvertStructToClass(  tagInfoFeedCCILCALLTouchline f_stInfoFeedCCILCALLTouchline, 
                                            CTickerPlantCCILCALLTouchline f_objTickerPlantCCILCALLTouchline)
        {
            // The CALL conversion fills the caller's object. A failure is logged once and reported
            // as -1.
            if (m_objCCILCALLTouchlineInfo.ConvertStructToClass(f_stInfoFeedCCILCALLTouchline, f_objTickerPlantCCILCALLTouchline) == -1)
            {
                CErrorLog.WriteLog ( "CCILDataInfo.cs","ConvertStructToClass()","ConvertStructToClass() Failed. for CCILCALL", 18);
                return -1;
            }
            return 0;
        }


        /// <summary>
        /// This function will add/update the .net  CCILCALL object in the hash table if
        /// it does not exist in the table
        /// </summary>
        /// <param name="f_objTickerPlantCCILCALLTouchline">
        /// .Net CCILCALL Message to be added or updated
        /// </param>
        /// <returns>
        /// 0 success message added
        /// -1 on function call error
        /// </returns>
        public short AddorUpdateCCILCALLTouchlineInfo(CTickerPlantCCILCALLTouchline f_objTickerPlantCCILCALLTouchline )
        {
            // The add-or-update runs without a lock here.
            if (m_objCCILCALLTouchlineInfo.AddorUpdateCCILCALLTouchlineInfo(f_objTickerPlantCCILCALLTouchline) == -1)
            {
                CErrorLog.WriteLog ( "CCILDataInfo.cs","AddorUpdateCCILCALLTouchlineInfo()","AddorUpdateCCILCALLTouchlineInfo() Failed. for CCILCALL", 18);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// This function is used to call the Ticker Plant database class  that 
        /// returns the record to write to the database which has to be updated.
        /// </summary>
        /// <param name="f_objTickerPlantCCILCALLTouchline">
        /// Object which receives the CALL touchline record
        /// </param>
        /// <returns>
        /// 0 success
        /// -1 on function call error
        /// </returns>
        public short GetCCILCALLTouchlineInfo(  int f_nFTCode, 
                                                byte[] f_btCCILSymbol, 
                                                CTickerPlantCCILCALLTouchline  f_objTickerPlantCCILCALLTouchline)
        {
            // CALL touchlines are keyed by the FT code and the CCIL symbol bytes only.
            if (-1 == m_objCCILCALLTouchlineInfo.GetCCILCALLTouchlineInfo(  f_nFTCode, 
                                                                            f_btCCILSymbol, 
                                                                            f_objTickerPlantCCILCALLTouchline))
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// This function calls the function to update the record in the Hashtable 
        /// of CCILCALL with the message id sent containing the object CCILCALL.
        /// </summary>
        /// <param name="f_objTickerPlantCCILCALLTouchline">
        /// Message field datamembers containing  CCILCALL message object
        /// </param>
        /// <returns>
        /// 0 success
        /// -1 on function call error
        /// </returns>
        public short UpdateCCILCALLTouchlineInfo(CTickerPlantCCILCALLTouchline f_objTickerPlantCCILCALLTouchline)
        {
            // A failed update is logged and reported as -1.
            if (m_objCCILCALLTouchlineInfo.UpdateCCILCALLTouchlineInfo(f_objTickerPlantCCILCALLTouchline) == -1)
            {
                CErrorLog.WriteLog("CCILDataInfo.cs", "UpdateCCILCALLTouchlineInfo()", "UpdateCCILCALLTouchlineInfo() Failed. for CCILCALL", 18);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Deletes record from  CCILCALL Touchline Hash Table
        /// </summary>
        /// <param name="f_nFTCode">
        /// FT code of the CCILCALL record
        /// </param>
        /// <returns>
        ///  0 success
        /// -1 on function call error
        /// </returns>
        public short DeleteCCILCALLTouchlineInfo(int f_nFTCode, byte[] f_btCCILSymbol, CTickerPlantCCILCALLTouchline  f_objTickerPlantCCILCALLTouchline)
        {
            // The delete passes both the key and the caller's object to the store. A failure is
            // not logged here.
            if (-1 == m_objCCILCALLTouchlineInfo.DeleteCCILCALLTouchlineInfo(f_nFTCode, f_btCCILSymbol, f_objTickerPlantCCILCALLTouchline))
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// This function is used to Calls the CCILCALL Ticker Plant class 
        /// function that brings the cout from the hash table.
        /// </summary>
        /// <returns>
        /// 0 on success .
        /// -1 on function call error.
        /// </returns>
        public int GetCCILCALLDetailHashCount()
        {
            // Only 0 or -1 is returned, never the count.
            if (m_objCCILCALLTouchlineInfo.GetCCILCALLDetailHashCount() == -1)
            {
                CErrorLog.WriteLog ( "CCILDataInfo.cs","GetCCILCALLDetailHashCount()","GetCCILCALLDetailHashCount() Failed. for CCILCALL", 18);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// This clears the touchline stores in the order listed. It takes no segment lock, so it
        /// must not run while feed threads are still writing.
        /// </summary>
        public void CleanUp()
        {
            m_objCCILCALLTouchlineInfo.CleanUp();
            m_objCCILCBLOTouchlineInfo.CleanUp();
            m_objCCILFOREXSpotTouchlineInfo.CleanUp();
            m_objCCILRBINDSCALLMONEYTouchlineInfo.CleanUp();
            m_objCCILRBINDSOMTouchlineInfo.CleanUp();
            m_objCCILREPOTouchlineInfo.CleanUp();
            m_objCCILCROMSTouchlineInfo.CleanUp();
        }

        /// <summary>
        /// This function returns the temporary Maximum Last Update Time from the
        /// hashtable of the CALL Script Master
        /// </summary>
        /// <returns>
        ///	Maximum Last Update Time
        /// </returns>
        public int GetCCILCALLTempMaxLastUpdateTime()
        {
            int nReturnValue = 0;
            // The CALL temporary times are read under the CALL lock.
            lock (m_objMRECCILCALL)
            {
                nReturnValue = m_objCCILCALLScripInfo.GetCALLTempMaxLastUpdateTime();
            }
            return nReturnValue;
        }
        /// <summary>
        /// This function returns the temporary Minimum Last Update Time from the
        /// hashtable of the CALL Script Master
        /// </summary>
        /// <returns>
        ///	Minimum Last Update Time
        /// </returns>
        public int GetCCILCALLTempMinLastUpdateTime()
        {
            int nReturnValue = 0;
            lock (m_objMRECCILCALL)
            {
                nReturnValue = m_objCCILCALLScripInfo.GetCALLTempMinLastUpdateTime();
            }
            return nReturnValue;
        }
        /// <summary>
        /// This function returns the Maximum Last Update Time from the
        /// hashtable of the CALL Script Master
        /// </summary>
        /// <returns>
        ///	Maximum Last Update Time
        /// </returns>
        public int GetCCILCALLMaxLastUpdateTime()
        {
            int nReturnValue = 0;
            lock (m_objMRECCILCALL)
            {
                nReturnValue = m_objCCILCALLScripInfo.GetMaxLastUpdateTime();
            }
            return nReturnValue;
        }
        /// <summary>
        /// This function gets the symbol list of CCILCALL.
        /// </summary>
        /// <param name="f_strArrayListSymbol">
        /// List which receives the symbols
        /// </param>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILCALLSymbolList(ref ArrayList f_strArrayListSymbol)
        {
            lock (m_objMRECCILCALL)
            {
                // The CALL symbol list takes no portfolio filter and returns every symbol the
                // store gives back.
                if (-1 == m_objCCILCALLScripInfo.GetCCILCALLSymbolList(ref f_strArrayListSymbol))
                {
                    CErrorLog.WriteLog("CCILDataInfo.cs", "GetCCILCALLSymbolList()", " m_objCCILCALLScripInfo.GetCCILCALLSymbolList Failed.", 18);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// This function gets the quick watch scrip of CCILCALL.
        /// </summary>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILCALLQuickWatch(string f_strInstrumentType, string f_strSymbol, ref CTickerPlantCCILCALLScripInfo f_objTickerPlantCCILCALLScripInfo)
        {
            lock (m_objMRECCILCALL)
            {
                // This looks up a single CALL quick-watch scrip by instrument type and symbol.
                if (-1 == m_objCCILCALLScripInfo.GetCCILCALLQuickWatch(f_strInstrumentType, f_strSymbol, ref f_objTickerPlantCCILCALLScripInfo))
                {
                    CErrorLog.WriteLog("CCILDataInfo.cs", " GetCCILCALLQuickWatch()", "GetCCILCALLQuickWatch() Failed.", 18);
                    return -1;
                }
            }
            return 0;
        }
        
        /// <summary>
        /// Retrieves the CCILCALL Scrip info for the given key
        /// </summary>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILCALLScrip( int f_nFTCode, 
                                        byte[] f_btCCILSymbol,
                                        ref short f_nExistStatus,
                                        ref CTickerPlantCCILCALLScripInfo f_objTickerPlantCCILCALLScripInfo)
        {
            lock (m_objMRECCILCALL)
            {
                // The exist status is set by the store. A -1 return is logged.
                if (-1 == m_objCCILCALLScripInfo.GetCCILCALLScrip(f_nFTCode, f_btCCILSymbol, ref f_nExistStatus, ref f_objTickerPlantCCILCALLScripInfo))
                {
                    CErrorLog.WriteLog("CCILDataInfo.cs", " GetCCILRBINDSOMScrip()", "GetCCILCALLScrip() Failed.", 18);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// This function gets the scrip list of CCILCALL.based on the User Peference.Returns the List
        /// </summary>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILCALLScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                             ref CLINKLIST f_objLinkListCCILCALLScripMaster)
        {
            lock (m_objMRECCILCALL)
            {
                // The portfolio-filtered CALL scrips go into the ref list.
                if (-1 == m_objCCILCALLScripInfo.GetCCILCALLScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListCCILCALLScripMaster))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// This function gets the scrip list of CCILCALL for market depth.based on the User Peference.Returns the List
        /// </summary>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILCALLScripInfoForMarketDepth(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                                         ref CLINKLIST f_objLinkListCCILCALLScripMaster)
        {
            lock (m_objMRECCILCALL)
            {
                // The market-depth list is built under the CALL lock, and a failure is logged.
                if (-1 == m_objCCILCALLScripInfo.GetCCILCALLScripInfoForMarketDepth(f_objTickerPlantPortFolioInfo, ref f_objLinkListCCILCALLScripMaster))
                {
                    CErrorLog.WriteLog("CCILDataInfo.cs", " GetCCILCALLScripInfoForMarketDepth()", "GetCCILCALLScripInfoForMarketDepth() Failed.", 18);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// This function is used to call the function in Hash class bfile to update the Incremental file
        /// infomation in the database.
        /// </summary>
        /// <param name="f_strFileName">
        /// As a String incremental fila name to be updated
        /// </param>
        /// <returns>
        /// 0 Success
        /// -1 on function call error
        /// </returns>
        public short UpdateCCILCALLScripMasterIncrementalFileInfo(string f_strFileName)
        {
            lock (m_objMRECCILCALL)
            {
                // CALL reads wait while the incremental file is applied.
                if (-1 == m_objCCILCALLScripInfo.UpdateScripMasterIncrementalFileInfo(f_strFileName))
                {
                    CErrorLog.WriteLog("CCILDataInfo.cs", " UpdateScripMasterIncrementalFileInfo()", " UpdateScripMasterIncrementalFileInfo() Failed.", 18);
                    return -1;
                }
            }

            return 0;
        }




        #endregion CCILCALLScripInfo Methods

        #region REPOScripInfo Methods
        /// <summary>
        /// This function Checks whether all records  are successfully received or not for REPO
        /// </summary>
        /// <returns>
        ///  1 if proper
        /// -1 if Total Records in the scripmaster is not matching with filesize 
        /// </returns>
         public int CheckCCILREPOScripFileSizeIntegrity(long f_nFileSize)
        {
            // The result is passed on: 1 for a match, -1 for a mismatch.
            return m_objCCILREPOScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }
         /// <summary>
         /// This function stores the message in structure to CTickerPlantCCILREPO class object.
         /// </summary>
         /// <param name="f_stInfoFeedCCILREPOTouchline">
         /// message data as sent by CCILREPO
         /// </param>
         /// <param name="f_objTickerPlantCCILREPOTouchline">
         /// CTickerPlantCCILREPOTouchline object which holds the converted message
         /// </param>
         /// <returns>
         /// 0 success
         /// -1 on function call error
         /// </returns>
         public short ConvertStructToClass(tagInfoFeedCCILREPOTouchline f_stInfoFeedCCILREPOTouchline, CTickerPlantCCILREPOTouchline f_objTickerPlantCCILREPOTouchline)
        {
            // The REPO conversion fills the caller's object. A failure is logged.
            if (m_objCCILREPOTouchlineInfo.ConvertStructToClass(f_stInfoFeedCCILREPOTouchline, f_objTickerPlantCCILREPOTouchline) == -1)
            {
                CErrorLog.WriteLog ( "CCILDataInfo.cs","ConvertStructToClass()","ConvertStructToClass() Failed. for CCILREPO", 18);
                return -1;
            }
            return 0;
        }
         /// <summary>
         /// This function will add/update the .net  CCILREPO object in the hash table if
         /// it does not exist in the table
         /// </summary>
         /// <param name="f_objTickerPlantCCILREPOTouchline">
         /// .Net CCILREPO Message to be added or updated
         /// </param>
         /// <returns>
         /// 0 success message added
         /// -1 on function call error
         /// </returns>
        public short AddOrUpdateCCILREPOTouchlineInfo(CTickerPlantCCILREPOTouchline f_objTickerPlantCCILREPOTouchline)
        {
            // The add-or-update runs without a lock here.
            if (m_objCCILREPOTouchlineInfo.AddOrUpdateCCILREPOTouchlineInfo(f_objTickerPlantCCILREPOTouchline) == -1)
            {
                CErrorLog.WriteLog ( "CCILDataInfo.cs","AddOrUpdateCCILREPOTouchlineInfo()","AddOrUpdateCCILREPOTouchlineInfo() Failed for CCILREPO", 18);
                return -1;
            }
            return 0;
        }
         /// <summary>
         /// This function is used to call the Ticker Plant database class  that 
         /// returns the record to write to the database which has to be updated.
         /// </summary>
         /// <param name="f_objTickerPlantCCILREPOTouchline">
         /// Object which receives the REPO touchline record
         /// </param>
         /// <returns>
         /// 0 success
         /// -1 on function call error
         /// </returns>
         public short GetCCILREPOTouchlineInfo( int f_nFTCode, 
                                                byte[] f_btCCILSymbol, 
                                                CTickerPlantCCILREPOTouchline f_objTickerPlantCCILREPOTouchline)
        {
            // REPO touchlines are keyed by the FT code and the CCIL symbol bytes.
            if (-1 == m_objCCILREPOTouchlineInfo.
                         GetCCILREPOTouchlineInfo(  f_nFTCode, 
                                                    f_btCCILSymbol, 
                                                    f_objTickerPlantCCILREPOTouchline))
            {
                return -1;
            }
            return 0;
        }
         /// <summary>
         /// This function calls the function to update the record in the Hashtable 
         /// of CCILREPO with the message id sent containing the object CCILREPO.
         /// </summary>
         /// <param name="f_objTickerPlantCCILREPOTouchline">
         /// Message field datamembers containing  CCILREPO message object
         /// </param>
         /// <returns>
         /// 0 success
         /// -1 on function call error
         /// </returns>
        public short UpdateCCILREPOTouchlineInfo(CTickerPlantCCILREPOTouchline f_objTickerPlantCCILREPOTouchline)
        {
            // A failed update is logged and reported as -1.
            if (m_objCCILREPOTouchlineInfo.UpdateCCILREPOTouchlineInfo(f_objTickerPlantCCILREPOTouchline) == -1)
            {
                CErrorLog.WriteLog ( "CCILDataInfo.cs","UpdateCCILREPOTouchlineInfo()","UpdateCCILREPOTouchlineInfo() Failed. for CCILREPO", 18);
                return -1;
            }
            return 0;
        }
         /// <summary>
         /// Deletes record from  CCILREPO Touchline Hash Table
         /// </summary>
         /// <param name="f_nFTCode">
         /// FT code of the CCILREPO record
         /// </param>
         /// <returns>
         ///  0 success
         /// -1 on function call error
         /// </returns>
        public short DeleteCCILREPOTouchlineInfo(int f_nFTCode, byte[] f_btCCILSymbol, CTickerPlantCCILREPOTouchline f_objTickerPlantCCILREPOTouchline)
        {
            // The delete passes the key and the caller's object to the store. A failure is not
            // logged.
            if (-1 == m_objCCILREPOTouchlineInfo.DeleteCCILREPOTouchlineInfo(f_nFTCode, f_btCCILSymbol, f_objTickerPlantCCILREPOTouchline))
            {
                return -1;
            }
            return 0;
        }
         /// <summary>
         /// This function is used to Calls the CCILREPO Ticker Plant class 
         /// function that brings the cout from the hash table.
         /// </summary>
         /// <returns>
         /// 0 on success .
         /// -1 on function call error.
         /// </returns>
        public int GetCCILREPODetailHashCount()
        {
            // Only 0 or -1 is returned, never the count.
            if (m_objCCILREPOTouchlineInfo.GetCCILREPODetailHashCount() == -1)
            {
                CErrorLog.WriteLog ( "CCILDataInfo.cs","GetCCILREPODetailHashCount()","GetCCILREPODetailHashCount() Faile dfor CCILREPO", 18);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// This function returns the temporary Maximum Last Update Time from the
        /// hashtable of the REPO Script Master
        /// </summary>
        /// <returns>
        ///	Maximum Last Update Time
        /// </returns>
        public int GetCCILREPOTempMaxLastUpdateTime()
        {
            int nReturnValue = 0;
            // The REPO temporary times are read under the REPO lock.
            lock (m_objMRECCILREPO)
            {
                nReturnValue = m_objCCILREPOScripInfo.GetREPOTempMaxLastUpdateTime();
            }
            return nReturnValue;
        }
        /// <summary>
        /// This function returns the temporary Minimum Last Update Time from the
        /// hashtable of the REPO Script Master
        /// </summary>
        /// <returns>
        ///	Minimum Last Update Time
        /// </returns>
        public int GetCCILREPOTempMinLastUpdateTime()
        {
            int nReturnValue = 0;
            lock (m_objMRECCILREPO)
            {
                nReturnValue = m_objCCILREPOScripInfo.GetREPOTempMinLastUpdateTime();
            }
            return nReturnValue;
        }
        /// <summary>
        /// This function returns the Maximum Last Update Time from the
        /// hashtable of the REPO Script Master
        /// </summary>
        /// <returns>
        ///	Maximum Last Update Time
        /// </returns>
        public int GetCCILREPOMaxLastUpdateTime()
        {
            int nReturnValue = 0;
            lock (m_objMRECCILREPO)
            {
                nReturnValue = m_objCCILREPOScripInfo.GetMaxLastUpdateTime();
            }
            return nReturnValue;
        }
        /// <summary>
        /// This function gets the scrip list of CCILREPO for market depth.
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">
        /// Portfolio information
        /// </param>
        /// <param name="f_objLinkListCCILREPOScripMaster">
        /// List which receives the scrips
        /// </param>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILREPOScripInfoForMarketDepth(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                                         ref CLINKLIST f_objLinkListCCILREPOScripMaster)
        {
            lock (m_objMRECCILREPO)
            {
                // The market-depth scrips are chosen by the portfolio preferences under the REPO
                // lock.
                if (-1 == m_objCCILREPOScripInfo.GetCCILREPOScripInfoForMarketDepth(f_objTickerPlantPortFolioInfo, ref f_objLinkListCCILREPOScripMaster))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// This function gets the quick watch scrip of CCILREPO.
        /// </summary>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILREPOQuickWatch(string f_strInstrumentType, string f_strSymbol, ref CTickerPlantCCILREPOScripInfo f_objTickerPlantCCILREPOScripInfo)
        {
            lock (m_objMRECCILREPO)
            {
                // This looks up a single REPO quick-watch scrip by instrument type and symbol.
                if (-1 == m_objCCILREPOScripInfo.GetCCILREPOQuickWatch(f_strInstrumentType, f_strSymbol, ref f_objTickerPlantCCILREPOScripInfo))
                {
                   CErrorLog.WriteLog("CCILDataInfo.cs", " GetCCILREPOQuickWatch()", "GetCCILRBINDSCALLMONEYQuickWatch() Failed.", 18);
                   return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// This function gets the symbol list of CCILREPO.
        /// </summary>
        /// <param name="f_strArrayListSymbol">
        /// List which receives the symbols
        /// </param>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILREPOSymbolList(ref ArrayList f_strArrayListSymbol)
        {
            lock (m_objMRECCILREPO)
            {
                // This lists all REPO symbols, with no portfolio filter.
                if (-1 == m_objCCILREPOScripInfo.GetCCILREPOSymbolList(ref f_strArrayListSymbol))
                {
                    CErrorLog.WriteLog("CCILDataInfo.cs", "GetCCILREPOSymbolList()", " m_objCCILCALLScripInfo.GetCCILREPOSymbolList Failed.", 18);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Retrieves the CCILREPO Scrip info for the given key
        /// </summary>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILREPOScrip(  int f_nFTCode, 
                                        byte[] f_btCCILSymbol,
                                        ref short f_nExistStatus,
                                        ref CTickerPlantCCILREPOScripInfo f_objTickerPlantCCILREPOScripInfo)
        {
            lock (m_objMRECCILREPO)
            {
                // The exist status tells found from not found. A failure is not logged.
                if (-1 == m_objCCILREPOScripInfo.GetCCILREPOScrip(f_nFTCode, f_btCCILSymbol, ref f_nExistStatus, ref f_objTickerPlantCCILREPOScripInfo))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// This function gets the scrip list of CCILREPO.based on the User Peference.Returns the List
        /// </summary>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILREPOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                            ref CLINKLIST f_objLinkListCCILREPOScripMaster)
        {
            lock (m_objMRECCILREPO)
            {
                // This overload filters by portfolio and may replace the ref list.
                if (-1 == m_objCCILREPOScripInfo.GetCCILREPOScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListCCILREPOScripMaster))
                {
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// This function gets the scrip list of CCILREPO.
        /// </summary>
        /// <param name="f_objLinkListCCILREPOScripMaster">List which receives the scrips</param>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILREPOScripInfo(CLINKLIST f_objLinkListCCILREPOScripMaster)
        {
            lock (m_objMRECCILREPO)
            {
                // This overload takes the list by value, so the store can only fill the list the
                // caller passed in; it cannot replace it.
                if (-1 == m_objCCILREPOScripInfo.GetCCILREPOScripInfo( f_objLinkListCCILREPOScripMaster))
                {
                    CErrorLog.WriteLog("CCILDataInfo.cs", " GetCCILREPOScripInfo()", "GetCCILREPOScripInfo() Failed.", 18);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// This function is used to call the function in Hash class bfile to update the Incremental file
        /// infomation in the database.
        /// </summary>
        /// <param name="f_strFileName">
        /// As a String incremental fila name to be updated
        /// </param>
        /// <returns>
        /// 0 Success
        /// -1 on function call error
        /// </returns>
        public short UpdateCCILREPOScripMasterIncrementalFileInfo(string f_strFileName)
        {
            lock (m_objMRECCILREPO)
            {
                // REPO reads wait while the incremental file is applied.
                if (-1 == m_objCCILREPOScripInfo.UpdateScripMasterIncrementalFileInfo(f_strFileName))
                {
                    CErrorLog.WriteLog ( "CCILDataInfo.cs"," UpdateScripMasterIncrementalFileInfo()"," UpdateScripMasterIncrementalFileInfo() Failed.", 18);
                    return -1;
                }
            }

            return 0;
        }
        #endregion REPOScripInfo Methods

        #region CCILFOREXSPOT Methods
        /// <summary>
        /// This function Checks whether all records  are successfully received or not for FOREXSPOT
        /// </summary>
        /// <returns>
        ///  1 if proper
        /// -1 if Total Records in the scripmaster is not matching with filesize 
        /// </returns>
        public int CheckCCILFOREXSPOTScripFileSizeIntegrity(long f_nFileSize)
        {
            // The result is passed on: 1 for a match, -1 for a mismatch.
            return m_objCCILFOREXSpotScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }
        /// <summary>
        /// This function is used to call the Ticker Plant database class  that 
        /// returns the FOREX Spot touchline record.
        /// </summary>
        /// <param name="f_objTickerPlantCCILFOREXSpotTouchline">
        /// Object which receives the FOREX Spot touchline record
        /// </param>
        /// <returns>
        /// 0 success
        /// -1 on function call error
        /// </returns>
        public short GetCCILFOREXSpotTouchlineInfo( int f_nFTCode, byte[] f_btCompositeSymbol, CTickerPlantCCILFOREXSpotTouchline  f_objTickerPlantCCILFOREXSpotTouchline)
        {
            // FOREX spot touchlines are keyed by the FT code and the composite symbol bytes.
            if (-1 == m_objCCILFOREXSpotTouchlineInfo.
                            GetCCILFOREXSpotTouchlineInfo(  f_nFTCode, 
                                                            f_btCompositeSymbol, 
                                                            f_objTickerPlantCCILFOREXSpotTouchline))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Deletes record from  CCILFOREXSpot Touchline Hash Table
        /// </summary>
        /// <returns>
        ///  0 success
        /// -1 on function call error
        /// </returns>
        public short DeleteCCILFOREXSpotTouchlineInfo(int f_nFTCode, byte[] f_btCompositeSymbol, CTickerPlantCCILFOREXSpotTouchline  f_objTickerPlantCCILFOREXSpotTouchline)
        {
            // Unlike the other segments, a failed FOREX delete is logged.
            if (-1 == m_objCCILFOREXSpotTouchlineInfo.DeleteCCILFOREXSpotTouchlineInfo(f_nFTCode, 
                                                                                       f_btCompositeSymbol,
                                                                                       f_objTickerPlantCCILFOREXSpotTouchline))
            {
                CErrorLog.WriteLog("CCILDataInfo.cs", "DeleteCCILFOREXSpotTouchlineInfo()", "DeleteCCILFOREXSpotTouchlineInfo() Failed for CCILREPO", 18);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// This function stores the message in structure to CTickerPlantCCILFOREXSpot class object.
        /// </summary>
        /// <param name="f_stInfoFeedCCILFOREXSpotTouchline">
        /// message data as sent by CCILFOREXSpot
        /// </param>
        /// <param name="f_objTickerPlantCCILFOREXSpotTouchline">
        /// CTickerPlantCCILFOREXSpotTouchline object which holds the converted message
        /// </param>
        /// <returns>
        /// 0 success
        /// -1 on function call error
        /// </returns>
        public short ConvertStructToClass(tagInfoFeedCCILFOREXSpotTouchline f_stInfoFeedCCILFOREXSpotTouchline, CTickerPlantCCILFOREXSpotTouchline f_objTickerPlantCCILFOREXSpotTouchline)
        {
            // The wrapper is named ConvertStructToClass, but the store method it calls is
            // ConvertStructToClassInfo.
            if (m_objCCILFOREXSpotTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedCCILFOREXSpotTouchline, f_objTickerPlantCCILFOREXSpotTouchline) == -1)
            {
                CErrorLog.WriteLog ( "CCILDataInfo.cs","ConvertStructToClass()","ConvertStructToClass() Failed. for CCILREPO", 18);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// This function will add/update the .net  CCILFOREXSpot object in the hash table if
        /// it does not exist in the table
        /// </summary>
        /// <param name="f_objTickerPlantCCILFOREXSpotTouchline">
        /// .Net CCILFOREXSpot Message to be added or updated
        /// </param>
        /// <returns>
        /// 0 success message added
        /// -1 on function call error
        /// </returns>
        public short AddOrUpdateCCILFOREXSpotTouchlineInfo(CTickerPlantCCILFOREXSpotTouchline f_objTickerPlantCCILFOREXSpotTouchline)
        {
            // The add-or-update runs without a lock here.
            if (m_objCCILFOREXSpotTouchlineInfo.AddorUpdateCCILFOREXSpotTouchlineInfo(f_objTickerPlantCCILFOREXSpotTouchline) == -1)
            {
                CErrorLog.WriteLog ( "CCILDataInfo.cs","AddOrUpdateCCILFOREXSpotTouchlineInfo()","AddOrUpdateCCILFOREXSpotTouchlineInfo() Failed for CCILREPO", 18);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// This function returns the temporary Maximum Last Update Time from the
        /// hashtable of the FOREX Spot Script Master
        /// </summary>
        /// <returns>
        ///	Maximum Last Update Time
        /// </returns>
        public int GetCCILFOREXSpotTempMaxLastUpdateTime()
        {
            int nReturnValue = 0;
            // The FOREX temporary times are read under the FOREX lock.
            lock (m_objMRECCILFOREX)
            {
                nReturnValue = m_objCCILFOREXSpotScripInfo.GetFOREXTempMaxLastUpdateTime();
            }
            return nReturnValue;
        }
        /// <summary>
        /// This function returns the temporary Minimum Last Update Time from the
        /// hashtable of the FOREX Spot Script Master
        /// </summary>
        /// <returns>
        ///	Minimum Last Update Time
        /// </returns>
        public int GetCCILFOREXSpotTempMinLastUpdateTime()
        {
            int nReturnValue = 0;
            lock (m_objMRECCILFOREX)
            {
                nReturnValue = m_objCCILFOREXSpotScripInfo.GetFOREXTempMinLastUpdateTime();
            }
            return nReturnValue;
        }
        /// <summary>
        /// This function returns the Maximum Last Update Time from the
        /// hashtable of the FOREX Spot Script Master
        /// </summary>
        /// <returns>
        ///	Maximum Last Update Time
        /// </returns>
        public int GetCCILFOREXSPOTMaxLastUpdateTime()
        {
            int nReturnValue = 0;
            // This read takes no lock, unlike the other last-update accessors.
            nReturnValue = m_objCCILFOREXSpotScripInfo.GetMaxLastUpdateTime();
            return nReturnValue;
        }
        /// <summary>
        /// This function gets the symbol list of FOREX Spot.
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">
        /// Portfolio information
        /// </param>
        /// <param name="f_strArrayListSymbol">
        /// List which receives the symbols
        /// </param>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILFOREXSpotSymbolList(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                                 ref ArrayList f_strArrayListSymbol)
        {
            lock (m_objMRECCILFOREX)
            {
                // The FOREX symbols are filtered by the portfolio preferences.
                if (-1 == m_objCCILFOREXSpotScripInfo.GetCCILFOREXSymbolList(f_objTickerPlantPortFolioInfo, ref f_strArrayListSymbol))
                {
                    CErrorLog.WriteLog("CCILDataInfo.cs", "GetCCILRBINDSCallMoneySymbolList()", "m_objCCILRBINDSCALLMONEYScripInfo.GetCCILRBINDSCallMoneySymbolList Failed.", 18);
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// This function gets the symbol list of FOREX Spot.
        /// </summary>
        /// <param name="f_strArrayListSymbol">
        /// List which receives the symbols
        /// </param>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILFOREXSpotSymbolList(ref ArrayList f_strArrayListSymbol)
        {
            lock (m_objMRECCILFOREX)
            {
                // This overload returns every FOREX symbol, with no filter.
                if (-1 == m_objCCILFOREXSpotScripInfo.GetCCILFOREXSymbolList( ref f_strArrayListSymbol))
                {
                    CErrorLog.WriteLog("CCILDataInfo.cs", "GetCCILREPOSymbolList()", " m_objCCILCALLScripInfo.GetCCILREPOSymbolList Failed.", 18);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// This function gets the scrip list of FOREX Spot.based on the User Peference.Returns the List
        /// </summary>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILFOREXScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                        ref CLINKLIST f_objLinkListCCILFOREXScripMaster)
        {
            lock (m_objMRECCILFOREX)
            {
                // The portfolio-filtered FOREX scrips go into the ref list. A failure is logged.
                if (-1 == m_objCCILFOREXSpotScripInfo.
                                GetCCILFOREXScripInfo(  f_objTickerPlantPortFolioInfo,
                                                        ref f_objLinkListCCILFOREXScripMaster))
                {
                    CErrorLog.WriteLog("CCILDataInfo.cs", " GetCCILFOREXScripInfo()", "GetCCILFOREXScripInfo() Failed.", 18);
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Retrieves the FOREX Spot Scrip info for the given key
        /// </summary>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILFOREXScrip( int f_nFTCode, 
                                        byte[] f_btCompositeSymbol,
                                        ref short f_nExistStatus,
                                        ref CTickerPlantCCILFOREXSpotScripInfo f_objTickerPlantCCILFOREXSpotScripInfo)
        {
            lock (m_objMRECCILFOREX)
            {
                // The exist status is set by the store. A -1 return is logged.
                if (-1 == m_objCCILFOREXSpotScripInfo.GetCCILFOREXScrip(    f_nFTCode, 
                                                                            f_btCompositeSymbol, 
                                                                            ref f_nExistStatus, 
                                                                            ref f_objTickerPlantCCILFOREXSpotScripInfo))
                {
                    CErrorLog.WriteLog("CCILDataInfo.cs", " GetCCILREPOScrip()", "GetCCILREPOScrip() Failed.", 18);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// This function gets the quick watch scrip of FOREX Spot.
        /// </summary>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILFOREXQuickWatch(string f_strInstrumentType, string f_strSymbol, ref CTickerPlantCCILFOREXSpotScripInfo f_objTickerPlantCCILFOREXSpotScripInfo)
        {
            lock (m_objMRECCILFOREX)
            {
                // This looks up a single FOREX quick-watch scrip by instrument type and symbol.
                if (-1 == m_objCCILFOREXSpotScripInfo.GetCCILFOREXSpotQuickWatch(f_strInstrumentType, f_strSymbol, ref f_objTickerPlantCCILFOREXSpotScripInfo))
                {
                   CErrorLog.WriteLog("CCILDataInfo.cs", " GetCCILFOREXQuickWatch()", "GetCCILFOREXQuickWatch() Failed.", 18);
                   return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// This function gets the scrip list of FOREX Spot for market depth.
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">
        /// Portfolio information
        /// </param>
        /// <param name="f_objLinkListCCILFOREXSpotScripMaster">
        /// List which receives the scrips
        /// </param>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILFOREXSpotScripInfoForMarketDepth(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                                              ref CLINKLIST f_objLinkListCCILFOREXSpotScripMaster)
        {
            lock (m_objMRECCILFOREX)
            {
                // The market-depth list is built under the FOREX lock.
                if (-1 == m_objCCILFOREXSpotScripInfo.GetCCILFOREXSpotScripInfoForMarketDepth(f_objTickerPlantPortFolioInfo, ref f_objLinkListCCILFOREXSpotScripMaster))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// This function is used to call the function in Hash class bfile to update the Incremental file
        /// infomation in the database.
        /// </summary>
        /// <param name="f_strFileName">
        /// As a String incremental fila name to be updated
        /// </param>
        /// <returns>
        /// 0 Success
        /// -1 on function call error
        /// </returns>
        public short UpdateFOREXSpotScripMasterIncrementalFileInfo(string f_strFileName)
        {
            lock (m_objMRECCILFOREX)
            {
                // FOREX reads wait while the incremental file is applied.
                if (-1 == m_objCCILFOREXSpotScripInfo.UpdateScripMasterIncrementalFileInfo(f_strFileName))
                {
                    CErrorLog.WriteLog("CCILDataInfo.cs", " UpdateScripMasterIncrementalFileInfo()", " UpdateScripMasterIncrementalFileInfo() Failed.", 18);
                    return -1;
                }
            }

            return 0;
        }
        #endregion CCILFOREXSPOT Methods

        #region CCILCROMS Methods

        /// <summary>
        /// This function Checks whether all records  are successfully received or not for CROMS
        /// </summary>
        /// <returns>
        ///  1 if proper
        /// -1 if Total Records in the scripmaster is not matching with filesize 
        /// </returns>
        public int CheckCCILCROMSFileSizeIntegrity(long f_nFileSize)
        {
            // The result is passed on: 1 for a match, -1 for a mismatch.
            return m_objCCILCROMSScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }
        /// <summary>
        /// This function stores the message in structure to CTickerPlantCCILCROMSTouchline class object.
        /// </summary>
        /// <param name="f_stInfoFeedCCILCROMSTouchline">
        /// message data as sent by CROMS
        /// </param>
        /// <param name="f_objTickerPlantCCILCROMSTouchline">
        /// CTickerPlantCCILCROMSTouchline object which holds the converted message
        /// </param>
        /// <returns>
        /// 0 success
        /// -1 on function call error
        /// </returns>
        public short ConvertStructToClassInfo(tagInfoFeedCCILCROMSTouchline f_stInfoFeedCCILCROMSTouchline,
                                              CTickerPlantCCILCROMSTouchline f_objTickerPlantCCILCROMSTouchline)
        {
            // This overload has no NOMD flag. A failure is logged.
            if (m_objCCILCROMSTouchlineInfo.
                        ConvertStructToClassInfo(f_stInfoFeedCCILCROMSTouchline, 
                                                 f_objTickerPlantCCILCROMSTouchline) == -1)
            {
                CErrorLog.WriteLog( "CCILDataInfo.cs","ConvertStructToClassInfo()","ConvertStructToClassInfo() Failed. for CROMS", 18);
                return -1;
            }
            return 0;
        }


        /// <summary>
        /// Overload.Converts the message to the class form
        /// </summary>
        /// <param name="f_stInfoFeedCCILCROMSTouchline">message data as sent by CROMS</param>
        /// <param name="f_objTickerPlantCCILCROMSTouchline">object which holds the converted message</param>
        /// <param name="f_bNOMDFlag">NOMD flag</param>
        /// <returns>
        /// 0 success
        /// -1 on function call error
        /// </returns>
        public short ConvertStructToClassInfo(tagInfoFeedCCILCROMSTouchline f_stInfoFeedCCILCROMSTouchline,
                                              CTickerPlantCCILCROMSTouchline f_objTickerPlantCCILCROMSTouchline,
                                              bool f_bNOMDFlag)
        {
            // The NOMD flag is passed to the CROMS store unchanged.
            if (m_objCCILCROMSTouchlineInfo.ConvertStructToClassInfo( f_stInfoFeedCCILCROMSTouchline, 
                                                                      f_objTickerPlantCCILCROMSTouchline,
                                                                      f_bNOMDFlag) == -1)
            {
                CErrorLog.WriteLog( "CCILDataInfo.cs","ConvertStructToClassInfo()","ConvertStructToClassInfo() Failed. for CROMS", 18);
                return -1;
            }
            return 0;
        }


        /// <summary>
        /// This function will add/update the .net  CCILCROMS object in the hash table if
        /// it does not exist in the table
        /// </summary>
        /// <param name="f_objTickerPlantCCILCROMSTouchline">
        /// .Net CCILCROMS Message to be added or updated
        /// </param>
        /// <returns>
        /// 0 success message added
        /// -1 on function call error
        /// </returns>
        public short AddorUpdateCCILCROMSTouchlineInfo(CTickerPlantCCILCROMSTouchline f_objTickerPlantCCILCROMSTouchline)
        {
            // The add-or-update runs without a lock here.
            if (m_objCCILCROMSTouchlineInfo.AddorUpdateCCILCROMSTouchlineInfo(f_objTickerPlantCCILCROMSTouchline) == -1)
            {
                CErrorLog.WriteLog ( "CCILDataInfo.cs","AddorUpdateCCILCROMSTouchlineInfo()","AddorUpdateCCILCROMSTouchlineInfo() Failed. for CROMS", 18);
                return -1;
            }
            return 0;
        }


        /// <summary>
        /// This function is used to call the Ticker Plant database class  that 
        /// returns the record to write to the database which has to be updated.
        /// </summary>
        /// <param name="f_objTickerPlantCCILCROMSTouchline">
        /// Object which receives the CROMS touchline record
        /// </param>
        /// <returns>
        /// 0 success
        /// -1 on function call error
        /// </returns>
        public short GetCCILCROMSTouchlineInfo(int f_nFTCode, 
                                               byte[] f_btInstrumentIdentifier, 
                                               byte[] f_btREPOIndicator,                    
                                               byte[] f_btSettlementIndicator,
                                               byte[] f_btInstrumentIndicator,
                                               CTickerPlantCCILCROMSTouchline f_objTickerPlantCCILCROMSTouchline)
        {
            // The CROMS key is the FT code, instrument identifier, REPO indicator, settlement
            // indicator and instrument indicator, in that order.
            if (-1 == m_objCCILCROMSTouchlineInfo.
                        GetCCILCROMSTouchlineInfo(  f_nFTCode, 
                                                    f_btInstrumentIdentifier,
                                                    f_btREPOIndicator,                    
                                                    f_btSettlementIndicator,
                                                    f_btInstrumentIndicator,
                                                    f_objTickerPlantCCILCROMSTouchline))
            {
                return -1;
            }
            return 0;
        }


        /// <summary>
        /// This function calls the function to update the record in the Hashtable 
        /// of CCILCROMS with the message id sent containing the object CCILCROMS.
        /// </summary>
        /// <param name="f_objTickerPlantCCILCROMSTouchline">
        /// Message field datamembers containing  CCILCROMS message object
        /// </param>
        /// <returns>
        /// 0 success
        /// -1 on function call error
        /// </returns>
        public short UpdateCCILCROMSTouchlineInfo( CTickerPlantCCILCROMSTouchline f_objTickerPlantCCILCROMSTouchline)
        {
            // A failed update is logged and reported as -1.
            if (m_objCCILCROMSTouchlineInfo.UpdateCCILCROMSTouchlineInfo(f_objTickerPlantCCILCROMSTouchline) == -1)
            {
                CErrorLog.WriteLog ( "CCILDataInfo.cs","UpdateCCILCROMSTouchlineInfo()","UpdateCCILCROMSTouchlineInfo() failed. for CROMS", 18);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Deletes record from  CCILCROMS Touchline Hash Table
        /// </summary>
        /// <param name="f_nFTCode">
        /// FT code of the CCILCROMS record
        /// </param>
        /// <returns>
        ///  0 success
        /// -1 on function call error
        /// </returns>
        public short DeleteCCILCROMSTouchlineInfo(int f_nFTCode,
                                                  byte[] f_btInstrumentIdentifier,
                                                  byte[] f_btREPOIndicator,
                                                  byte[] f_btSettlementIndicator,
                                                  byte[] f_btInstrumentIndicator)
        {
            // The delete needs the same five-part key as the lookup.
            if (-1 == m_objCCILCROMSTouchlineInfo.
                        DeleteCCILCROMSTouchlineInfo(f_nFTCode,
                                                     f_btInstrumentIdentifier,
                                                     f_btREPOIndicator,
                                                     f_btSettlementIndicator,
                                                     f_btInstrumentIndicator))
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// This function is used to Calls the CCILCROMS Ticker Plant class 
        /// function that brings the cout from the hash table.
        /// </summary>
        /// <returns>
        /// 0 on success .
        /// -1 on function call error.
        /// </returns>
        public short GetCCILCROMSDetailHashCount()
        {
            // Only 0 or -1 is returned, never the count.
            if (m_objCCILCROMSTouchlineInfo.GetCCILCROMSDetailHashCount() == -1)
            {
                CErrorLog.WriteLog ( "CCILDataInfo.cs","GetCCILCROMSDetailHashCount()","GetCCILCROMSDetailHashCount() failed. for CROMS", 18);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// This function returns the temporary Maximum Last Update Time from the
        /// hashtable of the CROMS Script Master
        /// </summary>
        /// <returns>
        ///	Maximum Last Update Time
        /// </returns>
        public int GetCCILCROMSTempMaxLastUpdateTime()
        {
            int nReturnValue = 0;
            // The CROMS temporary times are read under the CROMS lock.
            lock (m_objMRECCILCROMS)
            {
                nReturnValue = m_objCCILCROMSScripInfo.GetCROMSTempMaxLastUpdateTime();
            }
            return nReturnValue;
        }
        /// <summary>
        /// This function returns the temporary Minimum Last Update Time from the
        /// hashtable of the CROMS Script Master
        /// </summary>
        /// <returns>
        ///	Minimum Last Update Time
        /// </returns>
        public int GetCCILCROMSTempMinLastUpdateTime()
        {
            int nReturnValue = 0;
            lock (m_objMRECCILCROMS)
            {
                nReturnValue = m_objCCILCROMSScripInfo.GetCROMSTempMinLastUpdateTime();
            }
            return nReturnValue;
        }
        /// <summary>
        /// This function returns the Minimum Last Update Time from the
        /// hashtable of the CROMS Script Master
        /// </summary>
        /// <returns>
        ///	Minimum Last Update Time
        /// </returns>
        public int GetCCILCROMSMinLastUpdateTime()
        {
            int nReturnValue = 0;
            // The committed min and max times are read under the CROMS lock.
            lock (m_objMRECCILCROMS)
            {
                nReturnValue = m_objCCILCROMSScripInfo.GetMinLastUpdateTime();
            }
            return nReturnValue;
        }
        /// <summary>
        /// This function returns the Maximum Last Update Time from the
        /// hashtable of the CROMS Script Master
        /// </summary>
        /// <returns>
        ///	Maximum Last Update Time
        /// </returns>
        public int GetCCILCROMSMaxLastUpdateTime()
        {
            int nReturnValue = 0;
            lock (m_objMRECCILCROMS)
            {
                nReturnValue = m_objCCILCROMSScripInfo.GetMaxLastUpdateTime();
            }
            return nReturnValue;
        }
        /// <summary>
        /// Retrieves the Settlement Type
        /// </summary>
        /// <param name="f_strArrayList">List which receives the settlement types</param>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILCROMSSettlementType(string f_strSymbol, ref ArrayList f_strArrayList)
        {
            lock (m_objMRECCILCROMS)
            {
                // The settlement types for one CROMS symbol go into the caller's list.
                if (-1 == m_objCCILCROMSScripInfo.GetCCILCROMSSettlementType(f_strSymbol, ref f_strArrayList))
                {
                    CErrorLog.WriteLog("CCILDataInfo.cs", "GetCCILCROMSSettlementType()", "m_objCCILCROMSScripInfo.GetCCILCROMSSettlementType Failed.", 18);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// This function gets the symbol list of CCILCROMS.based on the User Peference.Returns the List
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">
        /// Portfolio information
        /// </param>
        /// <param name="f_strArrayListSymbol">
        /// List which receives the symbols
        /// </param>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILCROMSSymbolList(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, 
                                             ref ArrayList f_strArrayListSymbol)
        {
            lock (m_objMRECCILCROMS)
            {
                // The portfolio-filtered CROMS symbols go into the ref list.
                if(-1 == m_objCCILCROMSScripInfo.GetCCILCROMSSymbolList(f_objTickerPlantPortFolioInfo, ref f_strArrayListSymbol))
                {
                    CErrorLog.WriteLog("CCILDataInfo.cs", "GetCCILRBINDSCallMoneySymbolList()", "m_objCCILRBINDSCALLMONEYScripInfo.GetCCILRBINDSCallMoneySymbolList Failed.", 18);
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Retrieves the CCILCROMS Scrip info for the given key
        /// </summary>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILCROMSScrip(int f_nFTCode, 
                                       byte[] f_btInstrumentIdentifier,
                                       byte[] f_btREPOIndicator,
                                       byte[] f_btSettlementIndicator,
                                       byte[] f_btInstrumentIndicator,
                                       ref short f_nExistStatus,
                                       ref CTickerPlantCCILCROMSScripInfo f_objTickerPlantCCILCROMSScripInfo)
        {
            lock (m_objMRECCILCROMS)
            {
                // The exist status tells found from not found. A failure is not logged.
                if (-1 == m_objCCILCROMSScripInfo.GetCCILCROMSScrip(f_nFTCode,
                                                                    f_btInstrumentIdentifier, 
                                                                    f_btREPOIndicator,
                                                                    f_btSettlementIndicator,
                                                                    f_btInstrumentIndicator,
                                                                    ref f_nExistStatus, 
                                                                    ref f_objTickerPlantCCILCROMSScripInfo))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// This function gets the scrip list of CCILCROMS.based on the User Peference.Returns the List
        /// </summary>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILCROMSScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                            ref CLINKLIST f_objLinkListCCILCROMSScripMaster)
        {
            lock (m_objMRECCILCROMS)
            {
                // The portfolio-filtered CROMS scrips go into the ref list.
                if (-1 == m_objCCILCROMSScripInfo.GetCCILCROMSScripInfo(f_objTickerPlantPortFolioInfo, 
                                                                        ref f_objLinkListCCILCROMSScripMaster))
                {
                    return -1;
                }
            }
            return 0;
        }


        /// <summary>
        /// This function gets the quick watch scrip of CCILCROMS.
        /// </summary>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILCROMSQuickWatch(string f_strInstrument, string f_strInstrumentType, 
                                             string f_strSettlementIndicator, 
                                             string f_strSymbol, 
                                             string f_strREPOIndicator, 
                                             ref CTickerPlantCCILCROMSScripInfo f_objTickerPlantCCILCROMSScripInfo)
        {
            lock (m_objMRECCILCROMS)
            {
                // This looks up a single scrip by instrument, type, settlement, symbol and REPO
                // indicator.
                if (-1 == m_objCCILCROMSScripInfo.
                             GetCCILCROMSQuickWatch(f_strInstrument, f_strInstrumentType, 
                                                    f_strSettlementIndicator, 
                                                    f_strSymbol, 
                                                    f_strREPOIndicator, 
                                                    ref f_objTickerPlantCCILCROMSScripInfo))
                {
                    CErrorLog.WriteLog("CCILDataInfo.cs", " GetCCILCROMSQuickWatch()", "GetCCILCROMSQuickWatch() Failed.", 18);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// This function gets the scrip list of CCILCROMS for market depth.based on the User Peference.Returns the List
        /// </summary>
        /// <returns>
        /// 0 Success
        /// -1 Unsuccess
        /// </returns>
        public short GetCCILCROMSScripInfoForMarketDepth(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                                          ref CLINKLIST f_objLinkListCCILCROMSScripMaster)
        {
            lock (m_objMRECCILCROMS)
            {
                // The market-depth list is built under the CROMS lock.
                if (-1 == m_objCCILCROMSScripInfo.
                                GetCCILCROMSScripInfoForMarketDepth(f_objTickerPlantPortFolioInfo,
                                                                       ref f_objLinkListCCILCROMSScripMaster))
                {
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// This function is used to call the function in Hash class bfile to update the Incremental file
        /// infomation in the database.
        /// </summary>
        /// <param name="f_strFileName">
        /// As a String incremental fila name to be updated
        /// </param>
        /// <returns>
        /// 0 Success
        /// -1 on function call error
        /// </returns>
        public short UpdateScripMasterIncrementalFileInfo(string f_strFileName)
        {
            // Despite its generic name, this applies only the CROMS incremental file, under the
            // CROMS lock.
            lock (m_objMRECCILCROMS)
            {
                if (-1 == m_objCCILCROMSScripInfo.UpdateScripMasterIncrementalFileInfo(f_strFileName))
                {
                    CErrorLog.WriteLog("CCILDataInfo.cs", " UpdateScripMasterIncrementalFileInfo()", " UpdateScripMasterIncrementalFileInfo() Failed.", 18);
                    return -1;
                }
            }

            return 0;
        }

        #endregion CCILCROMS Methods

        #endregion Public Methods    

    }
}
