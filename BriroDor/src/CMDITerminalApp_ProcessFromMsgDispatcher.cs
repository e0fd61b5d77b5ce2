using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Data;
using System.Runtime.InteropServices;
using System.Configuration;

//To Use LorvaDex_Common
using TickerPlant_Common;
//To Use LorvaDex_NSE
using TickerPlant_NSE;
//To Use LorvaDex_CCIL
using TickerPlant_CCIL;
//To Use LorvaDex_NCX
using TickerPlant_NCX;
//To Use LorvaDex_UI
using TickerPlant_UI;
//To Use LorvaDex_Global
using TickerPlant_Global;
//To Use LorvaDex_ICEX
using TickerPlant_ICEX;
//To Use LorvaDex_MCX
using TickerPlant_MCX;
//To Use LorvaDex_NCDEX
using TickerPlant_NCDEX;
//To Use LorvaDex_BSE
using TickerPlant_BSE;
//To Use LorvaDex_COMEX
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
//To use TP Contributors
using TickerPlant_TPContributors;

//To Use MCX-StockExchange
using TickerPlant_MCX_SE;

//To Use DowJonesNews
using TickerPlant_DowJonesNews;

//To Use BCast Helper
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
//To Use MoneyMarket
using TickerPlant_MoneyMarket;

using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
 
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;

using TickerPlant_NSEL;
using TorveZo;
using TordaVia;

using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;
using System.Collections.Specialized;
using System.Linq;


namespace BriroDor
{
    partial class CMDITerminalApp
    {
        /****************************************************************************/
        /* EnableDisableCorpInfo                                                    */
        /* Description :Enables/Disables Corp Info Menu base upon previlege of user */
        /* Arguments   :nothing                                                     */
        /* Return      :0 on Success and -1 on Failure                              */
        /****************************************************************************/
        private short EnableDisableCorpInfo()
        {
            // bBSEAnnouncements records whether any NSE CD record grants BSE announcements. The
            // three BSE announcement items are set from it after the loop, because each of them
            // needs both Visible and Enabled changed together.
            bool bBSEAnnouncements = false;

            // Every corporate-info item starts disabled, and the BSE announcement items start
            // hidden, so that only privileges in the current records can switch them back on.
            // Without this reset, an item enabled by an earlier call would stay enabled even when
            // the current records no longer grant it.
            this.m_MenuItemCorporateFundamental.Enabled = false;

            this.m_MenuItemCorporateInfo.Enabled = false;

            this.m_MenuItemInitialPublicOffer.Enabled = false;

            this.m_ToolStripNSEAnnouncementsMenuItem.Enabled = false;

            this.m_ToolStripBoardMeetingsMenuItem.Enabled = false;

            this.m_ToolStripMenuItemBulkDeals.Enabled = false;

            this.m_ToolStripMenuItemMFInvestments.Enabled = false;

            this.m_ToolStripFIIInvestmentsMenuItem.Enabled = false;

            this.m_ToolStripMenuItemDIITrading.Enabled = false;

            this.m_MenuItemCreditRatingToolStrip.Enabled = false;

            this.m_ToolStripFIIsDerivativeTradesMenuItem.Enabled = false;

            m_ToolStripMenuItemBSEAnnouncementOnline.Visible = false;

            m_ToolStripBSEAnnouncementsMenuItem.Visible = false;

            m_ToolStripMenuItemBSEAnnouncementReport.Visible = false;

            m_ToolStripMenuItemBookClosure.Enabled = false;

            // nInstrumentType is reassigned from the current record at the top of each iteration
            // and again inside the cases, so no value carries over from one record to the next.
            int nInstrumentType = 0;

            // The guard comes after the reset. On an uninitialised application the items therefore
            // end up disabled and -1 is returned, with the BSE announcement items already hidden
            // and every other item's Visible state left as it was.
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " EnableDisableMutualFund()   :", " Application is not initialised. ", (short)CErrorLog.S_LOG_ERROR);

                return -1;
            }

            // Only the first nNoOfRecord entries are read, and the array must hold at least that
            // many or indexing throws IndexOutOfRangeException. With zero records the loop does
            // nothing, so the items stay disabled and the synchronisation below hides them.
            tagInfoFeedSegmentAllowed[] SegmentAllowed = m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed;

