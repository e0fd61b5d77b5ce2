using System;
using System.Collections.Generic;
using TickerPlant_Common;
using System.Data.OleDb;


namespace TickerPlant_BSECOM
{
    /// <summary>
    /// This class will provide all the functionalities to the client regarding the BSECOM FAO data
    /// </summary>
    public class BSECOMScripInfo
    {
        #region Member Variables

        #region Private
        /// <summary>
        /// Instance of the ole db data reader
        /// </summary>
        private OleDbDataReader m_objDataReader;

        /// <summary>
        /// Every public lookup in this class is passed straight to this single instance, which is
        /// created in the constructor; it holds the loaded contract master.
        /// </summary>
        private BSECOMFAOScripInfo m_objBSECOMFAOScripInfo;

        /// <summary>
        /// Specifies the SQL query string members
        /// </summary>
        private string m_strQueryString = "";

        #region Constant Members
       
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        #endregion
        #endregion

        #endregion

        #region Member Functions

        #region Public

        /// <summary>
        /// Constructor
        /// </summary>
        public BSECOMScripInfo()
        {
            // The contract master is not loaded here; InitializeBSECOMFAOScripMasterFileInfo must
            // run before lookups can return data.
            m_objBSECOMFAOScripInfo = new BSECOMFAOScripInfo();
        }
        #region portfolio
        /// <summary>
        /// This method will return list of the instruments from maintained in hash table 
        /// </summary>
        /// <param name="f_ArrayListBSECOMInstrument"> output parameter which holds the found records </param>
        /// <returns> return o if successful else faliure value </returns>
        public Int16 GetBSECOMInstrumentforQuickWatch(Int32 f_nBSECOMSegmentId,
                                                    Int32 f_nBSECOMInstrumentType,
                                                    ref System.Collections.ArrayList f_ArrayListBSECOMInstrument)
        {
            // Only the -1 result from the contract store counts as a failure; any other nonzero
            // value is reported as success by returning 0.
            if (-1 == m_objBSECOMFAOScripInfo.GetBSECOMInstrumentforQuickWatchData(f_nBSECOMSegmentId,
                                                                                 f_nBSECOMInstrumentType,
                                                                                 ref f_ArrayListBSECOMInstrument))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// This method will return list of expirty dates based on input parameters maintained in hash table 
        /// </summary>
        /// <param name="f_nFTCode">specifies the ftcode</param>
        /// <param name="f_nScripCode">specifies the Symbol code</param>
        /// <param name="f_strInstrument">specifies the string instrument</param>
        /// <param name="f_btSymbol">specifies the byte array of string symbol</param>
        /// <param name="f_strArraylistExpiryDates">output parameter which holds the found records</param>
        /// <returns>0 if successful else faliure value</returns>
        public Int16 GetExpiryDates(int f_nFTCode, int f_nScripCode, string f_strInstrument,
                                                byte[] f_btSymbol, ref System.Collections.SortedList f_strArraylistExpiryDates)
        {
            // The output list is passed by ref, so the contract store may fill the caller's list
            // or replace it outright.
            if (-1 == m_objBSECOMFAOScripInfo.GetExpiryDates(f_nFTCode,
                                                             f_nScripCode,
                                                             f_strInstrument,
                                                             f_btSymbol,
                                                             ref f_strArraylistExpiryDates))
            {
                return -1;
            }

            return 0;
        }
        /// <summary>
        /// This method will return list of instruments based on the input symbol
        /// </summary>
        /// <param name="f_strInstrument">holds the instruments</param>
        /// <param name="f_ArrayListBSECOMSymbol">output parameter which holds the found records</param>
        /// <returns>0 if successful else faliure value</returns>
        public Int16 GetBSECOMSymbolforQuickWatch(string f_strInstrument, ref System.Collections.ArrayList f_ArrayListBSECOMSymbol)
        {
            if (-1 == m_objBSECOMFAOScripInfo.GetBSECOMSymbolforQuickWatchData(f_strInstrument, ref f_ArrayListBSECOMSymbol))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// This method will return list of the expiry dates based on input option type and symbol
        /// </summary>
        /// <param name="f_strOptionType">specifies option type input</param>
        /// <param name="f_strSymbol">specifies symbol input</param>
        /// <param name="f_bExactmatch">holds the exact matched records</param>
        /// <param name="f_nArrayExpiryDates">output parameter holds the expiry dates</param>
        /// <returns>returns o if successful else faliure</returns>
        public Int16 GetExpiryDates(string f_strOptionType, string f_strSymbol, bool f_bExactmatch, ref System.Collections.ArrayList f_nArrayExpiryDates)
        {
            // This overload maps to the quick-watch expiry lookup. The four-argument overload
            // below with an instrument name maps to a different store method, so overloads with
            // similar arguments are not interchangeable.
            if (-1 == m_objBSECOMFAOScripInfo.GetExpiryDatesForQuickwatch(f_strOptionType, f_strSymbol, f_bExactmatch, ref f_nArrayExpiryDates))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// This method returns a BSECOM scrip info depending on the input parameters 
        /// </summary>
        /// <param name="f_strSymbol"> specifies the symbol </param>
        /// <param name="f_nExpiryDate"> specifies the expirydate </param>
        /// <param name="f_strInstrument"> specifies the instrument name </param>
        /// <param name="f_strOptionType"> specifies the option type </param>
        /// <param name="f_strStrikePrice"> specifies the strikeprice </param>
        /// <param name="l_objTickerPlantBSECOMFAOScripInfo"> instance from the class ctickerplantbsecomscripinfo </param>
        /// <returns> returns 0 if success fail value if fail </returns>
        public short GetBSECOMScrip(string f_strSymbol, int f_nExpiryDate, string f_strInstrument,
                                       string f_strOptionType, string f_strStrikePrice, ref CTickerPlantBSECOMScripInfo l_objTickerPlantBSECOMFAOScripInfo)
        {
            // The strike price is passed as a string in this overload and as an int in the
            // internal byte-array overload; they call different methods on the store.
            if (-1 == m_objBSECOMFAOScripInfo.GetBSECOMScrip(f_strSymbol, f_nExpiryDate, f_strInstrument, f_strOptionType,
                                                            f_strStrikePrice, ref l_objTickerPlantBSECOMFAOScripInfo))
            {
                return -1;
            }
            return 0;
        }


        /// <summary>
        /// This method will return the BSECOM FAO Get Quote information depending on the input parameters 
        /// </summary>
        /// <param name="f_nFTCode"> specifies the ftcode </param>
        /// <param name="f_nScripCode">specifies the symbol code </param>
        /// <param name="f_strInstrument"> specifies the instrument </param>
        /// <param name="f_strSymbol"> specifies the symbol </param>
        /// <param name="f_nExpiryDate">specifies the expiry date </param>
        /// <param name="f_nStrikePrice">specifies the stirke price </param>
        /// <param name="f_strOptionType">specifies the option type </param>
        /// <param name="f_objGetQuoteScripDataInfo">a instance of the class cgetquotescripdatainfo</param>
        /// <returns> returns 0 if success else faliure </returns>
        public short GetBSECOMFAOGetQuoteScripDataInfo(int f_nFTCode,
                                                    int f_nScripCode,
                                                    string f_strInstrument,
                                                    string f_strSymbol,
                                                    int f_nExpiryDate,
                                                    int f_nStrikePrice,
                                                    string f_strOptionType,
                                                    ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            if (-1 == m_objBSECOMFAOScripInfo.GetBSECOMFAOGetQuoteScripDataInfo(f_nFTCode,
                                                                             f_nScripCode,
                                                                             f_strInstrument,
                                                                             f_strSymbol,
                                                                             f_nExpiryDate,
                                                                             f_nStrikePrice,
                                                                             f_strOptionType,
                                                                             ref f_objGetQuoteScripDataInfo))
            {
                return -1;
            }
            return 0;
        }


        /// <summary>
        /// This method returns BSECOM scrip masters based on the search(search using the string search )
        /// </summary>
        /// <param name="f_strSymbol">specifies a name of the symbol </param>
        /// <param name="f_bExactmatch">specifies exactly matched input </param>
        /// <param name="f_objLinkListBSECOMFAOScripMaster"> instance from the class clinklist </param>
        /// <returns> returns 0 if success else faliure value</returns>
        public short GetContractTypeRecordsWithSymbol(string f_strSymbol, bool f_bExactmatch, ref CLINKLIST f_objLinkListBSECOMFAOScripMaster)
        {
            // Failure is logged at informational level here; the internal GetBSECOMScrip logs at
            // error level, and most other pass-throughs do not log at all.
            if (-1 == m_objBSECOMFAOScripInfo.GetContractTypeRecordsWithSymbol(f_strSymbol, f_bExactmatch, ref f_objLinkListBSECOMFAOScripMaster))
            {
                CErrorLog.WriteLog("BSECOMScripInfo.cs", "GetContractTypeRecordsWithSymbol()",
                    "GetContractTypeRecordsWithSymbol() Failed.", (Int16)LogLevel.LOG_INFORMATIONAL);
                return -1;
            }

            return 0;
        }
        #endregion
        /// <summary>
        /// This method returns a BSECOM scrip depending on the input parameters
        /// </summary>
        /// <param name="f_nFTCode"> specifies a ft code </param>
        /// <param name="f_nScripCode">specifies a symbol code </param>
        /// <param name="f_btInstrument">specifies a instrument type</param>
        /// <param name="f_btSymbol"> specifies a symbol </param>
        /// <param name="f_nExpiryDate">specifies the expiry date</param>
        /// <param name="f_nStrikePrice"> specifies the strike price </param>
        /// <param name="f_btOptionType"> specifies the option type </param>
        /// <param name="f_objTickerPlantBSECOMScripInfo"> instance from the class ctickerplantbsecomscripinfo </param>
        /// <returns> return 0 if success fail value </returns>
        internal Int16 GetBSECOMScrip(int f_nFTCode, int f_nScripCode, byte[] f_btInstrument, byte[] f_btSymbol,
                                                                    int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType,
                                                                    ref CTickerPlantBSECOMScripInfo f_objTickerPlantBSECOMScripInfo)
        {
            // This internal overload takes fixed-width byte arrays, matching the form held in
            // stored records, rather than the strings that clients supply.
            if (-1 == m_objBSECOMFAOScripInfo.GetBSECOMScrip(f_nFTCode, f_nScripCode, f_btInstrument, f_btSymbol,
                                                                      f_nExpiryDate, f_nStrikePrice, f_btOptionType,
                                                                      ref f_objTickerPlantBSECOMScripInfo))
            {
                CErrorLog.WriteLog("BSECOMScripInfo.cs", "GetBSECOMScrip()",
                    " GetBSECOMScrip() Failed.", (Int16)LogLevel.LOG_ERROR);
                return -1;
            }

            return 0;
        }


        /// <summary>
        /// This method returns the scrip info depending on the input parameters
        /// </summary>
        /// <param name="f_strInstrumentName">specifies the instrument name </param>
        /// <param name="f_strSymbol">specifies the symbol </param>
        /// <param name="f_bExactmatch">specifies the exact match</param>
        /// <param name="f_objLinkListBSECOMFAOScripMaster"> instance from the class cklinklist </param>
        /// <returns> returns o if susscess, else faliure value</returns>
        public Int16 GetContractTypeRecordsWithSymbol(string f_strInstrumentName,                                             
                                                string f_strSymbol, bool f_bExactmatch, ref CLINKLIST f_objLinkListBSECOMFAOScripMaster)
        {                                                                       
            // Despite sharing a name with the three-argument public overload, this one calls the
            // portfolio variant of the store lookup.
            if (-1 == 
                m_objBSECOMFAOScripInfo.GetContractTypeRecordsWithSymbolPortfolio(
                f_strInstrumentName,
                f_strSymbol,
                f_bExactmatch,
                ref f_objLinkListBSECOMFAOScripMaster))
            {
                return -1;
            }

            return 0;
        }


        /// <summary>
        /// This method returns the scrip info depends on the input parameters
        /// </summary>
        /// <param name="f_nInstrumentType">specifies the instrument type </param>
        /// <param name="f_strInstrumentName">specifies the instrument name </param>
        /// <param name="f_objLinkListBSECOMFAOScripMaster"> instance from the class clinklist</param>
        /// <returns> retrns o if success else faliure </returns>
        public Int16 GetContractTypeRecordsPortfolio(int f_nInstrumentType,
                                      string f_strInstrumentName,
                                      ref CLINKLIST f_objLinkListBSECOMFAOScripMaster)
        {
                if (-1 ==
                m_objBSECOMFAOScripInfo.GetContractTypeRecordsPortfolio(
                f_nInstrumentType,
                f_strInstrumentName,
                ref f_objLinkListBSECOMFAOScripMaster))
            {
                return -1;
            }

            return 0;
        }


        /// <summary>
        /// This method returns the expiry dates based in the instrument name 
        /// </summary>
        /// <param name=" f_strInstrumentName">specifies the instrument name </param>
        /// <param name="f_strOptionType"> specifies the option type </param>
        /// <param name="f_strSymbol">specifies the symbol </param>
        /// <param name="f_bExactmatch">specifies the exact match</param>
        /// <param name="f_nArrayExpiryDates">specifies the array of the expirt dates </param>
        /// <returns>return 0 if success, else faliure</returns>
        public Int16 GetExpiryDates(string f_strInstrumentName, string f_strOptionType,
                                                string f_strSymbol, bool f_bExactmatch, ref System.Collections.ArrayList f_nArrayExpiryDates)
        {
            // Failures here are logged only at debug level, so they will not appear when debug
            // logging is switched off.
            if (-1 == m_objBSECOMFAOScripInfo.GetExpiryDates(f_strInstrumentName, f_strOptionType, f_strSymbol,
                                                            f_bExactmatch, ref f_nArrayExpiryDates))
            {
                CErrorLog.WriteLog("BSECOMDataInfo.cs", " GetExpiryDates()",
                    " GetExpiryDates() Failed.", (Int16)LogLevel.LOG_DEBUG);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// This method returns BSECOM FAO scrip master list depending on the input paramters
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo"> instance from the class ctikerplantportfolioinfo </param>
        /// <param name="f_objLinkListBSECOMFAOScripMaster"> instance from the class clinklist </param>
        /// <returns> returns 0 if success fails else faliure</returns>
        public Int16 GetBSECOMFAOAllInfoLinkList(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                        ref CLINKLIST f_objLinkListBSECOMFAOScripMaster)
        {
            if (-1 ==
                m_objBSECOMFAOScripInfo.GetBSECOMFAOAllInfoLinkList(
                f_objTickerPlantPortFolioInfo,
                ref f_objLinkListBSECOMFAOScripMaster))
            {
                return -1;
            }

            return 0;
        }
        #endregion


        /// <summary>
        /// This method will call the method GetBSECOMFAOScripMasterFileInfo
        /// in the class BSECOMFAOScripInfo, To get the BSECOMFAO Scrip master file information into the Hash Table
        /// </summary>
        /// <returns> Returns 0 if success else Failure value </returns>
        public Int16 InitializeBSECOMFAOScripMasterFileInfo()
        {
            // This loads the master data that every other method in this class reads; until it
            // returns 0, lookups have nothing to search.
            if (-1 == m_objBSECOMFAOScripInfo.GetBSECOMFAOScripMasterFileInfo())
            {
                CErrorLog.WriteLog("BSECOMScripInfo.cs", " InitializeNCXFAOScripMasterFileInfo()",
                    " GetNCXFAOScripMasterFileInfo() Failed.", (Int16)LogLevel.LOG_WARNING);

                return -1;
            }

            return 0;
        }

        /// <summary>
        /// This method will return the last update time
        /// </summary>
        /// <returns> returns the maximum last update time</returns>
        public Int32 GetBSECOMFAOMaxLastUpdateTime()
        {
            // The store's value is returned without change; no -1 failure convention applies to
            // this method.
            return m_objBSECOMFAOScripInfo.GetMaxLastUpdateTime();
        }

        #endregion
    }
}
