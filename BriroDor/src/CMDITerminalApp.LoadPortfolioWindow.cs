/*
 * Opens the portfolio search window as a modal dialog from the main terminal form, creating it
 * only when none is held in m_objfrmPortfolio and otherwise just bringing the held one to the
 * front. Before creating anything it requires the application to be marked initialised, and it
 * reports failure through an Int16 status and an info-level log entry. A new window is built from
 * the stored logon response plus the caller's profile name, check flag and view type. It is then
 * wired to this class's handler methods through dozens of events, so the window can ask the main
 * form for lookup data while it is open. The "Alerts" view type gets a handler set with the
 * alert-processing and integrity-check events, and every other view gets the apply-process event
 * instead.
 */
using System;
using System.Windows.Forms;
using System.Configuration.Install;


using TickerPlant_Common;
using TickerPlant_TPContributors;
using TickerPlant_NSE;
using TickerPlant_GlobalIndices;
using TickerPlant_BSE;
using TickerPlant_Global;

using TickerPlant_AgriWatch;

using TickerPlant_DowJonesNews;
using TickerPlant_TPContentsNews;
using TickerPlant_NorviNor;

using TickerPlant_CMOTSNews;
using TickerPlant_ICE;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_CBOT;
using TickerPlant_BFX;
using TickerPlant_NCDEX;

using TickerPlant_MCX;
using TickerPlant_MCX_SE;

using TickerPlant_Tullett;
using TickerPlant_MoneyMarket;
using TickerPlant_CCIL;


using TickerPlant_FBIL;
using TickerPlant_FIMMDA;
using TickerPlant_NCX;

using TickerPlant_COMEX;
using TickerPlant_NYMEX;

using TickerPlant_BSEINX;

using TickerPlant_LME;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_BSECOM;
using TickerPlant_NSECOM;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;


using TickerPlant_INTL_FOREX;

using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;


using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;