            for (int i = 0; i < m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord; i++)
            {
                int nSegmentId = SegmentAllowed[i].SegmentId;

                nInstrumentType = SegmentAllowed[i].InstrumentType;

                // Results accumulate across records: each case only ever sets an item to true, so
                // record order does not matter and one granting record is enough. Example: the
                // records {NSE CD, results-or-announcements} and {CCIL, any type} together enable
                // corporate info, board meetings, bulk deals, NSE announcements, corporate
                // fundamentals and book closure.
                switch (nSegmentId)
                {
                    // For NSE CD records the instrument type decides the outcome.
                    // Results-or-announcements enables four items, BSE announcements only sets the
                    // flag, and any other type changes nothing.
                    case (int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_NSE_CD:

                        nInstrumentType = SegmentAllowed[i].InstrumentType;

                        switch (nInstrumentType)
                        {
                            case (int)CCommonConstants.InfoFeedNSECDInstrumentTypes.S_TPI_NSE_CD_RESULTS_OR_ANNOUNCEMENTS:

                                this.m_MenuItemCorporateInfo.Enabled = true;
                                this.m_ToolStripBoardMeetingsMenuItem.Enabled = true;
                                this.m_ToolStripMenuItemBulkDeals.Enabled = true;
                                // NSE's announcements: the one entry disabled above that no record enabled.
                                this.m_ToolStripNSEAnnouncementsMenuItem.Enabled = true;

                                break;

                            case (int)CCommonConstants.InfoFeedNSECDInstrumentTypes.S_TPI_NSE_CD_BSE_ANNOUNCEMENTS:

                                bBSEAnnouncements = true;

                                break;

                            default:

                                break;

                        }

                        break;

                    // BSE equity results-or-announcements enables the same corporate info, board
                    // meetings and bulk deals items as the NSE CD case, but not NSE announcements.
                    case (int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_BSE_EQ:

                        nInstrumentType = SegmentAllowed[i].InstrumentType;

                        switch (nInstrumentType)
                        {
                            case (int)CCommonConstants.InfoFeedBSEInstrumentTypes.S_TPI_BSE_EQ_RESULTS_OR_ANNOUNCEMENTS:

                                this.m_MenuItemCorporateInfo.Enabled = true;
                                this.m_ToolStripBoardMeetingsMenuItem.Enabled = true;
                                this.m_ToolStripMenuItemBulkDeals.Enabled = true;

                                break;

                            default:


                                break;

                        }


                        break;

                    // CCIL is matched on the segment alone, and the record's instrument type is
                    // not examined, so any CCIL record enables these three items.
                    case (int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_CCIL:

                        this.m_MenuItemCorporateInfo.Enabled = true;
                        this.m_MenuItemCorporateFundamental.Enabled = true;
                        this.m_ToolStripMenuItemBookClosure.Enabled = true;

                        break;

                    // For MF and FI records, the corp-info type enables corporate info and the IPO
                    // item, and the RBI-reports type enables only credit rating.
                    case (int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_MF_AND_FI_FOREIGN_PORTFOLIO_INVEST:

                        nInstrumentType = SegmentAllowed[i].InstrumentType;

                        switch (nInstrumentType)
                        {
                            case (int)CCommonConstants.InfoFeedMFAndFIInstrumentTypes.S_TPI_MF_AND_FI_CORP_INFO:

                                this.m_MenuItemCorporateInfo.Enabled = true;

                                this.m_MenuItemInitialPublicOffer.Enabled = true;

                                break;

                            case (int)CCommonConstants.InfoFeedMFAndFIInstrumentTypes.S_TPI_MF_AND_FI_RBI_REPORTS:

                                this.m_MenuItemCreditRatingToolStrip.Enabled = true;

                                break;

                            default:


                                break;

                        }

                        break;

                    // Any debt status report record enables corporate info whatever its instrument
                    // type. The four investment and trading items need the MF instrument type
                    // specifically.
                    case (int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_DEBT_STATUS_REPORT:

                        nInstrumentType = SegmentAllowed[i].InstrumentType;

                        this.m_MenuItemCorporateInfo.Enabled = true;


                        switch (nInstrumentType)
                        {

                            case (int)CCommonConstants.InfoFeedDebtStatusReportInstrumentTypes.S_TPI_DEBT_STATUS_REPORT_MF:
                                this.m_ToolStripMenuItemMFInvestments.Enabled = true;

                                this.m_ToolStripFIIInvestmentsMenuItem.Enabled = true;

                                this.m_ToolStripMenuItemDIITrading.Enabled = true;
                                this.m_ToolStripFIIsDerivativeTradesMenuItem.Enabled = true;
                                break;

                            default:


                                break;

                        }

                        break;

                    default:

                        break;

                }

            }

            // From here on, Visible is made to follow Enabled for each item, so an item the user
            // has no privilege for is hidden rather than shown greyed out.
            if (false == this.m_MenuItemCorporateInfo.Enabled)
            {
                this.m_MenuItemCorporateInfo.Visible = false;
            }
            else
            {
                this.m_MenuItemCorporateInfo.Visible = true;
            }

            // The BSE announcement items are the only ones driven by a flag rather than by their
            // own Enabled state. Both branches set Visible and Enabled for all three items, so the
            // three always agree.
            if (true == bBSEAnnouncements)
            {
                m_ToolStripMenuItemBSEAnnouncementOnline.Visible = true;

                m_ToolStripBSEAnnouncementsMenuItem.Visible = true;

                m_ToolStripMenuItemBSEAnnouncementReport.Visible = true;

                m_ToolStripBSEAnnouncementsMenuItem.Enabled = true;

                m_ToolStripMenuItemBSEAnnouncementReport.Enabled = true;

                m_ToolStripMenuItemBSEAnnouncementOnline.Enabled = true;
            }
            else
            {
                this.m_ToolStripBSEAnnouncementsMenuItem.Enabled = false;

                m_ToolStripMenuItemBSEAnnouncementReport.Enabled = false;

                m_ToolStripMenuItemBSEAnnouncementOnline.Enabled = false;

                m_ToolStripMenuItemBSEAnnouncementOnline.Visible = false;

                m_ToolStripBSEAnnouncementsMenuItem.Visible = false;

                m_ToolStripMenuItemBSEAnnouncementReport.Visible = false;
            }

            if (false == this.m_ToolStripBoardMeetingsMenuItem.Enabled)
            {
                this.m_ToolStripBoardMeetingsMenuItem.Visible = false;

            }
            else
            {
                this.m_ToolStripBoardMeetingsMenuItem.Visible = true;

            }


            //Added for Book Closure
            if (false == this.m_ToolStripMenuItemBookClosure.Enabled)
            {
                this.m_ToolStripMenuItemBookClosure.Visible = false;

            }
            else
            {
                this.m_ToolStripMenuItemBookClosure.Visible = true;

            }
            if (false == this.m_ToolStripFIIInvestmentsMenuItem.Enabled)
            {
                this.m_ToolStripFIIInvestmentsMenuItem.Visible = false;

            }
            else
            {
                this.m_ToolStripFIIInvestmentsMenuItem.Visible = true;

            }

            if (false == this.m_ToolStripMenuItemDIITrading.Enabled)
            {
                this.m_ToolStripMenuItemDIITrading.Visible = false;

            }
            else
            {
                this.m_ToolStripMenuItemDIITrading.Visible = true;

            }

            if (false == this.m_ToolStripMenuItemMFInvestments.Enabled)
            {
                this.m_ToolStripMenuItemMFInvestments.Visible = false;

            }
            else
            {
                this.m_ToolStripMenuItemMFInvestments.Visible = true;

            }

            if (false == this.m_MenuItemCreditRatingToolStrip.Enabled)
            {
                this.m_MenuItemCreditRatingToolStrip.Visible = false;

            }
            else
            {
                this.m_MenuItemCreditRatingToolStrip.Visible = true;

            }

            if (false == this.m_MenuItemCorporateFundamental.Enabled)
            {
                this.m_MenuItemCorporateFundamental.Visible = false;

            }
            else
            {
                this.m_MenuItemCorporateFundamental.Visible = true;

            }


            if (false == this.m_MenuItemInitialPublicOffer.Enabled)
            {
                this.m_MenuItemInitialPublicOffer.Visible = false;

            }
            else
            {
                this.m_MenuItemInitialPublicOffer.Visible = true;

            }


            if (false == this.m_ToolStripMenuItemBulkDeals.Enabled)
            {
                this.m_ToolStripMenuItemBulkDeals.Visible = false;

            }
            else
            {
                this.m_ToolStripMenuItemBulkDeals.Visible = true;

            }

            if (false == this.m_ToolStripFIIsDerivativeTradesMenuItem.Enabled)
            {
                this.m_ToolStripFIIsDerivativeTradesMenuItem.Visible = false;

            }
            else
            {
                this.m_ToolStripFIIsDerivativeTradesMenuItem.Visible = true;

            }

            return 0;
        }
        /****************************************************************************/
        /* EnableDisableOptionCalculator                                            */
        /* Description : Enable Disable menu option calculator based on user info   */
        /* Arguments   :nothing                                                     */
        /* Return      :0 on Success and -1 on Failure                              */
        /****************************************************************************/

        private short EnableDisableOptionCalculator()
        {
            /*Initially disable option calculator menu   */
            this.m_MenuItemOptionCalculator.Enabled = false;

            // The item is hidden before the guard, so it stays hidden when the application is not
            // initialised and whenever the checks below do not reveal it.
            this.m_MenuItemOptionCalculator.Visible = false;

            // A flag without "Delay" in its name means IsUserPrivilegesAllowed returned 1 for that
            // segment and instrument. A flag ending in "Delay" means IsDelayExists returned 1.
            // bNSDerivativeDelay is filled from the NCDEX futures delay check.
            bool bMCXFutures = false;

            bool bCurrencyMarketDerivativeDelay = false;

            bool bNSEDerivative = false;

            bool bNSDerivativeDelay = false;

            bool bNSECM = false;

            bool bNSCMDelay = false;

            bool bNCDEX = false;

            bool bMCXSX = false;

            bool bBSEInx = false;

            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " EnableDisableOptionCalculator()   :", " Application is not initialised. ", (short)CErrorLog.S_LOG_ERROR);

                return -1;
            }

            //Currency Derivative Real Time

            int nRealTime = 1;

            CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_NSE_CURR_DER, nRealTime);

            //Currency Derivative Delay

            int nDelay = 1;

            CCommonFunctions.IsDelayExists((int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_NSE_CURR_DER, nDelay);

            // Each check compares against 1 explicitly, so any other return value, an error code
            // included, counts as not granted or not delayed.
            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_NSE_CURR_DER, (int)CCommonConstants.InfoFeedCurrencyMarketDerivativeInstrumentTypes.S_TPI_CURRENCY_MARKET_DERIVATIVE_FUTURES))
            {
                bNSEDerivative = true;
            }

            if (1 == CCommonFunctions.IsDelayExists((int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_NSE_CURR_DER, (int)CCommonConstants.InfoFeedCurrencyMarketDerivativeInstrumentTypes.S_TPI_CURRENCY_MARKET_DERIVATIVE_FUTURES))
            {
                bCurrencyMarketDerivativeDelay = true;
            }

            //NSECM

            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_NSE_CD, (int)CCommonConstants.InfoFeedNSECDInstrumentTypes.S_TPI_NSE_CD_SECURITY_LEVEL_DETAILS))
            {
                bNSECM = true;
            }

