/*
 * Loads exchange and data-feed master files for the terminal form, one private method per exchange
 * or feed, each returning a short status of 0 or -1. Most methods ask m_objUserPrivilegesInfo
 * whether the user holds a contributor/mode pair, and only an answer of exactly 1 leads to the
 * matching data-info object loading its master by file name. Every failure is written to CErrorLog
 * under TERMINAL_FILE_NAME_LORVADEX_INITIALIZE. Most loaders stop at the first failed load and
 * return -1, while the insurance, AgriWatch, NSE WDM and international forex loaders log the
 * failure, carry on and return 0. The global, global indices and DCE loaders skip the
 * IsUserPrivilegesAllowed check, and the insurance, AgriWatch and precious metal loaders pass what
 * they loaded to static CUIFunctions setters.
 */
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_NSE;
using TickerPlant_NYMEX;
using TickerPlant_ICEX;
using TickerPlant_COMEX;
using TickerPlant_MCX;
using TickerPlant_BSE;
using TickerPlant_LME;
using TickerPlant_CCIL;
using NorviNor;
using DalvaRix;
using TickerPlant_FIMMDA;
using TickerPlant_MoneyMarket;
using TickerPlant_AgriWatch;
using VelviNor;
using TickerPlant_GlobalIndices;
using TickerPlant_DowJonesNews;
using TickerPlant_Insurance;
using TickerPlant_LIFFE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_SGX;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_SMX;
using TickerPlant_Tullett;
using TickerPlant_ICE;
using TickerPlant_MutualFund;
using TickerPlant_INTL_FOREX;
using SelveLor;
using TickerPlant_NorviNor;
using TickerPlant_CMOTSNews;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_TPContributors;
using TickerPlant_NMCE;
using TickerPlant_DGCX;
using TickerPlant_DCE;
using TickerPlant_BFX;
using TickerPlant_GBOT;
using TickerPlant_ECOIND;
using TickerPlant_MCX_SE;
using TickerPlant_TPContentsNews;
using TordaVia;
using TorveZo;
using TickerPlant_BSECOM;
using TickerPlant_NSECOM;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TickerPlant_FBIL;