using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_NSEL;
using TorveZo;
using TickerPlant_UI;
using TordaVia;
using NorviNor;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region "..... Function to Load Portfolio Window .... "
        /// <summary>
        /// Returns ERROR when the application is not initialised, otherwise OK. OK comes back both
        /// after a new window's modal session ends and after merely focusing an existing one, so a
        /// caller cannot tell these two outcomes apart from the result. f_nCheck is only passed on
        /// to the window's constructor. f_strViewType goes to the constructor and also selects
        /// which events are wired below.
        /// </summary>
        private Int16 LoadPortfolio(String f_strProfileName, Int16 f_nCheck, string f_strViewType)
        {


            // Only the FALSE value is rejected here; any other value of m_nAppInitialised lets the
            // window be created and shown.
            if (m_nAppInitialised == (Int16)FUTIL_WIN32_CONSTANTS.FALSE)
            {
                // The failure is logged at the info option level, and the method returns without
                // touching m_objfrmPortfolio, so a later call made after initialisation can still
                // create the window.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " LoadPortfolio()", " Application is not initialised.", (short)(CErrorLog.ERRORLOG_OPTIONS.eOPTION_INFO));
                return (Int16)FUTIL_WIN32_CONSTANTS.ERROR;
            }


            // The field doubles as the single-instance check: while it references a form, no
            // second portfolio window is created and the arguments of this call are not applied to
            // anything.
            if (m_objfrmPortfolio == null)
            {
                // The constructor gets the logon response held by the main form together with all
                // three arguments of this call.
                m_objfrmPortfolio = new CfrmPortfolioSearch(m_stInfoFeedUserLogOnResponse, f_strProfileName, f_nCheck, f_strViewType);

                if (m_objfrmPortfolio == null)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " LoadPortfolio()", " m_objfrmPortfolio is Null.", (short)(CErrorLog.ERRORLOG_OPTIONS.eOPTION_INFO));
                    return (Int16)FUTIL_WIN32_CONSTANTS.ERROR;
                }

                // The same profile name that went to the constructor is also assigned through the
                // PortfolioName property before any event is wired.
                m_objfrmPortfolio.PortfolioName = f_strProfileName;

                // The comparison is exact and case-sensitive, so values such as "alerts" or "
                // Alerts" fall through to the general branch and get the apply-process wiring
                // instead of the alert events.
                if (f_strViewType == "Alerts")
                {
                    // Each subscription uses +=, and this wiring runs only on the path that has
                    // just created the window, so each handler listed here is attached once per
                    // window instance. FormClosed and the profile search, profile data and
                    // portfolio process handlers that follow are common to both branches.
                    m_objfrmPortfolio.FormClosed += new FormClosedEventHandler(m_objfrmPortfolio_FormClosed);
                    m_objfrmPortfolio.m_eventProfileSearch += new CfrmPortfolioSearch.m_objProfileSearch(m_objfrmPortfolio_m_eventProfileSearch);
                    m_objfrmPortfolio.m_objEventGetProfileData += new CfrmPortfolioSearch.m_objGetProfileData(m_objfrmPortfolio_m_objEventGetProfileData);
                    m_objfrmPortfolio.m_eventPortfolioProcess += new CfrmPortfolioSearch.m_objEventPortfolioProcess(m_objfrmPortfolio_m_eventPortfolioProcess);
                    m_objfrmPortfolio.m_eventProcessMenutItemWindow += new CfrmPortfolioSearch.m_objProcessMenuItemWindow(m_objfrmPortfolio_m_eventProcessMenutItemWindow);
                    m_objfrmPortfolio.m_eventGetTimeStamp += new CfrmPortfolioSearch.m_objGetTimeStamp(m_objfrmPortfolio_m_eventGetTimeStamp);
                    m_objfrmPortfolio.m_eventGetExpiry += new CfrmPortfolioSearch.m_objGetExpiry(m_objfrmPortfolio_m_eventGetExpiry);
                    // The picture-change and z-order notifications are routed to the main form's
                    // z-order methods; the general branch attaches the same two methods.
                    m_objfrmPortfolio.OnUIPictureChangeEvent += new CfrmPortfolioSearch.UIPictureChange(AddOrUpdateMdiChildrenZOrderHash);
                    m_objfrmPortfolio.MDIChildrenZOrderChangeEvent += new CfrmPortfolioSearch.MDIChildrenZOrderChange(GeneralWindow_MDIChildrenZOrderChangeEvent);
                    // These four alert events, along with the integrity check further down, are
                    // subscribed only in this branch. The general branch never attaches them, so
                    // only an alert-mode window has these requests answered by the main form.
                    m_objfrmPortfolio.m_eventProcessAlerts += new CfrmPortfolioSearch.m_objProcessAlerts(m_objfrmPortfolio_m_eventProcessAlerts);
                    m_objfrmPortfolio.m_eventProcessAlertProfile += new CfrmPortfolioSearch.m_objProcessAlertProfile(m_objfrmPortfolio_m_eventProcessAlertProfile);
                    m_objfrmPortfolio.m_eventProcessRecordData += new CfrmPortfolioSearch.m_objProcessRecordData(m_objfrmPortfolio_m_eventProcessRecordData);
                    m_objfrmPortfolio.m_eventWriteAlertData += new CfrmPortfolioSearch.m_objWriteAlertData(m_objfrmPortfolio_m_eventWriteAlertData);

                    // From here the lookup events for names, master records, group series and
                    // index names form the same set the general branch wires, in a slightly
                    // different order. Both lists must be kept in step, because a lookup left out
                    // of one branch has no handler from this method for that view type.
                    m_objfrmPortfolio.m_eventGetGarnoTecNames += new CfrmPortfolioSearch.m_objGetGarnoTecNames(m_objfrmPortfolio_m_eventGetGarnoTecNames);
                    m_objfrmPortfolio.m_eventGetGarnoTecMasterRecord += new CfrmPortfolioSearch.m_objGetGarnoTecMasterRecord(m_objfrmPortfolio_m_eventGetGarnoTecMasterRecord);

                    m_objfrmPortfolio.m_eventGetNSEEQIndexMasterRecord += new CfrmPortfolioSearch.m_objGetNSEEQIndexMasterRecord(m_objfrmPortfolio_m_eventGetNSEEQIndexMasterRecord);

                    m_objfrmPortfolio.m_eventGetMCXSEEQIndexMasterRecord += new CfrmPortfolioSearch.m_objGetMCXSEEQIndexMasterRecord(m_objfrmPortfolio_m_eventGetMCXSEEQIndexMasterRecord);

                    m_objfrmPortfolio.m_eventGetSectorName += new CfrmPortfolioSearch.m_objGetSectorName(m_objfrmPortfolio_m_eventGetSectorName);
                    m_objfrmPortfolio.m_eventGetSymbol += new CfrmPortfolioSearch.m_objGetSymbol(m_objfrmPortfolio_m_eventGetSymbol);
                    m_objfrmPortfolio.m_eventGetSectorCode += new CfrmPortfolioSearch.m_objGetSectorCode(m_objfrmPortfolio_m_eventGetSectorCode);

                    m_objfrmPortfolio.m_eventGetBSEGroupSeries += new CfrmPortfolioSearch.m_objGetBSEGroupSeries(m_objfrmPortfolio_m_eventGetBSEGroupSeries);


                    m_objfrmPortfolio.m_eventGetNSEIndexNames += new CfrmPortfolioSearch.m_objGetNSEIndexNames(m_objfrmPortfolio_m_eventGetNSEIndexNames);

                    m_objfrmPortfolio.m_eventGetMCXSEIndexNames += new CfrmPortfolioSearch.m_objGetMCXSEIndexNames(m_objfrmPortfolio_m_eventGetMCXSEIndexNames);
                    m_objfrmPortfolio.m_eventGetNSEEQGroupSeries += new CfrmPortfolioSearch.m_objGetNSEEQGroupSeries(m_objfrmPortfolio_m_eventGetNSEEQGroupSeries);
                    m_objfrmPortfolio.m_eventGetMCXSEEQGroupSeries += new CfrmPortfolioSearch.m_objGetMCXSEEQGroupSeries(m_objfrmPortfolio_m_eventGetMCXSEEQGroupSeries);
                    m_objfrmPortfolio.m_eventGetMCXSEDEBTGroupSeries += new CfrmPortfolioSearch.m_objGetMCXSEDEBTGroupSeries(m_objfrmPortfolio_m_eventGetMCXSEDEBTGroupSeries);


                    m_objfrmPortfolio.m_eventGetFIMMDAIndexNames += new CfrmPortfolioSearch.m_objGetFIMMDAIndexNames(m_objfrmPortfolio_m_eventGetFIMMDAIndexNames);
                    m_objfrmPortfolio.m_eventGetFIMMDAIndexNameFTCode += new CfrmPortfolioSearch.m_objGetFIMMDAIndexNameFTCode(m_objfrmPortfolio_m_eventGetFIMMDAIndexNameFTCode);
                    m_objfrmPortfolio.m_eventGetFBILIndexNames += new CfrmPortfolioSearch.m_objGetFBILIndexNames(m_objfrmPortfolio_m_eventGetFBILIndexNames);
                    m_objfrmPortfolio.m_eventGetFBILIndexNameFTCode += new CfrmPortfolioSearch.m_objGetFBILIndexNameFTCode(m_objfrmPortfolio_m_eventGetFBILIndexNameFTCode);
                    // The CCIL symbol lookup is answered by f_objFrmMarketDepth_m_eventGetSymbol
                    // rather than by an m_objfrmPortfolio_ handler, so changing that method also
                    // changes what this window receives.
                    m_objfrmPortfolio.m_eventCCILGetSymbol += new CfrmPortfolioSearch.m_objCCILGetSymbol(f_objFrmMarketDepth_m_eventGetSymbol);
                    m_objfrmPortfolio.m_eventCCILGetSettlementType += new CfrmPortfolioSearch.m_objCCILGetSettlementType(EventCCILGetSettlementType);

                    m_objfrmPortfolio.m_eventGetInstrumentType += new CfrmPortfolioSearch.m_objGlobalIndicesGetInstrumentType(m_objfrmPortfolio_m_eventGetInstrumentType);

                    // The integrity-check event is attached only for the alert view; the general
                    // branch has no matching line.
                    m_objfrmPortfolio.m_eventCheckIntegrity += new CfrmPortfolioSearch.m_objCheckIntegrity(m_objfrmPortfolio_m_eventCheckIntegrity);

                    m_objfrmPortfolio.m_eventIssuerList += new CfrmPortfolioSearch.m_objIssuerList(m_objfrmPortfolio_m_eventIssuerList);
                    m_objfrmPortfolio.m_eventIssuerTypeList += new CfrmPortfolioSearch.m_objIssuerTypeList(m_objfrmPortfolio_m_eventIssuerTypeList);
                    m_objfrmPortfolio.m_eventGetIssuerTypeList += new CfrmPortfolioSearch.m_objGetIssuerTypeList(m_objfrmPortfolio_m_eventGetIssuerTypeList);

                    m_objfrmPortfolio.m_eventNSEDEBTInstrumentList += new CfrmPortfolioSearch.m_objNSEDEBTInstrumentList(m_objfrmPortfolio_m_eventNSEDEBTInstrumentList);
                    m_objfrmPortfolio.m_eventNSEDEBTIssuerList += new CfrmPortfolioSearch.m_objNSEDEBTIssuerList(m_objfrmPortfolio_m_eventNSEDEBTIssuerList);

                    m_objfrmPortfolio.m_eventIssuerDescList += new CfrmPortfolioSearch.m_objIssuerDescList(m_objfrmPortfolio_m_eventIssuerDescList);
                    m_objfrmPortfolio.m_eventGetIssuerDescList += new CfrmPortfolioSearch.m_objGetIssuerDescList(m_objfrmPortfolio_m_eventGetIssuerDescList);
                    m_objfrmPortfolio.m_eventGetGeneralFeedInstrumentName += new CfrmPortfolioSearch.m_objGeneralFeedInstrumentName(m_objfrmPortfolio_m_eventGetGeneralFeedInstrumentName);
                    m_objfrmPortfolio.m_eventGetFOREXInstrumentName += new CfrmPortfolioSearch.m_objFOREXInstrumentName(m_objfrmPortfolio_m_eventGetFOREXInstrumentName);

                    m_objfrmPortfolio.m_eventGetInsurancePolicyNames += new CfrmPortfolioSearch.m_objGetInsurancePloicyNames(m_objfrmPortfolio_m_eventGetInsurancePolicyNames);
                    m_objfrmPortfolio.m_eventGetInsuranceCompanyNames += new CfrmPortfolioSearch.m_objGetInsuranceCompanyNames(m_objfrmPortfolio_m_eventGetInsuranceCompanyNames);
                    m_objfrmPortfolio.m_eventGetMFSchemeNames += new CfrmPortfolioSearch.m_objGetMFSchemeNames(m_objfrmPortfolio_m_eventGetMFSchemeNames);
                    m_objfrmPortfolio.m_eventGetMFCompanyNames += new CfrmPortfolioSearch.m_objGetMFCompanyNames(m_objfrmPortfolio_m_eventGetMFCompanyNames);

                    m_objfrmPortfolio.m_eventGetTullettCountry += new CfrmPortfolioSearch.m_objGetTullettCountry(m_objfrmPortfolio_m_eventGetTullettCountry);

                    m_objfrmPortfolio.m_eventGetTullettInstrCodeDescr += new CfrmPortfolioSearch.m_objGetTullettInstrCodeDescr(m_objfrmPortfolio_m_eventGetTullettInstrCodeDescr);
                    m_objfrmPortfolio.m_eventGetTullettLongDescription += new CfrmPortfolioSearch.m_objGetTullettLongDescription(m_objfrmPortfolio_m_eventGetTullettLongDescription);
                    m_objfrmPortfolio.m_eventGetTullettProductCode += new CfrmPortfolioSearch.m_objGetTullettProductCode(m_objfrmPortfolio_m_eventGetTullettProductCode);

                    // The ECOIND country, indicator and frequency lookups use plain methods of the
                    // main form, such as GetECOINDCountry, rather than m_objfrmPortfolio_
                    // handlers. Only the event-name lookup in this group uses a portfolio-prefixed
                    // handler.
                    m_objfrmPortfolio.m_eventGetECOINDCountry += new CfrmPortfolioSearch.m_objGetECOINDCountry(GetECOINDCountry);
                    m_objfrmPortfolio.m_eventGetECOINDIndicator += new CfrmPortfolioSearch.m_objGetECOINDIndicator(GetECOINDIndicator);
                    m_objfrmPortfolio.m_eventGetFrequencyName += new CfrmPortfolioSearch.m_objGetFrequencyName(GetFrequencyName);
                    m_objfrmPortfolio.m_eventGetECOINDIndiaFrequencyName += new CfrmPortfolioSearch.m_objGetECOINDIndiaFrequencyName(GetECOINDIndiaFrequencyName);
                    m_objfrmPortfolio.m_eventGetECOINDEventName += new CfrmPortfolioSearch.m_objGetECOINDEventName(m_objfrmPortfolio_m_eventGetECOINDEventName);
                    
                    m_objfrmPortfolio.m_eventGetGeneralFeedCommodityInstrumentName += new CfrmPortfolioSearch.m_objGeneralFeedCommodityInstrumentName(m_objfrmPortfolio_m_eventGetGeneralFeedCommodityInstrumentName);
                    // Focus is requested and TopMost is set before the window is shown. Both
                    // happen while it is not yet visible.
                    m_objfrmPortfolio.Focus();
                    // TopMost keeps the dialog above other non-topmost windows, and nothing in
                    // this method resets it afterwards.
                    m_objfrmPortfolio.TopMost = true;

                    // ShowDialog blocks until the window closes, so LoadPortfolio does not return
                    // OK until then. Any event the window raises on the UI thread during that time
                    // runs its handler while this call is still on the stack.
                    m_objfrmPortfolio.ShowDialog();
                }
                else
                {
                    // General branch: this starts with the same closing, profile and process
                    // handlers as the alert branch and adds m_eventApplyProcess, which the alert
                    // branch does not attach.
                    m_objfrmPortfolio.FormClosed += new FormClosedEventHandler(m_objfrmPortfolio_FormClosed);
                    m_objfrmPortfolio.m_eventProfileSearch += new CfrmPortfolioSearch.m_objProfileSearch(m_objfrmPortfolio_m_eventProfileSearch);
                    m_objfrmPortfolio.m_objEventGetProfileData += new CfrmPortfolioSearch.m_objGetProfileData(m_objfrmPortfolio_m_objEventGetProfileData);
                    m_objfrmPortfolio.m_eventPortfolioProcess += new CfrmPortfolioSearch.m_objEventPortfolioProcess(m_objfrmPortfolio_m_eventPortfolioProcess);
                    // Apply-process is wired only for non-alert views, so an alert-mode window
                    // raising it would find no subscriber added by this method.
                    m_objfrmPortfolio.m_eventApplyProcess += new CfrmPortfolioSearch.m_objApplyProcess(m_objfrmPortfolio_m_eventApplyProcess);

                    m_objfrmPortfolio.m_eventProcessMenutItemWindow += new CfrmPortfolioSearch.m_objProcessMenuItemWindow(m_objfrmPortfolio_m_eventProcessMenutItemWindow);
                    m_objfrmPortfolio.m_eventGetTimeStamp += new CfrmPortfolioSearch.m_objGetTimeStamp(m_objfrmPortfolio_m_eventGetTimeStamp);
                    m_objfrmPortfolio.m_eventGetExpiry += new CfrmPortfolioSearch.m_objGetExpiry(m_objfrmPortfolio_m_eventGetExpiry);
                    m_objfrmPortfolio.OnUIPictureChangeEvent += new CfrmPortfolioSearch.UIPictureChange(AddOrUpdateMdiChildrenZOrderHash);
                    m_objfrmPortfolio.MDIChildrenZOrderChangeEvent += new CfrmPortfolioSearch.MDIChildrenZOrderChange(GeneralWindow_MDIChildrenZOrderChangeEvent);


                    m_objfrmPortfolio.m_eventGetGarnoTecNames += new CfrmPortfolioSearch.m_objGetGarnoTecNames(m_objfrmPortfolio_m_eventGetGarnoTecNames);
                    m_objfrmPortfolio.m_eventGetGarnoTecMasterRecord += new CfrmPortfolioSearch.m_objGetGarnoTecMasterRecord(m_objfrmPortfolio_m_eventGetGarnoTecMasterRecord);

                    m_objfrmPortfolio.m_eventGetNSEEQIndexMasterRecord += new CfrmPortfolioSearch.m_objGetNSEEQIndexMasterRecord(m_objfrmPortfolio_m_eventGetNSEEQIndexMasterRecord);

                    m_objfrmPortfolio.m_eventGetMCXSEEQIndexMasterRecord += new CfrmPortfolioSearch.m_objGetMCXSEEQIndexMasterRecord(m_objfrmPortfolio_m_eventGetMCXSEEQIndexMasterRecord);


                    m_objfrmPortfolio.m_eventGetSectorName += new CfrmPortfolioSearch.m_objGetSectorName(m_objfrmPortfolio_m_eventGetSectorName);
                    m_objfrmPortfolio.m_eventGetSymbol += new CfrmPortfolioSearch.m_objGetSymbol(m_objfrmPortfolio_m_eventGetSymbol);
                    m_objfrmPortfolio.m_eventGetSectorCode += new CfrmPortfolioSearch.m_objGetSectorCode(m_objfrmPortfolio_m_eventGetSectorCode);

                    m_objfrmPortfolio.m_eventGetBSEGroupSeries += new CfrmPortfolioSearch.m_objGetBSEGroupSeries(m_objfrmPortfolio_m_eventGetBSEGroupSeries);


                    m_objfrmPortfolio.m_eventGetNSEIndexNames += new CfrmPortfolioSearch.m_objGetNSEIndexNames(m_objfrmPortfolio_m_eventGetNSEIndexNames);

                    m_objfrmPortfolio.m_eventGetNSEEQGroupSeries += new CfrmPortfolioSearch.m_objGetNSEEQGroupSeries(m_objfrmPortfolio_m_eventGetNSEEQGroupSeries);
                    m_objfrmPortfolio.m_eventGetMCXSEEQGroupSeries += new CfrmPortfolioSearch.m_objGetMCXSEEQGroupSeries(m_objfrmPortfolio_m_eventGetMCXSEEQGroupSeries);
                    m_objfrmPortfolio.m_eventGetMCXSEDEBTGroupSeries += new CfrmPortfolioSearch.m_objGetMCXSEDEBTGroupSeries(m_objfrmPortfolio_m_eventGetMCXSEDEBTGroupSeries);


                      // The FIMMDA and FBIL index-name and code lookups match the alert branch one
                      // for one.
                      m_objfrmPortfolio.m_eventGetFIMMDAIndexNames += new CfrmPortfolioSearch.m_objGetFIMMDAIndexNames(m_objfrmPortfolio_m_eventGetFIMMDAIndexNames);
                      m_objfrmPortfolio.m_eventGetFIMMDAIndexNameFTCode += new CfrmPortfolioSearch.m_objGetFIMMDAIndexNameFTCode(m_objfrmPortfolio_m_eventGetFIMMDAIndexNameFTCode);
                      m_objfrmPortfolio.m_eventGetFBILIndexNames += new CfrmPortfolioSearch.m_objGetFBILIndexNames(m_objfrmPortfolio_m_eventGetFBILIndexNames);
                      m_objfrmPortfolio.m_eventGetFBILIndexNameFTCode += new CfrmPortfolioSearch.m_objGetFBILIndexNameFTCode(m_objfrmPortfolio_m_eventGetFBILIndexNameFTCode);
                    m_objfrmPortfolio.m_eventCCILGetSymbol += new CfrmPortfolioSearch.m_objCCILGetSymbol(f_objFrmMarketDepth_m_eventGetSymbol);
                    m_objfrmPortfolio.m_eventCCILGetSettlementType += new CfrmPortfolioSearch.m_objCCILGetSettlementType(EventCCILGetSettlementType);

                    m_objfrmPortfolio.m_eventGetInstrumentType += new CfrmPortfolioSearch.m_objGlobalIndicesGetInstrumentType(m_objfrmPortfolio_m_eventGetInstrumentType);

                    m_objfrmPortfolio.m_eventIssuerList += new CfrmPortfolioSearch.m_objIssuerList(m_objfrmPortfolio_m_eventIssuerList);
                    m_objfrmPortfolio.m_eventIssuerTypeList += new CfrmPortfolioSearch.m_objIssuerTypeList(m_objfrmPortfolio_m_eventIssuerTypeList);
                    m_objfrmPortfolio.m_eventGetIssuerTypeList += new CfrmPortfolioSearch.m_objGetIssuerTypeList(m_objfrmPortfolio_m_eventGetIssuerTypeList);

                    m_objfrmPortfolio.m_eventNSEDEBTInstrumentList += new CfrmPortfolioSearch.m_objNSEDEBTInstrumentList(m_objfrmPortfolio_m_eventNSEDEBTInstrumentList);
                    m_objfrmPortfolio.m_eventNSEDEBTIssuerList += new CfrmPortfolioSearch.m_objNSEDEBTIssuerList(m_objfrmPortfolio_m_eventNSEDEBTIssuerList);

                    m_objfrmPortfolio.m_eventIssuerDescList += new CfrmPortfolioSearch.m_objIssuerDescList(m_objfrmPortfolio_m_eventIssuerDescList);
                    m_objfrmPortfolio.m_eventGetIssuerDescList += new CfrmPortfolioSearch.m_objGetIssuerDescList(m_objfrmPortfolio_m_eventGetIssuerDescList);
                    m_objfrmPortfolio.m_eventGetGeneralFeedInstrumentName += new CfrmPortfolioSearch.m_objGeneralFeedInstrumentName(m_objfrmPortfolio_m_eventGetGeneralFeedInstrumentName);
                    m_objfrmPortfolio.m_eventGetFOREXInstrumentName += new CfrmPortfolioSearch.m_objFOREXInstrumentName(m_objfrmPortfolio_m_eventGetFOREXInstrumentName);

                    m_objfrmPortfolio.m_eventGetInsurancePolicyNames += new CfrmPortfolioSearch.m_objGetInsurancePloicyNames(m_objfrmPortfolio_m_eventGetInsurancePolicyNames);
                    m_objfrmPortfolio.m_eventGetInsuranceCompanyNames += new CfrmPortfolioSearch.m_objGetInsuranceCompanyNames(m_objfrmPortfolio_m_eventGetInsuranceCompanyNames);
                    m_objfrmPortfolio.m_eventGetMFSchemeNames += new CfrmPortfolioSearch.m_objGetMFSchemeNames(m_objfrmPortfolio_m_eventGetMFSchemeNames);
                    m_objfrmPortfolio.m_eventGetMFCompanyNames += new CfrmPortfolioSearch.m_objGetMFCompanyNames(m_objfrmPortfolio_m_eventGetMFCompanyNames);

                    m_objfrmPortfolio.m_eventGetTullettCountry += new CfrmPortfolioSearch.m_objGetTullettCountry(m_objfrmPortfolio_m_eventGetTullettCountry);

                    m_objfrmPortfolio.m_eventGetTullettInstrCodeDescr += new CfrmPortfolioSearch.m_objGetTullettInstrCodeDescr(m_objfrmPortfolio_m_eventGetTullettInstrCodeDescr);
                    m_objfrmPortfolio.m_eventGetTullettLongDescription += new CfrmPortfolioSearch.m_objGetTullettLongDescription(m_objfrmPortfolio_m_eventGetTullettLongDescription);
                    m_objfrmPortfolio.m_eventGetTullettProductCode += new CfrmPortfolioSearch.m_objGetTullettProductCode(m_objfrmPortfolio_m_eventGetTullettProductCode);

                    // The ECOIND group is attached in a different order than in the alert branch.
                    // Order has no effect here, since this method adds only one subscriber to each
                    // event.
                    m_objfrmPortfolio.m_eventGetECOINDCountry += new CfrmPortfolioSearch.m_objGetECOINDCountry(GetECOINDCountry);
                    m_objfrmPortfolio.m_eventGetFrequencyName += new CfrmPortfolioSearch.m_objGetFrequencyName(GetFrequencyName);
                    m_objfrmPortfolio.m_eventGetECOINDIndiaFrequencyName += new CfrmPortfolioSearch.m_objGetECOINDIndiaFrequencyName(GetECOINDIndiaFrequencyName);

                    m_objfrmPortfolio.m_eventGetECOINDIndicator += new CfrmPortfolioSearch.m_objGetECOINDIndicator(GetECOINDIndicator);
                    m_objfrmPortfolio.m_eventGetECOINDEventName += new CfrmPortfolioSearch.m_objGetECOINDEventName(m_objfrmPortfolio_m_eventGetECOINDEventName);

                    m_objfrmPortfolio.m_eventGetGeneralFeedCommodityInstrumentName += new CfrmPortfolioSearch.m_objGeneralFeedCommodityInstrumentName(m_objfrmPortfolio_m_eventGetGeneralFeedCommodityInstrumentName);
                    // The MCX-SE index-name lookup sits at the end of this list but near the NSE
                    // index names in the alert branch; both view types receive it.
                    m_objfrmPortfolio.m_eventGetMCXSEIndexNames += new CfrmPortfolioSearch.m_objGetMCXSEIndexNames(m_objfrmPortfolio_m_eventGetMCXSEIndexNames);
                    m_objfrmPortfolio.Focus();
                    m_objfrmPortfolio.TopMost = true;

                    // Same modal behaviour as the alert branch: the method waits here until the
                    // window closes, and only then falls through to return OK.
                    m_objfrmPortfolio.ShowDialog();
                }
            }
            else
            {
                // An existing window is only focused. It is not shown again, not made TopMost, and
                // receives neither the new profile name nor the new view type, so a call with
                // different arguments keeps whatever the window was created with.
                m_objfrmPortfolio.Focus();
            }
            // Reached either after a modal session ends or after refocusing an existing window;
            // both paths report OK.
            return (Int16)(FUTIL_WIN32_CONSTANTS.OK);
        }
        #endregion
    }
}