            if (1 == CCommonFunctions.IsDelayExists((int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_NSE_CD, (int)CCommonConstants.InfoFeedNSECDInstrumentTypes.S_TPI_NSE_CD_SECURITY_LEVEL_DETAILS))
            {
                bNSCMDelay = true;
            }

            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_NCDEX, (int)CCommonConstants.InfoFeedNCDEXInstrumentTypes.S_TPI_NCDEX_FUTURES))
            {
                bNCDEX = true;
            }

            if (1 == CCommonFunctions.IsDelayExists((int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_NCDEX, (int)CCommonConstants.InfoFeedNCDEXInstrumentTypes.S_TPI_NCDEX_FUTURES))
            {
                bNSDerivativeDelay = true;
            }

            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_MCX, (int)CCommonConstants.InfoFeedMCXInstrumentTypes.S_TPI_MCX_SCRIP_CONTRACT_NAME))
            {
                bMCXFutures = true;
            }

            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_MCX_SX, (int)CCommonConstants.InfoFeedMCXSXInstrumentTypes.S_TPI_MCX_SX_FUTURES))
            {
                bMCXSX = true;
            }

            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_BSE_INX, (int)CCommonConstants.InfoFeedBSEINXInstrumentTypes.S_TPI_BSEINX_FUTURES))
            {
                bBSEInx = true;
            }



            // The outer test needs at least one of the six privileges; otherwise the item keeps
            // its hidden, disabled state from the top. The inner test shows the item when currency
            // futures have no delay, when either remaining delay flag is set, or when MCX, MCX-SX
            // or BSE INX is granted. Example: NSE CM granted, NSE CM not delayed, currency futures
            // delayed, NCDEX not delayed, no MCX, MCX-SX or BSE INX: outer true, inner false, so
            // the item stays hidden.
            if (true == bNSECM || true == bNCDEX || true == bMCXFutures || true == bMCXSX || true == bNSEDerivative || true == bBSEInx)
            {
                if (false == bCurrencyMarketDerivativeDelay || true == bNSCMDelay || true == bNSDerivativeDelay || true == bMCXFutures || true == bMCXSX || true == bBSEInx)
                {
                    this.m_MenuItemOptionCalculator.Visible = true;

                    this.m_MenuItemOptionCalculator.Enabled = true;
                }
                else
                {
                    this.m_MenuItemOptionCalculator.Visible = false;

                    this.m_MenuItemOptionCalculator.Enabled = false;
                }
            }


            return 0;
        }
        /****************************************************************************/
        /* EnableDisableQueryModule                                                 */
        /* Description : Enable Disable Query module based on user info             */
        /* Arguments   :nothing                                                     */
        /* Return      :0 on Success and -1 on Failure                              */
        /****************************************************************************/
        private short EnableDisableQueryModule()
        {
            /*Initially disable Query Module   */

            this.m_ToolStripMenuItemStrategyModule.Enabled = false;

            // All four strategy and query items start hidden and disabled, so only the flags found
            // below can reveal them.
            this.m_ToolStripMenuItemStrategyModule.Visible = false;

            this.m_MenuItemStrategyBuilder.Enabled = false;

            this.m_MenuItemStrategyBuilder.Visible = false;

            this.m_ToolstrpMenuQueryModule.Enabled = false;

            this.m_ToolstrpMenuQueryModule.Visible = false;

            this.m_MenuItemStrategyReport.Enabled = false;

            this.m_MenuItemStrategyReport.Visible = false;


            // The two flags reveal overlapping sets of items. Index analysis reveals the strategy
            // module, strategy builder and query module; global sectoral analysis reveals the
            // strategy module, strategy builder and strategy report.
            bool bIsIndexAnalaysis = false;

            bool bIsGlobalSectoralAnalaysis = false;

            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " EnableDisableQueryModule()   :", " Application is not initialised. ", (short)CErrorLog.S_LOG_ERROR);

                return -1;
            }

            tagInfoFeedSegmentAllowed[] SegmentAllowed = m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed;

            for (int i = 0; i < m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord; i++)
            {
                int nSegmentId = SegmentAllowed[i].SegmentId;

                int nInstrumentType = SegmentAllowed[i].InstrumentType;

                switch (nSegmentId)
                {

                    // Only NSE index records are considered. Each matching record is checked again
                    // through IsUserPrivilegesAllowed for the same segment and instrument pair,
                    // and the flag is set only when that check also returns 1.
                    case (int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_NSE_INDEX:

                        switch (nInstrumentType)
                        {
                            case (int)CCommonConstants.InfoFeedNSEIndexInstrumentTypes.S_TPI_NSE_INDEX_INFO:

                                if (CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_NSE_INDEX, (int)CCommonConstants.InfoFeedNSEIndexInstrumentTypes.S_TPI_NSE_INDEX_INFO) == 1)
                                {
                                    bIsIndexAnalaysis = true;
                                }

                                break;

                            case (int)CCommonConstants.InfoFeedNSEIndexInstrumentTypes.S_TPI_NSE_INDEX_FUND_MANAGERS:

                                if (CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_NSE_INDEX, (int)CCommonConstants.InfoFeedNSEIndexInstrumentTypes.S_TPI_NSE_INDEX_FUND_MANAGERS) == 1)
                                {
                                    bIsGlobalSectoralAnalaysis = true;
                                }

                                break;

                        }
                        break;

                    default:

                        break;
                }

            }

            // The two blocks are independent rather than if/else, so a user with both privileges
            // gets all four items, and a user with neither keeps the initial hidden state.
            if (true == bIsIndexAnalaysis)
            {
                this.m_ToolStripMenuItemStrategyModule.Enabled = true;

                this.m_ToolStripMenuItemStrategyModule.Visible = true;

                this.m_MenuItemStrategyBuilder.Enabled = true;

                this.m_MenuItemStrategyBuilder.Visible = true;

                this.m_ToolstrpMenuQueryModule.Enabled = true;

                this.m_ToolstrpMenuQueryModule.Visible = true;
            }

            if (true == bIsGlobalSectoralAnalaysis)
            {
                this.m_ToolStripMenuItemStrategyModule.Enabled = true;

                this.m_ToolStripMenuItemStrategyModule.Visible = true;

                this.m_MenuItemStrategyBuilder.Enabled = true;

                this.m_MenuItemStrategyBuilder.Visible = true;
                this.m_MenuItemStrategyReport.Enabled = true;

                this.m_MenuItemStrategyReport.Visible = true;

            }

            return 0;
        }
        /****************************************************************************/
        /* EnableDisableBondCalc                                                    */
        /* Description: Enable Disable Bond Calculator based on user info           */
        /* Arguments   :nothing                                                     */
        /* Return      :0 on Success and -1 on Failure                              */
        /****************************************************************************/

        private short EnableDisableBondCalc()
        {

            /*Initially disable Bond Calculator  Menu */

            this.m_ToolStripMenuItemBondSensitiveAnalysis.Enabled = false;

            // Both bond items start off and are switched together in the final if/else, so they
            // are always in the same state.
            this.m_ToolStripMenuItemBondSensitiveAnalysis.Visible = false;

            this.toolStripMenuItem2.Enabled = false;

            this.toolStripMenuItem2.Visible = false;

            bool bBondCalc = false;

            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " EnableDisableBondCalc()   :", " Application is not initialised. ", (short)CErrorLog.S_LOG_ERROR);

                return -1;
            }

            // A CCIL yield-curve record alone is not enough: IsUserPrivilegesAllowed must also
            // return 1 for that pair before bBondCalc is set. Records from other segments, and
            // other CCIL instrument types, leave the flag unchanged.
            tagInfoFeedSegmentAllowed[] SegmentAllowed = m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed;

            for (int i = 0; i < m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord; i++)
            {
                int nSegmentId = SegmentAllowed[i].SegmentId;

                int nInstrumentType = SegmentAllowed[i].InstrumentType;

                switch (nSegmentId)
                {
                    case (int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_CCIL:

                        switch (nInstrumentType)
                        {
                            case (int)CCommonConstants.InfoFeedCCILInstrumentTypes.S_TPI_CCIL_YIELD_CURVE:

                                if (CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_CCIL, (int)CCommonConstants.InfoFeedCCILInstrumentTypes.S_TPI_CCIL_YIELD_CURVE) == 1)
                                {
                                    bBondCalc = true;
                                }
                                break;


                            default:

                                break;
                        }
                        break;

                    default:

                        break;
                }

            }

            // The else branch repeats the initial reset, so on either path both items end with
            // Visible equal to Enabled.
            if (true == bBondCalc)
            {
                this.m_ToolStripMenuItemBondSensitiveAnalysis.Visible = true;

                this.m_ToolStripMenuItemBondSensitiveAnalysis.Enabled = true;

                this.toolStripMenuItem2.Enabled = true;

                this.toolStripMenuItem2.Visible = true;
            }
            else
            {
                this.m_ToolStripMenuItemBondSensitiveAnalysis.Enabled = false;

                this.m_ToolStripMenuItemBondSensitiveAnalysis.Visible = false;

                this.toolStripMenuItem2.Enabled = false;

                this.toolStripMenuItem2.Visible = false;
            }



            return 0;
        }

        /****************************************************************************/
        /* EnableDisableContentViewer                                               */
        /* Description : Enable Disable Content Viewer based on user info           */
        /* Arguments   :nothing                                                     */
        /* Return      :0 on Success and -1 on Failure                              */
        /****************************************************************************/
        private short EnableDisableContentViewer()
        {
            //Initially disable Content Viewer   //Foll privileges checked for content viewer
            this.m_MenuItemContentViewer.Enabled = false;

            // Unlike the record scans above, this method asks IsUserPrivilegesAllowed directly
            // about four combinations and reveals the viewer if any one of them holds.
            this.m_MenuItemContentViewer.Visible = false;

            // bContentViewer stays false unless a branch matches. The else-if chain stops at the
            // first match, so no further privilege checks are made once an earlier one succeeds.
            bool bContentViewer = false;

            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " EnableDisableContentViewer()   :", " Application is not initialised. ", (short)CErrorLog.S_LOG_ERROR);

                return -1;
            }

            //NSE CD
            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_NSE_CD, (int)CCommonConstants.InfoFeedNSECDInstrumentTypes.S_TPI_NSE_CD_SECURITY_LEVEL_DETAILS))
            {
                bContentViewer = true;
            }
            else if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_BSE_EQ, (int)CCommonConstants.InfoFeedBSEInstrumentTypes.S_TPI_BSE_EQ_SECURITY_LEVEL_DETAILS))
            {
                bContentViewer = true;
            }
            else if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_NCDEX, (int)CCommonConstants.InfoFeedNCDEXInstrumentTypes.S_TPI_NCDEX_SCRIP_DETAILS))
            {
                bContentViewer = true;
            }
            else if ((1 == CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_DEBT_STATUS_REPORT, (int)CCommonConstants.InfoFeedDebtStatusReportInstrumentTypes.S_TPI_DEBT_STATUS_REPORT_MSEI)) && (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_MCX_SX, (int)CCommonConstants.InfoFeedMCXSXInstrumentTypes.S_TPI_MCX_SX_SPOT)))
            {
                // This last branch needs two privileges at once, the MSEI debt status report and
                // MCX-SX spot; either one alone does not reveal the viewer.
                bContentViewer = true;
            }

            if (true == bContentViewer)
            {
                this.m_MenuItemContentViewer.Enabled = true;

                this.m_MenuItemContentViewer.Visible = true;
            }

            return 0;
        }
        /****************************************************************************/
        /* EnableDisableCompareCurveViewer                                          */
        /* Description : Enable Disable Compare Curve based on user info            */
        /* Arguments   :nothing                                                     */
        /* Return      :0 on Success and -1 on Failure                              */
        /****************************************************************************/
        private short EnableDisableCompareCurveViewer()
        {
            //Initially disable Compare Curve
            this.m_MenuItemCompareCurve.Enabled = false;

            // This follows the content viewer's pattern: the item is hidden and disabled first,
            // and is revealed only if a branch of the chain below sets bCompareCurveViewer.
            this.m_MenuItemCompareCurve.Visible = false;

            bool bCompareCurveViewer = false;

            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " EnableDisableContentViewer()   :", " Application is not initialised. ", (short)CErrorLog.S_LOG_ERROR);

                return -1;
            }

            //NCDEX
            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_NCDEX, (int)CCommonConstants.InfoFeedNCDEXInstrumentTypes.S_TPI_NCDEX_SCRIP_DETAILS))
            {
                // The branches are tried in this order: NCDEX scrip details, MSEI debt report, NSE
                // CD, CCIL yield curve, international forex additional rates, then the
                // currency-derivative pair. Only the first branch whose condition holds is
                // entered.
                bCompareCurveViewer = true;
            }
            //Yield Calculator
            else if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_DEBT_STATUS_REPORT, (int)CCommonConstants.InfoFeedDebtStatusReportInstrumentTypes.S_TPI_DEBT_STATUS_REPORT_MSEI))
            {
                // The flag is set here only when MCX-SX spot is also allowed, matching the
                // two-privilege branch of the content viewer.
                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_MCX_SX, (int)CCommonConstants.InfoFeedMCXSXInstrumentTypes.S_TPI_MCX_SX_SPOT))
                {
                    bCompareCurveViewer = true;
                }
            }
            //NSE CD
            else if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_NSE_CD, (int)CCommonConstants.InfoFeedNSECDInstrumentTypes.S_TPI_NSE_CD_SECURITY_LEVEL_DETAILS))
            {
                bCompareCurveViewer = true;
            }
            //CA OFS
            else if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_CCIL, (int)CCommonConstants.InfoFeedCCILInstrumentTypes.S_TPI_CCIL_YIELD_CURVE))
            {
                bCompareCurveViewer = true;
            }
            //Exotic FX
            else if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_INTL_FOREX, (int)CCommonConstants.InfoFeedINTLForexInstrumentTypes.S_TPI_FBIL_ADDTIONAL_INTL_FOREX_RATES))
            {
                bCompareCurveViewer = true;
            }
            //NSE Spread Symbol
            else if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_NSE_CURR_DER, (int)CCommonConstants.InfoFeedNSECDInstrumentTypes.S_TPI_NSE_CD_BSE_ANNOUNCEMENTS))
            {
                bCompareCurveViewer = true;
            }

            if (true == bCompareCurveViewer)
            {
                this.m_MenuItemCompareCurve.Enabled = true;

                this.m_MenuItemCompareCurve.Visible = true;
            }

            return 0;
        }

        /****************************************************************************/
        /* EnableDisableFIMM                                                */
        /* Description  : Enable Disable FIMM Menu based on user info       */
        /* Arguments   :nothing                                                     */
        /* Return      :0 on Success and -1 on Failure                              */
        /****************************************************************************/
        private short EnableDisableFIMM()
        {
            /*Initially disable FIMM menu   */
            this.m_MenuItemDebtMoneyRBIReport.Enabled = false;

            // The RBI report item is hidden and disabled before the guard, so it stays off when
            // the method returns early.
            this.m_MenuItemDebtMoneyRBIReport.Visible = false;

            bool bDebtMoneyRBIReport = false;

            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " EnableDisableFIMM()   :", " Application is not initialised. ", (short)CErrorLog.S_LOG_ERROR);

                return -1;
            }

            tagInfoFeedSegmentAllowed[] SegmentAllowed = m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed;

            // Only the segment id matters here: any record in the FIMMDA segment reveals the RBI
            // report item, whatever its instrument type.
            for (int i = 0; i < m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord; i++)
            {
                int nSegmentId = SegmentAllowed[i].SegmentId;

                int nInstrumentType = SegmentAllowed[i].InstrumentType;

                switch (nSegmentId)
                {
                    case (int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_FIMMDA:

                        bDebtMoneyRBIReport = true;

                        break;

                    default:

                        break;
                }

            }

            // No else branch is needed, because the item was already hidden and disabled at the
            // top.
            if (true == bDebtMoneyRBIReport)
            {
                this.m_MenuItemDebtMoneyRBIReport.Visible = true;

                this.m_MenuItemDebtMoneyRBIReport.Enabled = true;
            }


            return 0;
        }
        /****************************************************************************/
        /* EnableDisableChat                                                        */
        /* Description  : Enable Chat Menu based on user info                       */
        /* Arguments   :nothing                                                     */
        /* Return      :0 on Success and -1 on Failure                              */
        /****************************************************************************/
        private short EnableDisableChat()
        {
            // Here the guard runs before the reset, so on an uninitialised application the chat
            // item and m_bChatPriviledgeAllow keep whatever state they already had.
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "   EnableDisableChat()   :", " Application is not initialised. ", (short)CErrorLog.S_LOG_ERROR);

                return -1;
            }

            this.m_MenuItemChat.Enabled = false;

            // m_bChatPriviledgeAllow holds the same decision as the chat item's Enabled state, in
            // a field that outlives this call. Both are cleared together here and set together
            // below.
            this.m_bChatPriviledgeAllow = false;

            tagInfoFeedSegmentAllowed[] SegmentAllowed = m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed;

            // The bound i <= nNoOfRecord - 1 visits the same records as i < nNoOfRecord. The outer
            // switch has no default, so segments other than NSE index pass through it without
            // effect.
            for (int i = 0; i <= (m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord - 1); i++)
            {
                int nSegmentId = SegmentAllowed[i].SegmentId;

                int nInstrumentType = SegmentAllowed[i].InstrumentType;

                switch (nSegmentId)
                {
                    case (int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_NSE_INDEX:

                        nInstrumentType = SegmentAllowed[i].InstrumentType;

                        switch (nInstrumentType)
                        {
                            case (int)CCommonConstants.InfoFeedNSEIndexInstrumentTypes.S_TPI_NSE_INDEX_CHAT:

                                this.m_bChatPriviledgeAllow = true;
                                this.m_MenuItemChat.Enabled = true;

                                break;

                            default:

                                break;
                        }
                        break;
                }
            }


            // Visible follows Enabled, so without an NSE index chat record the chat item is
            // hidden.
            if (true == this.m_MenuItemChat.Enabled)
            {
                this.m_MenuItemChat.Visible = true;
            }
            else
            {
                this.m_MenuItemChat.Visible = false;
            }

            return 0;

        }


        /****************************************************************************/
        /* ProcessLogonRequest                                                      */
        /* Description : Sends the LogOnRequest message to TPCommCliInterface and   */
        /*               also starts the request timeout.                           */
        /* Arguments   : Nothing                                                    */
        /* Return      : 0 - On Success, -1 - On Failure                            */
        /****************************************************************************/
        private short ProcessLogonRequest()
        {

            // On an uninitialised application nothing is disabled, connected or sent; the method
            // only logs and returns -1.
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " ProcessLogonRequest()   :", " Application is not initialised. ", (short)CErrorLog.S_LOG_ERROR);

                return -1;
            }

            //Disable toolbar shortcuts until user ugets logged in.

            EnableDisableToolbarShortcuts(false);

            // Toolbar shortcuts were switched off just above, and nothing in this method switches
            // them back on, so they stay off on every failure path below. The success log entry is
            // written before the connection and send steps, so it appears even when those fail.
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, " ", "Logon request sent.", (short)CErrorLog.S_LOG_EVENT);

            // These locals refer to the same arrays as the fields rather than to copies. They are
            // only read, as BlockCopy sources below.
            byte[] btUserID = m_btUserId;

            byte[] btPassword = m_btPassword;

            byte[] btNewPassword = m_btNewPassword;

            // nTimeZone holds the daylight-saving setting, not the time zone. These three locals
            // are used only when m_nUIInitializationStatus is 0.
            short nTimeZoneValue = m_nTimeZoneInfo;


            int nTimeZone = m_nDayLightSavingInfo;

            int nLanguageInfo = m_nLanguageInfo;

            //Connect to TPCommCliInterface

            if (0 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
            {
                // A connection is opened only when GetConnectionOpenStatus returns 0. On failure
                // the connection is reset, and the user sees a message box and a status line
                // before -1 is returned, so no request is built.
                if (-1 == this.ConnectToCommCliInterface(100))
                {
                    this.ResetCommCliInterfaceConnection();

                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " ProcessLogonRequest()   :", "Comm. Link Failure - ConnectToCommCliInterface() failed ", (short)CErrorLog.S_LOG_EVENT);

                    CTerminalMessageBox.Show("Communication Link Failure");

                    this.AddStatusInListView("Communication Link Failure");

                    return -1;
                }
            }

            //Fill in Request Header

            tagInfoFeedUserLogOnRequest stInfoFeedUserLogOnRequest = new tagInfoFeedUserLogOnRequest();

            // The header uses the default segment for both segment and instrument, a zero
            // timestamp and a zero-filled version. MsgLength is set last, because it depends on
            // the size of the whole struct.
            stInfoFeedUserLogOnRequest.InfoFeedMsgHeader.InstrumentType = Convert.ToInt32(CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_DEFAULT_SEGMENT);

            stInfoFeedUserLogOnRequest.InfoFeedMsgHeader.MsgCategory = Convert.ToInt16(CCommonConstants.InfoFeedMessageCategory.S_TPI_USER);

            stInfoFeedUserLogOnRequest.InfoFeedMsgHeader.MsgCode = Convert.ToInt32(CCommonConstants.InfoFeedMessageTypes.S_TPI_USER_LOGON_REQ);

            stInfoFeedUserLogOnRequest.InfoFeedMsgHeader.MsgTimeStamp = 0;

            stInfoFeedUserLogOnRequest.InfoFeedMsgHeader.MsgVersion = new byte[S_TPI_VERSION_LENGTH];

            stInfoFeedUserLogOnRequest.InfoFeedMsgHeader.SegmentId = Convert.ToInt32(CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_DEFAULT_SEGMENT);

            // When m_nUIInitializationStatus is 0, the stored time zone, daylight-saving and
            // language values are sent. Any other status sends fixed defaults: the India time
            // zone, daylight saving off and English.
            if (0 == m_nUIInitializationStatus)
            {
                stInfoFeedUserLogOnRequest.TimeZone = nTimeZoneValue;

                stInfoFeedUserLogOnRequest.DayLightSaving = nTimeZone;

                stInfoFeedUserLogOnRequest.Language = nLanguageInfo;
            }
            else
            {
                stInfoFeedUserLogOnRequest.TimeZone = (int)CCommonConstants.InfoFeedTimeZone.S_TPI_TIME_ZONE_INDIA;

                stInfoFeedUserLogOnRequest.DayLightSaving = (int)CCommonConstants.InfoFeedDayLightSaving.S_TPI_DAY_LIGHT_OFF;

                stInfoFeedUserLogOnRequest.Language = (int)CCommonConstants.InfoFeedLanguage.S_TPI_LANGUAGE_ENGLISH;
            }

            // This allocation is replaced by the GetBytes results below. The bytes actually sent
            // are copied into the separately allocated ProductVersion field.
            byte[] btProductVersion = new byte[S_TPI_PRODUCT_VERSION_SIZE];

            //Do not change value of array btProductVersion.
            //Value decides which product version will connect
            btProductVersion = ASCIIEncoding.ASCII.GetBytes("  9.0.1.0");

            stInfoFeedUserLogOnRequest.ProductID = (int)CCommonConstants.InfoFeedProductType.S_TPI_PRODUCT_TERMINAL;

            stInfoFeedUserLogOnRequest.ProductVersion = new byte[S_TPI_PRODUCT_VERSION_SIZE];

            //Do not change value of array btProductVersion.
            //Value decides which product version will connect
            btProductVersion = ASCIIEncoding.ASCII.GetBytes("  9.0.1.0");

            // BlockCopy writes the ASCII version bytes at the start of the zero-filled field,
            // leaving the rest zero. The field must be at least as long as the string's bytes, or
            // BlockCopy throws ArgumentException.
            Buffer.BlockCopy(btProductVersion, 0, stInfoFeedUserLogOnRequest.ProductVersion, 0, btProductVersion.Length);

            stInfoFeedUserLogOnRequest.UserId = new byte[S_TPI_USER_ID_SIZE];

            // Each credential is copied into a zero-filled fixed-size field, so shorter values are
            // padded with zero bytes. Example: a 6-byte user id in a field of S_TPI_USER_ID_SIZE
            // bytes leaves every byte after the sixth as zero. A value longer than its field makes
            // BlockCopy throw ArgumentException instead of truncating, and the exception is not
            // caught here.
            Buffer.BlockCopy(btUserID, 0, stInfoFeedUserLogOnRequest.UserId, 0, (btUserID.Length));

            stInfoFeedUserLogOnRequest.Password = new byte[S_TPI_USER_PASSWORD_SIZE];

            Buffer.BlockCopy(btPassword, 0, stInfoFeedUserLogOnRequest.Password, 0, (btPassword.Length));

            stInfoFeedUserLogOnRequest.NewPassword = new byte[S_TPI_USER_PASSWORD_SIZE];

            Buffer.BlockCopy(btNewPassword, 0, stInfoFeedUserLogOnRequest.NewPassword, 0, (btNewPassword.Length));

            // Reserved and UserIPAddress are sent as zero bytes, because nothing in this method
            // fills them.
            stInfoFeedUserLogOnRequest.Reserved = new byte[S_TPI_RESERVED_SIZE];

            stInfoFeedUserLogOnRequest.UserIPAddress = new byte[S_TPI_IP_ADDRESS_SIZE];

            stInfoFeedUserLogOnRequest.SystemDetails = new byte[(int)CCommonConstants.InfoFeedConstants.S_TPI_SYSTEM_DETAILS_SIZE];

            // The DownloadWebService setting decides the system-details marker. If the setting is
            // present and contains "_64", ASCII "64" is written; otherwise, including when the
            // setting is absent, "32" is written. The marker fills the first two bytes of
            // SystemDetails and the rest stay zero.
            NameValueCollection AppConfig = ConfigurationSettings.AppSettings;

            byte[] bytSysDetails = new byte[S_TPI_SYSTEM_DETAILS_SIZE];
            if (null != AppConfig["DownloadWebService"])
            {
                // The presence test uses the raw app settings, but the value itself is read
                // through CCommonFunctions.ConfigurationSettings.
                string sappConfig = CCommonFunctions.ConfigurationSettings("DownloadWebService");
                if (sappConfig.Contains("_64"))
                {
                    bytSysDetails = ASCIIEncoding.ASCII.GetBytes("64");
                    Buffer.BlockCopy(bytSysDetails, 0, stInfoFeedUserLogOnRequest.SystemDetails, 0, bytSysDetails.Length);
                }
                else
                {
                    bytSysDetails = ASCIIEncoding.ASCII.GetBytes("32");
                    Buffer.BlockCopy(bytSysDetails, 0, stInfoFeedUserLogOnRequest.SystemDetails, 0, bytSysDetails.Length);
                }
            }
            else
            {
                bytSysDetails = ASCIIEncoding.ASCII.GetBytes("32");
                Buffer.BlockCopy(bytSysDetails, 0, stInfoFeedUserLogOnRequest.SystemDetails, 0, bytSysDetails.Length);
            }

            // Marshal.SizeOf gives the struct's unmanaged, marshaled size. That one length is both
            // sent in the header and used to size aSendMsg, so the two always match.
            stInfoFeedUserLogOnRequest.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(stInfoFeedUserLogOnRequest);

            // Client handle 100 is the same value passed to ConnectToCommCliInterface above.
            int nClientHandle = 100;

            byte[] aSendMsg = new byte[stInfoFeedUserLogOnRequest.InfoFeedMsgHeader.MsgLength];

            //Convert the message to network byte order.

            if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(stInfoFeedUserLogOnRequest, ref aSendMsg))
            {
                // If conversion fails, the request is not sent and no pending state is recorded.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " ProcessLogonRequest()", " ConvertHostMsgToNetworkMsg() Failed <SendMessageToCommCliInterface -- 3>.", (short)CErrorLog.S_LOG_EVENT);

                return -1;
            }

            // Send the LOgon message to destination server.

            if (-1 == SendMessageToCommCliInterface(nClientHandle, aSendMsg, aSendMsg.Length))
            {
                // On a send failure, m_nLastSentRequestType and m_nRequestPending keep their
                // previous values.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " ProcessLogonRequest()", " SendMessageToClientInterface() Failed.", (short)CErrorLog.S_LOG_EVENT);

                return -1;
            }


            //Set The request Timeout */

            m_nLastSentRequestType = stInfoFeedUserLogOnRequest.InfoFeedMsgHeader.MsgCode;

            // m_nLastSentRequestType is set only after a successful send, to the code
            // GetMessageTypeReqForInfo returns for S_TPI_LOGON_INFO. m_nRequestPending marks the
            // request as outstanding before RequestTimeOut starts, and RequestTimeOut's result
            // does not change this method's return value.
            m_nRequestPending = 1;

            if (m_nRequestPending == 1)
                RequestTimeOut();

            return 0;

        }

        /****************************************************************************/
        /* ProcessLogOffRequest                                                     */
        /* Description : While Logging off.                                         */
        /* Arguments   : Nothing                                                    */
        /* Return      : 0 - On Success, -1 - On Failure                            */
        /****************************************************************************/
        private short ProcessLogOffRequest()
        {

            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " ProcessLogOffRequest()   :", " Application is not initialised.", (short)CErrorLog.S_LOG_ERROR);

                return -1;
            }

            // The two static download flags on frmUIBase are cleared first, so they are reset on
            // both paths below.
            frmUIBase.m_bIsResearchReportDownloadRunning = false;
            frmUIBase.m_bIsBSEAnnouncementsDownloadRunning = false;

            // if logged in succesfully, send the logoff request and get disconnected cleanly

            if (m_nLoginStatus == 1)
            {
                // When m_nLoginStatus is 1, only the comm connection is reset and the post-login
                // background worker is stopped; the UI objects are kept. No logoff message is
                // built or sent in this method.
                this.ResetCommCliInterfaceConnection();
                m_objBackGrounWorkerForPostLogin.StopImmediately();
            }
            else //if logged-off Deinitialise connection and  construct class objects which are deinitialised
            {
                // On any other login status, the connection and the UI are both de-initialised.
                this.DeInitialiseConnection();
                this.DeInitialiseUI();
            }

            // The message box and status line appear on both paths, and the method returns 0 from
            // either one.
            CTerminalMessageBox.Show("Logged off Successfully.");

            this.AddStatusInListView("Logged off Successfully.");
            // The equity price analysis count and the three broadcast-monitor instance counters
            // are zeroed on every path that gets past the guard.
            this.m_nEQPriceAnalysisCount = 0;
            m_objControlBCastMonitor.m_nNorviNorInstance = 0;
            m_objControlBCastMonitor.m_nTPContentsNewsInstance = 0;
            m_objControlBCastMonitor.m_nDJNewsInstance = 0;
            return 0;
        }


        /****************************************************************************/
        /* ProcessLBSLogonRequest                                                   */
        /* Description : Sends the LBSLogOnRequest message to TPCommCliInterface   */
        /*               and also starts the request timeout.                       */
        /* Arguments   : Nothing                                                    */
        /* Return      : 0 - On Success, -1 - On Failure                            */
        /****************************************************************************/
        private short ProcessLBSLogonRequest()
        {
            // An uninitialised application returns -1 before any connection attempt is made.
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " ProcessLBSLogonRequest()", " Application is not initialised.", (short)CErrorLog.S_LOG_ERROR);

                return -1;
            }

            //Connect to TPCommCliInterface

            if (0 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
            {
                if (-1 == this.ConnectToCommCliInterface(100))
                {
                    // While UI initialisation is still in progress (status 0), the initialise
                    // form, if it exists, has its progress bar pushed by 100 and m_bClose set
                    // before Close. The reference is then cleared, so later code sees no form.
                    if (0 == m_nUIInitializationStatus)
                    {
                        if (null != m_objFrmIntilailize)
                        {
                            m_objFrmIntilailize.m_ProgressBar.Increment(100);

                            m_objFrmIntilailize.m_bClose = true;

                            m_objFrmIntilailize.Close();

                            m_objFrmIntilailize = null;
                        }
                    }
                    this.ResetCommCliInterfaceConnection();

                    // Error display depends on m_nShowLoginErrorResponse being 1; otherwise the
                    // failure shows nothing and only -1 is returned. The login form is closed, and
                    // its reference cleared, only inside this branch.
                    if (1 == m_nShowLoginErrorResponse)
                    {
                        CTerminalMessageBox.Show("Communication Link Failure");

                        this.AddStatusInListView("Communication Link Failure");

                        if (null != m_objFrmLogin)
                        {
                            m_objFrmLogin.FormClose();

                            m_objFrmLogin = null;
                        }

                    }

                    return -1;
                }
            }

            byte[] btUserID = m_btUserId;

            byte[] btPassword = m_btPassword;

            // btProductVersion is never filled here, so ProductVersion is sent as all zero bytes,
            // unlike the terminal logon, which writes a version string.
            byte[] btProductVersion = new byte[S_TPI_PRODUCT_VERSION_SIZE];

            //Fill in Request Header

            tagLBSUserLogonRequest stLBSUserLogonRequest = new tagLBSUserLogonRequest();

            // The header is filled as in the terminal logon but with the LBS logon message code.
            // This struct gets no time zone, language or system details here.
            stLBSUserLogonRequest.InfoFeedMsgHeader.InstrumentType = Convert.ToInt32(CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_DEFAULT_SEGMENT);

            stLBSUserLogonRequest.InfoFeedMsgHeader.MsgCategory = Convert.ToInt16(CCommonConstants.InfoFeedMessageCategory.S_TPI_USER);

            stLBSUserLogonRequest.InfoFeedMsgHeader.MsgCode = Convert.ToInt32(CCommonConstants.InfoFeedMessageTypes.S_TPI_LBS_USER_LOGON_REQ);

            stLBSUserLogonRequest.InfoFeedMsgHeader.MsgTimeStamp = 0;

            stLBSUserLogonRequest.InfoFeedMsgHeader.MsgVersion = new byte[S_TPI_VERSION_LENGTH];

            stLBSUserLogonRequest.InfoFeedMsgHeader.SegmentId = Convert.ToInt32(CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_DEFAULT_SEGMENT);

            stLBSUserLogonRequest.ProductID = (int)CCommonConstants.InfoFeedProductType.S_TPI_PRODUCT_TERMINAL;

            stLBSUserLogonRequest.ProductVersion = new byte[S_TPI_PRODUCT_VERSION_SIZE];

            Buffer.BlockCopy(btProductVersion, 0, stLBSUserLogonRequest.ProductVersion, 0, btProductVersion.Length);

            stLBSUserLogonRequest.UserId = new byte[S_TPI_USER_ID_SIZE];

            // The same padding rule applies as in ProcessLogonRequest: shorter values are
            // zero-padded, and values longer than the field make BlockCopy throw
            // ArgumentException.
            Buffer.BlockCopy(btUserID, 0, stLBSUserLogonRequest.UserId, 0, (btUserID.Length));

            stLBSUserLogonRequest.Password = new byte[S_TPI_USER_PASSWORD_SIZE];

            Buffer.BlockCopy(btPassword, 0, stLBSUserLogonRequest.Password, 0, (btPassword.Length));

            //Indicate the length of the message to be sent.

            stLBSUserLogonRequest.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(stLBSUserLogonRequest);

            int nClientHandle = 100;

            byte[] aSendMsg = new byte[stLBSUserLogonRequest.InfoFeedMsgHeader.MsgLength];

            //Convert the message to network byte order.

            if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(stLBSUserLogonRequest, ref aSendMsg))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " ProcessLBSLogonRequest()", " ConvertHostMsgToNetworkMsg() Failed <SendMessageToCommCliInterface -- 3>.", (short)CErrorLog.S_LOG_EVENT);

                return -1;
            }


            // Send the LBS Logon message to destination server.

            if (-1 == SendMessageToCommCliInterface(nClientHandle, aSendMsg, aSendMsg.Length))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " ProcessLBSLogonRequest()", " SendMessageToClientInterface() Failed.", (short)CErrorLog.S_LOG_EVENT);

                return -1;
            }

            // State is recorded only after the send succeeds. m_nLastSentRequestType becomes the
            // LBS logon code, which GetMessageTypeReqForInfo returns for S_TPI_LBS_LOGON_INFO.
            m_nLastSentRequestType = stLBSUserLogonRequest.InfoFeedMsgHeader.MsgCode;
            m_nRequestPending = 1;



            //Set The request Timeout */

            if (1 == m_nRequestPending)
            {
                // A failed RequestTimeOut makes the method return -1 even though the request has
                // already been sent and m_nRequestPending is still 1.
                if (-1 == RequestTimeOut())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " ProcessLBSLogonRequest()", " RequestTimeOut() Failed.", (short)CErrorLog.S_LOG_EVENT);
                    return -1;
                }
            }

            return 0;

        }
        /****************************************************************************/
        /* GetMessageTypeReqForInfo                                                 */
        /* Description : Gets message type for corresponding request                */
        /* Arguments   : Nothing                                                    */
        /* Return      : 0 - On Success, -1 - On Failure                            */
        /****************************************************************************/
        private int GetMessageTypeReqForInfo(int f_nMsgInfo)
        {
            // Maps an info code to its request message code: logon info to the user logon request,
            // logoff info to the user logoff request, and LBS logon info to the LBS logon request.
            // Any other value falls out of the switch, is logged and returns -1, so callers must
            // treat -1 as no match.
            switch (f_nMsgInfo)
            {
                case (int)CCommonConstants.InfoFeedMessageTypesForInfo.S_TPI_LOGON_INFO:
                    return (int)CCommonConstants.InfoFeedMessageTypes.S_TPI_USER_LOGON_REQ;

                case (int)CCommonConstants.InfoFeedMessageTypesForInfo.S_TPI_LOGOFF_INFO:
                    return (int)CCommonConstants.InfoFeedMessageTypes.S_TPI_USER_LOGOFF_REQ;

                case (int)CCommonConstants.InfoFeedMessageTypesForInfo.S_TPI_LBS_LOGON_INFO:
                    return (int)CCommonConstants.InfoFeedMessageTypes.S_TPI_LBS_USER_LOGON_REQ;

            }

            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " GetMessageTypeReqForInfo()", " GetMessageTypeReqForInfo() Failed.", (short)CErrorLog.S_LOG_EVENT);

            return -1;
        }

    }

}