namespace BriroDor
{
	/// <summary>
	/// Summary description for CMDITerminalApp.
	/// </summary>
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{

        #region InitialiseInsuranceFileInfo()
        /// <summary>
        /// Runs only when IsUserPrivilegesAllowed returns exactly 1 for insurance real-time; any
        /// other value skips the whole block. The four master files load one after another, and
        /// each failure is logged without stopping, so a bad file does not keep the later ones from
        /// being tried. The method returns 0 in every case, so a failure shows only in the error
        /// log.
        /// </summary>
        private short InitialiseInsuranceFileInfo()
        {
            // Insurance
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.EINSURANCE), (short)(CTERMINALENUM.EMODE.EREALTIME)))
            {
                if (-1 == m_objInsuranceDataInfo.InitialiseInsuranceScripMasterFileInfo(CINSURANCEENUM.INSURANCE_SCRIPMASTER_FILE_NAME_SILVER))    // dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseInsuranceFileInfo()", "Initialize Insurance master File Info Failed .");
                }
                if (-1 == m_objInsuranceDataInfo.InitialiseInsurerMasterInfo(CINSURANCEENUM.INSURANCE_INSURERMASTER_FILE_NAME))                              // CSV File
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseInsuranceFileInfo()", "Initialize Insurer master File Info Failed .");
                }
                if (-1 == m_objInsuranceDataInfo.InitialiseInsurancePlanMasterFileInfo(CINSURANCEENUM.INSURANCE_INSURANCEPLANMASTER_FILE_NAME))                // dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseInsuranceFileInfo()", "Initialize Insurance Plan master File Info Failed .");
                }

                if (-1 == m_objInsuranceDataInfo.InitialiseInsuranceFundOptionMasterFileInfo(CINSURANCEENUM.INSURANCE_FUNDOPTIONMASTER_FILE_NAME))             // dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseInsuranceFileInfo()", "Initialize Insurance Fund Option master File Info Failed .");
                }

                // Runs even if some of the loads above failed. It fills the four master fields by
                // reference, and the else branch then hands those fields on.
                if (-1 == m_objInsuranceDataInfo.GetInsuranceMastersInfo(ref m_objInsuranceScripMasterDataSet, ref m_objInsurerMasterDataSet, ref m_objInsurancePlanMasterHash, ref m_objInsuranceFundOptionMasterHash))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseInsuranceFileInfo()", "GetInsuranceMastersInfo Failed .");
                }
                else
                {
                    // The four setters run only when GetInsuranceMastersInfo did not return -1. On
                    // a failed fetch none of them is called.
                    CUIFunctions.SetInsuranceScripMasterInfo(m_objInsuranceScripMasterDataSet);
                    CUIFunctions.SetInsurerMasterInfo(m_objInsurerMasterDataSet);
                    CUIFunctions.SetInsurancePlanMasterInfo(m_objInsurancePlanMasterHash);
                    CUIFunctions.SetInsuranceFundOptionMasterInfo(m_objInsuranceFundOptionMasterHash);
                }
            }

            return 0;
        }
        #endregion

        #region InitialiseAgriWatchInfo()
        /// <summary>
        /// Loads the AgriWatch scrip master, fetches it into a local hash table and hands that
        /// table to CUIFunctions.SetAgriWatchInfo. Each of the three steps is tried whatever the
        /// previous step returned. Every failure is logged with the same message, and the method
        /// returns 0 in all cases.
        /// </summary>
        private short InitialiseAgriWatchInfo()
        {
            // AGRIWATCH Individual
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.EAGRIWATCH), (short)(CTERMINALENUM.EMODE.EREALTIME)))
            {
                // Created here and filled through the ref argument below. It goes to
                // SetAgriWatchInfo whatever GetAgriWatchInfo returned.
                Hashtable objScripMasterHashTable = new Hashtable();

                if (-1 == m_objAgriWatchDataInfo.InitialiseAgriWatchScripMasterFileInfo(CAGRIWATCHENUM.AGRIWATCH_SCRIPMASTER_FILE_NAME))//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseAgriWatchInfo()", "Initialize AgriWatch master File Info Failed .");
                }

                if (-1 == m_objAgriWatchDataInfo.GetAgriWatchInfo(ref objScripMasterHashTable))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseAgriWatchInfo()", "Initialize AgriWatch master File Info Failed .");
                }

                // The insurance loader ignores its setters' results, but this setter's result is
                // checked. A -1 is still only logged and does not change the 0 this method
                // returns.
                if (-1 == CUIFunctions.SetAgriWatchInfo(objScripMasterHashTable))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseAgriWatchInfo()", "Initialize AgriWatch master File Info Failed .");
                }
            }

            return 0;
        }
        #endregion

        #region InitialiseACEFileInfo()
        /// <summary>
        /// Loads the ACE scrip master only for users with ACE real-time rights. A failed load is
        /// logged and returned as -1. A user without the right gets 0 and nothing is loaded.
        /// </summary>
        private short InitialiseACEFileInfo()
        {
            // ACEFAO

            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.EACE), (short)(CTERMINALENUM.EMODE.EREALTIME)))
            {
                if (-1 == m_objACEDataInfo.InitialiseACEFAOScripMasterFileInfo("ACEFAOScripMaster.dat"))	//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseACEFileInfo()", "Initialize ACE  ScripMaster File Info Failed .");
                    return -1;
                }
            }
            return 0;
        }
        #endregion

        #region InitialiseNSELFileInfo()
        /// <summary>
        /// Follows the same single-privilege pattern as the ACE loader, for the NSEL spot scrip
        /// master: -1 only when the permitted load fails, 0 otherwise.
        /// </summary>
        private short InitialiseNSELFileInfo()
        {
            // NSEL SPOT
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.ENSEL), (short)(CTERMINALENUM.EMODE.EREALTIME)))
            {
                if (-1 == m_objNSELDataInfo.InitialiseNSELSPOTScripMasterFileInfo("NSELSPOTScripMaster.dat"))	//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseNSELFileInfo()", "Initialize NSEL  ScripMaster File Info Failed .");
                    return -1;
                }
            }
            return 0;
        }
        #endregion

        #region InitialiseNCDEXFileInfo()
        /// <summary>
        /// Loads the NCDEX futures and spot scrip masters under two separate modes of the NCDEX
        /// contributor, then the shared index master if at least one of those modes was allowed.
        /// Any failed load returns -1 at once, so the index master is reached only after every
        /// permitted scrip master has loaded. For example, a user with real-time but not cash
        /// rights loads the futures master, skips the spot one, then loads the index master. A user
        /// with neither right gets 0 and nothing is loaded.
        /// </summary>
        private short InitialiseNCDEXFileInfo()
        {
            // NCDEX FUTURES
            // NCDEX SPOT

            bool blnNCDEXSymbolMasterFound = false;


            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.ENCDEX), (short)(CTERMINALENUM.EMODE.EREALTIME)))
            {
                // Set before the load is tried. A failed load returns straight away, so the flag
                // only matters on the path where the load succeeded.
                blnNCDEXSymbolMasterFound = true;
                // The name is passed without the .dat extension, as are the COMEX, NYMEX and NSE
                // WDM names below. Most other loaders here include the extension.
                if (-1 == m_objNCDEXDataInfo.InitializeFAOScripMasterFileInfoForSymbolSearch("NCDEXFAOScripMaster"))	//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseNCDEXFileInfo()", "Initialize NCDEX  ScripMaster File Info Failed .");
                    // Returning here also skips the spot and index masters, even for a user who
                    // holds cash rights.
                    return -1;
                }
            }

            // Checked independently of the check above, so a user may hold cash mode alone, both
            // modes or neither.
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.ENCDEX), (short)(CTERMINALENUM.EMODE.EREALTIME_CASH)))
            {
                blnNCDEXSymbolMasterFound = true;
                if (-1 == m_objNCDEXDataInfo.InitializeSpotScripMasterFileInfoForSymbolSearch("NCDEXSpotScripMaster"))	//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseNCDEXFileInfo()", "Initialize NCDEX  ScripMaster File Info Failed .");
                    // Returning here skips the index master even though the futures master may
                    // already be loaded.
                    return -1;
                }
            }

            // The && short-circuits, so the index master is not touched when neither mode was
            // allowed.
            if ((blnNCDEXSymbolMasterFound) && -1 == m_objNCDEXDataInfo.InitializeNCDEXIndexMasterFileInfoForSymbolSearch("NCDEXIndexMaster"))	//dat file only
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseNCDEXFileInfo()", " Initialize NCDEX  IndexMaster File Info Failed .");
                return -1;

            }

            return 0;
        }
        #endregion

        #region InitialiseCOMEXFileInfo()
        /// <summary>
        /// Loads the COMEX scrip master behind the COMEX real-time right. A failed load is logged
        /// and returned as -1.
        /// </summary>
        private short InitialiseCOMEXFileInfo()
        {
            // COMEX
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.ECOMEX), (short)(CTERMINALENUM.EMODE.EREALTIME)))
            {
                if (-1 == m_objCOMEXDataInfo.InitialiseCOMEXScripMasterFileInfo("COMEXScripMaster"))	//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseCOMEXFileInfo()", "Initialize COMEX  ScripMaster File Info Failed .");
                    return -1;
                }
            }
            return 0;
        }
        #endregion

        #region InitialiseNYMEXFileInfo()
        /// <summary>
        /// Calls a symbol-search initialiser with the same name as the NCDEX futures one, but on
        /// the NYMEX data-info object, for the NYMEX futures master.
        /// </summary>
        private short InitialiseNYMEXFileInfo()
        {
            // NYMEX FUTURES
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.ENYMEX), (short)(CTERMINALENUM.EMODE.EREALTIME)))
            {
                if (-1 == m_objNYMEXDataInfo.InitializeFAOScripMasterFileInfoForSymbolSearch("NYMEXScripMaster"))	//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseNYMEXFileInfo()", "Initialize NYMEX  ScripMaster File Info Failed .");
                    return -1;
                }
            }
            return 0;
        }
        #endregion

        #region InitialiseNSEWDMFileInfo()
        /// <summary>
        /// Checks the privilege with the NSE module's own enums (currency contributor, WDM mode)
        /// rather than CTERMINALENUM. A failed load is only logged, and the method returns 0 either
        /// way.
        /// </summary>
        private short InitialiseNSEWDMFileInfo()
        {
            // NSEWDM
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CNSEENUM.ECONTRIBUTORNAME.ENSECUR, (short)CNSEENUM.EMODE.ENSEWDM))
            {
                if (-1 == m_objNSEDataInfo.InitialiseNSEWDMScripMasterFileInfo("NSEWDMScripMaster"))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseNSEWDMFileInfo()", "Initialize NSE WDM  ScripMaster File Info Failed .");
                }
            }
            return 0;
        }
        #endregion

        #region InitialiseLMEFileInfo()
        /// <summary>
        /// The flag becomes true if the user holds any of three LME modes: real-time, backwardation
        /// or settlement price. The three checks are independent, so holding several modes gives
        /// the same result as holding one. The method returns 0 in every case and loads no file.
        /// </summary>
        private short InitialiseLMEFileInfo()
        {
            bool blnInitialiseLMEScripmaster = false;
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.ELME), (short)(CTERMINALENUM.EMODE.EREALTIME)))
            {
                blnInitialiseLMEScripmaster = true;
            }

            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.ELME), (short)(CTERMINALENUM.EMODE.ELME_BACKWARDATION)))
            {
                blnInitialiseLMEScripmaster = true;
            }

            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.ELME), (short)(CTERMINALENUM.EMODE.ELME_SETTLEMENTPRICE)))
            {
                blnInitialiseLMEScripmaster = true;
            }
            return 0;
        }
        #endregion

        #region InitializeGlobalFileInfo()
        /// <summary>
        /// Loads the commodity catalog master and then the international contributor master with no
        /// privilege check, so both run for every user who reaches this call. A failed step returns
        /// -1 at once, so the contributor master is never tried when the catalog fails. The start
        /// and end of each step go to the success log at level 1, tagged with the current thread's
        /// name.
        /// </summary>
        private short InitializeGlobalFileInfo()
        {
            // GlobalCommodities CommodityCatalog
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseFileInfo:InitializeOtherMastersInfo()", "Initialize CommodityCatalogMaster FileInfo Start Thread : " + Thread.CurrentThread.Name, 1);

            if (-1 == m_objGlobalDataInfo.InitializeCommodityCatalogMasterFileInfo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeGlobalFileInfo()", "InitializeCommodityCatalogMasterFileInfo() Failed .");
                // Returning here means the contributor step below is never reached, and the start
                // entry above gets no matching end entry in the log.
                return -1;
            }

            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseFileInfo:InitializeOtherMastersInfo()", "  InitializeCommodityCatalogMasterFileInfo() Start Ends : " + Thread.CurrentThread.Name, 1);

            // TP Contributors  First contributor if multiple Contributors are allowed
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseFileInfo:InitializeOtherMastersInfo()", " Initialize InitializeIntlContributorFileInfo() Start Thread : " + Thread.CurrentThread.Name, 1);

            // Runs only after the catalog master loaded, so the two steps always run in this
            // order.
            if (-1 == m_objGlobalDataInfo.InitializeIntlContributorFileInfo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeGlobalFileInfo()", "InitializeIntlContributorFileInfo() Failed .");
                return -1;
            }

            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseFileInfo:InitializeOtherMastersInfo()", " Initialize InitializeIntlContributorFileInfo() Ends Thread : " + Thread.CurrentThread.Name, 1);

            return 0;
        }
        #endregion

        #region InitialiseIntlForexFileInfo()
        /// <summary>
        /// Handles the forward and spot masters independently, under two modes of the international
        /// contributor. Each failure is logged, and the method still returns 0.
        /// </summary>
        private short InitialiseIntlForexFileInfo()
        {
            //INTL FOREX FORWARD
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.EINTL), (short)(CTERMINALENUM.EMODE.EREALTIME_FORWARD)))
            {
                if (-1 == m_objIntlFOREXDataInfo.InitialiseIntlForexFwdScripMasterFileInfo("IntlFOREXFwdScripMaster.dat"))	//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialseIntlForexFileInfo()", "Initialize INTL FOREX  ScripMaster File Info Failed .");
                }
            }

            //INTL FOREX SPOT
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.EINTL), (short)(CTERMINALENUM.EMODE.EREALTIME_SPOT)))
            {
                // A user may hold spot without forward or the other way round. Each block depends
                // only on its own mode.
                if (-1 == m_objIntlFOREXDataInfo.InitialiseIntlForexSpotScripMasterFileInfo("IntlFOREXSpotScripMaster.dat"))	//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialseIntlForexFileInfo()", "Initialize INTL FOREX  ScripMaster File Info Failed .");
                }

                // Called whenever the spot right is held, even if the spot scrip master above
                // failed to load.
                if (-1 == InitializeIntlForexSpotOtherInfo())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeIntlForexSpotOtherInfo()", "Initialize INTL FOREX Other Info Failed .");
                }
            }
            return 0;
        }
        #endregion

        #region InitializePRECIOUSMETALInfo()
        /// <summary>
        /// Loads the precious metal master and publishes its symbol list. A failed master load
        /// returns -1 before the list is built, so CUIFunctions receives no symbols in that case.
        /// </summary>
        private short InitializePRECIOUSMETALInfo()
        {
            // PRECIOUS METAL
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.EPRECIOUSMETAL), (short)(CTERMINALENUM.EMODE.EREALTIME)))
            {
                if (-1 == m_objPRECIOUSMETALDataInfo.InitialisePreciousMetalMasterFileInfo("PreciousMetalScripMaster.dat"))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializePRECIOUSMETALInfo()", "InitialisePreciousMetalMasterFileInfo() Failed.", 11);
                    return -1;
                }
                // The metals' symbols, the list the international spot market report offers (CUIFunctions.GetSymbolMasterInfo).
                ArrayList l_objPreciousMetalSymbols = new ArrayList();
                // Fills the new list through its ref argument, then the filled list goes to the
                // static setter on the next line.
                m_objPRECIOUSMETALDataInfo.GetPreciousMetalSymbol(ref l_objPreciousMetalSymbols);
                CUIFunctions.SetSymbolMasterInfo(l_objPreciousMetalSymbols);
            }
            return 0;
        }
        #endregion

        #region InitializeTPContributorInfo()
        /// <summary>
        /// Walks six modes of the TP contributor in a fixed order: spot, forward, cross currency,
        /// MIOIS, MIFOR and TDR. Each allowed mode loads its own scrip master, and the first failed
        /// load returns -1 and skips every later mode. For example, with spot and forward allowed
        /// and the forward file failing, the spot data is already loaded when the method returns
        /// -1, and cross currency and the later modes are never tried.
        /// </summary>
        private short InitializeTPContributorInfo()
        {
            //TPContributor SPOT
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.ETPCONTRIBUTOR), (short)(CTERMINALENUM.EMODE.EREALTIME_SPOT)))
            {
                if (-1 == m_objTPContributorsDataInfo.InitialiseTPContributorsSpotScripMasterFileInfo("TPContributorsSpotScripMaster.dat"))	//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeTPContributorInfo()", "InitialiseTPContributorsScripMasterFileInfo() Failed.", 14);
                    return -1;
                }

                // The spot and forward branches share one follow-up method and tell it which
                // product was loaded through TPPRODUCTTYPES. A failure here is only logged, unlike
                // a failed scrip master load.
                if (-1 == InitializeTPContributorSpotOtherInfo((short)TPPRODUCTTYPES.SPOT))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeTPContributorSpotOtherInfo()", "Initialize TP Contributor Other Info Failed .");
                }
            }

            //TPContributor FORWARD
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.ETPCONTRIBUTOR), (short)(CTERMINALENUM.EMODE.EREALTIME_FORWARD)))
            {
                if (-1 == m_objTPContributorsDataInfo.InitialiseTPContributorsFWDScripMasterFileInfo("TPContributorsFWDScripMaster.dat"))	//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeTPContributorInfo()", "InitialiseTPContributorsScripMasterFileInfo() Failed.", 14);
                    return -1;
                }

                // Calls the same helper as the spot branch, now with FORWARD. It runs only after
                // the forward scrip master has loaded.
                if (-1 == InitializeTPContributorSpotOtherInfo((short)TPPRODUCTTYPES.FORWARD))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeTPContributorSpotOtherInfo()", "Initialize TP Contributor Other Info Failed .");
                }
            }

            //TPContributor CROSSCURRENCY
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.ETPCONTRIBUTOR), (short)(CTERMINALENUM.EMODE.EREALTIME_CROSSCURRENCY)))
            {
                // The cross currency, MIOIS, MIFOR and TDR modes load only a scrip master, with no
                // follow-up call.
                if (-1 == m_objTPContributorsDataInfo.InitialiseTPContributorsCrossCurrencyScripMasterFileInfo("TPContributorsCrossCurrencyScripMaster.dat"))	//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeTPContributorInfo()", "InitialiseTPContributorsScripMasterFileInfo() Failed.", 14);
                    return -1;
                }
            }

            // TPContributor MIOIS
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.ETPCONTRIBUTOR), (short)(CTERMINALENUM.EMODE.EREALTIME_MIOIS)))
            {
                if (-1 == m_objTPContributorsDataInfo.InitialiseTPContributorsFOREXMIOISScripMasterFileInfo("TPContributorsMioisScripMaster.dat"))	//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeTPContributorInfo()", "InitialiseTPContributorsScripMasterFileInfo() Failed.", 14);
                    return -1;
                }
            }

            // TPContributor MIFOR
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.ETPCONTRIBUTOR), (short)(CTERMINALENUM.EMODE.EREALTIME_MIFOR)))
            {
                if (-1 == m_objTPContributorsDataInfo.InitialiseTPContributorsFOREXMIFORScripMasterFileInfo("TPContributorsMiforScripMaster.dat"))	//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeTPContributorInfo()", "InitialiseTPContributorsFOREXMIFORScripMasterFileInfo() Failed.", 14);
                    return -1;
                }
            }

            // TPContributor TDR
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.ETPCONTRIBUTOR), (short)(CTERMINALENUM.EMODE.EREALTIME_TDRDATA)))
            {
                if (-1 == m_objTPContributorsDataInfo.InitialiseTPContributorsFOREXTDRScripMasterFileInfo("TPContributorsTDRScripMaster.dat"))	//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeTPContributorInfo()", "InitialiseTPContributorsFOREXTDRScripMasterFileInfo() Failed.", 14);
                    return -1;
                }
            }
            return 0;
        }
        #endregion

        #region InitialiseTullettFileInfo
        private short InitialiseTullettFileInfo()
        {
            return 0;
        }
        #endregion

        #region InitialiseGlobalIndicesFileInfo
        /// <summary>
        /// Builds the global indices master from the user's per-index privilege hash rather than a
        /// single yes/no check. The privilege hash is fetched first, the scrip master file is read
        /// into a linked list, and both go to the loader in synchronous mode. Any failing step
        /// returns -1 at once.
        /// </summary>
        private short InitialiseGlobalIndicesFileInfo()
        {
            // GLOBALINDICES

            CLINKLIST objScripMasterLinkList = new CLINKLIST();
            // Filled through ref by GetGlobalIndicesPrivilegeHash, then passed to the loader
            // together with the scrip list.
            Hashtable objHashTable = new Hashtable();


            // Get user privileges hash table
            if (-1 == m_objUserPrivilegesInfo.GetGlobalIndicesPrivilegeHash((short)(CTERMINALENUM.ECONTRIBUTORNAME.EGLOBALINDICES), ref objHashTable))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseGlobalIndicesFileInfo()", "GetGlobalIndicesPrivilegeHash() Failed.");
                return -1;
            }

            // Get lorvadex master info
            if (-1 == m_objGlobalIndicesDataInfo.GetGlobalIndicesScripMasterFileInfo(CGLOBALINDICESENUM.GLOBALINDICES_SCRIPMASTER_FILE_NAME, ref objScripMasterLinkList))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseGlobalIndicesFileInfo()", "GetGlobalIndicesScripMasterFileInfo() Failed.");
                return -1;
            }

            // Needs both the privilege hash and the list read above, so it runs only after the two
            // earlier calls succeeded.
            if (-1 == m_objGlobalIndicesDataInfo.LoadGlobalIndicesScripMasterFileInfo(objScripMasterLinkList, objHashTable, (short)TransferType.SYNC))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, " InitialiseGlobalIndicesFileInfo()", " LoadGlobalIndicesScripMasterFileInfo() Failed.");
                return -1;
            }

            // Clears the list's nodes after the loader has taken it in. This line runs only when
            // all three calls returned something other than -1.
            objScripMasterLinkList.DeleteAllNodes();
            return 0;
        }
        #endregion

        #region InitialiseSGXFileInfo()
        /// <summary>
        /// Loads the SGX scrip master behind the SGX real-time right and returns -1 if that load
        /// fails.
        /// </summary>
        private short InitialiseSGXFileInfo()
        {
            // SGXFAO
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.ESGX), (short)(CTERMINALENUM.EMODE.EREALTIME)))
            {
                if (-1 == m_objSGXDataInfo.InitialiseSGXScripMasterFileInfo("SGXFAOScripMaster.dat"))	//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseSGXFileInfo()", "Initialize SGX  ScripMaster File Info Failed .");
                    return -1;
                }
            }
            return 0;
        }
        #endregion

        #region InitialiseICEFileInfo()
        /// <summary>
        /// Four ICE modes each load their own file, checked in this order: U.S. futures, commodity,
        /// Europe futures and Europe commodity. The first failure returns -1, leaving the later
        /// masters unloaded while the earlier ones stay loaded.
        /// </summary>
        private short InitialiseICEFileInfo()
        {
            // ICE U.S.
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.EICEX), (short)(CTERMINALENUM.EMODE.EREALTIME)))
            {
                if (-1 == m_objICEDataInfo.InitialiseICEFAOScripMasterFileInfo("ICEFuturesScripMaster.dat"))	//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseICEFAOFileInfo()", "Initialize ICE  ScripMaster File Info Failed .");
                    return -1;
                }
            }
            // ICE Commodity
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.EICEX), (short)(CTERMINALENUM.EMODE.EREALTIME_COMMODITY)))
            {
                if (-1 == m_objICEDataInfo.InitialiseICECommodityScripMasterFileInfo("ICEFuturesCommodityScripMaster.dat"))	//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseICEFAOFileInfo()", "Initialize ICE  ScripMaster File Info Failed .");
                    return -1;
                }
            }

            // ICE EUROPE FUTURES
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.EICEX), (short)(CTERMINALENUM.EMODE.EREALTIME_ICEEUROPE)))
            {
                if (-1 == m_objICEDataInfo.InitialiseICEEUROPEFAOScripMasterFileInfo("ICEFuturesEURScripMaster.dat"))	//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseICEEUROPEFAOScripMasterFileInfo()", "Initialize ICE EUROPE FAO ScripMaster File Info Failed .");
                    return -1;
                }
            }
            // ICE EUROPE COMMODITY
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.EICEX), (short)(CTERMINALENUM.EMODE.EREALTIME_ICEEUROPECOMMODITY)))
            {
                if (-1 == m_objICEDataInfo.InitialiseICEEUROPECommodityScripMasterFileInfo("ICECommodityEURScripMaster.dat"))	//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseICEEUROPECommodityScripMasterFileInfo()", "Initialize ICE EUROPE Commodity ScripMaster File Info Failed .");
                    return -1;
                }
            }


            return 0;
        }
        #endregion

        #region InitializeNMCEFileInfo()
        private short InitializeNMCEFileInfo()
        {
            return 0;
        }
        #endregion

        #region InitialiseCBOTFileInfo()
        /// <summary>
        /// The FX index master is gated on the REAL_COMMODITY mode and the commodity master on the
        /// COMMODITY mode. A failure in the first returns before the second is tried.
        /// </summary>
        private short InitialiseCBOTFileInfo()
        {
            // CBOT FXIDX
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.ECBOT), (short)(CTERMINALENUM.EMODE.EREALTIME_REAL_COMMODITY)))
            {

                if (-1 == m_objCBOTDataInfo.InitialiseCBOTFXIDXScripMasterFileInfo("CBOTFXIDXScripMaster.dat"))	//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseCBOTFileInfo()", "Initialize CBOT FXIDX ScripMaster File Info Failed .");
                    return -1;
                }
            }
            // cbot commodity
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.ECBOT), (short)(CTERMINALENUM.EMODE.EREALTIME_COMMODITY)))
            {
                if (-1 == m_objCBOTDataInfo.InitialiseCBOTCommodityScripMasterFileInfo("CBOTCommodityScripMaster.dat"))	//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseCBOTFileInfo()", "Initialize CBOT Commodity ScripMaster File Info Failed .");
                    return -1;
                }
            }
            return 0;
        }
        #endregion

        #region InitialiseCMEFileInfo()
        /// <summary>
        /// Loads the CUR FAO and CUR IRD masters, each under its own CME mode, with the same
        /// stop-at-first-failure rule as the other multi-mode loaders.
        /// </summary>
        private short InitialiseCMEFileInfo()
        {
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.ECME), (short)(CTERMINALENUM.EMODE.EREALTIME_CURFAO)))
            {
                if (-1 == m_objCMEDataInfo.InitialiseCMECURFAOScripMasterFileInfo("CMECURFAOScripMaster.dat"))	//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseCMEFileInfo()", "Initialize CME CUR FAO ScripMaster File Info Failed .");
                    return -1;
                }
            }

            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.ECME), (short)(CTERMINALENUM.EMODE.EREALTIME_CUR_IRD)))
            {
                if (-1 == m_objCMEDataInfo.InitializeCMECURIRDScripMasterFileInfo("CMECURIRDScripMaster.dat"))	//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseCMEFileInfo()", "Initialize CME CUR IRD ScripMaster File Info Failed .");
                    return -1;
                }
            }

            return 0;
        }
        #endregion

        #region InitialiseBURSAMALAYSIAFileInfo()
        /// <summary>
        /// Loads four Bursa Malaysia masters, each behind its own mode, in this order: commodity
        /// FAO, commodity spread, financial FAO and financial spread. The first failure returns -1
        /// and skips the remaining masters.
        /// </summary>
        private short InitialiseBURSAMALAYSIAFileInfo()
        {
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.EBURSAMALAYSIA), (short)(CTERMINALENUM.EMODE.EREALTIME_COMMODITY_FAO)))
            {
                if (-1 == m_objBURSAMALAYSIADataInfo.InitialiseBURSAMALAYSIACommodityFAOScripMasterFileInfo("BURSAMALAYSIACommodityFAOScripMaster.dat"))	//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseBURSAMALAYSIAFileInfo()", "Initialize BURSAMALAYSIA COMMODITY FAO ScripMaster File Info Failed .");
                    return -1;
                }
            }

            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.EBURSAMALAYSIA), (short)(CTERMINALENUM.EMODE.EREALTIME_COMMODITY_SPREAD)))
            {
                if (-1 == m_objBURSAMALAYSIADataInfo.InitialiseBURSAMALAYSIACommoditySPREADScripMasterFileInfo("BURSAMALAYSIACommoditySPREADScripMaster.dat"))	//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseBURSAMALAYSIAFileInfo()", "Initialize BURSAMALAYSIA COMMODITY SPREAD ScripMaster File Info Failed .");
                    return -1;
                }
            }

            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.EBURSAMALAYSIA), (short)(CTERMINALENUM.EMODE.EREALTIME_FINANCIAL_FAO)))
            {
                if (-1 == m_objBURSAMALAYSIADataInfo.InitialiseBURSAMALAYSIAFINANCIALFAOScripMasterFileInfo("BURSAMALAYSIAFinancialFAOScripMaster.dat"))	//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseBURSAMALAYSIAFileInfo()", "Initialize BURSAMALAYSIA FINANCIAL FAO ScripMaster File Info Failed .");
                    return -1;
                }
            }

            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.EBURSAMALAYSIA), (short)(CTERMINALENUM.EMODE.EREALTIME_FINANCIAL_SPREAD)))
            {
                if (-1 == m_objBURSAMALAYSIADataInfo.InitialiseBURSAMALAYSIAFINANCIALSPREADScripMasterFileInfo("BURSAMALAYSIAFinancialSPREADScripMaster.dat"))	//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseBURSAMALAYSIAFileInfo()", "Initialize BURSAMALAYSIA FINANCIAL SPREAD ScripMaster File Info Failed .");
                    return -1;
                }
            }

            return 0;
        }
        #endregion

        #region InitialiseLIFFEFileInfo()
        private short InitialiseLIFFEFileInfo()
        {
            return 0;
        }
        #endregion

        #region InitialiseSMXFileInfo()
        /// <summary>
        /// Loads the SMX scrip master behind the SMX real-time right and returns -1 if that load
        /// fails.
        /// </summary>
        private short InitialiseSMXFileInfo()
        {
            // SMXFAO
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.ESMX), (short)(CTERMINALENUM.EMODE.EREALTIME)))
            {
                if (-1 == m_objSMXDataInfo.InitialiseSMXScripMasterFileInfo("SMXFAOScripMaster.dat"))	//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseSMXFileInfo()", "Initialize SMX FAO ScripMaster File Info Failed .");
                    return -1;
                }
            }
            return 0;
        }
        #endregion

        #region InitialiseDGCXFileInfo()
        /// <summary>
        /// Loads the DGCX scrip master behind the DGCX real-time right and returns -1 if that load
        /// fails.
        /// </summary>
        private short InitialiseDGCXFileInfo()
        {
            // DGCX FAO
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.EDGCX), (short)(CTERMINALENUM.EMODE.EREALTIME)))
            {
                if (-1 == m_objDGCXDataInfo.InitialiseDGCXFAOScripMasterFileInfo("DGCXFAOScripMaster.dat"))	//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseDGCXFAOScripMasterFileInfo()", "Initialize DGCX FAO ScripMaster File Info Failed .");
                    return -1;
                }
            }
            return 0;
        }
        #endregion

        #region InitialiseGBOTFileInfo()
        /// <summary>
        /// Loads the GBOT scrip master and then its index master, both behind the real-time right.
        /// The index master is tried only after the scrip master loaded, because a failed scrip
        /// load returns -1 first. Both loads happen inside the privilege block, so the flag is true
        /// whenever the index condition is evaluated.
        /// </summary>
        private short InitialiseGBOTFileInfo()
        {
            /* GBOT */
            bool blnGBOTScripmasterFound = false;
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.EGBOT), (short)(CTERMINALENUM.EMODE.EREALTIME)))
            {
                blnGBOTScripmasterFound = true;
                if (-1 == m_objGBOTDataInfo.InitialiseGBOTScripMasterFileInfo("GBOTFAOScripMaster.dat"))//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseGBOTFAOScripMasterFileInfo()", "Initialize GBOT FAO ScripMaster File Info Failed .");
                    return -1;
                }

                if ((blnGBOTScripmasterFound) && -1 == m_objGBOTDataInfo.InitialiseGBOTIndexMasterFileInfo("GBOTIndexMaster.dat"))//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseMCXFileInfo()", "Initialize GBOT  IndexMaster File Info Failed .");
                    return -1;

                }
            }
            return 0;
        }
        #endregion

        #region InitialiseBFXFileInfo()
        /// <summary>
        /// Follows the same two-step pattern as the GBOT loader: scrip master, then index master,
        /// both inside the BFX real-time block. A failure at either step returns -1.
        /// </summary>
        private short InitialiseBFXFileInfo()
        {
            bool blnBFXScripmasterFound = false;
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.EBFX), (short)(CTERMINALENUM.EMODE.EREALTIME)))
            {
                blnBFXScripmasterFound = true;
                if (-1 == m_objBFXDataInfo.InitialiseBFXScripMasterFileInfo("BFXFAOScripMaster.dat"))//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseBFXScripMasterFileInfo()", "Initialize BFX FAO ScripMaster File Info Failed .");
                    return -1;
                }
                if ((blnBFXScripmasterFound) && -1 == m_objBFXDataInfo.InitialiseBFXIndexMasterFileInfo("BFXIndexMaster.dat"))//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseBFXIndexMasterFileInfo()", "Initialize BFX  IndexMaster File Info Failed .");
                    return -1;

                }
            }
            return 0;
        }
        #endregion

        #region InitialiseECONDayFileInfo()
        /// <summary>
        /// Loads the world economic-indicator master when the user holds the world mode of the
        /// ECOIND contributor. A failure returns -1.
        /// </summary>
        private short InitialiseECONDayFileInfo()
        {
            // ECONIND

            // all countries of Econ Feed
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)(CTERMINALENUM.ECONTRIBUTORNAME.EECOIND), (short)(CTERMINALENUM.EMODE.EREALTIME_WORLD)))
            {
                if (-1 == m_objECOINDDataInfo.InitialiseECOINDWorldScripMasterFileInfo("ECOINDWorldScripMaster.dat"))	//dat file only
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseECONDayFileInfo()", "Initialize ECOIND WORLD  ScripMaster File Info Failed .");
                    return -1;
                }
            }
            return 0;
        }
        #endregion
        #region InitialiseDCEFAOFileInfo()
        /// <summary>
        /// Loads the DCE master without any privilege check, so it runs for every user whenever
        /// this method is called. A failed load returns -1.
        /// </summary>
        private short InitialiseDCEFAOFileInfo()
        {
            // DCEFAO
            if (-1 == m_objDCEDataInfo.InitialiseDCEScripMasterFileInfo("DCEFAOScripMaster.dat"))	//dat file only
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseECONDayFileInfo()", "Initialize DCE FAO  ScripMaster File Info Failed .");
                return -1;
            }
            return 0;
        }
        #endregion
    }
}
