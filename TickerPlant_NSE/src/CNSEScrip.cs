/****************************************************************************************
 *  Class Name          : CNSEScrip.cs
 *  Description         : This class is provided with interfaces to access NSE
 *                        scrip information from the binary files ScripMaster.dat
****************************************************************************************/

/****************************************************************************
*				  Name Space Declraration
****************************************************************************/
using System;
using System.Data;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    #region Class CNSEScrip
    /// <summary>
    /// Provides access to the NSE scrip information of all segments.
    /// </summary>
    ///          
    public class CNSEScrip
    {
        /* This are the private members of the CNSEScrip. */
        CNSEFAOScripInfo m_objNSEFAOScripInfo;
        /// <summary>
        /// Equity holder. Besides the equity load and incremental update, the debenture, warrant
        /// and preference symbol, series and ISIN lookups below are all answered by this object,
        /// not by the DEBT holder.
        /// </summary>
        CNSEEQScripInfo m_objNSEEQScripInfo;
        /// <summary>
        /// WDM holder. InitialiseNSEWDMScripMasterFileInfo never touches it, so in this class its
        /// data arrives only through UpdateNSEWDMScripMasterIncrementalFileInfo.
        /// </summary>
        CNSEWDMScripInfo m_objNSEWDMScripInfo;
        /// <summary>
        /// DEBT holder. No initial-load method here reaches it; it is filled only through
        /// UpdateNSEDEBTScripMasterIncrementalFileInfo and is then read by the DEBT timestamp,
        /// size-check and query wrappers.
        /// </summary>
        CNSEDEBTScripInfo m_objNSEDEBTScripInfo;
        /// <summary>
        /// Corporate bond broadcast holder. Like the DEBT holder, it is loaded in this class only
        /// by its incremental update method.
        /// </summary>
        CNSECORPBONDBCASTScripInfo m_objNSECORPBONDBCASTScripInfo;
        /// <summary>
        /// Spread holder, kept apart from m_objNSEFAOScripInfo. Spread scrips, spread quick-watch
        /// symbols, the two-FT-code and type-string GetExpiryDates overloads, the spread timestamp
        /// and the spread size check are all answered here, so plain FAO queries never see spread
        /// data.
        /// </summary>
        CNSEFAOSpreadScripInfo m_objNSEFAOSpreadScripInfo;

        /// <summary>
        /// Static, so one value is shared by every CNSEScrip instance and by any code that reads
        /// it; the six holders above are per instance instead.
        /// </summary>
        public static int m_nFlag;

        #region Constructor
        /// <summary>
        /// constructor
        /// </summary>
        public CNSEScrip()
        {
            // All six holders are created here, and no wrapper below checks a holder for null. A
            // second CNSEScrip gets its own set of holders and so its own loaded data, separate
            // from the first.
            m_objNSEFAOScripInfo = new CNSEFAOScripInfo();
            m_objNSEEQScripInfo = new CNSEEQScripInfo();
            m_objNSEWDMScripInfo = new CNSEWDMScripInfo();
            m_objNSEDEBTScripInfo = new CNSEDEBTScripInfo();
            m_objNSECORPBONDBCASTScripInfo = new CNSECORPBONDBCASTScripInfo();
            m_objNSEFAOSpreadScripInfo = new CNSEFAOSpreadScripInfo();
        }
        #endregion

        #region Method : InitializeNSEEQScripMasterFileInfo
        /****************************************************************************
         * Function Name	: InitializeNSEEQScripMasterFileInfo
         * Parameters In	: f_strFileName: Binary file name, 
         * Return value		: Returns 0
         * Description		: This function reads the binary ScripMaster file and 
         *                    updates the NSE scrip information structures.
         * ***************************************************************************/
        public short InitializeNSEEQScripMasterFileInfo(string f_strFileName)
        {
            // The holder's result is ignored, so this wrapper returns 0 even if the load finds
            // nothing; only an exception thrown by the holder reaches the caller, since nothing
            // here catches it.
            m_objNSEEQScripInfo.InitializeNSEEQScripMasterFileInfoForSymbolSearch(f_strFileName);
               
            // A constant result. The caller cannot tell a successful load from a failed one
            // through this value.
            return 0;
        }
        #endregion

        #region Method : InitializeNSEFAOScripMasterFileInfo
        /****************************************************************************
         * Function Name	: InitializeNSEFAOScripMasterFileInfo
         * Parameters In	: f_strFileName: Binary file name, 
         * Return value		: Returns 0
         * Description		: This function reads the binary ScripMaster file and 
         *                    updates the NSE FAO scrip information structures.
         * ***************************************************************************/
        public short InitializeNSEFAOScripMasterFileInfo(string f_strFileName)
        {

            // Loads through the FAO holder's symbol-search routine. The holder's result is
            // discarded, as in the equity loader, and 0 is returned.
            m_objNSEFAOScripInfo.InitializeNSEFAOScripMasterFileInfoForSymbolSearch(
                f_strFileName);
            return 0;
        }
        #endregion InitializeNSEFAOScripMasterFileInfo()

        #region InitialiseNSEOptionsScripMasterFileInfo
        /****************************************************************************
         * Function Name	: InitialiseNSEOptionsScripMasterFileInfo
         * Parameters In	: f_strFileName: Binary file name, 
         * Return value		: Returns 0
         * Description		: This function reads the binary ScripMaster file and 
         *                    updates the NSE Options scrip information structures.
         * ***************************************************************************/
        public short InitialiseNSEOptionsScripMasterFileInfo
            (string f_strFileName)
        {
            // Uses the same m_objNSEFAOScripInfo as the FAO loader above. Options and futures
            // records therefore share one holder and are queried through the same FAO wrappers.
            m_objNSEFAOScripInfo.InitialiseNSEOptionsScripMasterFileInfo(
                f_strFileName);
            return 0;    
        }
        #endregion

        #region InitialiseNSEWDMScripMasterFileInfo
        /****************************************************************************
* Function Name	: InitialiseNSEWDMScripMasterFileInfo
* Parameters In	: f_strFileName: Binary file name, 
* Return value		: Returns 0
* Description		: Reads nothing; kept for the NSE WDM segment interface.
* ***************************************************************************/
        public short InitialiseNSEWDMScripMasterFileInfo
            (string f_strFileName)
        {
            // Returns before touching m_objNSEWDMScripInfo, and f_strFileName is never read.
            return 0;
        }
        #endregion

        #region Method	:	GetNSEFAOIndexRecordLinkList
        /// <summary>
        /// This overload narrows the index record search by f_nExpiryDate. The other
        /// GetNSEFAOIndexRecordLinkList overload takes the same arguments except the expiry date,
        /// so the argument list decides whether expiry filtering is asked for.
        /// </summary>
        public short GetNSEFAOIndexRecordLinkList(System.Collections.ArrayList f_objFTCodeArraylist,
            byte[] f_btInstrument, byte[] f_btOptionType, int f_nExpiryDate,
            string f_strUserCodeSymbol,ref CLINKLIST f_objNSEFAOIndexScripDetailList)
        {
            // This is the pattern most wrappers follow. Only an exact -1 from the holder is passed
            // on; any other result, for example -2 or 1, falls through to return 0. Callers
            // therefore only ever see 0 or -1.
            if (-1 == m_objNSEFAOScripInfo.GetNSEFAOIndexRecordLinkList(
                f_objFTCodeArraylist, f_btInstrument, f_btOptionType,
                f_nExpiryDate, f_strUserCodeSymbol,
                ref f_objNSEFAOIndexScripDetailList))
            {
                // On failure the CLINKLIST reference may already have been changed by the holder,
                // because it was passed by ref.
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method	:	GetNSEFAOExpiryPositionForMktEye
        /// <summary>
        /// Unlike the status wrappers, this one returns the holder's Int32 unchanged. Its meaning
        /// and any error value are defined by CNSEFAOScripInfo, not mapped to 0 or -1 here.
        /// </summary>
        public Int32 GetNSEFAOExpiryPositionForMktEye(string f_strSymbol, Int32 f_nExpirydate)
        {
            Int32 retValue = m_objNSEFAOScripInfo.GetNSEFAOExpiryPositionForMktEye(f_strSymbol, 
                f_nExpirydate) ;
            return retValue;
        }
        #endregion

        #region Method	:	GetNSEFAOScrip
        /// <summary>
        /// Gets the NSE FAO scrip for user requested FT Code
        /// </summary>
        /// <param name="f_nFTCode">FTCode</param>
        /// <param name="f_btInstrument">Instrument (FUTIDX, FUTSTK, OPTIDX, OPTSTK)</param>
        /// <param name="f_nExpiryDate">Expiray date</param>
        /// <param name="f_nStrikePrice">Strike price</param>
        /// <param name="f_btOptionType">Option type</param>
        /// <returns>0 for success and -1 for failure</returns>
        public short GetNSEFAOScrip(Int32 f_nFTCode, byte[] f_btInstrument,
            Int32 f_nExpiryDate, Int32 f_nStrikePrice, byte[] f_btOptionType, 
            ref CTickerPlantNSEFAOScripInfo f_objTickerPlantNSEFAOScripInfo)
        {
            // The result object goes by ref, so the holder may assign a new instance to the
            // caller's variable rather than only setting fields on the one passed in.
            if (-1==m_objNSEFAOScripInfo.GetNSEFAOScrip(f_nFTCode, f_btInstrument,
                f_nExpiryDate, f_nStrikePrice, f_btOptionType, 
                ref f_objTickerPlantNSEFAOScripInfo))
            {
                return-1;
            }
            return 0;
        }

        #endregion GetNSEFOScrip()


        #region Method	: GetNSEFAOIDXScrip
        /// <summary>
        /// Gets the NSE FAO scrip for user requested FT Code
        /// </summary>
        /// <param name="f_nFTCode">FTCode</param>
        /// <returns>0 for success and -1 for failure</returns>
        public short GetNSEFAOIDXScrip(Int32 f_nFTCode,
            CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, 
            ref CLINKLIST f_objLinkListNSEFAOScripMaster)
        {
            // Looks up by FT code together with portfolio info and returns a linked list by ref
            // instead of a single scrip object.
            if (-1 == m_objNSEFAOScripInfo.GetNSEFAOIDXScrip(f_nFTCode,
                f_objTickerPlantPortFolioInfo, ref f_objLinkListNSEFAOScripMaster))
            {
                return -1;
            }
            return 0;
        }

        #endregion GetNSEFOScrip()

        #region Method	: GetNSEFAOScrip
        /// <summary>
        /// Gets the NSE FAO scrip for the portfolio
        /// </summary>
        /// <returns>0 for success and -1 for failure</returns>
        public short GetNSEFAOScrip(
            CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
            ref CLINKLIST f_objLinkListNSEFAOScripMaster)
        {
            // Portfolio-only overload. A call with just a portfolio object and a CLINKLIST
            // resolves here rather than to the FT-code overload that returns a
            // CTickerPlantNSEFAOScripInfo.
            if (-1 == m_objNSEFAOScripInfo.GetNSEFAOScrip(
                f_objTickerPlantPortFolioInfo, ref f_objLinkListNSEFAOScripMaster))
            {
                return -1;
            }
            return 0;
        }

        #endregion GetNSEFOScrip()

        #region Method : GetNSEFAOSpreadScrip
        /// <summary>
        /// Gets the NSE FAO spread scrip for user requested FT Codes
        /// </summary>
        /// <returns>0 for success and -1 for failure</returns>
       
        public short GetNSEFAOSpreadScrip(Int32 f_nFTCode1, byte[] f_btInstrument1,
            Int32 f_nExpiryDate1, Int32 f_nStrikePrice1, byte[] f_btOptionType1, 
            Int32 f_nFTCode2 , byte[] f_btInstrument2, Int32 f_nExpiryDate2, 
            Int32 f_nStrikePrice2, byte[] f_btOptionType2, 
            ref CTickerPlantNSEFAOASpreadScripInfo f_objTickerPlantNSEFAOScripInfo)
        {
            // Both legs' FT code, instrument, expiry, strike and option type go to the spread
            // holder in the same leg order they arrive. Nothing here checks the two legs against
            // each other, so swapped legs are passed on as given.
            if (-1 == m_objNSEFAOSpreadScripInfo.GetNSEFAOSpreadScrip(f_nFTCode1,
                f_btInstrument1,
            f_nExpiryDate1, f_nStrikePrice1, f_btOptionType1,f_nFTCode2, f_btInstrument2, f_nExpiryDate2, 
            f_nStrikePrice2, f_btOptionType2,
                ref f_objTickerPlantNSEFAOScripInfo))
            {
                return -1;
            }
            return 0;
        }

        #endregion GetNSEFAOSpreadScrip()

        #region Method : GetNSEFAOSpreadScrip
        /// <summary>
        /// Gets the NSE FAO spread scrip for the portfolio
        /// </summary>
        /// <returns>0 for success and -1 for failure</returns>
        public short GetNSEFAOSpreadScrip(
            CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
            ref CLINKLIST f_objLinkListNSEFAOScripMaster)
        {
            // Portfolio form of the spread lookup. It reads only m_objNSEFAOSpreadScripInfo, so
            // FAO records loaded into the plain FAO holder do not show up in its list.
            if (-1 == m_objNSEFAOSpreadScripInfo.GetNSEFAOSpreadScrip(
                f_objTickerPlantPortFolioInfo, ref f_objLinkListNSEFAOScripMaster))
            {
                return -1;
            }
            return 0;
        }

        #endregion GetNSEFAOSpreadScrip()

        #region Method	: GetNSEFAOSymbol
        /// <summary>
        /// Gets the NSE FAO symbol for user requested FT Code
        /// </summary>
        /// <param name="f_strSymbol">Symbol found</param>
        /// <returns>0 for success and -1 for failure</returns>
        public short GetNSEFAOSymbol(int f_nSegmentId, int f_nInstrumentType, 
            int f_nFTCodeRequested,ref string f_strSymbol)
        {
            // The symbol comes back through the ref string. Segment and instrument type are passed
            // on unchanged, so any validation of them happens in the holder.
            if (-1==m_objNSEFAOScripInfo.GetNSEFAOSymbol(f_nSegmentId,f_nInstrumentType,
                f_nFTCodeRequested,ref f_strSymbol))
            {
                return -1;
            }

            return 0;
        }
        #endregion GetNSEFOSymbol()

        #region Method	:	GetNSEFAOIndexRecordLinkList
        /// <summary>
        /// The same index record search without an expiry filter. Both overloads call the FAO
        /// holder and so search the same loaded data.
        /// </summary>
        public short GetNSEFAOIndexRecordLinkList(
            System.Collections.ArrayList f_objFTCodeArraylist, byte[] f_btInstrument,
            byte[] f_btOptionType, string f_strUserCodeSymbol,
            ref CLINKLIST f_objNSEFAOIndexScripDetailList)
        {
            if (-1 == m_objNSEFAOScripInfo.GetNSEFAOIndexRecordLinkList(
                f_objFTCodeArraylist,f_btInstrument, f_btOptionType,
                f_strUserCodeSymbol, ref f_objNSEFAOIndexScripDetailList))
            {
                return -1;
            }
            return 0;
        }
        #endregion Method	:	GetNSEFAOIndexRecordLinkList

        #region Method : GetNSEEQScrip
        /// <summary>
        /// Gets the NSE EQ scrip for user requested FT Code
        /// </summary>
        /// <param name="f_nFTCode">FTCode</param>
        /// <param name="f_btSeries">Series (EQ, BE, DR, NSETEST)</param>
        /// <returns>0 for success and -1 for failure</returns>
        public short GetNSEEQScrip(Int32 f_nFTCode, byte[] f_btSeries, 
            ref DataSet f_dsNSEDataInfo, ref string f_strScripKey)
        {
            // Returns through two ref outputs, a DataSet and a scrip key string. Either may be
            // reassigned by the holder; on -1 their contents are whatever the holder left.
            if (-1 == m_objNSEEQScripInfo.GetNSEEQScrip(f_nFTCode, f_btSeries, 
                ref f_dsNSEDataInfo, ref f_strScripKey))
            {
                return -1;
            }
            return 0;
        }

        #endregion GetNSEEQScrip()

        #region Method : GetNSEEQScrip
        /// <summary>
        /// Gets the NSE EQ scrip for user requested FT Code
        /// </summary>
        /// <param name="f_nFTCode">FTCode</param>
        /// <param name="f_btSeries">Series (EQ, BE, DR, NSETEST)</param>
        /// <returns>0 for success and -1 for failure</returns>
        public short GetNSEEQScrip(Int32 f_nFTCode, byte[] f_btSeries, byte f_btMarketType,
            ref CTickerPlantNSEEQScripInfo f_objTickerPlantNSEEQScripInfo)
        {
            // This overload adds a market type byte and returns a typed CTickerPlantNSEEQScripInfo
            // instead of a DataSet. The argument list picks the overload, so passing the byte
            // selects this path.
            if (-1 == m_objNSEEQScripInfo.GetNSEEQScrip(f_nFTCode, f_btSeries, 
                f_btMarketType, ref f_objTickerPlantNSEEQScripInfo))
            {
                return -1;
            }
            return 0;
        }

        #endregion GetNSEEQScrip()

        #region Method : GetNSEEQScrip
        /// <summary>
        /// This method is used to Get the NSE Scripinfo for the porfolio 
        /// Based on the FTCode and Collected the NSE Scrip Information and 
        /// Gets the LinkList
        /// </summary>
        /// <param name="f_nFTCode">FT Code Requested</param>
        /// <param name="f_objTickerPlantPortFolioInf">PortfolioInfo Class </param>
        /// <param name="f_objLinkListNSEFAOScripMaster">LInkList to Get Required 
        /// Scrip Information (Class CNSEFAOIndexScripDetail)</param>
        /// <returns>0 else -1</returns>
        public short GetNSEEQScrip(Int32 f_nFTCode,
            CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInf, 
            ref CLINKLIST f_objLinkListNSEFAOScripMaster)
        {
            // Forwards to m_objNSEFAOScripInfo.GetNSEFAOIDXScrip, the same call GetNSEFAOIDXScrip
            // makes. For identical arguments the two methods return the same list and status.
            if (-1 == m_objNSEFAOScripInfo.GetNSEFAOIDXScrip(f_nFTCode, 
                f_objTickerPlantPortFolioInf, ref f_objLinkListNSEFAOScripMaster))
            {
                return -1;
            }
            return 0;
        }

        #endregion GetNSEEQScrip()

        #region Method : GetNSEWDMScrip
        /// <summary>
        /// Gets the NSE WDM scrip Information for user requested FT Code
        /// </summary>
        /// <param name="f_nFTCode">FTCode</param>
        /// <param name="f_btSymbol">Symbol</param>
        /// <returns>0 for success and -1 for failure</returns>
        public short GetNSEWDMScrip(Int32 f_nFTCode, byte[] f_btSymbol,
            ref CTickerPlantNSEWDMScripInfo f_objTickerPlantNSEWDMScripInfo)
        {
            // WDM lookup keyed by FT code and symbol bytes, with the result object passed by ref.
            if (-1 == m_objNSEWDMScripInfo.GetNSEWDMScrip(f_nFTCode,
                f_btSymbol, ref f_objTickerPlantNSEWDMScripInfo))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSECORPBONDScrip
        /// <summary>
        /// Gets the NSE Corporate Bond scrip Information for user requested FT Code
        /// </summary>
        /// <param name="f_nFTCode">FTCode</param>
        /// <param name="f_btSymbol">Symbol</param>
        /// <returns>0 for success and -1 for failure</returns>
        public short GetNSECORPBONDScrip(Int32 f_nFTCode, byte[] f_btSymbol,
            ref CTickerPlantNSECORPBONDScripInfo f_objTickerPlantNSECORPBONDScripInfo)
        {
            // Corporate bond counterpart of GetNSEWDMScrip, answered by the broadcast corporate
            // bond holder with the same argument shape.
            if (-1 == m_objNSECORPBONDBCASTScripInfo.GetNSECORPBONDScrip(f_nFTCode,
                f_btSymbol, ref f_objTickerPlantNSECORPBONDScripInfo))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : IsBondSensitivityKeyExistForCorpBond
        /// <summary>
        /// Checks whether the bond sensitivity key exists for the corporate bonds
        /// </summary>
        /// <param name="f_strBondSensitivityKey">Bond sensitivity key</param>
        /// <returns>0 for success and -1 for failure</returns>
        public short IsBondSensitivityKeyExistForCorpBond(string f_strBondSensitivityKey)
        {
            // Existence is reported by the short value, not a bool: 0 unless the holder returns
            // exactly -1. Only corporate bond data is checked.
            if (-1 == m_objNSECORPBONDBCASTScripInfo.IsBondSensitivityKeyExistForCorpBond(f_strBondSensitivityKey))
            {
                return -1;
            }
            return 0;
        }

        #endregion IsBondSensitivityKeyExistForCorpBond()


        #region Method : IsBondSensitivityKeyExist
        /// <summary>
        /// Checks whether the bond sensitivity key exists for the NSE WDM segment
        /// </summary>
        /// <param name="f_strBondSensitivityKey">Bond sensitivity key</param>
        /// <returns>0 for success and -1 for failure</returns>
        public short IsBondSensitivityKeyExist(string f_strBondSensitivityKey)
        {
            // The same check against the WDM holder. A key held only in corporate bond data is not
            // found here, so a search across both segments needs both methods.
            if (-1 == m_objNSEWDMScripInfo.IsBondSensitivityKeyExist(f_strBondSensitivityKey))
            {
                return -1;
            }
            return 0;
        }

        #endregion IsBondSensitivityKeyExist()

        #region Method : GetNSEEQAllInfoLinkList
        /// <summary>
        /// This method is used to Get the NSE Scripinfo for the porfolio 
        /// Based on the FTCode and Collected the NSE Scrip Information and 
        /// Gets the LinkList (CNSEEQScripInfoLinkList)
        /// </summary>
        /// <param name="f_objGetTickerPlantPortFolioInfo">PortfolioInfo Class </param>
        /// <param name="f_objNSEEQScripMasterLinkList">LInkList to Get Required 
        /// Scrip Information (Class CNSEEQScripInfoLinkList)</param>
        /// <returns>0 else -1</returns>
        public short GetNSEEQAllInfoLinkList(
            CTickerPlantPortFolioInfo f_objGetTickerPlantPortFolioInfo,
            ref CLINKLIST f_objNSEEQScripMasterLinkList)
        {
            // Builds the equity record list for a portfolio. The CLINKLIST is ref, so the holder
            // may hand back a new list instead of appending to the caller's.
            if (-1 == m_objNSEEQScripInfo.GetNSEEQAllInfoLinkList(
                f_objGetTickerPlantPortFolioInfo,
                ref f_objNSEEQScripMasterLinkList))
            {
                return -1;
            }
            return 0;
        }

        #endregion GetNSEEQAllInfoLinkList()

        #region Method : GetNSEEQSectorInfoLinkList
        /// <summary>
        /// This method is used to Get the NSE Scripinfo for the given FT Codes 
        /// and series and Gets the LinkList (CNSEEQScripInfoLinkList)
        /// </summary>
        /// <param name="f_objNSEEQScripMasterLinkList">LInkList to Get Required 
        /// Scrip Information (Class CNSEEQScripInfoLinkList)</param>
        /// <returns>0 else -1</returns>
        public short GetNSEEQSectorInfoLinkList(
            System.Collections.ArrayList f_objFTCodeArrayList, byte[] f_btSeries, 
            string f_strUserSearchSymbol,
            ref CLINKLIST f_objNSEEQScripMasterLinkList)
        {
            // The FT code list, series bytes and user search symbol all go unchanged to the equity
            // holder, which does the actual filtering.
            if (-1 == m_objNSEEQScripInfo.GetNSEEQSectorInfoLinkList(
                f_objFTCodeArrayList,f_btSeries, f_strUserSearchSymbol,
                ref f_objNSEEQScripMasterLinkList))
            {
                return -1;
            }
            return 0;
        }

        #endregion GetNSEEQSectorInfoLinkList()

        #region Method : GetExpiryDates
        /// <summary>
        /// The GetExpiryDates overloads are chosen by argument types, and they do not all use the
        /// same holder. This one takes a portfolio and a symbol and asks the FAO holder.
        /// </summary>
        public short GetExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
            string f_strSymbol, ref System.Collections.ArrayList 
            f_ArrayListExpiryDate)
        {
            // The ArrayList is ref, so after the call the caller's variable may point to a list
            // created by the holder.
            if (-1 == m_objNSEFAOScripInfo.GetExpiryDates(
                f_objTickerPlantPortFolioInfo, f_strSymbol, 
                ref f_ArrayListExpiryDate))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetExpiryDates
        /// <summary>
        /// The single FT code and instrument overload, answered by the FAO holder.
        /// </summary>
        public short GetExpiryDates(Int32 f_nFTCode, string f_strInstrument, 
            ref System.Collections.ArrayList f_ArrayListExpiryDate)
        {
            if (-1 == m_objNSEFAOScripInfo.GetExpiryDates(
                f_nFTCode, f_strInstrument, 
                ref f_ArrayListExpiryDate))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetExpiryDates
        /// <summary>
        /// Two FT code and instrument pairs select this overload, which asks the spread holder. A
        /// spread's expiry dates therefore come from spread data, not from either leg's FAO
        /// records.
        /// </summary>
        public short GetExpiryDates(Int32 f_nFTCode1, string f_strInstrument1, 
            Int32 f_nFTCode2 , string f_strInstrument2 , ref System.Collections.ArrayList
            f_ArrayListExpiryDate)
        {
            if (-1 == m_objNSEFAOSpreadScripInfo.GetExpiryDates(
                f_nFTCode1, f_strInstrument1, f_nFTCode2, f_strInstrument2,
                ref f_ArrayListExpiryDate))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetExpiryDates
        /// <summary>
        /// Instrument-only overload, answered by the FAO holder.
        /// </summary>
        public short GetExpiryDates(string f_strInstrument, ref System.Collections.ArrayList 
            f_ArrayListExpiryDate)
        {
            if (-1 == m_objNSEFAOScripInfo.GetExpiryDates(f_strInstrument,
                ref f_ArrayListExpiryDate))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSEEQ_BESymbolforQuickWatch
        /// <summary>
        /// Calls the holder's GetNSEEQSymbolforQuickWatch. Unlike the debenture, warrant and
        /// preference variants below, a failure here writes no error log.
        /// </summary>
        public short GetNSEEQ_BESymbolforQuickWatch(string f_strSeries,
            ref System.Collections.ArrayList f_strSymbolArraylist)
        {
            if (-1 == m_objNSEEQScripInfo.GetNSEEQSymbolforQuickWatch(f_strSeries, 
                ref f_strSymbolArraylist))
            {

                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSEDebentures_BESymbolforQuickWatch
        /// <summary>
        /// Debenture symbols come from the equity holder; m_objNSEDEBTScripInfo is not consulted.
        /// </summary>
        public short GetNSEDebentures_BESymbolforQuickWatch(string f_strSeries,
            ref System.Collections.ArrayList f_strSymbolArraylist)
        {
            if (-1 == m_objNSEEQScripInfo.GetNSEDebenturesSymbolforQuickWatch(f_strSeries, 
                ref f_strSymbolArraylist))
            {
                // Logged only on the -1 path; a successful call writes nothing.
                CErrorLog.WriteLog("NSEScripInfo.cs", 
                    " GetNSEDebentures_BESymbolforQuickWatch()",
                    "GetNSEDebentures_BESymbolforQuickWatch() Failed.", 10);
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSEWarrant_BESymbolforQuickWatch
        /// <summary>
        /// Warrant symbols also come from the equity holder. A failure is logged before -1 is
        /// returned.
        /// </summary>
        public short GetNSEWarrant_BESymbolforQuickWatch(string f_strSeries,
            ref System.Collections.ArrayList f_strSymbolArraylist)
        {
            if (-1 == m_objNSEEQScripInfo.GetNSEWarrantSymbolforQuickWatch(f_strSeries, 
                ref f_strSymbolArraylist))
            {
                CErrorLog.WriteLog("NSEScripInfo.cs", " GetNSEWarrantSymbolforQuickWatch()",
                    "GetNSEWarrantSymbolforQuickWatch() Failed.", 10);
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSEPreference_BESymbolforQuickWatch
        /// <summary>
        /// Preference symbols, from the equity holder as well, with the same log-then-return -1
        /// handling on failure.
        /// </summary>
        public short GetNSEPreference_BESymbolforQuickWatch(string f_strSeries,
            ref System.Collections.ArrayList f_strSymbolArraylist)
        {
            if (-1 == m_objNSEEQScripInfo.GetNSEPreferenceSymbolforQuickWatch(f_strSeries, 
                ref f_strSymbolArraylist))
            {
                CErrorLog.WriteLog("NSEScripInfo.cs", 
                    " GetNSEPreferenceSymbolforQuickWatch()",
                    "GetNSEPreferenceSymbolforQuickWatch() Failed.", 10);
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetSymbolForCorporateInfo
        /// <summary>
        /// The return value and the bool are separate outputs. The short reports only whether the
        /// holder returned -1, while presence of the symbol is read from f_bIsSymbolExists.
        /// </summary>
        public short GetSymbolForCorporateInfo(byte[] f_btSymbol, ref bool f_bIsSymbolExists)
        {
            if (-1 == m_objNSEEQScripInfo.GetSymbolForCorporateInfo(
                f_btSymbol, ref f_bIsSymbolExists))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSEEQScripForQuickWatch
        /// <summary>
        /// The info object is passed by value, not ref. The holder can only fill the instance the
        /// caller supplies; it cannot substitute a new one.
        /// </summary>
        public short GetNSEEQScripForQuickWatch(string f_strGroupSeries, string f_strSymbol,
           CTickerPlantNSEEQScripInfo f_objTickerPlantNSEEQScripInfo)
        {
            if (-1 == m_objNSEEQScripInfo.GetNSEEQScripForQuickWatch(f_strGroupSeries, 
                f_strSymbol, f_objTickerPlantNSEEQScripInfo))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSEEQSymbol
        /// <summary>
        /// Equity counterpart of GetNSEFAOSymbol with the same parameter shape. Segment and
        /// instrument type are forwarded untouched.
        /// </summary>
        public short GetNSEEQSymbol(Int32 f_nSegmentId, Int32 f_nInstrumentType,
            Int32 f_nFTCodeRequested, ref string f_strSymbol)
        {
            if (-1 == m_objNSEEQScripInfo.GetNSEEQSymbol(f_nSegmentId,
                f_nInstrumentType, f_nFTCodeRequested, ref f_strSymbol))
            {
                return -1;
            }

            return 0;
        }
        #endregion GetNSEEQSymbol()

        #region Method : GetNSEWDMScripForQuickWatch
        /// <summary>
        /// WDM quick-watch lookup by symbol string. The result object is ref, so it may be
        /// replaced.
        /// </summary>
        public short GetNSEWDMScripForQuickWatch(string f_strSymbol,
           ref CTickerPlantNSEWDMScripInfo f_objTickerPlantNSEWDMQScripInfo)
        {
            if (-1 == m_objNSEWDMScripInfo.GetNSEWDMScripForQuickWatch(
                f_strSymbol, ref f_objTickerPlantNSEWDMQScripInfo))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSECORPBONDScripForQuickWatch
        /// <summary>
        /// Corporate bond quick-watch lookup, with the same shape as the WDM one above.
        /// </summary>
        public short GetNSECORPBONDScripForQuickWatch(string f_strSymbol,
           ref CTickerPlantNSECORPBONDScripInfo f_objTickerPlantNSECORPBONDScripInfo)
        {
            if (-1 == m_objNSECORPBONDBCASTScripInfo.GetNSECORPBONDScripForQuickWatch(
                f_strSymbol, ref f_objTickerPlantNSECORPBONDScripInfo))
            {
                return -1;
            }
            return 0;
        }
        #endregion
        #region Method : GetNSECorporateBondsBondSearch
        /// <summary>
        /// The filter string goes to the corporate bond holder as given. The DataTable is ref, so
        /// the caller may receive a different table instance.
        /// </summary>
        public short GetNSECorporateBondsBondSearch(string f_strFilter, ref DataTable f_objTable)
        {
            if (-1 == m_objNSECORPBONDBCASTScripInfo.GetNSECorporateBondsBondSearch(
                f_strFilter, ref f_objTable))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSEFAOSymbolforQuickWatch
        /// <summary>
        /// FAO quick-watch symbols for one instrument, collected into the caller's ArrayList.
        /// </summary>
        public short GetNSEFAOSymbolforQuickWatch(string f_strInstrument,
            ref System.Collections.ArrayList f_strSymbolArrayList)
        {
            if (-1 == m_objNSEFAOScripInfo.GetNSEFAOSymbolforQuickWatch(
                f_strInstrument, ref f_strSymbolArrayList))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSEFAOSymbolforOptionChain
        /// <summary>
        /// Option chain variant. It fills a Hashtable rather than an ArrayList, still from the FAO
        /// holder.
        /// </summary>
        public short GetNSEFAOSymbolforOptionChain(string f_strInstrument,
            ref System.Collections.Hashtable f_strSymbolHashtable)
        {
            if (-1 == m_objNSEFAOScripInfo.GetNSEFAOSymbolforOptionChain(
                f_strInstrument, ref f_strSymbolHashtable))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSEFAOSpreadSymbolforQuickWatch
        /// <summary>
        /// Spread quick-watch symbols, taken from the spread holder only.
        /// </summary>
        public short GetNSEFAOSpreadSymbolforQuickWatch(string f_strInstrument,
            ref System.Collections.ArrayList f_strSymbolArrayList)
        {
            if (-1 == m_objNSEFAOSpreadScripInfo.GetNSEFAOSpreadSymbolforQuickWatch(
                f_strInstrument, ref f_strSymbolArrayList))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSEWDMSymbolforQuickWatch
        /// <summary>
        /// WDM symbols narrowed by instrument, issuer and issuer type, all forwarded unchanged.
        /// </summary>
        public short GetNSEWDMSymbolforQuickWatch(string f_strInstrument,
            string f_strIssuer, string f_strIssuerType, 
            ref System.Collections.ArrayList f_strSymbolArrayList)
        {
            if (-1 == m_objNSEWDMScripInfo.GetNSEWDMSymbolforQuickWatch(f_strInstrument,
                f_strIssuer, f_strIssuerType, ref f_strSymbolArrayList))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSEWDMSymbolforISINNo
        /// <summary>
        /// The portfolio info object is ref here, so the holder may replace the caller's instance
        /// with one built for the ISIN.
        /// </summary>
        public short GetNSEWDMSymbolforISINNo(string f_strISINNo,
            ref CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo)
        {
            if (-1 == m_objNSEWDMScripInfo.GetNSEWDMSymbolforISINNo(
                f_strISINNo,  ref f_objTickerPlantPortFolioInfo))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetExpiryDates
        /// <summary>
        /// The parameter order (string, string, string, bool) is what separates this overload from
        /// the next one (string, string, bool, string). Moving the bool changes which overload, and
        /// so which holder, answers: this one asks the FAO holder.
        /// </summary>
        public short GetExpiryDates(string f_strSymbol, string f_strInstrument, 
            string f_strOptionType, bool f_bExactmatch, 
            ref System.Collections.ArrayList f_strArraylistExpiryDates)
        {
            // Forwards the exact-match flag unchanged. How it affects symbol matching is decided
            // inside the FAO holder.
            if (-1 == m_objNSEFAOScripInfo.GetExpiryDates(f_strSymbol, f_strInstrument, 
                f_strOptionType, f_bExactmatch, 
                ref f_strArraylistExpiryDates))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetExpiryDates
        /// <summary>
        /// Answered by the spread holder. The call passes f_strInstrumentType before f_bExactmatch,
        /// the reverse of this method's own parameter order.
        /// </summary>
        public short GetExpiryDates(string f_strSymbol, string f_strInstrument, 
            bool f_bExactmatch, string f_strInstrumentType, 
            ref System.Collections.ArrayList f_strArraylistExpiryDates)
        {
            if (-1 == m_objNSEFAOSpreadScripInfo.GetExpiryDates(f_strSymbol, f_strInstrument,
                f_strInstrumentType, f_bExactmatch, ref f_strArraylistExpiryDates))
            {
                return -1;
            }
            return 0;
        }
        #endregion       

        #region Method : GetNSEFAOScripforQuickWatch
        /// <summary>
        /// The strike price travels as a string here, while GetNSEFAOScrip takes an Int32. The
        /// result object is passed by value and filled in place.
        /// </summary>
        public short GetNSEFAOScripforQuickWatch(string f_strSymbol, string f_strInstrument,
            string f_strOptionType, string f_strStrikePrice, Int32 f_nExpiryDate,
            CTickerPlantNSEFAOScripInfo l_objTickerPlantNSEFAOScripInfo)
        {
            if (-1 == m_objNSEFAOScripInfo.GetNSEFAOScripforQuickWatch(f_strSymbol, 
                f_strInstrument,f_strOptionType, 
                f_strStrikePrice, f_nExpiryDate, l_objTickerPlantNSEFAOScripInfo))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSEFAOSpreadScripforQuickWatch
        /// <summary>
        /// One symbol, instrument, option type and strike with two expiry dates describes the
        /// spread; the caller's object is filled in place by the spread holder.
        /// </summary>
        public short GetNSEFAOSpreadScripforQuickWatch(string f_strSymbol, 
            string f_strInstrument, string f_strOptionType, string f_strStrikePrice,     
            Int32 f_nExpiryDate1, Int32 f_nExpiryDate2,
            CTickerPlantNSEFAOASpreadScripInfo l_objTickerPlantNSEFAOScripInfo)
        {
            if (-1 == m_objNSEFAOSpreadScripInfo.GetNSEFAOSpreadScripforQuickWatch(f_strSymbol, 
                f_strInstrument,f_strOptionType, 
                f_strStrikePrice, f_nExpiryDate1, f_nExpiryDate2, 
                l_objTickerPlantNSEFAOScripInfo))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetContractTypeRecordsWithSymbol
        /// <summary>
        /// Contract records matching an instrument type, instrument and symbol, collected into a
        /// linked list by the FAO holder.
        /// </summary>
        public short GetContractTypeRecordsWithSymbol(Int32 f_nInstrumentType, 
            string f_strInstrument, string f_strSymbol,bool f_bExactmatch, 
            ref CLINKLIST f_objLinkListNSEFAOScripMaster)
        {
            if (-1 == m_objNSEFAOScripInfo.GetContractTypeRecordsWithSymbol(f_nInstrumentType,
                f_strInstrument, f_strSymbol, f_bExactmatch, ref f_objLinkListNSEFAOScripMaster))
            {
                return -1;
            }
            return 0;
        }
        #endregion



        #region Method	: UpdateNSEOptionsScripMasterInfo
        /// <summary>
        /// Updates NSE Options Scrip Information from the incremental 
        /// Binary file ScripMaster.dat.
        /// </summary>
        /// <param name="f_strFileName">Binary file name ScripMaster.dat.</param>
        /// <returns>
        /// Returns 0. 
        /// </returns>
        public short UpdateNSEOptionsScripMasterIncrementalFileInfo(string f_strFileName
            )
        {
                // Applies incremental options records to the same FAO holder that the initial load
                // filled. The holder's result is discarded and 0 is returned regardless.
                m_objNSEFAOScripInfo.UpdateNSEOptionsScripMasterIncrementalFileInfo(
                f_strFileName);

                return 0;
        }
        #endregion

        #region Method	: UpdateNSEWDMScripMasterInfo
        /// <summary>
        /// Updates NSE WDM Scrip Information from the incremental 
        /// Binary file ScripMaster.dat.
        /// </summary>
        /// <param name="f_strFileName">Binary file name ScripMaster.dat.</param>
        /// <returns>
        /// Returns 0. 
        /// </returns>
        public short UpdateNSEWDMScripMasterIncrementalFileInfo(string f_strFileName)
        {
            
                // Incremental WDM update. As with the other Update wrappers, only an exception can
                // signal failure to the caller.
                m_objNSEWDMScripInfo.UpdateNSEWDMScripMasterIncrementalFileInfo(
                f_strFileName);

                return 0;
        }
        #endregion

        #region Method	: UpdateNSECORPBONDScripMasterInfo
        /// <summary>
        /// Updates NSE Corporate Bond Scrip Information from the incremental 
        /// Binary file ScripMaster.dat.
        /// </summary>
        /// <param name="f_strFileName">Binary file name ScripMaster.dat.</param>
        /// <returns>
        /// Returns 0. 
        /// </returns>
        public short UpdateNSECORPBONDScripMasterIncrementalFileInfo(string f_strFileName)
        {

            // Incremental corporate bond update into the broadcast holder, again returning 0
            // regardless of the holder's outcome.
            m_objNSECORPBONDBCASTScripInfo.UpdateNSECORPBONDScripMasterIncrementalFileInfo(
            f_strFileName);

            return 0;
        }
        #endregion

        #region Method	: UpdateNSEDEBTScripMasterInfo
        /// <summary>
        /// Updates NSE DEBT Scrip Information from the incremental 
        /// Binary file ScripMaster.dat.
        /// </summary>
        /// <param name="f_strFileName">Binary file name ScripMaster.dat.</param>
        /// <returns>
        /// Returns 0. 
        /// </returns>
        public short UpdateNSEDEBTScripMasterIncrementalFileInfo(string f_strFileName)
        {
            // Incremental DEBT update, the only loading entry point this class offers for the DEBT
            // holder.
            m_objNSEDEBTScripInfo.UpdateNSEDEBTScripMasterIncrementalFileInfo(
            f_strFileName);

            return 0;
        }
        #endregion
        #region Method	: UpdateNSEEQScripMasterIncrementalFileInfo
        /// <summary>
        /// Updates NSE EQ Scrip Information from the incremental 
        /// Binary file ScripMaster.dat.
        /// </summary>
        /// <param name="f_strFileName">Binary file name ScripMaster.dat.</param>
        /// <returns>
        /// Returns 0. 
        /// </returns>
        public short UpdateNSEEQScripMasterIncrementalFileInfo(string f_strFileName)
        {
            // Incremental equity update into the holder filled by
            // InitializeNSEEQScripMasterFileInfo, so later equity queries see both sets of
            // records.
            m_objNSEEQScripInfo.
                UpdateNSEEQScripMasterIncrementalFileInfo(f_strFileName);

            return 0;
        }
        #endregion

        #region NSE Get Max LastModify Time functions
        /// <summary>
        ///  This is major Mehtod getting the Latest Modified time as Last Index
        /// </summary>
        /// <returns></returns>
        public Int32 GetNSEEQMaxLastUpdateTime()
        {
            // Returned unchanged from the equity holder. The Temp max and min getters below read
            // other values from the same holder.
            return m_objNSEEQScripInfo.GetMaxLastUpdateTime();
        }

        /// <summary>
        /// Equity temp maximum, passed through without change.
        /// </summary>
        public Int32 GetTempNSEEQMaxLastUpdateTime()
        {
            return m_objNSEEQScripInfo.GetNSEEQTempMaxLastUpdateTime();
        }

        /// <summary>
        /// Equity temp minimum, passed through without change.
        /// </summary>
        public Int32 GetTempNSEEQMinLastUpdateTime()
        {
            return m_objNSEEQScripInfo.GetNSEEQTempMinLastUpdateTime();
        }


        /// <summary>
        /// Options and futures timestamps both come from the FAO holder but through separate
        /// getters, so they can differ.
        /// </summary>
        public Int32 GetNSEOptionsMaxLastUpdateTime()
        {
            return m_objNSEFAOScripInfo.GetNSEOptionsMaxLastUpdateTime();
        }

        /// <summary>
        /// Futures maximum from the FAO holder, returned as is.
        /// </summary>
        public Int32 GetMaxFuturesLastUpdateTime()
        {
            return m_objNSEFAOScripInfo.GetMaxFuturesLastUpdateTime();
        }

        /// <summary>
        /// Uses the spread holder's GetMaxFuturesLastUpdateTime. It has the same method name as the
        /// FAO futures getter but runs on the other object, so the values are independent.
        /// </summary>
        public Int32 GetMaxSpreadLastUpdateTime()
        {
            return m_objNSEFAOSpreadScripInfo.GetMaxFuturesLastUpdateTime();
        }

        /// <summary>
        /// FAO temp maximum, returned as is.
        /// </summary>
        public Int32 GetNSEFAOTempMaxLastUpdateTime()
        {
            return m_objNSEFAOScripInfo.GetNSEFAOTempMaxLastUpdateTime();
        }

        /// <summary>
        /// FAO temp minimum, returned as is.
        /// </summary>
        public Int32 GetNSEFAOTempMinLastUpdateTime()
        {
            return m_objNSEFAOScripInfo.GetNSEFAOTempMinLastUpdateTime();
        }

        /// <summary>
        /// WDM maximum from the WDM holder.
        /// </summary>
        public Int32 GetNSEWDMMaxLastUpdateTime()
        {
            return m_objNSEWDMScripInfo.GetMaxLastUpdateTime();
        }

        /// <summary>
        /// Corporate bond maximum from the broadcast holder.
        /// </summary>
        public Int32 GetNSECORPBONDMaxLastUpdateTime()
        {
            return m_objNSECORPBONDBCASTScripInfo.GetMaxLastUpdateTime();
        }

        /// <summary>
        /// WDM temp maximum.
        /// </summary>
        public Int32 GetTempNSEWDMMaxLastUpdateTime()
        {
            return m_objNSEWDMScripInfo.GetNSEWDMTempMaxLastUpdateTime();
        }


        /// <summary>
        /// Corporate bond temp maximum.
        /// </summary>
        public Int32 GetTempNSECORPBONDMaxLastUpdateTime()
        {
            return m_objNSECORPBONDBCASTScripInfo.GetNSECORPBONDTempMaxLastUpdateTime();
        }

        /// <summary>
        /// WDM temp minimum.
        /// </summary>
        public Int32 GetTempNSEWDMMinLastUpdateTime()
        {
            return m_objNSEWDMScripInfo.GetNSEWDMTempMinLastUpdateTime();
        }
        #endregion

        #region NSE Check FileSize IntegrityFunctions
        /// <summary>
        /// Check the File Size with in Server
        /// </summary>
        /// <param name="f_nFileSize"></param>
        /// <returns></returns>
        public Int16 CheckNSEFAOFileSizeIntegrity(Int64 f_nFileSize)
        {
            // Returns the holder's Int16 unchanged, without mapping to 0 or -1. Each segment's
            // size check is answered only by its own holder, so checking FAO says nothing about
            // spread data.
            return m_objNSEFAOScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }

        public Int16 CheckNSESpreadFileSizeIntegrity(Int64 f_nFileSize)
        {
            // Spread file size checked against the spread holder alone.
            return m_objNSEFAOSpreadScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }

        public Int16 CheckNSEEQFileSizeIntegrity(Int64 f_nFileSize)
        {
            // Equity file size checked against the equity holder.
            return m_objNSEEQScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }

        /// <summary>
        /// Check NSEWDM FileSize Integrity
        /// </summary>
        /// <param name="f_nFileSize"></param>
        /// <returns></returns>
        public Int16 CheckNSEWDMFileSizeIntegrity(Int64 f_nFileSize)
        {
            // WDM file size check, result returned untouched.
            return m_objNSEWDMScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }
        /// <summary>
        /// Check NSECORPBOND FileSize Integrity
        /// </summary>
        /// <param name="f_nFileSize"></param>
        /// <returns></returns>
        public Int16 CheckNSECORPBONDFileSizeIntegrity(Int64 f_nFileSize)
        {
            // Corporate bond file size check, result returned untouched.
            return m_objNSECORPBONDBCASTScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }
        /// <summary>
        /// Gets NSEDEBT Max Last Update Time
        /// </summary>
        /// <returns></returns>
        public Int32 GetNSEDEBTMaxLastUpdateTime()
        {
            // DEBT maximum, from the holder that only the incremental DEBT update fills in this
            // class.
            return m_objNSEDEBTScripInfo.GetMaxLastUpdateTime();
        }
        /// <summary>
        /// Gets NSEDEBT Temp Max Last Update Time
        /// </summary>
        /// <returns></returns>
        public Int32 GetTempNSEDEBTMaxLastUpdateTime()
        {
            // DEBT temp maximum.
            return m_objNSEDEBTScripInfo.GetNSEDEBTTempMaxLastUpdateTime();
        }
        /// <summary>
        /// Gets NSEDEBT Temp Min Last Update Time
        /// </summary>
        /// <returns></returns>
        public Int32 GetTempNSEDEBTMinLastUpdateTime()
        {
            // DEBT temp minimum.
            return m_objNSEDEBTScripInfo.GetNSEDEBTTempMinLastUpdateTime();
        }
        ///<summary>
        ///  Gets NSECORPBOND Temp Min Last Update Time
        /// </summary>
        /// <returns></returns>
        public Int32 GetTempNSECORPBONDMinLastUpdateTime()
        {
            // Corporate bond temp minimum.
            return m_objNSECORPBONDBCASTScripInfo.GetNSECORPBONDTempMinLastUpdateTime();
        }

        /// <summary>
        /// Check NSEDEBT FileSize Integrity
        /// </summary>
        /// <param name="f_nFileSize"></param>
        /// <returns></returns>
        public Int16 CheckNSEDEBTFileSizeIntegrity(Int64 f_nFileSize)
        {
            // DEBT file size check, result returned as the holder gives it.
            return m_objNSEDEBTScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }
        #endregion



        #region Method : GetNSEFAOStrikePrice
        /// <summary>
        /// Gets the NSE FAO strike prices for the symbol, instrument, 
        /// option type and expiry date.
        /// </summary>
        public short GetNSEFAOStrikePrice(string f_strSymbol, 
            string f_strInstrument,string f_strOptionType,Int32 f_nExpiryDate,
            ref System.Collections.ArrayList f_nArrayStrikePrices)
        {
            // Strike prices for a symbol, instrument, option type and expiry, appended through the
            // ref ArrayList. A failure is logged before returning -1.
            if (-1 == m_objNSEFAOScripInfo.GetNSEFAOStrikePrice(f_strSymbol, f_strInstrument, f_strOptionType,
                f_nExpiryDate, ref f_nArrayStrikePrices))
            {
                CErrorLog.WriteLog("NSEScripInfo.cs",
                    " GetNSEFAOStrikePrice()"," GetNSEFAOStrikePrice() Failed.", 10);
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetStrikePriceForExpiryDate
        public short GetStrikePriceForExpiryDate(
            Int32 f_nFTCode,string f_strInstrument,
            string f_strOptionType,Int32 f_nExpiryDate,
            ref System.Collections.ArrayList f_nArrayStrikePrices,
            ref string f_strOptionTypeCForExpiryDate)
        {
            // Returns two outputs by ref, the strike price list and an option type string for the
            // expiry. Both are supplied by the FAO holder.
            if (-1 == m_objNSEFAOScripInfo.GetStrikePriceForExpiryDate(
                f_nFTCode, f_strInstrument, f_strOptionType,
                f_nExpiryDate,ref f_nArrayStrikePrices, 
                ref f_strOptionTypeCForExpiryDate))
            {
                // Logged only when the holder returns exactly -1; other values fall through to 0.
                CErrorLog.WriteLog("NSEScripInfo.cs",
                    " GetNSEFAOStrikePrice()", " GetNSEFAOStrikePrice() Failed.", 10);
                return -1;

            }
            return 0;

        }
        #endregion

        #region Method : GetNSEFTCodeForShortcutChart
        public short GetNSEFTCodeForShortcutChart(string f_strInstrument,
            ref System.Collections.ArrayList f_arrFTCode)
        {
            // Calls the holder's GetNSEFAOFTCodeforShortcutChart, whose name differs from this
            // wrapper's. FT codes for the instrument are collected into the ref list.
            if (-1 == m_objNSEFAOScripInfo.GetNSEFAOFTCodeforShortcutChart(f_strInstrument,
                ref f_arrFTCode))
            {
                CErrorLog.WriteLog("NSEScripInfo.cs",
                    " GetNSEFTCodeForShortcutChart()", 
                    " GetNSEFTCodeForShortcutChart() Failed.", 10);
                return -1;
            }
            return 0;
        }
        #endregion GetNSEFTCodeForShortcutChart();

        #region Method : GetNSEFAOSymbolInfoforShortcutChart
        public short GetNSEFAOSymbolInfoforShortcutChart(Int32 f_nFTCode, string f_strInstrument,
            ref string f_strSymbolInfo)
        {
            // Symbol info text for one FT code and instrument comes back through the ref string.
            if (-1 == m_objNSEFAOScripInfo.GetNSEFAOSymbolInfoforShortcutChart(f_nFTCode,
                f_strInstrument, ref f_strSymbolInfo))
            {
                CErrorLog.WriteLog("NSEScripInfo.cs",
                    " GetNSEFTCodeForShortcutChart()", 
                    " GetNSEFTCodeForShortcutChart() Failed.", 10);
                return -1;
            }
            return 0;
        }
        #endregion GetNSEFAOSymbolInfoforShortcutChart();

        #region Method : GetNSEEQGetQuoteScripDataInfo
        public short GetNSEEQGetQuoteScripDataInfo(Int32 f_nFTCode, string f_strSeries,
            ref TickerPlant_Common.CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            // Equity get-quote data for an FT code and series. The CGetQuoteScripDataInfo object
            // is ref and may be replaced.
            if (-1 == m_objNSEEQScripInfo.GetNSEEQGetQuoteScripDataInfo(f_nFTCode,
                f_strSeries, ref f_objGetQuoteScripDataInfo))
            {
                CErrorLog.WriteLog("NSEScripInfo.cs",
                    " GetNSEEQGetQuoteScripDataInfo()", 
                    " GetNSEEQGetQuoteScripDataInfo() Failed.", 10);
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSEEQSymbolForISIN
        public Int16 GetNSEEQSymbolForISIN(string f_strISIN, ref string f_strSeries,
            ref string f_strSymbol)
        {
            // Looks up series and symbol together from an ISIN. Both strings are ref outputs.
            if (-1 == m_objNSEEQScripInfo.GetNSEEQSymbolForISIN(f_strISIN,
                ref f_strSeries, ref f_strSymbol))
            {
                CErrorLog.WriteLog("NSEScripInfo.cs",
                    " GetNSEEQSymbolForISIN()", " GetNSEEQSymbolForISIN() Failed.", 10);
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSEEQSymbolInfoforShortcutChart
        public Int16 GetNSEEQSymbolInfoforShortcutChart(Int32 f_nFTCode, string f_strTableName,
            string f_strSeries, ref string f_strSymbolInfo)
        {
            // Besides FT code and series, a table name is forwarded to the equity holder, which
            // decides how it is used.
            if (-1 == m_objNSEEQScripInfo.GetNSEEQSymbolInfoforShortcutChart(f_nFTCode, 
                f_strTableName, f_strSeries, ref f_strSymbolInfo))
            {
                CErrorLog.WriteLog("NSEScripInfo.cs", " GetNSEEQSymbolForISIN()",
                    " GetNSEEQSymbolForISIN() Failed.", 10);
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSECORPBONDBCASTSymbolForISIN
        public Int16 GetNSECORPBONDBCASTSymbolForISIN(string f_strISIN, ref string f_strSeries,
            ref string f_strSymbol)
        {
            // Single-result ISIN lookup against corporate bond data, returning series and symbol
            // by ref.
            if (-1 == m_objNSECORPBONDBCASTScripInfo.GetNSECORPBONDBCASTSymbolForISIN(f_strISIN,
                ref f_strSeries, ref f_strSymbol))
            {
                CErrorLog.WriteLog("NSEScripInfo.cs",
                    " GetNSEEQSymbolForISIN()", " GetNSEEQSymbolForISIN() Failed.",
                    10);
                return -1;
            }
            return 0;
        }

        public Int16 GetNSECORPBONDBCASTSymbolForISIN(string f_strISIN, 
            ref System.Collections.ArrayList f_objArrSymbolList)
        {
            // List overload of the same ISIN lookup. It fills an ArrayList, so several symbols for
            // one ISIN can be returned.
            if (-1 == m_objNSECORPBONDBCASTScripInfo.GetNSECORPBONDBCASTSymbolForISIN(
                f_strISIN, ref f_objArrSymbolList))
            {
                CErrorLog.WriteLog("NSEScripInfo.cs",
                    " GetNSEEQSymbolForISIN()", " GetNSEEQSymbolForISIN() Failed.", 
                    10);
                return -1;
            }
            return 0;
        }

        #endregion

        #region Method : GetNSEDebentureSymbolForISIN
        public Int16 GetNSEDebentureSymbolForISIN(string f_strISIN, ref string f_strSeries,
            ref string f_strSymbol)
        {
            // Debenture ISIN lookup, served by the equity holder like the other debenture queries
            // here.
            if (-1 == m_objNSEEQScripInfo.GetNSEDebenturesSymbolForISIN(f_strISIN,
                ref f_strSeries, ref f_strSymbol))
            {
                CErrorLog.WriteLog("NSEScripInfo.cs", 
                    " GetNSEDebentureSymbolForISIN()", 
                    " GetNSEDebentureSymbolForISIN() Failed.", 10);
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSEWarrantSymbolForISIN
        public Int16 GetNSEWarrantSymbolForISIN(string f_strISIN, ref string f_strSeries,
            ref string f_strSymbol)
        {
            // Warrant ISIN lookup, from the equity holder.
            if (-1 == m_objNSEEQScripInfo.GetNSEWarrantSymbolForISIN(
                f_strISIN, ref f_strSeries,ref f_strSymbol))
            {
                CErrorLog.WriteLog("NSEScripInfo.cs", 
                    " GetNSEWarrantSymbolForISIN()", 
                    " GetNSEWarrantSymbolForISIN() Failed.", 10);
                return -1;
            }
            return 0;
        }
         
        #endregion

        #region Method : GetNSEPreferenceSymbolForISIN
        public Int16 GetNSEPreferenceSymbolForISIN(string f_strISIN, ref string f_strSeries,
            ref string f_strSymbol)
        {
            // Preference ISIN lookup, from the equity holder.
            if (-1 == m_objNSEEQScripInfo.GetNSEPreferenceSymbolForISIN(
                f_strISIN, ref f_strSeries, ref f_strSymbol))
            {
                CErrorLog.WriteLog("NSEScripInfo.cs", 
                    " GetNSEPreferenceSymbolForISIN()", 
                    " GetNSEPreferenceSymbolForISIN() Failed.", 10);
                return -1;
            }
            return 0;
        }

        #endregion GetNSEPreferenceSymbolForISIN()

        #region Method : GetNSEEQ_MB_IV_SymbolForISIN
        public Int16 GetNSEEQ_MB_IV_SymbolForISIN(string f_strISIN, ref string f_strSeries, ref string f_strSymbol)
        {
            // The last ISIN lookup variant on the equity holder, with the same series and symbol
            // outputs.
            if (-1 == m_objNSEEQScripInfo.GetNSEEQ_MB_IV_SymbolForISIN(
                    f_strISIN, ref f_strSeries, ref f_strSymbol))
            {
                CErrorLog.WriteLog("NSEScripInfo.cs",
                                    " GetNSEEQ_MB_IV_SymbolForISIN()",
                                    " GetNSEEQ_MB_IV_SymbolForISIN() Failed.",
                                    10);
                return -1;
            }
            return 0;
        }

        #endregion GetNSEEQ_MB_IV_SymbolForISIN()

        #region Method : GetNSEFAO_GetQuoteScripDataInfo
        public short GetNSEFAOGetQuoteScripDataInfo(Int32 f_nFTCode, string f_strInstrument,
            Int32 f_nExpiryDate, Int32 f_nStrikePrice, string f_strOptionType, 
            ref TickerPlant_Common.CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            // FAO get-quote data needs the full contract key: FT code, instrument, expiry, strike
            // and option type.
            if (-1 == m_objNSEFAOScripInfo.GetNSEFAOGetQuoteScripDataInfo(f_nFTCode, 
                f_strInstrument,f_nExpiryDate, f_nStrikePrice, 
                f_strOptionType, ref f_objGetQuoteScripDataInfo))
            {
                CErrorLog.WriteLog("NSEScripInfo.cs", 
                    " GetNSEEQGetQuoteScripDataInfo()", 
                    " GetNSEEQGetQuoteScripDataInfo() Failed.", 10);
                return -1;
            }
            return 0;
        }
        #endregion
        
        #region Method : GetNSEWDMGetQuoteScripDataInfo
        public short GetNSEWDMGetQuoteScripDataInfo (Int32 f_nFTCode, string f_strSymbol,
            ref TickerPlant_Common.CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            // WDM get-quote data keyed by FT code and symbol string.
            if (-1 == m_objNSEWDMScripInfo.GetNSEWDMGetQuoteScripDataInfo(f_nFTCode,
                f_strSymbol,ref f_objGetQuoteScripDataInfo))
            {
                CErrorLog.WriteLog("NSEScripInfo.cs", 
                    " GetNSEEQGetQuoteScripDataInfo()", 
                    " GetNSEEQGetQuoteScripDataInfo() Failed.",
                    10);
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetSeriesForSymbol
        public short GetSeriesForSymbol(ref string f_strSeries, string f_strSymbol)
        {
            // The ref series comes first in the parameter list here, before the input symbol,
            // which is the reverse of most lookups in this class.
            if (-1 == m_objNSEEQScripInfo.GetSeriesForSymbol(ref f_strSeries, f_strSymbol))
            {
                CErrorLog.WriteLog("NSEScripInfo.cs", 
                    " GetSeriesForSymbol()", " GetSeriesForSymbol() Failed.",
                    10);
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSEWDMScripInfo
        /// <summary>
        /// This method is used to Get the NSE Scripinfo for the porfolio 
        /// Based on the FTCode and Collected the NSE Scrip Information and 
        /// Gets the LinkList (CNSEWDMScripInfoLinkList)
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">PortfolioInfo object</param>
        /// <param name="f_objLinkListNSEWDMScripMaster">LInkList to Get Required 
        /// Scrip Information (Class CNSEWDMScripInfoLinkList)</param>
        /// <returns>0 else -1</returns>
        public short GetNSEWDMScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
            ref CLINKLIST f_objLinkListNSEWDMScripMaster)
        {
            // WDM list for a portfolio. The CLINKLIST is ref and may be replaced by the holder.
            if (-1 == m_objNSEWDMScripInfo.GetNSEWDMScripInfo(
                f_objTickerPlantPortFolioInfo, ref f_objLinkListNSEWDMScripMaster))
            {
                return -1;
            }
            return 0;
        }

        #endregion GetNSEWDMScripInfo()

        #region Method : GetNSECORPBONDScripInfo
        /// <summary>
        /// This method is used to Get the NSE Corporate Bond Scripinfo for the porfolio 
        /// and Gets the LinkList
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">PortfolioInfo object</param>
        /// <param name="f_objLinkListNSECORPBONDScripMaster">LInkList to Get Required 
        /// Scrip Information</param>
        /// <returns>0 else -1</returns>
        public short GetNSECORPBONDScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
            ref CLINKLIST f_objLinkListNSECORPBONDScripMaster)
        {
            // Corporate bond list for a portfolio, answered by the broadcast holder.
            if (-1 == m_objNSECORPBONDBCASTScripInfo.GetNSECORPBONDScripInfo(
                f_objTickerPlantPortFolioInfo, ref f_objLinkListNSECORPBONDScripMaster))
            {
                return -1;
            }
            return 0;
        }

        #endregion

        #region Method : GetNSEWDMISINForSymbol
        public short GetNSEWDMISINForSymbol(string f_strIssuer,string f_strIssuerType,
            string f_strSymbol, ref string f_strISINNo)
        {
            // The ISIN is found from issuer, issuer type and symbol, and comes back through the
            // ref string.
            if (-1 == m_objNSEWDMScripInfo.GetNSEWDMISINForSymbol(f_strIssuer,
                f_strIssuerType,f_strSymbol,  ref f_strISINNo))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSEWDMIssuerList
        public short GetNSEWDMIssuerList(ref System.Collections.ArrayList f_strArrayList)
        {
            // Fills the caller's list with WDM issuers.
            if (-1 == m_objNSEWDMScripInfo.GetNSEWDMIssuerList(ref f_strArrayList))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSEWDMIssuerTypeList
        public short GetNSEWDMIssuerTypeList(string f_strIssuer,
            ref System.Collections.ArrayList f_strArrayList)
        {
            // Issuer types for one issuer. The overload below has no issuer argument.
            if (-1 == m_objNSEWDMScripInfo.GetNSEWDMIssuerTypeList(f_strIssuer,
                ref f_strArrayList))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSEWDMIssuerTypeList
        public short GetNSEWDMIssuerTypeList(ref System.Collections.ArrayList f_strArrayList)
        {
            // Issuer type list without an issuer filter.
            if (-1 == m_objNSEWDMScripInfo.GetNSEWDMIssuerTypeList(ref f_strArrayList))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSEWDMSymbolList
        public short GetNSEWDMSymbolList(string f_strIssuer,string f_strIssuerType,
            ref System.Collections.ArrayList f_strArrayList)
        {
            // WDM symbols for an issuer and issuer type pair.
            if (-1 == m_objNSEWDMScripInfo.GetNSEWDMSymbolList(f_strIssuer,
                f_strIssuerType,ref f_strArrayList))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSEWDMISINNo
        public short GetNSEWDMISINNo(ref System.Collections.ArrayList f_objArrNSEWDMISINNo)
        {
            // All WDM ISIN numbers into the ref list.
            if (-1 == m_objNSEWDMScripInfo.GetNSEWDMISINNo(
                ref f_objArrNSEWDMISINNo))
            {
                return -1;
            }
            return 0;
        }

        #endregion

        #region Method : GetNSEWDMSymbolFromDesc
        public short GetNSEWDMSymbolFromDesc(string f_strIssueDesc, ref string f_strSymbol)
        {
            // Maps an issue description to a symbol through the ref string.
            if (-1 == m_objNSEWDMScripInfo.GetNSEWDMSymbolFromDesc(
                f_strIssueDesc, ref f_strSymbol))
            {
                return -1;
            }
            return 0;
        }

        #endregion

        #region Method : GetNSEWDMScripFromCompanyFTCode
        public Int16 GetNSEWDMScripFromCompanyFTCode(Int32 f_nCompanyFTCode ,
            ref System.Collections.ArrayList f_objKeyArraylist)
        {
            // WDM keys linked to a company FT code, collected into the ref list.
            if (-1 == m_objNSEWDMScripInfo.GetNSEWDMScripFromCompanyFTCode(
                f_nCompanyFTCode, ref f_objKeyArraylist))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region NSE Get Series
        /// <summary>
        /// Gets the NSE Equity Series
        /// </summary>
        /// <param name="f_ArrayListSeries"></param>
        /// <returns></returns>
        public Int16 GetNSEEquitySeries(ref System.Collections.ArrayList f_ArrayListSeries)
        {
            // List form of GetNSEEquitySeries. The FT-code overload further down returns a single
            // series string instead.
            if (-1 == m_objNSEEQScripInfo.GetNSEEquitySeries(ref f_ArrayListSeries))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Gets the NSE Debentures Series
        /// </summary>
        /// <param name="f_ArrayListSeries"></param>
        /// <returns></returns>
        public Int16 GetNSEDebenturesSeries(ref System.Collections.ArrayList f_ArrayListSeries)
        {
            // Debenture series come from the equity holder.
            if (-1 == m_objNSEEQScripInfo.GetNSEDebenturesSeries(ref f_ArrayListSeries))
            {
                return -1;
            }
            return 0;
        }

        public Int16 GetNSEDebenturesFTCode(string f_series, ref System.Collections.ArrayList f_ArrayListFTcode)
        {
            // Debenture FT codes for one series, also from the equity holder.
            if (-1 == m_objNSEEQScripInfo.GetNSEDebenturesFTCode(f_series, ref f_ArrayListFTcode))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Gets the NSE Warrants Series
        /// </summary>
        /// <param name="f_ArrayListSeries"></param>
        /// <returns></returns>
        public Int16 GetNSEWarrantsSeries(ref System.Collections.ArrayList f_ArrayListSeries)
        {
            // Warrant series list.
            if (-1 == m_objNSEEQScripInfo.GetNSEWarrantsSeries(ref f_ArrayListSeries))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Gets the NSE Preference Series
        /// </summary>
        /// <param name="f_ArrayListSeries"></param>
        /// <returns></returns>
        public Int16 GetNSEPreferenceSeries(ref System.Collections.ArrayList f_ArrayListSeries)
        {
            // Preference series list.
            if (-1 == m_objNSEEQScripInfo.GetNSEPreferenceSeries(ref f_ArrayListSeries))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region NSE Get ISIN
        public Int16 GetNSEEquityISIN(ref System.Collections.ArrayList f_ArrayListISIN)
        {
            // All equity ISINs into the ref list.
            if (-1 == m_objNSEEQScripInfo.GetNSEEquityISIN(ref f_ArrayListISIN))
            {
                return -1;
            }
            return 0;
        }

        public Int16 GetNSEDebenturesISIN(ref System.Collections.ArrayList f_ArrayListISIN)
        {
            // Debenture ISINs, answered by the equity holder.
            if (-1 == m_objNSEEQScripInfo.GetNSEDebenturesISIN(ref f_ArrayListISIN))
            {
                return -1;
            }
            return 0;
        }

        public Int16 GetNSEWarrantsISIN(ref System.Collections.ArrayList f_ArrayListISIN)
        {
            // Warrant ISINs, answered by the equity holder.
            if (-1 == m_objNSEEQScripInfo.GetNSEWarrantsISIN(ref f_ArrayListISIN))
            {
                return -1;
            }
            return 0;
        }

        public Int16 GetNSEPreferenceISIN(ref System.Collections.ArrayList f_ArrayListISIN)
        {
            // Preference ISINs, answered by the equity holder.
            if (-1 == m_objNSEEQScripInfo.GetNSEPreferenceISIN(ref f_ArrayListISIN))
            {
                return -1;
            }
            return 0;
        }

        public Int16 GetNSEEquityISINForSymbol(string f_strSymbol, ref string f_strISIN)
        {
            // Reverse lookup from symbol to ISIN in equity data.
            if (-1 == m_objNSEEQScripInfo.GetNSEEquityISINForSymbol(f_strSymbol, ref f_strISIN))
            {
                return -1;
            }
            return 0;
        }

        public Int16 GetNSECORPBONDBCASTISINForSymbol(string f_strSymbol, ref string f_strISIN)
        {
            // The same reverse lookup against corporate bond data, the only ISIN-for-symbol
            // wrapper in this group that leaves the equity holder.
            if (-1 == m_objNSECORPBONDBCASTScripInfo.GetNSECORPBONDBCASTISINForSymbol(f_strSymbol, ref f_strISIN))
            {
                return -1;
            }
            return 0;
        }

        public Int16 GetNSEDebenturesISINForSymbol(string f_strSymbol, ref string f_strISIN)
        {
            // Debenture ISIN for a symbol, from the equity holder.
            if (-1 == m_objNSEEQScripInfo.GetNSEDebenturesISINForSymbol(f_strSymbol, ref f_strISIN))
            {
                return -1;
            }
            return 0;
        }

        public Int16 GetNSEWarrantISINForSymbol(string f_strSymbol, ref string f_strISIN)
        {
            // Warrant ISIN for a symbol.
            if (-1 == m_objNSEEQScripInfo.GetNSEWarrantISINForSymbol(f_strSymbol, ref f_strISIN))
            {
                return -1;
            }
            return 0;
        }

        public Int16 GetNSEPreferenceISINForSymbol(string f_strSymbol, ref string f_strISIN)
        {
            // Preference ISIN for a symbol.
            if (-1 == m_objNSEEQScripInfo.GetNSEPreferenceISINForSymbol(f_strSymbol, ref f_strISIN))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region NSE Get Series For FTCode
        public Int16 GetNSEEquitySeries(Int32 f_nFTCode, ref string f_strSeries)
        {
            // Overload picked by the Int32 FT code argument. It returns one series string by ref
            // rather than filling a list.
            if (-1 == m_objNSEEQScripInfo.GetNSEEquitySeries(f_nFTCode, ref f_strSeries))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region GetNSEEquitySeriesForEQ_BE_DR
        public Int16 GetNSEEquitySeriesForEQ_BE_DR(Int32 f_nFTCode, ref string f_strSeries)
        {
            // A separate equity holder call from GetNSEEquitySeries with the same arguments. The
            // two may give different series for the same FT code, depending on the holder.
            if (-1 == m_objNSEEQScripInfo.GetNSEEquitySeriesForEQ_BE_DR(f_nFTCode, ref f_strSeries))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Get Series For FTCode
        public Int16 GetSeriesForFTCode(Int32 f_nFTCode, ref string f_strSeries)
        {
            return 0;
        }
        #endregion


        #region Method	:	GetNSEFAOSymbols
        /// <summary>
        /// Gets all the available FAO scrip symbols.
        /// </summary>
        /// <returns>0 for success -1 for failure</returns>
        public short GetNSEFAOSymbols(ref System.Collections.ArrayList f_ArrayListSymbols)
        {
            // All FAO symbols into the caller's list.
            if (-1 == m_objNSEFAOScripInfo.GetNSEFAOSymbols(ref f_ArrayListSymbols))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSEDEBTInstrumentList
        /// <summary>
        /// This method is used to Get the Instrument List for the NSEDEBT Segment . For each instrument
        /// Instrument name is order and Inserted and Unalphabetically and Returns the arraylist 
        /// of Instruments in Alphabetical order 
        /// </summary>
        /// <param name="f_strArrayList"></param>
        /// <returns>0 else -1</returns>
        public short GetNSEDEBTInstrumentList(ref System.Collections.ArrayList f_strArrayList)
        {
            // DEBT instrument names into the ref list. Any ordering comes from the DEBT holder,
            // not from this wrapper.
            if (-1 == m_objNSEDEBTScripInfo.GetNSEDEBTInstrumentList(ref f_strArrayList))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSEDEBTISINInstrumentList
        /// <summary>
        /// This method is used to Get the Instrument List for the NSEDEBT Segment 
        /// for the given ISIN and Symbol
        /// </summary>
        /// <param name="f_strArrayList"></param>
        /// <returns>0 else -1</returns>
        public short GetNSEDEBTISINInstrumentList(string f_strISIN, string f_strSymbol, ref System.Collections.ArrayList f_strArrayList)
        {
            // DEBT instruments narrowed to one ISIN and symbol.
            if (-1 == m_objNSEDEBTScripInfo.GetNSEDEBTISINInstrumentList(f_strISIN, f_strSymbol, ref f_strArrayList))
            {
                return -1;
            }
            return 0;
        }
        #endregion
        

        #region Method : GetNSEDEBTIssuerList

        public short GetNSEDEBTIssuerList(string f_strInstrument,
            ref System.Collections.ArrayList f_strArrayList)
        {
            // DEBT issuers for one instrument.
            if (-1 == m_objNSEDEBTScripInfo.GetNSEDEBTIssuerList(f_strInstrument,
                ref f_strArrayList))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSEDEBTIssuerDescList

        public short GetNSEDEBTIssuerDescList(string f_strIssuer, string f_strInstrument,
            ref System.Collections.ArrayList f_strArrayList)
        {
            // Issuer descriptions for an issuer and instrument. The overload below takes no
            // filters.
            if (-1 == m_objNSEDEBTScripInfo.GetNSEDEBTIssuerDescList(
                f_strIssuer, f_strInstrument, ref f_strArrayList))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSEDEBTIssuerDescList
        public short GetNSEDEBTIssuerDescList(ref System.Collections.ArrayList f_strArrayList)
        {
            // All DEBT issuer descriptions.
            if (-1 == m_objNSEDEBTScripInfo.GetNSEDEBTIssuerDescList(ref f_strArrayList))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSEDEBTScripInfo
        /// <summary>
        /// This method is used to Get the NSE Scripinfo for the porfolio 
        /// Based on the FTCode and Collected the NSE Scrip Information and 
        /// Gets the LinkList (CNSEDEBTScripInfoLinkList)
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">PortfolioInfo Class </param>
        /// <param name="f_objLinkListNSEWDMScripMaster">LInkList to Get Required 
        /// Scrip Information (Class CNSEDEBTScripInfoLinkList)</param>
        /// <returns>0 else -1</returns>
        public short GetNSEDEBTScripInfo(
            CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
            ref CLINKLIST f_objLinkListNSEWDMScripMaster)
        {
            // DEBT list for a portfolio. The list parameter name mentions WDM, but the call goes
            // to the DEBT holder.
            if (-1 == m_objNSEDEBTScripInfo.GetNSEDEBTScripInfo(
                f_objTickerPlantPortFolioInfo, ref f_objLinkListNSEWDMScripMaster))
            {
                return -1;
            }
            return 0;
        }

        #endregion GetNSEDEBTScripInfo()

        #region Method : GetNSEDEBTScrip
        /// <summary>
        /// Gets the NSE DEBT scrip Information for user requested FT Code
        /// </summary>
        /// <param name="f_nFTCode">FTCode</param>
        /// <returns>0 for success and -1 for failure</returns>
        public short GetNSEDEBTScrip(Int32 f_nFTCode, byte[] f_btInstrument,byte[] f_btSymbol,
            Int32 f_nMaturityDate,
           ref CTickerPlantNSEDEBTScripInfo f_objTickerPlantNSEDEBTScripInfo)
        {
            // DEBT lookup needs FT code, instrument bytes, symbol bytes and maturity date
            // together; the result object comes back by ref.
            if (-1 == m_objNSEDEBTScripInfo.GetNSEDEBTScrip(f_nFTCode, f_btInstrument,
                f_btSymbol, f_nMaturityDate, ref f_objTickerPlantNSEDEBTScripInfo))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSEISINNo
        public short  GetNSEDEBTISINNo(ref System.Collections.ArrayList f_objArrNSEDEBTISINNo)
        {
            // All DEBT ISIN numbers into the ref list.
            if (-1 == m_objNSEDEBTScripInfo.GetNSEDEBTISINNo(
                ref f_objArrNSEDEBTISINNo))
            {
                return -1;
            }
            return 0;
        }

        #endregion

        #region Method : GetSymbolList
        public short GetNSEDEBTSymbolList(
            string f_strInstrument, string f_strIssuerName, string f_strISIN,
            ref System.Collections.ArrayList f_strArrayList)
        {
            // DEBT symbols filtered by instrument, issuer name and ISIN.
            if (-1 == m_objNSEDEBTScripInfo.GetNSEDEBTSymbolList(
                f_strInstrument, f_strIssuerName, f_strISIN, ref f_strArrayList))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSECORPBONDDCASTSymbolList
        public short GetNSECORPBONDDCASTSymbolList(string f_strInstrument,
            string f_strIssuerName, string f_strISIN,
            ref System.Collections.ArrayList f_strArrayList)
        {
            // Corporate bond symbols with the same three filters, answered by the broadcast
            // holder.
            if (-1 == m_objNSECORPBONDBCASTScripInfo.GetNSECORPBONDBCASTSymbolList(
                f_strInstrument, f_strIssuerName, f_strISIN, ref f_strArrayList))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetISINForSymbol
        public short GetNSEDEBTISINForSymbol(
            string f_strInstrument,string f_strSymbol,
            ref System.Collections.ArrayList f_objArrNSEDEBTISINNo)
        {
            // DEBT ISINs for an instrument and symbol. A list is returned, so one symbol may map
            // to several ISINs.
            if (-1 == m_objNSEDEBTScripInfo.GetNSEDEBTISINForSymbol(
                f_strInstrument, f_strSymbol,
                 ref f_objArrNSEDEBTISINNo))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSECORPBONDBCASTISINForSymbol
        public short GetNSECORPBONDBCASTISINForSymbol(string f_strInstrument, 
            string f_strSymbol,
            ref System.Collections.ArrayList f_objArrNSEDEBTISINNo)
        {
            // Corporate bond ISINs for an instrument and symbol, returned as a list.
            if (-1 == m_objNSECORPBONDBCASTScripInfo.GetNSECORPBONDBCASTISINForSymbol(
                f_strInstrument, f_strSymbol, ref f_objArrNSEDEBTISINNo))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region Method : GetNSEDEBTScripForQuickWatch
        public short GetNSEDEBTScripForQuickWatch(
            string f_strSymbol,string f_strInstrument,
          ref CTickerPlantNSEDEBTScripInfo f_objTickerPlantNSEDEBTScripInfo)
        {
            // DEBT quick-watch lookup by symbol and instrument. The result object is ref and may
            // be replaced by the DEBT holder.
            if (-1 == m_objNSEDEBTScripInfo.GetNSEDEBTScripForQuickWatch(f_strSymbol,
               f_strInstrument,  ref f_objTickerPlantNSEDEBTScripInfo))
            {
                return -1;
            }
            return 0;
        }
        #endregion
    }
    #endregion

}
