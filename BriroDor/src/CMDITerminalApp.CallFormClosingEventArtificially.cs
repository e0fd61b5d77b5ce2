/*
 * Runs a form's own closing clean-up code by calling its closing or closed handler directly, so
 * that code executes without the form's FormClosing event being raised.
 * CallFormClosingEventArtificially first calls the shared frmUIBase handler when the form's direct
 * base class is frmUIBase. It then picks a form-specific handler by matching the runtime type's
 * short name against a fixed list of case labels and casting the form to that type. Every handler
 * receives null for both sender and event args, and any exception is caught and written to the
 * error log, so the caller never sees a failure.
 */
using System;
using System.Windows.Forms;
using TickerPlant_BSECOM;
using TickerPlant_BSEINX;
using TickerPlant_SGX;





using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_MCX;
using TickerPlant_UI;
using TickerPlant_DGCX;
using TickerPlant_NMCE;
using TickerPlant_NSE;
using DalvaRix;
using TickerPlant_CCIL;
using SelveLor;


using TickerPlant_COMEX;
using TickerPlant_ICEX;
using TickerPlant_NCDEX;
using TickerPlant_NYMEX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_NorviNor;
using TickerPlant_Tullett;
using TickerPlant_Insurance;
using TordaVia;
using TickerPlant_GlobalIndices;
using TickerPlant_LME;
using TickerPlant_DowJonesNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TorveZo;
using NorviNor;
using BelbeNor;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_AgriWatch;
using TickerPlant_GeneralFeed;
using TickerPlant_TPContributors;
using VelviNor;
using TickerPlant_NCX;
using TickerPlant_MCX_SE;
using TickerPlant_ICE;
using TickerPlant_CMOTSNews;
using TickerPlant_NSEL;
using TickerPlant_TPContentsNews;
using MeldaNor;
using TickerPlant_INTL_FOREX;


using TickerPlant_QueryModule;

using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;


namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Takes any Form and returns nothing. It does not close, hide or dispose f_objForm; it
        /// only executes handler code, so whatever actually shuts the window must happen
        /// separately. Because the handlers are invoked as plain method calls, other subscribers to
        /// the form's FormClosing or FormClosed events are not notified. Each handler called here
        /// must be accessible from CMDITerminalApp, so making one private on its form would stop
        /// this file compiling.
        /// </summary>
        private void CallFormClosingEventArtificially(Form f_objForm)
        {

            // One try covers both steps. A null f_objForm (GetType throws), a failed cast or an
            // exception inside any handler all land in the catch below, and everything after the
            // failing point is skipped; for example, the form-specific handler never runs if the
            // frmUIBase handler throws.
            try
            {




                //  Logic to call the frmClosing event of the form.
                if ((f_objForm.GetType().BaseType == typeof(frmUIBase)))
                    ((frmUIBase)f_objForm).frmUIBase_FormClosing(null, null);
                // The base-type test above compares only the immediate BaseType, so a form two
                // levels below frmUIBase skips the shared handler, while a direct subclass that
                // also has a case here gets both handlers, shared one first. Type.Name is the
                // short class name without namespace, and the string switch is an exact,
                // case-sensitive comparison. A subclass of a listed form, which has a different
                // name, or a name differing only in letter case, therefore falls through with no
                // handler and no error.
                switch (f_objForm.GetType().Name.ToString().Trim())
                {
                    // Each cast relies on the label matching the runtime type: a CfrmMarketWatch
                    // instance has Name "CfrmMarketWatch", so the cast to CfrmMarketWatch
                    // succeeds. A different class sharing this short name in another namespace
                    // would also match this label, and its failed cast would end in the catch.
                    case "CfrmMarketWatch":
                        ((CfrmMarketWatch)f_objForm).CfrmMarketWatch_FormClosing(null, null);
                        break;
                    // Each case pairs a label, a cast and a handler call. Adding a form means
                    // repeating all three with the label spelled exactly like the class name,
                    // since nothing checks that they agree until run time.
                    case "CfrmArbitrageWatch":
                        ((CfrmArbitrageWatch)f_objForm).CfrmArbitrageWatch_FormClosing(null, null);
                        break;

                    // Note the casing CFrmMarketDepth here against CfrmMarketWatch above: each
                    // label follows its own class name's exact casing, not a shared pattern.
                    case "CFrmMarketDepth":
                        ((CFrmMarketDepth)f_objForm).CFrmMarketDepth_FormClosing(null, null);
                        break;
                    // The handler here is FrmGetQuote1_FormClosing rather than a name built from
                    // the class, so handler names cannot be derived from the label; each case
                    // calls whatever member the form declares.
                    case "CFrmGetQuotes":
                        ((CFrmGetQuotes)f_objForm).FrmGetQuote1_FormClosing(null, null);
                        break;
                    // FrmForexQuote has no C prefix; labels track the real class name whatever its
                    // prefix, as FrmNSEBSETopGainers and FrmPutCallRatio further down do too.
                    case "FrmForexQuote":
                        ((FrmForexQuote)f_objForm).FrmFOREXQuote1_FormClosing(null, null);
                        break;
                    case "CFrmSelectChart":
                        ((CFrmSelectChart)f_objForm).CFrmSelectChart_FormClosing(null, null);
                        break;
                    // The expired-contract chart form has its own label. Being a separate class
                    // with its own Name, it would not be caught by the CFrmSelectChart label even
                    // if it inherited from that form.
                    case "CFrmExpiredContractSelectChart":
                        ((CFrmExpiredContractSelectChart)f_objForm).CFrmExpiredContractSelectChart_FormClosing(null, null);
                        break;

                    case "CFrmContentCurve":
                        ((CFrmContentCurve)f_objForm).CFrmContentCurve_FormClosing(null, null);
                        break;

                    case "CFrmCompareCurve":
                        ((CFrmCompareCurve)f_objForm).CFrmCompareCurve_FormClosing(null, null);
                        break;

                    case "CFrmTimeSales":
                        ((CFrmTimeSales)f_objForm).CFrmTimeSales_FormClosing(null, null);
                        break;
                    case "CFrmFilteredNewsBuzz":
                        ((CFrmFilteredNewsBuzz)f_objForm).CFrmFilteredNewsBuzz_FormClosing(null, null);
                        break;
                    case "CFrmResearchReport":
                        ((CFrmResearchReport)f_objForm).CFrmResearchReport_FormClosing(null, null);
                        break;
                    case "CFrmEventTracker":
                        ((CFrmEventTracker)f_objForm).CFrmEventTracker_FormClosing(null, null);
                        break;
                    case "CFrmIntradayBlockDeals":
                        ((CFrmIntradayBlockDeals)f_objForm).CFrmIntradayBlockDeals_FormClosing(null, null);
                        break;
                    case "CFrmOnlineBulkDeal":
                        ((CFrmOnlineBulkDeal)f_objForm).CFrmOnlineBulkDeal_FormClosing(null, null);
                        break;
                    case "CFrmProfileBasedMarketEye":
                        ((CFrmProfileBasedMarketEye)f_objForm).CFrmProfileBasedMarketEye_FormClosing(null, null);
                        break;
                    case "CFrmIntradayHistory":
                        ((CFrmIntradayHistory)f_objForm).CFrmIntradayHistory_FormClosing(null, null);
                        break;
                    case "CFrmPerformanceChart":
                        ((CFrmPerformanceChart)f_objForm).CFrmPerformanceChart_FormClosing(null, null);
                        break;
                    case "CFrmCustomIndexChart":
                        ((CFrmCustomIndexChart)f_objForm).CFrmCustomIndexChart_FormClosing(null, null);
                        break;
                    // From here many cases call a _FormClosed handler instead of a _FormClosing
                    // one. Both kinds are invoked the same way, with null sender and null args, so
                    // any handler body that reads e, such as a CloseReason, would throw and be
                    // logged rather than finish its clean-up.
                    case "CFrmActiveContract":
                        ((CFrmActiveContract)f_objForm).CFrmActiveContract_FormClosed(null, null);
                        break;
                    case "CFrmADRPrices":
                        ((CFrmADRPrices)f_objForm).CFrmADRPrices_FormClosed(null, null);
                        break;
                    case "CFrmAdvanceDeclines":
                        ((CFrmAdvanceDeclines)f_objForm).CFrmAdvanceDeclines_FormClosed(null, null);
                        break;
                    case "CFrmAUMReport":
                        ((CFrmAUMReport)f_objForm).CFrmAUMReport_FormClosed(null, null);
                        break;
                    case "CFrmCommoditySpotPricesReport":
                        ((CFrmCommoditySpotPricesReport)f_objForm).CFrmCommoditySpotPricesReport_FormClosed(null, null);
                        break;
                    case "CFrmCommodityTopGainers":
                        ((CFrmCommodityTopGainers)f_objForm).CFrmCommodityTopGainers_FormClosed(null, null);
                        break;
                    case "CFrmCommodityUnderlying":
                        ((CFrmCommodityUnderlying)f_objForm).CFrmCommodityUnderlying_FormClosed(null, null);
                        break;
                    // CFrmCommodityWareHouseReport is called through its FormClosing handler,
                    // although the neighbouring report cases use FormClosed. Which handler to call
                    // is decided per form, by which one that class declares.
                    case "CFrmCommodityWareHouseReport":
                        ((CFrmCommodityWareHouseReport)f_objForm).CFrmCommodityWareHouseReport_FormClosing(null, null);
                        break;
                    case "CFrmBullionReport":
                        ((CFrmBullionReport)f_objForm).CFrmBullionReport_FormClosed(null, null);
                        break;
                    case "CFrmLMEReport":
                        ((CFrmLMEReport)f_objForm).CFrmLMEReport_FormClosing(null, null);
                        break;
                    case "CFrmLMEReport24HrsInterofficeComposite":
                        ((CFrmLMEReport24HrsInterofficeComposite)f_objForm).CFrmLMEReport24HrsInterofficeComposite_FormClosing(null, null);
                        break;
                    case "CFrmLMEReport24HrsBrokersQuote":
                        ((CFrmLMEReport24HrsBrokersQuote)f_objForm).CFrmLMEReport24HrsBrokersQuote_FormClosing(null, null);
                        break;
                    case "CFrmLMEReportRing":
                        ((CFrmLMEReportRing)f_objForm).CFrmLMEReportRing_FormClosing(null, null);
                        break;
                    case "CFrmLMEReportMorningEvaluation":
                        ((CFrmLMEReportMorningEvaluation)f_objForm).CFrmLMEReportMorningEvaluation_FormClosing(null, null);
                        break;
                    case "CFrmLMEReportEveningEvaluation":
                        ((CFrmLMEReportEveningEvaluation)f_objForm).CFrmLMEReportEveningEvaluation_FormClosing(null, null);
                        break;
                    case "CFrmCorporateInfo":
                        ((CFrmCorporateInfo)f_objForm).CFrmCorporateInfo_FormClosed(null, null);
                        break;
                    case "CFrmDebtMoneyBenchMarkRates":
                        ((CFrmDebtMoneyBenchMarkRates)f_objForm).CFrmDebtMoneyBenchMarkRates_FormClosed(null, null);
                        break;
                    // The LIBOR report case calls a member named
                    // CFrmDebtMoneyBenchMarkRates_FormClosed on CFrmDebtMoneyLIBORReport, so that
                    // class must declare or inherit a member with that name for this line to
                    // compile.
                    case "CFrmDebtMoneyLIBORReport":
                        ((CFrmDebtMoneyLIBORReport)f_objForm).CFrmDebtMoneyBenchMarkRates_FormClosed(null, null);
                        break;
                    case "CFrmDebtMoneyMostActive":
                        ((CFrmDebtMoneyMostActive)f_objForm).CFrmDebtMoneyMostActive_FormClosed(null, null);
                        break;
                    case "CFrmDebtMoneyTopGainers":
                        ((CFrmDebtMoneyTopGainers)f_objForm).CFrmDebtMoneyTopGainers_FormClosed(null, null);
                        break;
                    case "CFrmDebtMoneyTopLosers":
                        ((CFrmDebtMoneyTopLosers)f_objForm).CFrmDebtMoneyTopLosers_FormClosed(null, null);
                        break;
                    // This handler name carries a 1 suffix; renaming it on the form requires
                    // changing this call as well.
                    case "CFrmDebtMoneyVolumeToppers":
                        ((CFrmDebtMoneyVolumeToppers)f_objForm).CFrmDebtMoneyVolumeToppers1_FormClosed(null, null);
                        break;
                    case "CFrmDerivativeAllContracts":
                        ((CFrmDerivativeAllContracts)f_objForm).CFrmDerivativeAllContracts_FormClosed(null, null);
                        break;
                    case "CFrmDerivativesTopGainers":
                        ((CFrmDerivativesTopGainers)f_objForm).CFrmDerivativesTopGainers_FormClosed(null, null);
                        break;
                    case "CFrmDomesticIndicesIndexWatch":
                        ((CFrmDomesticIndicesIndexWatch)f_objForm).CFrmDomesticIndicesIndexWatch_FormClosed(null, null);
                        break;
                    case "CFrmFOREXFutureReport":
                        ((CFrmFOREXFutureReport)f_objForm).CFrmFOREXFutureReport_FormClosed(null, null);
                        break;
                    case "CFrmForexReport":
                        ((CFrmForexReport)f_objForm).CFrmForexReport_FormClosed(null, null);
                        break;
                    case "CFrmIndexDrivers":
                        ((CFrmIndexDrivers)f_objForm).CFrmIndexDrivers_FormClosed(null, null);
                        break;
                    case "CFrmLowPriceHighVolume":
                        ((CFrmLowPriceHighVolume)f_objForm).CFrmLowPriceHighVolume_FormClosed(null, null);
                        break;
                    case "CFrmMarketReport":
                        ((CFrmMarketReport)f_objForm).CFrmMarketReport_FormClosed(null, null);
                        break;
                    case "CFrmMarketTurnOver":
                        ((CFrmMarketTurnOver)f_objForm).CFrmMarketTurnOver_FormClosed(null, null);
                        break;
                    // The Calls and Puts cases call handlers whose names differ from their class
                    // names (FrmMostActiveCallsAllContracts_FormClosed and
                    // CfrmDerivativesMostActivePutsAllContracts_FormClosed), so a search by class
                    // name alone will not find them.
                    case "CFrmMostActiveCallsAllContracts":
                        ((CFrmMostActiveCallsAllContracts)f_objForm).FrmMostActiveCallsAllContracts_FormClosed(null, null);
                        break;
                    case "CFrmMostActivePutsAllContracts":
                        ((CFrmMostActivePutsAllContracts)f_objForm).CfrmDerivativesMostActivePutsAllContracts_FormClosed(null, null);
                        break;
                    case "CFrmMostActiveUnderlyings":
                        ((CFrmMostActiveUnderlyings)f_objForm).CFrmMostActiveUnderlyings_FormClosed(null, null);
                        break;
                    case "CFrmNewFundOffer":
                        ((CFrmNewFundOffer)f_objForm).CFrmNewFundOffer_FormClosed(null, null);
                        break;
                    case "CFrmNewListing":
                        ((CFrmNewListing)f_objForm).CFrmNewListing_FormClosed(null, null);
                        break;
                    case "CFrmOnlyBuyersSellers":
                        ((CFrmOnlyBuyersSellers)f_objForm).CFrmOnlyBuyersSellers_FormClosed(null, null);
                        break;
                    case "CFrmSectorGainers":
                        ((CFrmSectorGainers)f_objForm).CFrmSectorGainers_FormClosed(null, null);
                        break;
                    case "CFrmSectorLosers":
                        ((CFrmSectorLosers)f_objForm).FrmSectorLosers_FormClosed(null, null);
                        break;
                    // The top gainers and losers forms use their FormClosing handlers. The
                    // combined NSE/BSE variants below are separate classes with their own labels,
                    // and without them those forms would get no clean-up here.
                    case "CFrmTopGainers":
                        ((CFrmTopGainers)f_objForm).CFrmTopGainers_FormClosing(null, null);
                        break;
                    case "CFrmTopLosers":
                        ((CFrmTopLosers)f_objForm).CFrmTopLosers_FormClosing(null, null);
                        break;
                    // FrmNSEBSETopGainers and FrmNSEBSETopLosers are matched by their exact names;
                    // a name such as CFrmNSEBSETopGainers would fall through.
                    case "FrmNSEBSETopGainers":
                        ((FrmNSEBSETopGainers)f_objForm).FrmNSEBSETopGainers_FormClosing(null, null);
                        break;
                    case "FrmNSEBSETopLosers":
                        ((FrmNSEBSETopLosers)f_objForm).FrmNSEBSETopLosers_FormClosing(null, null);
                        break;
                    case "CFrmTurnOverToppers":
                        ((CFrmTurnOverToppers)f_objForm).CFrmTurnOverToppers_FormClosed(null, null);
                        break;
                    case "CFrmEQPivotPointReport":
                        ((CFrmEQPivotPointReport)f_objForm).CFrmEQPivotPointReport_FormClosed(null, null);
                        break;
                    case "CfrmFedaiReport_New":
                        ((CfrmFedaiReport_New)f_objForm).CfrmFedaiReport_New_FormClosed(null, null);
                        break;
                    case "CFrmRolloverReport":
                        ((CFrmRolloverReport)f_objForm).CFrmRolloverReport_FormClosed(null, null);
                        break;
                    case "CFrmBarReversal":
                        ((CFrmBarReversal)f_objForm).CFrmBarReversal_FormClosed(null, null);
                        break;
                    case "CFrmStockTrend":
                        ((CFrmStockTrend)f_objForm).CFrmStockTrend_FormClosed(null, null);
                        break;
                    case "CFrmUnusualVolumeStocks":
                        ((CFrmUnusualVolumeStocks)f_objForm).CFrmUnusualVolumeStocks_FormClosed(null, null);
                        break;
                    case "CFrmVolumeToppers":
                        ((CFrmVolumeToppers)f_objForm).CFrmVolumeToppers_FormClosing(null, null);
                        break;
                    case "CFrmBSEAnnouncements":
                        ((CFrmBSEAnnouncements)f_objForm).CFrmBSEAnnouncements_FormClosed(null, null);
                        break;
                    case "CFrmNSEAnnouncements":
                        ((CFrmNSEAnnouncements)f_objForm).CFrmNSEAnnouncements_FormClosed(null, null);
                        break;
                    case "CFrmWorldCurrenciesInINR":
                        ((CFrmWorldCurrenciesInINR)f_objForm).CFrmWorldCurrenciesInINR_FormClosed(null, null);
                        break;
                    case "CFrmWorldCurrencyForwards":
                        ((CFrmWorldCurrencyForwards)f_objForm).CFrmWorldCurrencyForwards_FormClosed(null, null);
                        break;
                    case "CFrmWorldIndices":
                        ((CFrmWorldIndices)f_objForm).CFrmWorldIndices_FormClosed(null, null);
                        break;
                    case "CFrmKeyIndices":
                        ((CFrmKeyIndices)f_objForm).CFrmKeyIndices_FormClosed(null, null);
                        break;
                    // The cross-currency matrix and the calculator forms that follow use
                    // FormClosing handlers, mixed in with report forms that use FormClosed; each
                    // case must be checked against its own form.
                    case "CFrmCrossCurrencyMatrix":
                        ((CFrmCrossCurrencyMatrix)f_objForm).CFrmCrossCurrencyMatrix_FormClosing(null, null);
                        break;
                    case "CFrmEventTrackerFAO":
                        ((CFrmEventTrackerFAO)f_objForm).CFrmEventTrackerFAO_FormClosing(null, null);
                        break;
                    case "CFrmFAOBulkDeal":
                        ((CFrmFAOBulkDeal)f_objForm).CFrmFAOBulkDeal_FormClosing(null, null);
                        break;
                    case "CFrmFWDRateCalculator":
                        ((CFrmFWDRateCalculator)f_objForm).CFrmFWDRateCalculator_FormClosing(null, null);
                        break;
                    case "CFrmDebtMoneyRBIReport":
                        ((CFrmDebtMoneyRBIReport)f_objForm).CFrmDebtMoneyRBIReport_FormClosed(null, null);
                        break;
                    case "CFrmParityCalculator":
                        ((CFrmParityCalculator)f_objForm).CFrmParityCalculator_FormClosing(null, null);
                        break;
                    case "CFrmEQDeliveryReport":
                        ((CFrmEQDeliveryReport)f_objForm).CFrmEQDeliveryReport_FormClosed(null, null);
                        break;
                    case "CFrmDerivativeMarketStatistic":
                        ((CFrmDerivativeMarketStatistic)f_objForm).CFrmDerivativeMarketStatistic_FormClosed(null, null);
                        break;
                    case "CFrmSpotRateCalculator":
                        ((CFrmSpotRateCalculator)f_objForm).CFrmSpotRateCalculator_FormClosing(null, null);
                        break;
                    case "CFrmCommodityMarketStatistics":
                        ((CFrmCommodityMarketStatistics)f_objForm).CFrmCommodityMarketStatistics_FormClosed(null, null);
                        break;
                    case "CFrmCottonAssociationIndia":
                        ((CFrmCottonAssociationIndia)f_objForm).CFrmCottonAssociationIndia_FormClosed(null, null);
                        break;
                    case "CFrmBombayMetalExchange":
                        ((CFrmBombayMetalExchange)f_objForm).CFrmBombayMetalExchange_FormClosed(null, null);
                        break;
                    case "CFrmFOREXFAOMarketStatistic":
                        ((CFrmFOREXFAOMarketStatistic)f_objForm).CFrmFOREXFAOMarketStatistic_FormClosed(null, null);
                        break;
                    case "CFrmBoardMeeting":
                        ((CFrmBoardMeeting)f_objForm).CFrmBoardMeeting_FormClosed(null, null);
                        break;
                    case "CFrmFEDAIReport":
                        ((CFrmFEDAIReport)f_objForm).CFrmFEDAIReport_FormClosed(null, null);
                        break;
                    case "CFrmBookClosure":
                        ((CFrmBookClosure)f_objForm).CFrmBookClosure_FormClosed(null, null);
                        break;
                    case "CFrmBulkDeals":
                        ((CFrmBulkDeals)f_objForm).CFrmBulkDeals_FormClosed(null, null);
                        break;
                    case "CFrmWPIReport":
                        ((CFrmWPIReport)f_objForm).CFrmWPIReport_FormClosed(null, null);
                        break;
                    case "CFrmMFInvestments":
                        ((CFrmMFInvestments)f_objForm).CFrmMFInvestments_FormClosed(null, null);
                        break;
                    case "CFrmFIIInvestments":
                        ((CFrmFIIInvestments)f_objForm).CFrmFIIInvestments_FormClosed(null, null);
                        break;
                    case "CFrmFIIsDerivativeTrades":
                        ((CFrmFIIsDerivativeTrades)f_objForm).CFrmFIIsDerivativeTrades_FormClosed(null, null);
                        break;
                    case "LorvaDex_CorpPlus_DIITrading":
                        ((TickerPlant_CorpPlus_DIITrading)f_objForm).TickerPlant_CorpPlus_DIITrading_FormClosed(null, null);
                        break;
                    case "CFrmDerivativesTrends":
                        ((CFrmDerivativesTrends)f_objForm).CFrmDerivativesTrends_FormClosed(null, null);
                        break;
                    // CFrmIntradayBulkDeals is a different label from CFrmIntradayBlockDeals
                    // earlier in the switch. Each calls its own class's handler, so the two must
                    // not be merged.
                    case "CFrmIntradayBulkDeals":
                        ((CFrmIntradayBulkDeals)f_objForm).CFrmIntradayBulkDeals_FormClosed(null, null);
                        break;
                    case "CFrmCommodityTrends":
                        ((CFrmCommodityTrends)f_objForm).CFrmCommodityTrends_FormClosed(null, null);
                        break;
                    case "CFrmDebtMoneyMarketStastics":
                        ((CFrmDebtMoneyMarketStastics)f_objForm).CFrmDebtMoneyMarketStastics_FormClosed(null, null);
                        break;
                    case "CFrmOptionCalculator":
                        ((CFrmOptionCalculator)f_objForm).CFrmOptionCalculator_FormClosing(null, null);
                        break;
                    case "FrmHedgeRatioCalculator":
                        ((FrmHedgeRatioCalculator)f_objForm).FrmHedgeRatioCalculator_FormClosing(null, null);
                        break;
                    // FrmDerivativePricer calls FrmCurrencyDerivativePricer_FormClosing, another
                    // case where the handler name does not repeat the class name.
                    case "FrmDerivativePricer":
                        ((FrmDerivativePricer)f_objForm).FrmCurrencyDerivativePricer_FormClosing(null, null);
                        break;
                    case "CFrmCommodityMarketTurnOver":
                        ((CFrmCommodityMarketTurnOver)f_objForm).CFrmCommodityMarketTurnOver_FormClosed(null, null);
                        break;
                    case "CFrmDerivativeMarketTurnOver":
                        ((CFrmDerivativeMarketTurnOver)f_objForm).CFrmDerivativeMarketTurnOver_FormClosed(null, null);
                        break;
                    case "CFrmLifeInsurersFirstYrPremium":
                        ((CFrmLifeInsurersFirstYrPremium)f_objForm).CFrmLifeInsurersFirstYrPremium_FormClosed(null, null);
                        break;
                    case "CFrmGeneralFeedReport":
                        ((CFrmGeneralFeedReport)f_objForm).CFrmGeneralFeedReport_FormClosing(null, null);
                        break;
                    // The label FrmPutCallRatio has no C prefix while its handler,
                    // CFrmPutCallRatio_FormClosing, does; only the label has to match the runtime
                    // class name.
                    case "FrmPutCallRatio":
                        ((FrmPutCallRatio)f_objForm).CFrmPutCallRatio_FormClosing(null, null);
                        break;
                    case "CFrmCommodityUnusualCrashers":
                        ((CFrmCommodityUnusualCrashers)f_objForm).CFrmCommodityUnusualCrashers_FormClosed(null, null);
                        break;
                    case "CFrmDerivativesUnusualsCrashers":
                        ((CFrmDerivativesUnusualsCrashers)f_objForm).FrmDerivativesUnusualsCrashers_FormClosed(null, null);
                        break;
                    case "CFrmQueryModuleOutput":
                        ((CFrmQueryModuleOutput)f_objForm).CFrmQueryModuleOutput_FormClosing(null, null);
                        break;
                    // A CFrmStrategyReport matches but calls nothing, so it gets no form-specific
                    // clean-up. The only code run for it is the frmUIBase handler, and only when
                    // frmUIBase is its direct base class.
                    case "CFrmStrategyReport":
                        break;
                    case "CFrmPivotPointCalculator":
                        ((CFrmPivotPointCalculator)f_objForm).CFrmPivotPointCalculator_FormClosing(null, null);
                        break;
                    case "CFrmDebtMoneyBPLR":
                        ((CFrmDebtMoneyBPLR)f_objForm).CFrmDebtMoneyBPLR_FormClosed(null, null);
                        break;
                    case "CFrmEventCalendar":
                        ((CFrmEventCalendar)f_objForm).CFrmEventCalendar_FormClosed(null, null);
                        break;
                    case "CFrmBondCalculator":
                        ((CFrmBondCalculator)f_objForm).CFrmBondCalculator_FormClosing(null, null);
                        break;
                    case "CFrmProfileBasedMutualFund":
                        ((CFrmProfileBasedMutualFund)f_objForm).CFrmProfileBasedMutualFund_FormClosed(null, null);
                        break;
                    case "CFrmProfileBasedInsurance":
                        ((CFrmProfileBasedInsurance)f_objForm).CFrmProfileBasedInsurance_FormClosed(null, null);
                        break;
                    case "CFrmBSEAnnouncementOnline":
                        ((CFrmBSEAnnouncementOnline)f_objForm).CFrmBSEAnnouncementOnline_FormClosing(null, null);
                        break;
                    case "CFrmMarketWatchBulkDeal":
                        ((CFrmMarketWatchBulkDeal)f_objForm).CFrmMarketWatchBulkDeal_FormClosing(null, null);
                        break;
                    case "CFrmScripWatch":
                        ((CFrmScripWatch)f_objForm).CFrmScripWatch_FormClosing(null, null);
                        break;
                    // The IV-and-Greeks grid and chart forms need separate labels because their
                    // class names differ (CFrmOptionIVandGreek and CFrmOptionIVandGreeksChart); a
                    // label matching only one would leave the other without clean-up.
                    case "CFrmOptionIVandGreek":
                        ((CFrmOptionIVandGreek)f_objForm).CFrmOptionIVandGreek_FormClosing(null, null);
                        break;
                    case "CFrmOptionIVandGreeksChart":
                        ((CFrmOptionIVandGreeksChart)f_objForm).CFrmOptionIVandGreeksChart_FormClosing(null, null);
                        break;
                    case "CFrmOptionOIAnalysis":
                        ((CFrmOptionOIAnalysis)f_objForm).CFrmOptionOIAnalysis_FormClosing(null, null);
                        break;
                    // A form whose name appears in none of these labels reaches the end of the
                    // switch with no handler and no log entry, since there is no default branch.
                    case "CFrmOptionChgInOIAnalysis":
                        ((CFrmOptionChgInOIAnalysis)f_objForm).CFrmOptionChgInOIAnalysis_FormClosing(null, null);
                        break;
                }



            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller carries on as if
                // clean-up had succeeded. Only ex.Message is recorded, with the method name as
                // context, so the exception type and stack trace are not kept in this entry.
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, "CallFormClosingEventArtificially()", ex.Message, 1);
            }

        }
    }
}
