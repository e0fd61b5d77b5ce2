/*
 * Works out which menu items the terminal shows or enables from the privilege records in the
 * user's log-on response. Each method first checks m_nAppInitialised. It then walks SegmentAllowed
 * for nNoOfRecord entries and switches on SegmentId, and often on InstrumentType, to raise local
 * flags. Those flags are then applied to the Enabled and Visible properties of menu items, and to
 * a few static privilege properties on other forms. The same record can drive several methods at
 * once: segments 2, 9, 34, 35 and 51 are read in more than one place. The derivatives and
 * event-tracker methods both write m_MenuitemEventTracker and m_MenuItemIntradayBlockDeals, so
 * whichever of them runs last decides those items.
 */
using System.Windows.Forms;
using System.Xml.Xsl;
using System.Xml.XPath;
using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_UI;
using System.IO.Compression;
using VelviNor;
using NorviNor;

#region User Defined Namespaces
#endregion

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Shows the insurance menu only when some privilege record has segment 43, whatever its
        /// instrument type. Returns -1 without touching the menu when the application is not
        /// initialised, and 0 otherwise.
        /// </summary>
        private short EnableDisableInsurance()
        {
            // A zero m_nAppInitialised means the log-on response is not ready to read. The method
            // logs this and returns before the menu is changed, so the item keeps whatever state
            // it had before.
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " EnableDisableInsurance()   :", " Application is not initialised. ", 1);
                return -1;
            }
            bool bIsFeedEnable_Insurance = false;
            // Only the first nNoOfRecord entries are read, so the array must hold at least that
            // many or indexing throws. With zero records the loop does not run, the flag stays
            // false and the insurance item is hidden.
            TickerPlant_Global.tagInfoFeedSegmentAllowed[] stSegments = m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed;

            // The bound "<= nNoOfRecord - 1" is the same as "< nNoOfRecord". For 3 records it
            // visits indexes 0, 1 and 2.
            for (int nIndex = 0; nIndex <= m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord - 1; nIndex++)
            {
                int nSegmentId = stSegments[nIndex].SegmentId;

                // Only the segment id matters here. Duplicate segment-43 records are harmless
                // because the flag can only go from false to true.
                switch (nSegmentId)
                {
                    case 43:
                        {
                            bIsFeedEnable_Insurance = true;
                            break;
                        }
                
                }
            }
            // Visible and Enabled always move together, so the item is either fully present or
            // fully gone.
            if (true == bIsFeedEnable_Insurance)
            {
                m_MenuItemInsurance.Visible = true;
                m_MenuItemInsurance.Enabled = true;
            }
            else
            {
                m_MenuItemInsurance.Enabled = false;
                m_MenuItemInsurance.Visible = false;
            }
            return 0;
        }

        /// <summary>
        /// Decides whether the event-tracker and intraday block-deals items appear. The result
        /// depends on whether the equities and derivatives menus are visible at call time.
        /// EnableDisableDerivatives sets the derivatives menu's visibility, and it also writes
        /// these same two items.
        /// </summary>
        private short EnableDisableEventTracker()
        {
            // If either the equities or the derivatives menu is already visible, both items are
            // shown outright and no privilege record is read.
            if( ( false == m_MenuItemEquities.Visible ) && (false == m_MenuItemDerivatives.Visible  ))
            {
                bool bIsFeedEnable_EventTracker = false;
                // The initialisation check sits inside the branch. When either top menu is
                // visible, the method therefore returns 0 even if the application is not
                // initialised.
                if (0 == m_nAppInitialised)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " EnableDisableEventTracker()   :", " Application is not initialised. ", 1);
                    return -1;
                }
                TickerPlant_Global.tagInfoFeedSegmentAllowed[] stSegments = m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed;

                for (int nIndex = 0; nIndex <= m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord - 1; nIndex++)
                {
                    int nSegmentId = stSegments[nIndex].SegmentId;
                    // Segments 2, 9, 34 and 35 all raise the same flag, and the instrument type is
                    // never read. The two case groups have an identical effect.
                    switch (nSegmentId)
                    {

                        case 2:
                            {
                                bIsFeedEnable_EventTracker = true;
                                break;
                            }
                        case 9:
                        case 34:
                        case 35:
                            {
                                bIsFeedEnable_EventTracker = true;
                                break;
                            }

                    }
                }// end of for
                // Both items follow one flag. Example: records with segments 12 and 43 only leave
                // the flag false, so both items are hidden.
                if (false == bIsFeedEnable_EventTracker)
                {
                    m_MenuItemIntradayBlockDeals.Visible = false;
                    m_MenuitemEventTracker.Visible = false;
                }
                else
                {
                    m_MenuItemIntradayBlockDeals.Visible = true;
                    m_MenuitemEventTracker.Visible = true;
                }     
            }// end of if
            else
            {
                // Reached when equities or derivatives is visible. Both items are forced visible
                // without consulting any privilege.
                m_MenuItemIntradayBlockDeals.Visible = true;
                m_MenuitemEventTracker.Visible = true;
            }
            return 0;// returning success
        }

        /// <summary>
        /// Builds one flag per commodity feature from the segment and instrument-type pairs, then
        /// applies each flag to its menu items. The top-level commodities menu is enabled by most
        /// matching segments, and its final visibility follows its Enabled state. Returns -1 when
        /// not initialised and 0 otherwise.
        /// </summary>
        private short EnableDisableCommodities()
        {
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " EnableDisableCommodities()   :", " Application is not initialised. ", 1);
                return -1;
            }
            //Bool variables for Comodity
            bool bIsFeedEnable_CommodityFut_Con = false;
            bool bIsFeedEnable_CommodityMarketAnalysisTopGainers = false;
            bool bIsFeedEnable_CommodityUnderlyings = false;
            bool bIsFeedEnable_CommoditySpotPricesReport = false;
            bool bIsFeedEnable_CommodityWareHouseReport = false;
            bool bIsFeedEnable_International = false;
            bool bIsFeedEnable_CommodityMarketStatistics = false;
            bool bIsFeedEnable_CommodityMarketAnalysisTurnOver = false;
            bool bIsFeedEnable_Unusual = false;
            bool bIsFeedEnable_BMDEData = false;
            bool bIsFeedEnable_CottonAssociationIndiaData = false;
            bool bIsFeedEnable_CommodityTrendsData = false;
            bool bIsFeedEnable_LMEReport = false;
            bool bIsFeedEnable_ResearchReport = false;
            //Bool variable for Bullion
            bool bIsFeedEnable_BullionReport = false;
            bool bIsFeedEnable_PivotPoint = false;
            bool bIsFeedEnable_CommodityOverview = false;
            bool bIsFeedEnable_CommodityMarketAnalysis = false;
            bool bIsFeedEnable_MCX = false;
            bool bIsFeedEnable_NCDEX = false;
            bool bIsFeedEnable_ICE = false;
            // The same privilege array is read as in the other methods. Every flag only moves from
            // false to true inside the loop, so record order and duplicate records do not change
            // the outcome.
            TickerPlant_Global.tagInfoFeedSegmentAllowed[] stSegments = m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed;
            for (int nIndex = 0; nIndex <= m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord - 1; nIndex++)
            {
                int nSegmentId = stSegments[nIndex].SegmentId;
                // Most segments decide their features through a nested switch on this instrument
                // type. An instrument type that matches no nested case adds nothing but the
                // effects set before the nested switch.
                int nInstrumentType = stSegments[nIndex].InstrumentType;
                switch (nSegmentId)
                {
                    // Segment 2 enables the commodities menu for any instrument type, even one not
                    // listed below. Instrument type 2 adds spot prices only. Type 1 adds the broad
                    // feature set, including turnover and the MCX flag used later by the
                    // candlestick report.
                    case 2:
                        m_MenuItemCommodities.Enabled = true;
                        switch (nInstrumentType)
                        {
                            case 2:
                                {
                                    bIsFeedEnable_CommoditySpotPricesReport = true;
                                    break;
                                }
                            case 1:
                                {
                                    bIsFeedEnable_CommodityUnderlyings = true;
                                    bIsFeedEnable_CommodityFut_Con = true;
                                    bIsFeedEnable_CommodityMarketAnalysisTopGainers = true;
                                    bIsFeedEnable_CommodityMarketStatistics = true;
                                    bIsFeedEnable_CommodityMarketAnalysisTurnOver = true;
                                    bIsFeedEnable_Unusual = true;
                                    bIsFeedEnable_CommodityTrendsData = true;
                                    bIsFeedEnable_CommodityMarketAnalysis = true;
                                    bIsFeedEnable_PivotPoint = true;
                                    bIsFeedEnable_CommodityOverview = true;
                                    bIsFeedEnable_MCX = true;
                                    break;
                                }
                        }// end of switch
                        break;
                    // Segments 8 and 5 behave identically. With instrument type 1 they add
                    // contracts, top gainers, unusual, trends and market analysis, but no
                    // statistics, pivot point or overview.
                    case 8:
                        m_MenuItemCommodities.Enabled = true;
                        switch (nInstrumentType)
                        {
                            case 1:
                                {
                                    bIsFeedEnable_CommodityFut_Con = true;
                                    bIsFeedEnable_CommodityMarketAnalysisTopGainers = true;
                                    bIsFeedEnable_Unusual = true;
                                    bIsFeedEnable_CommodityTrendsData = true;
                                    bIsFeedEnable_CommodityMarketAnalysis = true;
                                    break;
                                }
                        }// end of switch
                        break;
                    case 5:
                        m_MenuItemCommodities.Enabled = true;
                        switch (nInstrumentType)
                        {
                            case 1:
                                {
                                    bIsFeedEnable_CommodityFut_Con = true;
                                    bIsFeedEnable_CommodityMarketAnalysisTopGainers = true;
                                    bIsFeedEnable_Unusual = true;
                                    bIsFeedEnable_CommodityTrendsData = true;
                                    bIsFeedEnable_CommodityMarketAnalysis = true;
                                    break;
                                }
                        }// end of switch
                        break;
                    // Segment 46 with instrument type 2 only raises the ICE flag. That flag is
                    // later passed to CFrmActiveContract instead of showing a menu item.
                    case 46:
                        m_MenuItemCommodities.Enabled = true;
                        switch (nInstrumentType)
                        {
                            case 2:
                                {
                                    bIsFeedEnable_ICE = true;
                                    break;
                                }
                        }
                        break;
                    // Segment 9 mirrors segment 2, with two differences in the type-1 branch: it
                    // raises NCDEX rather than MCX, and it does not raise turnover.
                    case 9:
                        m_MenuItemCommodities.Enabled = true;
                        switch (nInstrumentType)
                        {
                            case 2:
                                {
                                    bIsFeedEnable_CommoditySpotPricesReport = true;
                                    break;
                                }
                            case 1:
                                {
                                    bIsFeedEnable_CommodityUnderlyings = true;
                                    bIsFeedEnable_CommodityFut_Con = true;
                                    bIsFeedEnable_CommodityMarketAnalysisTopGainers = true;
                                    bIsFeedEnable_CommodityMarketStatistics = true;
                                    bIsFeedEnable_Unusual = true;
                                    bIsFeedEnable_CommodityTrendsData = true;
                                    bIsFeedEnable_CommodityMarketAnalysis = true;
                                    bIsFeedEnable_PivotPoint = true;
                                    bIsFeedEnable_CommodityOverview = true;
                                    bIsFeedEnable_NCDEX = true;
                                    break;
                                }
                        }// end of switch
                        break;
                    // Segment 7 raises its six flags for every instrument type. It is the only
                    // segment that raises the warehouse flag. Instrument type 1 adds the LME
                    // report.
                    case 7:
                        bIsFeedEnable_CommodityFut_Con = true;
                        bIsFeedEnable_CommodityMarketAnalysisTopGainers = true;
                        m_MenuItemCommodities.Enabled = true;
                        bIsFeedEnable_CommodityWareHouseReport = true;
                        bIsFeedEnable_Unusual = true;
                        bIsFeedEnable_CommodityTrendsData = true;
                        bIsFeedEnable_CommodityMarketAnalysis = true;
                        switch (nInstrumentType)
                        {
                            case 1:
                                {
                                    bIsFeedEnable_LMEReport = true;
                                    break;
                                }
                        }//end of nInstrument switch
                        break;
                    // Segment 13 raises the international spot flag only for instrument type 1,
                    // but it enables the top menu for any type.
                    case 13:
                        m_MenuItemCommodities.Enabled = true;
                        switch(nInstrumentType)
                        {
                            case 1:
                                {
                                    bIsFeedEnable_International = true;    
                                    break;
                                }
                        }
                        break;
                    // Segment 15 with instrument type 1 adds turnover and market statistics on top
                    // of the common futures features. The Enabled assignment repeated inside has
                    // the same effect as the one before the switch.
                    case 15:
                        m_MenuItemCommodities.Enabled = true;
                        switch (nInstrumentType)
                        {
                            case 1:
                                {
                                    bIsFeedEnable_CommodityFut_Con = true;
                                    bIsFeedEnable_CommodityMarketAnalysisTopGainers = true;
                                    m_MenuItemCommodities.Enabled = true;
                                    bIsFeedEnable_CommodityMarketAnalysisTurnOver = true;
                                    bIsFeedEnable_Unusual = true;
                                    bIsFeedEnable_CommodityMarketStatistics = true;
                                    bIsFeedEnable_CommodityMarketAnalysis = true;
                                }
                                break;
                        }// end of nInstrumentType
                        break;
                    // Segment 38 with instrument type 1 turns on both the Bombay metal and the
                    // cotton association items together.
                    case 38:
                        m_MenuItemCommodities.Enabled = true;
                        switch (nInstrumentType)
                        {
                            case 1:
                                {
                                    bIsFeedEnable_BMDEData = true;
                                    bIsFeedEnable_CottonAssociationIndiaData = true;
                                }
                                break;
                        }
                        break;
                    // Unlike most segments, segment 51 enables the commodities menu only inside
                    // the type-2 case. Other instrument types of this segment leave the
                    // commodities menu alone; EnableDisableForex reads instrument type 3 of the
                    // same segment.
                    case 51:
                        switch (nInstrumentType)
                        {
                            case 2:
                                {
                                    m_MenuItemCommodities.Enabled = true;
                                    bIsFeedEnable_ResearchReport = true;
                                    break;
                                }
                        }
                        break;
                    // Bullion needs both instrument type 19 and a return value of 1 from
                    // CUIFunctions.IsUserPrivilegesAllowed(19, 19). If either fails, nothing, not
                    // even the top menu, is enabled for this record.
                    case 19:
                        switch (nInstrumentType)
                        {
                            case 19:
                            {
                                if (1 == CUIFunctions.IsUserPrivilegesAllowed(19, 19))
                                {
                                    m_MenuItemCommodities.Enabled = true;
                                    bIsFeedEnable_BullionReport = true;
                                }
                                break;
                            }
                        }
                        break;
                    // Segments 54, 56, 52 and 55 all enable the menu and raise market statistics
                    // only, whatever their instrument type.
                    case 54:
                        {
                            m_MenuItemCommodities.Enabled = true;
                            bIsFeedEnable_CommodityMarketStatistics = true;
                        }
                        break;
                    case 56:
                        {
                            m_MenuItemCommodities.Enabled = true;
                            bIsFeedEnable_CommodityMarketStatistics = true;
                        }
                        break;
                    // Segment 10 adds the active-contract flag as well as market statistics, for
                    // any instrument type.
                    case 10:
                        {
                            m_MenuItemCommodities.Enabled = true;
                            bIsFeedEnable_CommodityFut_Con = true;
                            bIsFeedEnable_CommodityMarketStatistics = true;
                        }
                        break;
                    case 52:
                        {
                            m_MenuItemCommodities.Enabled = true;
                            bIsFeedEnable_CommodityMarketStatistics = true;
                        }
                        break;
                    case 55:
                        {
                            m_MenuItemCommodities.Enabled = true;
                            bIsFeedEnable_CommodityMarketStatistics = true;
                        }
                        break;
                    case 48:
                        // Segment 48 ignores the record's own instrument type. It enables the
                        // menu, contracts and top gainers only when IsUserPrivilegesAllowed(48, 2)
                        // returns 1.
                        if (1 == CUIFunctions.IsUserPrivilegesAllowed(48, 2))
                        {
                            m_MenuItemCommodities.Enabled = true;
                            bIsFeedEnable_CommodityFut_Con = true;
                            bIsFeedEnable_CommodityMarketAnalysisTopGainers = true;
                        }
                        break;
                    // Segment 57 enables the menu and the active-contract flag only, for any
                    // instrument type.
                    case 57:
                        {
                            m_MenuItemCommodities.Enabled = true;
                            bIsFeedEnable_CommodityFut_Con = true;
                        }
                        break;
                    // Segments not listed here are skipped by this method, though other methods in
                    // this class may act on them.
                    default:
                        break;

                }
            }// end of for

            // From here each flag is applied to its items once. A flag that stayed false actively
            // hides and disables its items rather than leaving them as they were.
            if (false == bIsFeedEnable_CommodityUnderlyings)
            {
                m_MenuItemCommodityUnderlyings.Enabled = false;
                m_MenuItemCommodityUnderlyings.Visible = false;
            }
            else
            {
                m_MenuItemCommodityUnderlyings.Enabled = true;
                m_MenuItemCommodityUnderlyings.Visible = true;
            }
            if (false == bIsFeedEnable_CommodityFut_Con)
            {
                m_MenuItemActiveContract.Enabled = false;
                m_MenuItemActiveContract.Visible = false;
            }
            else
            {
                m_MenuItemActiveContract.Enabled = true;
                m_MenuItemActiveContract.Visible = true;
            }
            // This block and the next both write m_ToolStripMenuItemCommodityMarketAnalysis, and
            // the next one runs later, so the top-gainers flag has the final say. Example: a lone
            // segment-48 record raises top gainers but not market analysis. The open-interest
            // gainer and loser items are hidden, yet the analysis strip ends up visible.
            if (true == bIsFeedEnable_CommodityMarketAnalysis)
            {
                m_MenuItemMktAnalysisOIGainers.Enabled = true;
                m_MenuItemMktAnalysisOIGainers.Visible = true;
                m_MenuItemMktAnalysisOILosers.Enabled = true;
                m_MenuItemMktAnalysisOILosers.Visible = true;
                m_ToolStripMenuItemCommodityMarketAnalysis.Enabled = true;
                m_ToolStripMenuItemCommodityMarketAnalysis.Visible = true;

            }
            else
            {
                m_MenuItemMktAnalysisOIGainers.Enabled = false;
                m_MenuItemMktAnalysisOIGainers.Visible = false;
                m_MenuItemMktAnalysisOILosers.Enabled = false;
                m_MenuItemMktAnalysisOILosers.Visible = false;
                m_ToolStripMenuItemCommodityMarketAnalysis.Enabled = false;
                m_ToolStripMenuItemCommodityMarketAnalysis.Visible = false;
            }
            if (false == bIsFeedEnable_CommodityMarketAnalysisTopGainers)
            {
                m_MenuItemCommodityTopGainers.Enabled = false;
                m_MenuItemCommodityTopGainers.Visible = false;
                m_MenuItemCommodityTopLosers.Enabled = false;
                m_MenuItemCommodityTopLosers.Visible = false;
                m_ToolStripMenuItemCommodityMarketAnalysis.Enabled = false;
                m_ToolStripMenuItemCommodityMarketAnalysis.Visible = false;
            }
            else
            {
                m_MenuItemCommodityTopGainers.Enabled = true;
                m_MenuItemCommodityTopGainers.Visible = true;
                m_MenuItemCommodityTopLosers.Enabled = true;
                m_MenuItemCommodityTopLosers.Visible = true;
                m_ToolStripMenuItemCommodityMarketAnalysis.Enabled = true;
                m_ToolStripMenuItemCommodityMarketAnalysis.Visible = true;
            }
            // The LME item is shown only when both the warehouse and LME flags are set. Both come
            // from segment 7, so a segment-7 record with instrument type 1 shows both, and any
            // other type shows only the warehouse report.
            if (false == bIsFeedEnable_CommodityWareHouseReport)
            {
                m_MenuItemCommodityWareHouseReport.Visible = false;
                m_MenuItemLMEReport.Visible = false;
            }
            else
            {
                m_MenuItemCommodityWareHouseReport.Visible = true;
                if (false == bIsFeedEnable_LMEReport)
                {
                    m_MenuItemLMEReport.Visible = false;
                }
                else
                {
                    m_MenuItemLMEReport.Visible = true;
                }

            }
            if (false == bIsFeedEnable_CommoditySpotPricesReport)
            {
                m_MenuItemCommoditySpotPricesReport.Enabled = false;
                m_MenuItemCommoditySpotPricesReport.Visible = false;
            }
            else
            {
                // When spot prices are allowed only Enabled is set. Visible keeps whatever value
                // it had before this call.
                m_MenuItemCommoditySpotPricesReport.Enabled = true;
            }
            if (false == bIsFeedEnable_International)
            {
                m_MenuItemInternationalSpot.Enabled = false;
                m_MenuItemInternationalSpot.Visible = false;
            }
            else
            {
                m_MenuItemInternationalSpot.Enabled = true;
                m_MenuItemInternationalSpot.Visible = true;
            }
            // Inside this method m_MenuItemCommodities.Enabled is only ever set to true. The menu
            // is therefore hidden only if it was already disabled before the call and no record
            // enabled it.
            if (false == m_MenuItemCommodities.Enabled)
            {
                m_MenuItemCommodities.Visible = false;
            }
            else
            {
                m_MenuItemCommodities.Visible = true;
            }
            // Market statistics, turnover, unusual, Bombay metal and cotton association only have
            // their Visible property driven here. Their Enabled state is left as it was.
            if (false == bIsFeedEnable_CommodityMarketStatistics)
            {
                m_ToolStripMenuItemCommodityMarketStatistics.Visible = false;
            }
            else
            {
                m_ToolStripMenuItemCommodityMarketStatistics.Visible = true;
            }
            if (true == bIsFeedEnable_CommodityMarketAnalysisTurnOver)
            {
                m_ToolStripMenuItemCommodityMarketTurnOver.Visible = true;
            }
            else
            {
                m_ToolStripMenuItemCommodityMarketTurnOver.Visible = false;
            }
            if (true == bIsFeedEnable_Unusual)
            {
                m_MenuItemUnusual.Visible = true;
            }
            else
            {
                m_MenuItemUnusual.Visible = false;
            }
            if (true == bIsFeedEnable_BMDEData)
            {
                m_ToolStripMenuItemBombayMetalExchnage.Visible = true;
            }
            else
            {
                m_ToolStripMenuItemBombayMetalExchnage.Visible = false;
            }
            if (true == bIsFeedEnable_CottonAssociationIndiaData)
            {
                m_ToolStripMenuItemCottonAssociationIndia.Visible = true;
            }
            else
            {
                m_ToolStripMenuItemCottonAssociationIndia.Visible = false;
            }
            //Commodities Trends
            if (bIsFeedEnable_CommodityTrendsData)
            {
                // Trends is shown with segments 2, 9, 8 or 5 at instrument type 1, or with segment
                // 7 at any type.
                m_MenuItemCommodityTrendsToolStrip.Enabled = true;
                m_MenuItemCommodityTrendsToolStrip.Visible = true;
            }
            else
            {
                m_MenuItemCommodityTrendsToolStrip.Enabled = false;
                m_MenuItemCommodityTrendsToolStrip.Visible = false;
            }
            //Commodity Research Reports
            if (bIsFeedEnable_ResearchReport)
            {
                // Research reports only toggle Enabled. The item's visibility is not changed by
                // this method.
                m_MenuItemCommodityResearchReportToolStrip.Enabled = true;
            }
            else
            {
                m_MenuItemCommodityResearchReportToolStrip.Enabled = false;
            }
            // Bullion
            if (bIsFeedEnable_BullionReport)
            {
                // Bullion is shown only when the double check under segment 19 passed.
                m_MenuItemBullionReport.Enabled = true;
                m_MenuItemBullionReport.Visible = true;
            }
            else
            {
                m_MenuItemBullionReport.Enabled = false;
                m_MenuItemBullionReport.Visible = false;
            }
            //Commodity Pivot Point
            if (bIsFeedEnable_PivotPoint)
            {
                // The pivot point is raised only by the type-1 branches of segments 2 and 9.
                m_MenuItemCommodityPivotPointToolStrip.Enabled = true;
                m_MenuItemCommodityPivotPointToolStrip.Visible = true;

            }
            else
            {
                m_MenuItemCommodityPivotPointToolStrip.Enabled = false;
                m_MenuItemCommodityPivotPointToolStrip.Visible = false;
            }
            //Commodity Overview
            if (bIsFeedEnable_CommodityOverview)
            {
                // Overview follows the same two branches as the pivot point, so both items appear
                // or vanish together.
                commodityOverviewToolStripMenuItem.Enabled = true;
                commodityOverviewToolStripMenuItem.Visible = true;
            }
            else
            {
                commodityOverviewToolStripMenuItem.Enabled = false;
                commodityOverviewToolStripMenuItem.Visible = false;
            }
            //Commodity Active Contract
            if (bIsFeedEnable_ICE)
            {
                // Both branches store the same flag, so CFrmActiveContract.IsICEPriviledge always
                // receives the value computed in this call.
                CFrmActiveContract.IsICEPriviledge = bIsFeedEnable_ICE;
            }
            else
            {
                CFrmActiveContract.IsICEPriviledge = bIsFeedEnable_ICE;
            }
            //Commodity Candlestick Pattern
            if (bIsFeedEnable_MCX || bIsFeedEnable_NCDEX)
            {
                // The static MCX and NCDEX properties are written only when at least one of them
                // is true. When both are false only the menu item is hidden, and the properties
                // keep their earlier values.
                CFrmCandlestickPatternsCommodity.IsMCXPriviledge = bIsFeedEnable_MCX;
                CFrmCandlestickPatternsCommodity.IsNCDEXPriviledge = bIsFeedEnable_NCDEX;
                m_MenuItemCandlestickPatternsCommodityReport.Visible = true;
            }
            else
            {
                m_MenuItemCandlestickPatternsCommodityReport.Visible = false;
            }
            // Success is returned even when no commodity privilege was found at all.
            return 0;
        }

        /// <summary>
        /// Derives the derivatives menu, most-active lists, pivot point, market-wide open position,
        /// event tracker and bulk-deal items from the privilege records. It also sets the class
        /// field m_bIsFAOEventTrackerPrivilegeAllowed and the static NSE FAO chart privilege.
        /// Returns -1 when not initialised and 0 otherwise.
        /// </summary>
        private short EnableDisableDerivatives()
        {
            bool bIsFeedEnable_CM = false;
            bool bIsFeedEnable_PivotPoint = false;
            bool bIsFeedEnable_OI = false;
            bool bIsFeedEnable_Index = false;
            bool bIsFeedEnable_FNO = false;
            bool bIsFeedEnable_MarketWideOpenPosition = false;
            // The local flags are declared before this check but are not used on the early return,
            // so no menu is changed when it fails.
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " EnableDisableDerivatives()   :", " Application is not initialised. ", 1);
                return -1;
            }
            TickerPlant_Global.tagInfoFeedSegmentAllowed[] stSegments = m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed;

            for (int nIndex = 0; nIndex <= m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord - 1; nIndex++)
            {
                int nSegmentId = stSegments[nIndex].SegmentId;
                int nInstrumentType = stSegments[nIndex].InstrumentType;
                switch (nSegmentId)
                {
                    case 3:
                        // Segment 3 records are skipped explicitly. Since nothing follows the
                        // switch in the loop body, continue has the same effect as break here.
                        continue;
                    // Segment 4 with instrument type 2 is the only record that enables the OI,
                    // FNO, pivot point and market-wide open position features. It also sets the
                    // class-level FAO event tracker field.
                    case 4:
                        switch (nInstrumentType)
                        {
                            case 2:
                                {
                                    m_MenuItemDerivatives.Enabled = true;
                                    m_bIsFAOEventTrackerPrivilegeAllowed = true;
                                    bIsFeedEnable_PivotPoint = true;
                                    bIsFeedEnable_OI = true;
                                    bIsFeedEnable_FNO = true;
                                    bIsFeedEnable_MarketWideOpenPosition = true;
                                    // The CM flag, which later drives the event tracker and bulk
                                    // deals, is raised only when CCommonFunctions.IsDelayExists
                                    // returns something other than 1 for this segment and
                                    // instrument type.
                                    if (1 != CCommonFunctions.IsDelayExists(nSegmentId, nInstrumentType))
                                    {
                                        bIsFeedEnable_CM = true;
                                    }
                                    break;
                                }
                        }
                        break;
                    // Segments 2 and 9 with instrument type 1 set the FAO event tracker field
                    // unconditionally, but raise the CM flag only under the same delay check.
                    // Neither enables the derivatives menu.
                    case 2:
                        switch (nInstrumentType)
                        {
                            case 1:
                                {
                                    // m_bIsFAOEventTrackerPrivilegeAllowed is only ever set to
                                    // true in this method and is never reset here, so a true value
                                    // survives later calls.
                                    m_bIsFAOEventTrackerPrivilegeAllowed = true;
                                    if (1 != CCommonFunctions.IsDelayExists(nSegmentId, nInstrumentType))
                                    {
                                        bIsFeedEnable_CM = true;
                                    }                                  
                                    break;
                                }
                            default:
                                break;
                        }
                        break;
                    case 9:
                        switch (nInstrumentType)
                        {
                            case 1:
                                {
                                    m_bIsFAOEventTrackerPrivilegeAllowed = true;
                                    if (1 != CCommonFunctions.IsDelayExists(nSegmentId, nInstrumentType))
                                    {
                                        bIsFeedEnable_CM = true;
                                    }                                        
                                    break;
                                }
                        }
                        break;
                    // Segment 35 with instrument type 1 raises CM without any delay check.
                    case 35:
                        switch (nInstrumentType)
                        {
                            case 1:
                                {
                                    bIsFeedEnable_CM = true;
                                    m_bIsFAOEventTrackerPrivilegeAllowed = true;
                                    break;
                                }
                            default:
                                break;
                        }
                        break;
                    case 34:
                        {
                            switch (nInstrumentType)
                            {
                                // Segment 34 with instrument type 1 behaves like segment 35. Type
                                // 4 instead enables the derivatives menu and the index flag.
                                case 1:
                                    {
                                        bIsFeedEnable_CM = true;
                                        m_bIsFAOEventTrackerPrivilegeAllowed = true;
                                        break;
                                    }
                                case 4:
                                    {
                                        m_MenuItemDerivatives.Enabled = true;
                                        bIsFeedEnable_Index = true;
                                        break;
                                    }
                                default:
                                    break;
                            }

                        }
                        break;
                    default:
                        break;
 
                }
            }

            // Enabled was set true in the loop only by records that also raise OI or Index. After
            // this check the derivatives menu's Enabled state therefore equals "Index or OI".
            // Example: a lone segment-2, type-1 record leaves both flags false, so the menu is
            // disabled even if it was enabled before.
            if (false == bIsFeedEnable_Index && false == bIsFeedEnable_OI)
            {
                m_MenuItemDerivatives.Enabled = false;
            }
            else
            {
                // The trends, bar reversal, statistics, pivot point and market report items are
                // switched on but never switched off here. When neither flag is set they keep
                // their previous state.
                m_MenuItemDERVTrendsToolStrip.Enabled = true;
                m_MenuItemDERVTrendsToolStrip.Visible = true;

                m_ToolStripMenuItemDerivativeBarReversal.Enabled = true;
                m_ToolStripMenuItemDerivativeBarReversal.Visible = true;

                m_ToolStripMenuItemDerivativeMarketStatistic.Enabled = true;
                m_ToolStripMenuItemDerivativeMarketStatistic.Visible = true;

                // This is only provisional. The pivot point block below runs later and sets this
                // item from bIsFeedEnable_PivotPoint. Example: a segment-34, type-4 record alone
                // turns the item on here, and it is hidden again below.
                m_MenuItemPivotPointFAOToolStrip.Enabled = true;
                m_MenuItemPivotPointFAOToolStrip.Visible = true;

                //MarketReport
                m_MenuItemMarketReport.Enabled = true;
                m_MenuItemMarketReport.Visible = true;
            }
           
           
            // The four index items follow the index flag, which only segment 34 with instrument
            // type 4 raises.
            if (true == bIsFeedEnable_Index)
            {
                M_ToolStripMenuItemmostActiveMCXSEUnderlyings.Enabled = true;
                M_ToolStripMenuItemmostActiveMCXSEUnderlyings.Visible = true;
                M_ToolStripMenuItemmostActiveMCXSEContracts.Enabled = true;
                M_ToolStripMenuItemmostActiveMCXSEContracts.Visible = true;

                m_ToolStripMenuItemmostActiveMCXSEAllContractPuts.Enabled = true;
                m_ToolStripMenuItemmostActiveMCXSEAllContractPuts.Visible = true;

                M_ToolStripMenuItemmostActiveMCXSECallsAllContract.Enabled = true;
                M_ToolStripMenuItemmostActiveMCXSECallsAllContract.Visible = true;
            }
            else
            {
                M_ToolStripMenuItemmostActiveMCXSEUnderlyings.Enabled = false;
                M_ToolStripMenuItemmostActiveMCXSEUnderlyings.Visible = false;
                M_ToolStripMenuItemmostActiveMCXSEContracts.Enabled = false;
                M_ToolStripMenuItemmostActiveMCXSEContracts.Visible = false;
                m_ToolStripMenuItemmostActiveMCXSEAllContractPuts.Enabled = false;
                m_ToolStripMenuItemmostActiveMCXSEAllContractPuts.Visible = false;
                M_ToolStripMenuItemmostActiveMCXSECallsAllContract.Enabled = false;
                M_ToolStripMenuItemmostActiveMCXSECallsAllContract.Visible = false;
            }
            // The four most-active items follow the OI flag, which only segment 4 with instrument
            // type 2 raises.
            if (true == bIsFeedEnable_OI)
            {
                m_MenuItemMostActiveUnderlyings.Enabled = true;
                m_MenuItemMostActiveUnderlyings.Visible = true;
                m_MenuItemMostActiveContracts.Enabled = true;
                m_MenuItemMostActiveContracts.Visible = true;
                m_MenuItemMostActivePuts.Enabled = true;
                m_MenuItemMostActivePuts.Visible = true;
                m_MenuItemMostActiveCalls.Enabled = true;
                m_MenuItemMostActiveCalls.Visible = true;
            }
            else
            {
                m_MenuItemMostActiveUnderlyings.Enabled = false;
                m_MenuItemMostActiveUnderlyings.Visible = false;
                m_MenuItemMostActiveContracts.Enabled = false;
                m_MenuItemMostActiveContracts.Visible = false;
                m_MenuItemMostActivePuts.Enabled = false;
                m_MenuItemMostActivePuts.Visible = false;
                m_MenuItemMostActiveCalls.Enabled = false;
                m_MenuItemMostActiveCalls.Visible = false;
            }
            // Given the check above, the derivatives menu ends up visible exactly when the Index
            // or OI flag is set.
            if (false == m_MenuItemDerivatives.Enabled)
            {
                m_MenuItemDerivatives.Visible = false;
            }
            else
            {
                m_MenuItemDerivatives.Visible = true;
            }
            if (false == bIsFeedEnable_PivotPoint)
            {
                m_MenuItemPivotPointFAOToolStrip.Enabled = false;
                m_MenuItemPivotPointFAOToolStrip.Visible = false;
            }
            else
            {
                m_MenuItemPivotPointFAOToolStrip.Enabled = true;
                m_MenuItemPivotPointFAOToolStrip.Visible = true;
            }

            // The market-wide open position comes only from segment 4 with instrument type 2.
            if (false == bIsFeedEnable_MarketWideOpenPosition )
            {
                m_MenuItemMarketWideOpenPositionToolStrip.Enabled = false;
                m_MenuItemMarketWideOpenPositionToolStrip.Visible = false;
            }
            else
            {
                m_MenuItemMarketWideOpenPositionToolStrip.Enabled = true;
                m_MenuItemMarketWideOpenPositionToolStrip.Visible = true;
            }
            // Without CM, the event tracker and the FAO tracker and bulk-deal items are hidden,
            // but the intraday block-deals item is left untouched. With CM, all of them including
            // intraday block deals are shown. EnableDisableEventTracker also writes the tracker
            // and intraday items, so the later of the two calls decides them.
            if ((false == bIsFeedEnable_CM) )
            {
                m_MenuitemEventTracker.Visible = false;
                m_MenuitemEventTrackerFAO.Enabled = false;
                m_MenuitemEventTrackerFAO.Visible = false;

                m_MenuItemFAOBulkDeals.Enabled = false;
                m_MenuItemFAOBulkDeals.Visible = false;

            }// end of if
            else
            {
                m_MenuItemIntradayBlockDeals.Visible = true;
                m_MenuitemEventTracker.Visible = true;
                m_MenuitemEventTrackerFAO.Enabled = true;
                m_MenuitemEventTrackerFAO.Visible = true;

                m_MenuItemFAOBulkDeals.Enabled = true;
                m_MenuItemFAOBulkDeals.Visible = true;
               
            }// else block
            if (true == bIsFeedEnable_FNO)
            {
                // Both branches store the same flag, so CFrmSelectChart.IsNSEFAOPriviledge always
                // receives this call's value.
                CFrmSelectChart.IsNSEFAOPriviledge = bIsFeedEnable_FNO;
            }
            else
            {
                CFrmSelectChart.IsNSEFAOPriviledge = bIsFeedEnable_FNO;
            }

            return 0;
        }

        /// <summary>
        /// Turns segment and instrument-type records into forex feature flags, then shows or hides
        /// the forex menu, quotes, reports, forward-rate calculator, matrices, statistics, research
        /// and pivot point items. Returns -1 when not initialised and 0 otherwise.
        /// </summary>
        private short EnableDisableForex()
        {
            //Bool variables to check user privileges
            bool bIsFeedEnable_CrossingCurrency = false;
            bool bIsFeedEnable_WorldCurrency = false;
            bool bIsFeedEnable_WorldForwardCurrencies = false;
            bool bIsFeedEnable_FedaiReport = false;
            bool bIsFeedEnable_ForexFutureReport = false;
            bool bIsFeedEnable_CrossingCurrencyMatrix = false;
            bool bIsFeedEnable_CrossingCurrencyMatrixQuote = false;
            bool bIsFeedEnable_InftlCurrencyQuote = false;
            bool bIsFeedEnable_FWDRateCalculatorUSD = false;
            bool bIsFeedEnable_FWDRateCalculatorINR = false;
            bool bIsFeedEnable_InftlCurrencyMatrixQuote = false;
            bool bIsFeedEnable_MarketStatistics = false;
            bool bIsFeedEnable_ResearchReport = false;
            bool bIsFeedEnable_PivotPoint = false;
        
            // As in the sibling methods, the menus are left unchanged when the log-on response has
            // not been initialised.
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " EnableDisableForex()", " Application is not initialised. ", 1);
                return -1;
            }
            TickerPlant_Global.tagInfoFeedSegmentAllowed[] stSegments = m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed;

            for (int nIndex = 0; nIndex <= m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord - 1; nIndex++)
            {
                int nSegmentId = stSegments[nIndex].SegmentId;
                int nInstrumentType = stSegments[nIndex].InstrumentType;
                switch (nSegmentId)
                {
                    // Segment 12 enables the forex menu for any instrument type. Instrument type 1
                    // adds forwards, crossing currency and the USD forward-rate flag. Type 2 adds
                    // crossing currency, the matrix and the matrix quote.
                    case 12:
                        m_MenuItemForex.Enabled = true;
                        switch (nInstrumentType)
                        {
                            case 1:
                                {
                                    bIsFeedEnable_WorldForwardCurrencies = true;
                                    bIsFeedEnable_CrossingCurrency = true;
                                    bIsFeedEnable_FWDRateCalculatorUSD = true;
                                    break;
                                }
                            case 2:
                                {
                                    bIsFeedEnable_CrossingCurrency = true;
                                    bIsFeedEnable_CrossingCurrencyMatrix = true;
                                    bIsFeedEnable_CrossingCurrencyMatrixQuote = true;
                                    break;
                                }
                            default: break;
                        }
                        break;
                    // Segment 17 enables the forex menu for any instrument type. Type 3 adds world
                    // currency with its matrix quote, type 2 adds forwards and crossing currency,
                    // and type 1 adds world currency, its quote and crossing currency.
                    case 17:
                        m_MenuItemForex.Enabled = true;
                        switch (nInstrumentType)
                        {
                           
                            case 3:
                                {
                                    bIsFeedEnable_WorldCurrency = true;
                                    bIsFeedEnable_InftlCurrencyMatrixQuote = true;
                                    break;
                                }
                            case 2:
                                {
                                    bIsFeedEnable_WorldForwardCurrencies = true;
                                    bIsFeedEnable_CrossingCurrency = true;
                                    bIsFeedEnable_FWDRateCalculatorINR = false;

                                    break;
                                }
                            case 1:
                                {
                                    bIsFeedEnable_WorldCurrency = true;
                                    bIsFeedEnable_InftlCurrencyQuote = true;
                                    bIsFeedEnable_CrossingCurrency = true;
                                    break;
                                }
                            default: break;
                        }
                        break;
                    // Segments 34 and 35 behave identically and ignore the instrument type. Both
                    // add the futures report, market statistics and pivot point. These same
                    // segments are also read by the derivatives and event-tracker methods.
                    case 34:
                        m_MenuItemForex.Enabled = true;
                        bIsFeedEnable_ForexFutureReport = true;
                        bIsFeedEnable_MarketStatistics = true;
                        bIsFeedEnable_PivotPoint = true;
                        break;
                    case 35:
                        m_MenuItemForex.Enabled = true;
                        bIsFeedEnable_ForexFutureReport = true;
                        bIsFeedEnable_MarketStatistics = true;
                        bIsFeedEnable_PivotPoint = true;
                        break;
                    // Segment 33 adds only the FEDAI report, for any instrument type.
                    case 33:
                        m_MenuItemForex.Enabled = true;
                        bIsFeedEnable_FedaiReport = true;
                        break;
                    // Only instrument type 3 of segment 51 counts for forex. Unlike the other
                    // segments here, the forex menu is enabled only inside that case.
                    case 51:
                        {
                            switch (nInstrumentType)
                            {
                                case 3:
                                    m_MenuItemForex.Enabled = true;
                                    bIsFeedEnable_ResearchReport = true;
                                    break;
                                default: break;
                            }
                        break;
                        }

                    default:
                        break;
                }
            }
            // m_MenuItemForex.Enabled is never set to false in this method. The menu is hidden
            // only if it was already disabled and no record enabled it.
            if (false == m_MenuItemForex.Enabled)
            {
                m_MenuItemForex.Visible = false;
            }
            else
            {
                m_MenuItemForex.Visible = true;
            }
            //Quotes
            if (bIsFeedEnable_CrossingCurrencyMatrixQuote
                || bIsFeedEnable_InftlCurrencyQuote
                || bIsFeedEnable_InftlCurrencyMatrixQuote)
            {
                // The quote menu appears if any one of the three quote flags is set. Example: a
                // lone segment-17, type-1 record shows it through the international currency
                // quote.
                m_MenuItemForexQuote.Enabled = true;
                m_MenuItemForexQuote.Visible = true;
            }
            else
            {
                m_MenuItemForexQuote.Enabled = false;
                m_MenuItemForexQuote.Visible = false;
            }
            //Forex Report
            if (false == bIsFeedEnable_CrossingCurrency)
            {
                // Only visibility is driven for the forex report, and it follows the
                // crossing-currency flag, which is set by segment 12 and by segment 17 types 1 and
                // 2.
                m_MenuItemForexReport.Visible = false;
            }
            else
            {
                m_MenuItemForexReport.Visible = true;
            }
            if (false == bIsFeedEnable_WorldCurrency)
            {
                worldCurrencyInINRToolStripMenuItem.Enabled = false;
                worldCurrencyInINRToolStripMenuItem.Visible = false;
            }
            else
            {
                worldCurrencyInINRToolStripMenuItem.Enabled = true;
                worldCurrencyInINRToolStripMenuItem.Visible = true;
            }
            if (false == bIsFeedEnable_WorldForwardCurrencies)
            {
                m_MenuItemWorldCurrencyForwards.Enabled = false;
                m_MenuItemWorldCurrencyForwards.Visible = false;
            }
            else
            {
                m_MenuItemWorldCurrencyForwards.Enabled = true;
                m_MenuItemWorldCurrencyForwards.Visible = true;
            }
            if (false == bIsFeedEnable_FedaiReport)
            {
                // Both FEDAI items, in two different menus, follow the single segment-33 flag.
                m_MenuItemFEDAIReportToolStrip.Enabled = false;
                m_MenuItemFEDAIReportToolStrip.Visible = false;
                m_ToolStripMenuItemFedai_Report.Enabled = false;
                m_ToolStripMenuItemFedai_Report.Visible = false;
            }
            else
            {
                m_MenuItemFEDAIReportToolStrip.Enabled = true;
                m_MenuItemFEDAIReportToolStrip.Visible = true;
                m_ToolStripMenuItemFedai_Report.Enabled = true;
                m_ToolStripMenuItemFedai_Report.Visible = true;
            }
            if (false == bIsFeedEnable_ForexFutureReport)
            {
                m_MenuItemForexFuturesReport.Enabled = false;
                m_MenuItemForexFuturesReport.Visible = false;
            }
            else
            {
                m_MenuItemForexFuturesReport.Enabled = true;
                m_MenuItemForexFuturesReport.Visible = true;
            }
            // The calculator appears when one of three forward-rate and quote pairs is set.
            // Example: segment 12 records with instrument types 1 and 2 together raise the USD
            // flag and the matrix quote, so it appears. A type-1 record alone leaves the matrix
            // quote false, so it stays hidden.
            if ((true == bIsFeedEnable_FWDRateCalculatorUSD && bIsFeedEnable_CrossingCurrencyMatrixQuote != false)
                || ((true == bIsFeedEnable_InftlCurrencyMatrixQuote) && (bIsFeedEnable_FWDRateCalculatorINR != false))
                || ((true == bIsFeedEnable_InftlCurrencyQuote) && (bIsFeedEnable_FWDRateCalculatorINR != false)))
            {
                fWDRateCalculatorUSDINRToolStripMenuItem.Enabled = true;
                fWDRateCalculatorUSDINRToolStripMenuItem.Visible = true;
                fWDRateCalculatorUSDINRSubItemToolStripMenuItem.ShowShortcutKeys = true;
                fWDRateCalculatorHistoricalToolStripMenuItem.ShowShortcutKeys = true;
                // The two sub-items get Ctrl+Alt+Y and Ctrl+Alt+Z only while the calculator is
                // available, and their shortcut text is shown in the menu.
                fWDRateCalculatorUSDINRSubItemToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Y | System.Windows.Forms.Keys.Control)
                            | System.Windows.Forms.Keys.Alt)));
                fWDRateCalculatorHistoricalToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Control)
                            | System.Windows.Forms.Keys.Alt)));
            }
            else
            {
                fWDRateCalculatorUSDINRToolStripMenuItem.Enabled = false;
                fWDRateCalculatorUSDINRToolStripMenuItem.Visible = false;
                fWDRateCalculatorUSDINRSubItemToolStripMenuItem.ShowShortcutKeys = false;
                fWDRateCalculatorHistoricalToolStripMenuItem.ShowShortcutKeys = false;
                // Clearing the keys to Keys.None means no shortcut stays bound to the sub-items
                // while the calculator is hidden.
                fWDRateCalculatorUSDINRSubItemToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.None;
                fWDRateCalculatorHistoricalToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.None;
            }

            // The cross-currency matrix comes only from segment 12 with instrument type 2.
            if (false == bIsFeedEnable_CrossingCurrencyMatrix)
            {
                m_MenuItemCrossCurrencyMatrixToolStrip.Enabled = false;
                m_MenuItemCrossCurrencyMatrixToolStrip.Visible = false;
            }
            else
            {
                m_MenuItemCrossCurrencyMatrixToolStrip.Enabled = true;
                m_MenuItemCrossCurrencyMatrixToolStrip.Visible = true;
            }
            if (false == bIsFeedEnable_MarketStatistics)
            {
                // Only visibility is driven for the FAO market statistics item, and it follows
                // segments 34 and 35.
                m_ToolStripMenuItemFOREXFAOMarketStatistic.Visible = false;
            }
            else
            {
                m_ToolStripMenuItemFOREXFAOMarketStatistic.Visible = true;
            }
            if (true == bIsFeedEnable_ResearchReport)
            {
                // Forex research, like commodity research, toggles only Enabled and leaves
                // visibility unchanged.
                m_MenuItemForexResearchReportToolStrip.Enabled = true;
            }
            else
            {
                m_MenuItemForexResearchReportToolStrip.Enabled = false;
            }
            if (false == bIsFeedEnable_PivotPoint)
            {
                // The forex pivot point follows the same segments, 34 and 35, as market
                // statistics.
                m_MenuItemForexPivotPointToolStrip.Enabled = false;
                m_MenuItemForexPivotPointToolStrip.Visible = false;
            }
            else
            {
                m_MenuItemForexPivotPointToolStrip.Enabled = true;
                m_MenuItemForexPivotPointToolStrip.Visible = true;
            }

            // Success is returned whether or not any forex privilege was found.
            return 0;
        }
    }
}
