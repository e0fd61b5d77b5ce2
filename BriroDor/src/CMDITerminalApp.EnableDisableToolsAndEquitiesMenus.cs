/*
 * Sets the visibility and enabled state of tools and equities menu items from the logged-on user's
 * entitlements. Most methods scan the first nNoOfRecord entries of the logon response's
 * SegmentAllowed array, match each record's segment id and instrument type against fixed pairs,
 * and reduce the matches to local flags; others ask CUIFunctions.IsUserPrivilegesAllowed about a
 * segment and instrument pair. The flags drive the menu items and are also copied into
 * m_bIs...PrivilegeAllowed fields or static form properties for later readers. Apart from the
 * rollover and audio methods, each returns -1 before reading privileges while m_nAppInitialised is
 * 0, and returns 0 otherwise.
 */
using System.Windows.Forms; 
using TickerPlant_UI; 
using TickerPlant_Common; 
using TickerPlant_Global; 
using System.Configuration.Install; 
using NorviNor; 
using TickerPlant_QueryModule; 
using TickerPlant_NSE; 
using VelviNor; 



namespace BriroDor
{
    #region CMDITerminalApp Form Class
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {

        /// <summary>
        /// Shows and enables the option strategy item when any of three privilege checks passes,
        /// and hides and disables it otherwise. Unlike most methods here it does not read the
        /// SegmentAllowed records; it relies only on CUIFunctions.IsUserPrivilegesAllowed answers
        /// for the pairs (4,2), (2,1) and (35,1).
        /// </summary>
        private short EnableDisableOptionStrategy()
        {
            bool CMOTSPrivilege = false;
            bool NSEPrivilege = false;
            bool MCXPrivilege = false;

            // Guard shared with most methods here: until m_nAppInitialised is non-zero the method
            // logs and returns -1, leaving the menu item exactly as it was.
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " EnableDisableDashBoard()   :", " Application is not initialised. ", 1);
                return -1;
            }
            // Only a return value of exactly 1 counts as allowed; 0, -1 or any other value leaves
            // the flag false.
            if (1 == CUIFunctions.IsUserPrivilegesAllowed(4, 2))
            {
                CMOTSPrivilege = true;
            }
            if (1 == CUIFunctions.IsUserPrivilegesAllowed(2, 1))
            {
                NSEPrivilege = true;
            }

            if (1 == CUIFunctions.IsUserPrivilegesAllowed(35, 1))
            {
                MCXPrivilege = true;
            }
            // Example: a user allowed only (35,1) gets MCXPrivilege true, so the item is shown
            // even though the other two checks fail.
            if (CMOTSPrivilege || NSEPrivilege || MCXPrivilege)
            {
                m_MenuItemOptionStrategy.Enabled = true;
                m_MenuItemOptionStrategy.Visible = true;
            }
            else
            {
                m_MenuItemOptionStrategy.Visible = false;
                m_MenuItemOptionStrategy.Enabled = false;
            }
            return 0;
        }
        /// <summary>
        /// Sets m_bIsRolloverReportPrivilegeAllowed and the rollover report item from the single
        /// (4,2) privilege check. It has no m_nAppInitialised guard, so it always runs the check
        /// and always returns 0.
        /// </summary>
        private short EnableDisableRolloverReport()
        {
            // Reset first so that a user who no longer passes the check ends with false instead of
            // a true left over from an earlier call.
            m_bIsRolloverReportPrivilegeAllowed = false;

            if (1 == CUIFunctions.IsUserPrivilegesAllowed(4, 2))
            {
                m_bIsRolloverReportPrivilegeAllowed = true;
            }

            // The member field, not a local, drives the menu, so after this call the stored flag
            // and the item state always agree.
            if (m_bIsRolloverReportPrivilegeAllowed)
            {
                m_MenuItemRolloverReport.Enabled = true;
                m_MenuItemRolloverReport.Visible = true;
            }
            else
            {
                m_MenuItemRolloverReport.Visible = false;
                m_MenuItemRolloverReport.Enabled = false;
            }
            return 0;
        }
        /// <summary>
        /// Publishes six audio category flags to static properties of FrmSelectAudio and shows the
        /// audio item when any of them is set. Only segment 19 records count, with instrument types
        /// 35 to 40 each mapping to one flag. There is no m_nAppInitialised guard, so
        /// m_stInfoFeedUserLogOnResponse must already hold the logon privileges when this is
        /// called.
        /// </summary>
        private short EnableDisableAudioCategories()
        {
            bool bEquityAudioPrivledge = false;
            bool bCommodityAudioPrivledge = false;
            bool bForexAudioPrivledge = false;
            bool bFIMMAudioPrivledge = false;
            bool bEconomicsPoliciesAudioPrivledge = false;
            bool bGeneralNewsAudioPrivledge = false;

            // Shared scan pattern: only indices 0 to nNoOfRecord - 1 are read, so records past
            // that count are ignored, a count of zero or less skips the loop and leaves every flag
            // false, and a count larger than the array length makes the indexing throw
            // IndexOutOfRangeException.
            tagInfoFeedSegmentAllowed[] stInfoFeedSegmentAllowed = m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed;

            for (int i = 0; i <= m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord - 1; i++)
            {
                int nSegmentId = stInfoFeedSegmentAllowed[i].SegmentId;
                int nInstrumentType = stInfoFeedSegmentAllowed[i].InstrumentType;

                // Duplicate records are harmless: each match only sets a flag to true, so
                // repeating a record or reordering the records does not change the result.
                switch (nSegmentId)
                {
                    //Added for Audio Categories
                    case 19:
                        {
                            // Segment 19 records with an instrument type outside 35 to 40 fall
                            // through the inner switch without effect.
                            switch (nInstrumentType)
                            {
                                case 35:
                                    bEquityAudioPrivledge = true;
                                    break;

                                case 36:
                                    bCommodityAudioPrivledge = true;
                                    break;

                                case 37:
                                    bForexAudioPrivledge = true;
                                    break;

                                case 38:
                                    bFIMMAudioPrivledge = true;
                                    break;

                                case 39:
                                    bEconomicsPoliciesAudioPrivledge = true;
                                    break;

                                case 40:
                                    bGeneralNewsAudioPrivledge = true;
                                    break;

                            }
                        }
                        break;
                }
            }
            // All six static properties are written on every call, true or false, so
            // FrmSelectAudio reflects the latest scan rather than accumulating grants from earlier
            // calls.
            FrmSelectAudio.IsEquityAudioPriviledge = bEquityAudioPrivledge;
            FrmSelectAudio.IsCommodityAudioPriviledge = bCommodityAudioPrivledge;
            FrmSelectAudio.IsForexAudioPriviledge = bForexAudioPrivledge;
            FrmSelectAudio.IsFIMMAudioPriviledge = bFIMMAudioPrivledge;
            FrmSelectAudio.IsEconomicsPoliciesAudioPriviledge = bEconomicsPoliciesAudioPrivledge;
            FrmSelectAudio.IsGeneralNewsAudioPriviledge = bGeneralNewsAudioPrivledge;
            // Only Visible is changed here; the item's Enabled property is left as it was.
            if (bEquityAudioPrivledge || bCommodityAudioPrivledge || bForexAudioPrivledge || bFIMMAudioPrivledge || bEconomicsPoliciesAudioPrivledge || bGeneralNewsAudioPrivledge)
            {
                m_MenuItemAudio.Visible = true;
            }
            else
            {
                m_MenuItemAudio.Visible = false;
            }
            return 0;
        }
        /// <summary>
        /// Enables the mandi spot item and compToolStripMenuItem when the logon privileges contain
        /// a record with segment 19 and instrument type 19, and stores the outcome in
        /// m_bIsMandiSpotPrivilegeAllowed.
        /// </summary>
        private short EnableDisableMandiSpot()
        {
            bool IsMandiSpot = false;
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " EnableDisableDashBoard()   :", " Application is not initialised. ", 1);
                return -1;
            }

            tagInfoFeedSegmentAllowed[] stInfoFeedSegmentAllowed = m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed;

            for (int i = 0; i <= m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord - 1; i++)
            {
                int nSegmentId = stInfoFeedSegmentAllowed[i].SegmentId;
                int nInstrumentType = stInfoFeedSegmentAllowed[i].InstrumentType;
                switch (nSegmentId)
                {                    

                    // Segment 19 is also scanned by the audio and equities methods with other
                    // instrument types; here only instrument type 19 matters.
                    case 19:
                        switch (nInstrumentType)
                        {
                            case 19:
                                IsMandiSpot = true;
                                break;
                        }                        
                        break;
                    
                }
            }
            // Stored only after a full scan; on the -1 path above the field keeps whatever an
            // earlier call left.
            m_bIsMandiSpotPrivilegeAllowed = IsMandiSpot;

            // Only Enabled is toggled, so both items stay visible but greyed out for a user
            // without the record.
            if (!IsMandiSpot)
            {
                compToolStripMenuItem.Enabled = false;
                sToolStripMenuItemMandiSpot.Enabled = false;
            }
            else
            {
                sToolStripMenuItemMandiSpot.Enabled = true;
                compToolStripMenuItem.Enabled = true;
            }
            return 0;
        }
        /// <summary>
        /// Shows the dashboard item when any record matches one of the listed segment and
        /// instrument pairs, and stores the result in m_bIsDashBoardPrivilegeAllowed. The match is
        /// a plain OR over all records: one qualifying record is enough, and unmatched records
        /// never clear the flag.
        /// </summary>
        private short EnableDisableDashBoard()
        {
            bool IsDashBoard = false;
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " EnableDisableDashBoard()   :", " Application is not initialised. ", 1);
                return -1;
            }

            tagInfoFeedSegmentAllowed[] stInfoFeedSegmentAllowed = m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed;

            for (int i = 0; i <= m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord - 1; i++)
            {
                int nSegmentId = stInfoFeedSegmentAllowed[i].SegmentId;
                int nInstrumentType = stInfoFeedSegmentAllowed[i].InstrumentType;
                // Enum-named and numeric cases share one switch; C# rejects duplicate case values,
                // so each numeric segment here differs from the enum segment values used beside
                // it.
                switch (nSegmentId)
                {
                    case (int)ESEGMENT_ID.CAPITAL_MARKET_FEEDS:
                        switch (nInstrumentType)
                        {
                            case (int)ECAPITAL_MARKET_INSTRUMENTTYPE.SECURITIES:
                                IsDashBoard = true;
                                break;
                        }
                        break;
                    // Both DERIVATIVES_FEEDS instrument types qualify alike, whereas
                    // EnableDisableArbitrageWatch treats them as separate flags.
                    case (int)ESEGMENT_ID.DERIVATIVES_FEEDS:
                        switch (nInstrumentType)
                        {
                            case (int)EDERIVATIVES_INSTRUMENTTYPE.EXCHANGE_TRADED_DERIVATIVES:
                                IsDashBoard = true;
                                break;
                            case (int)EDERIVATIVES_INSTRUMENTTYPE.MARGIN_NORMAL_MARKET:
                                IsDashBoard = true;
                                break;
                        }
                        break;
                    // Example: a record with segment 2 and instrument type 2 sets IsDashBoard;
                    // segment 2 with type 3 matches no case and leaves it unchanged.
                    case 2:
                        switch (nInstrumentType)
                        {
                            case 1:
                                IsDashBoard = true;
                                break;
                            case 2:
                                IsDashBoard = true;
                                break;
                        }
                        break;
                    case 9:
                        switch (nInstrumentType)
                        {
                            case 1:
                                IsDashBoard = true;
                                break;
                        }
                        break;
                    case 5:
                        switch (nInstrumentType)
                        {
                            case 1:
                                IsDashBoard = true;
                                break;
                        }
                        break;
                    case 8:
                        switch (nInstrumentType)
                        {
                            case 1:
                                IsDashBoard = true;
                                break;
                        }
                        break;
                    // MCX_SX_INDICES records qualify only with the MCXSX_INSTRUMENTTYPE instrument
                    // type.
                    case (int)ESEGMENT_ID.MCX_SX_INDICES:
                        switch (nInstrumentType)
                        {
                            case (int)EMCXSX_INDICES_INSTRUMENTTYPE.MCXSX_INSTRUMENTTYPE:
                                IsDashBoard = true;
                                break;
                        }
                        break;
                    // Segment 34 accepts instrument types 3, 1 and 4; the order of the case labels
                    // has no effect on which one matches.
                    case 34:
                        switch (nInstrumentType)
                        {
                            case 3:
                                IsDashBoard = true;
                                break;
                            case 1:
                                IsDashBoard = true;
                                break;
                            case 4:
                                IsDashBoard = true;
                                break;
                        }
                        break;
                    case 12:
                        switch (nInstrumentType)
                        {
                            case 1:
                                IsDashBoard = true;
                                break;
                            case 2:
                                IsDashBoard = true;
                                break;
                        }
                        break;
                    case 17:
                        switch (nInstrumentType)
                        {
                            case 3:
                                IsDashBoard = true;
                                break;
                            case 1:
                                IsDashBoard = true;
                                break;
                        }

                        break;
                }
            }

            m_bIsDashBoardPrivilegeAllowed = IsDashBoard;

            // Both Enabled and Visible follow the flag, so without a qualifying record the item
            // disappears from the menu rather than being greyed out.
            if (!IsDashBoard)
            {
                dashBoardToolStripMenuItem.Enabled = false;
                dashBoardToolStripMenuItem.Visible = false;
            }
            else
            {
                dashBoardToolStripMenuItem.Visible = true;
                dashBoardToolStripMenuItem.Enabled = true;
            }
            return 0;
        }
        /// <summary>
        /// Shows the market profile item when the user has any of three record kinds, and can
        /// additionally switch on the option chain request item. Every qualifying record also sets
        /// bNSE_EQ, so here bNSE_EQ means at least one qualifying record, and it is what gets
        /// stored in m_bIsMarketProfilePrivilegeAllowed.
        /// </summary>
        private short EnableDisableMarketProfile()
        {
            bool bNSE_F = false;
            bool bNSE_EQ = false;
            bool bNSE_FO = false;
            bool bNSE_OPTIDX = false;
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " EnableDisableMarketProfile()   :", " Application is not initialised. ", 1);
                return -1;
            }

            tagInfoFeedSegmentAllowed[] stInfoFeedSegmentAllowed = m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed;

            for (int i = 0; i <= m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord - 1; i++)
            {
                int nSegmentId = stInfoFeedSegmentAllowed[i].SegmentId;
                int nInstrumentType = stInfoFeedSegmentAllowed[i].InstrumentType;
                switch (nSegmentId)
                {
                    case (int)ESEGMENT_ID.CAPITAL_MARKET_FEEDS:
                        switch (nInstrumentType)
                        {
                            case (int)ECAPITAL_MARKET_INSTRUMENTTYPE.SECURITIES:
                                bNSE_EQ = true;
                                break;
                        }
                        break;
                    // DERIVATIVES_FEEDS records split in two: EXCHANGE_TRADED_DERIVATIVES sets
                    // bNSE_F and MARGIN_NORMAL_MARKET sets bNSE_FO, and the option chain check
                    // below needs both separately.
                    case (int)ESEGMENT_ID.DERIVATIVES_FEEDS:
                        switch (nInstrumentType)
                        {
                            case (int)EDERIVATIVES_INSTRUMENTTYPE.EXCHANGE_TRADED_DERIVATIVES:
                                bNSE_EQ = true;
                                bNSE_F = true;
                                break;
                            case (int)EDERIVATIVES_INSTRUMENTTYPE.MARGIN_NORMAL_MARKET:
                                bNSE_EQ = true;
                                bNSE_FO = true;
                                break;
                        }
                        break;
                    // An MCX_SX_INDICES record supplies bNSE_OPTIDX, the third flag the option
                    // chain check requires.
                    case (int)ESEGMENT_ID.MCX_SX_INDICES:                        
                        switch (nInstrumentType)
                        {
                            case (int)EMCXSX_INDICES_INSTRUMENTTYPE.MCXSX_INSTRUMENTTYPE:
                                bNSE_EQ = true;
                                bNSE_OPTIDX = true;
                                break;                            
                        }                                                
                        break;

                }
            }
            // Assigned after the loop so the field reflects the complete scan; the -1 path leaves
            // it unchanged.
            m_bIsMarketProfilePrivilegeAllowed = bNSE_EQ;

            if (!bNSE_EQ)
            {
                m_MenuItemMarketProfileToolStrip.Enabled = false;
                m_MenuItemMarketProfileToolStrip.Visible = false;
            }
            else
            {
                m_MenuItemMarketProfileToolStrip.Visible = true;
                m_MenuItemMarketProfileToolStrip.Enabled = true;
            }

            // The option chain item is switched on only when all three flags are set, that is,
            // when the records include EXCHANGE_TRADED_DERIVATIVES, MARGIN_NORMAL_MARKET and
            // MCX_SX_INDICES entries. Example: with only the first two, bNSE_OPTIDX stays false
            // and the item is not touched. There is no else branch, so this method never hides or
            // disables the option chain item; otherwise it keeps whatever state it had before the
            // call.
            if (bNSE_FO)
            {
                if (bNSE_F)
                {
                    if (bNSE_OPTIDX)
                    {
                        m_MenuItemOptionChainReq.Enabled = true;
                        m_MenuItemOptionChainReq.Visible = true;
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Shows the hedge ratio calculator item when a record has segment 2 with instrument type 1
        /// or 2, or segment 9 with instrument type 1, and records the result in
        /// m_bIsHedgeRatioPrivilegeAllowed.
        /// </summary>
        private short EnableDisableHedgeRatio()
        {
            bool bIsHedgeRatio = false;
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " EnableDisableHedgeRatio()   :", " Application is not initialised. ", 1);
                return -1;
            }

            tagInfoFeedSegmentAllowed[] stInfoFeedSegmentAllowed = m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed;

            for (int i = 0; i <= m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord - 1; i++)
            {
                int nSegmentId = stInfoFeedSegmentAllowed[i].SegmentId;
                int nInstrumentType = stInfoFeedSegmentAllowed[i].InstrumentType;
                switch (nSegmentId)
                {
                    // Any other segment, including the enum-named feed segments used by the other
                    // scanners, is ignored here.
                    case 2:
                        switch (nInstrumentType)
                        {
                            case 1:
                                bIsHedgeRatio = true;
                                break;
                            case 2:
                                bIsHedgeRatio = true;
                                break;
                        }
                        break;

                    case 9:
                        switch (nInstrumentType)
                        {
                            case 1:
                                bIsHedgeRatio = true;
                                break;
                        }
                        break;
                }
            }
            // Written before the menu is updated and only on the initialised path, so a -1 return
            // leaves the previous value.
            m_bIsHedgeRatioPrivilegeAllowed = bIsHedgeRatio;

            if (!bIsHedgeRatio)
            {
                m_MenuItemHedgeRatioCalculator.Enabled = false;
                m_MenuItemHedgeRatioCalculator.Visible = false;
            }
            else
            {
                m_MenuItemHedgeRatioCalculator.Visible = true;
                m_MenuItemHedgeRatioCalculator.Enabled = true;
            }
            return 0;
        }
        /// <summary>
        /// Shows the strategy optimizer item for the same pairs that qualify for the hedge ratio
        /// calculator, plus the CAPITAL_MARKET_FEEDS securities record and both DERIVATIVES_FEEDS
        /// instrument types. The result is kept in m_bIsOptimizerPrivilegeAllowed.
        /// </summary>
        private short EnableDisableOptimizer()
        {
            bool bIsOptimizer = false;
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " EnableDisableDashBoard()   :", " Application is not initialised. ", 1);
                return -1;
            }

            tagInfoFeedSegmentAllowed[] stInfoFeedSegmentAllowed = m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed;

            for (int i = 0; i <= m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord - 1; i++)
            {
                int nSegmentId = stInfoFeedSegmentAllowed[i].SegmentId;
                int nInstrumentType = stInfoFeedSegmentAllowed[i].InstrumentType;
                switch (nSegmentId)
                {
                    // CAPITAL_MARKET_FEEDS counts only with the SECURITIES instrument type.
                    case (int)ESEGMENT_ID.CAPITAL_MARKET_FEEDS:
                        switch (nInstrumentType)
                        {
                            case (int)ECAPITAL_MARKET_INSTRUMENTTYPE.SECURITIES:
                                bIsOptimizer = true;
                                break;
                        }
                        break;
                    case (int)ESEGMENT_ID.DERIVATIVES_FEEDS:
                        switch (nInstrumentType)
                        {
                            case (int)EDERIVATIVES_INSTRUMENTTYPE.EXCHANGE_TRADED_DERIVATIVES:
                                bIsOptimizer = true;
                                break;
                            case (int)EDERIVATIVES_INSTRUMENTTYPE.MARGIN_NORMAL_MARKET:
                                bIsOptimizer = true;
                                break;
                        }
                        break;
                    case 2:
                        switch (nInstrumentType)
                        {
                            case 1:
                                bIsOptimizer = true;
                                break;
                            case 2:
                                bIsOptimizer = true;
                                break;
                        }
                        break;
                    case 9:
                        switch (nInstrumentType)
                        {
                            case 1:
                                bIsOptimizer = true;
                                break;
                        }
                        break;

                }
            }
            // Example: a user whose only record is DERIVATIVES_FEEDS with MARGIN_NORMAL_MARKET
            // gets the optimizer item shown. DERIVATIVES_FEEDS shares this switch with cases 2 and
            // 9 and so differs from both, which means EnableDisableHedgeRatio hides its item for
            // that user.
            m_bIsOptimizerPrivilegeAllowed = bIsOptimizer;
            if (!bIsOptimizer)
            {
                m_MenuItemStrategyOptimizer.Enabled = false;
                m_MenuItemStrategyOptimizer.Visible = false;
            }
            else
            {
                m_MenuItemStrategyOptimizer.Visible = true;
                m_MenuItemStrategyOptimizer.Enabled = true;
            }
            return 0;
        }
        /// <summary>
        /// Controls two items from one scan, the tick watch item and the market movement summary
        /// item. Most qualifying records set both flags, but segment 34 with type 1 or 4 and
        /// segment 17 with type 1 or 2 set only the tick watch flag. Unlike the other scanners it
        /// stores nothing in a member field; only the menu items carry the result.
        /// </summary>
        private short EnableDisableTickWatch()
        {
            bool bIsTickWatch = false;
            bool bIsMarketMovementSummary = false;
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " EnableDisableTickWatch()   :", " Application is not initialised. ", 1);
                return -1;
            }

            tagInfoFeedSegmentAllowed[] stInfoFeedSegmentAllowed = m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed;
            for (int i = 0; i <= m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord - 1; i++)
            {
                int nSegmentId = stInfoFeedSegmentAllowed[i].SegmentId;
                int nInstrumentType = stInfoFeedSegmentAllowed[i].InstrumentType;
                switch (nSegmentId)
                {
                    case (int)ESEGMENT_ID.CAPITAL_MARKET_FEEDS:
                        switch (nInstrumentType)
                        {
                            case (int)ECAPITAL_MARKET_INSTRUMENTTYPE.SECURITIES:
                                bIsTickWatch = true;
                                bIsMarketMovementSummary = true;
                                break;
                        }
                        break;
                    case (int)ESEGMENT_ID.DERIVATIVES_FEEDS:
                        switch (nInstrumentType)
                        {
                            case (int)EDERIVATIVES_INSTRUMENTTYPE.EXCHANGE_TRADED_DERIVATIVES:
                                bIsTickWatch = true;
                                bIsMarketMovementSummary = true;
                                break;
                            case (int)EDERIVATIVES_INSTRUMENTTYPE.MARGIN_NORMAL_MARKET:
                                bIsTickWatch = true;
                                bIsMarketMovementSummary = true;
                                break;
                        }
                        break;
                    case 2:
                        switch (nInstrumentType)
                        {
                            case 1:
                                bIsTickWatch = true;
                                bIsMarketMovementSummary = true;
                                break;
                            case 2:
                                bIsTickWatch = true;
                                bIsMarketMovementSummary = true;
                                break;
                        }
                        break;
                    case 9:
                        switch (nInstrumentType)
                        {
                            case 1:
                                bIsTickWatch = true;
                                bIsMarketMovementSummary = true;
                                break;
                        }
                        break;
                    case 5:
                        switch (nInstrumentType)
                        {
                            case 1:
                                bIsTickWatch = true;
                                bIsMarketMovementSummary = true;
                                break;
                        }
                        break;
                    case 8:
                        switch (nInstrumentType)
                        {
                            case 1:
                                bIsTickWatch = true;
                                bIsMarketMovementSummary = true;
                                break;
                        }
                        break;
                    case (int)ESEGMENT_ID.MCX_SX_INDICES:
                        switch (nInstrumentType)
                        {
                            case (int)EMCXSX_INDICES_INSTRUMENTTYPE.MCXSX_INSTRUMENTTYPE:
                                bIsTickWatch = true;
                                bIsMarketMovementSummary = true;
                                break;
                        }
                        break;
                    // Segment 68 with instrument type 1 is the one case that clears both flags, so
                    // the result depends on record order: only records after it can set them
                    // again. Example: records [CAPITAL_MARKET_FEEDS/SECURITIES, 68/1] end with
                    // both false, while [68/1, CAPITAL_MARKET_FEEDS/SECURITIES] end with both
                    // true.
                    case 68:
                        switch (nInstrumentType)
                        {
                            case 1:
                                bIsTickWatch = false;
                                bIsMarketMovementSummary = false;
                                break;
                        }
                        break;
                    // Type 3 sets both flags while types 1 and 4 set only bIsTickWatch, so a user
                    // with just 34/1 sees tick watch but not market movement.
                    case 34:
                        switch (nInstrumentType)
                        {
                            case 3:
                                bIsTickWatch = true;
                                bIsMarketMovementSummary = true;
                                break;
                            case 1:
                                bIsTickWatch = true;
                                break;
                            case 4:
                                bIsTickWatch = true;
                                break;
                        }
                        break;
                    case 12:
                        switch (nInstrumentType)
                        {
                            case 1:
                                bIsTickWatch = true;
                                bIsMarketMovementSummary = true;
                                break;
                            case 2:
                                bIsTickWatch = true;
                                bIsMarketMovementSummary = true;
                                break;
                        }
                        break;
                    case 17:
                        switch (nInstrumentType)
                        {
                            case 2:
                                bIsTickWatch = true;
                                break;
                            case 1:
                                bIsTickWatch = true;
                                break;
                        }
                        break;
                    // Segment 10 appears in no other scanner here; its types 1 and 2 set both
                    // flags.
                    case 10:
                        switch (nInstrumentType)
                        {
                            case 1:
                                bIsTickWatch = true;
                                bIsMarketMovementSummary = true;
                                break;
                            case 2:
                                bIsTickWatch = true;
                                bIsMarketMovementSummary = true;
                                break;
                        }
                        break;
                }
          }
            // The two items are decided independently, yet market movement can never be shown
            // without tick watch, because every case that sets bIsMarketMovementSummary also sets
            // bIsTickWatch and the segment 68 case clears both.
            if (!bIsTickWatch)
            {
                m_MenuItemTickWatchToolStrip.Enabled = false;
                m_MenuItemTickWatchToolStrip.Visible = false;
            }
            else
            {
                m_MenuItemTickWatchToolStrip.Visible = true;
                m_MenuItemTickWatchToolStrip.Enabled = true;
            }
            if (!bIsMarketMovementSummary)
            {
                m_MenuItemMarketMovementToolStrip.Enabled = false;
                m_MenuItemMarketMovementToolStrip.Visible = false;
            }
            else
            {
                m_MenuItemMarketMovementToolStrip.Visible = true;
                m_MenuItemMarketMovementToolStrip.Enabled = true;
            }
            return 0;
        }
        /// <summary>
        /// Derives three arbitrage watch sub-items, for equity, commodity and currency, from nine
        /// record flags, then shows the parent arbitrage watch item only if at least one sub-item
        /// ended up enabled. Each flag marks one segment and instrument pair, and the combinations
        /// below decide which sub-items qualify.
        /// </summary>
        private short EnableDisableArbitrageWatch()
        {
            bool bEQNSECM = false;
            bool bEQNSCFO = false;
            bool bEQNSCFUT = false;

            bool bNSCOMDTY = false;
            bool bNSETMComdty = false;

            bool bEQNSCCURFUT = false;
            bool bNSETMFE = false;
            bool bNSCOTC = false;

            bool bEQNCOMEALL = false;

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " EnableDisableArbitrageWatch()   :", " Application is not initialised. ", 1);
                return -1;
            }

            tagInfoFeedSegmentAllowed[] stInfoFeedSegmentAllowed = m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed;

            for (int i = 0; i <= m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord - 1; i++)
            {
                int nSegmentId = stInfoFeedSegmentAllowed[i].SegmentId;
                int nInstrumentType = stInfoFeedSegmentAllowed[i].InstrumentType;
                switch (nSegmentId)
                {
                    case (int)ESEGMENT_ID.CAPITAL_MARKET_FEEDS:

                        switch (nInstrumentType)
                        {
                            case (int)ECAPITAL_MARKET_INSTRUMENTTYPE.SECURITIES:
                                bEQNSECM = true;
                                break;

                            // The explicit default makes clear that other CAPITAL_MARKET_FEEDS
                            // instrument types are ignored, the same behaviour as the switches
                            // that have no default.
                            default:
                                break;

                        }
                        break;
                    case (int)ESEGMENT_ID.DERIVATIVES_FEEDS:

                        switch (nInstrumentType)
                        {
                            case (int)EDERIVATIVES_INSTRUMENTTYPE.EXCHANGE_TRADED_DERIVATIVES:
                                bEQNSCFO = true;
                                break;

                            case (int)EDERIVATIVES_INSTRUMENTTYPE.MARGIN_NORMAL_MARKET:
                                bEQNSCFUT = true;
                                break;
                        }
                        break;

                    // Segments 2 and 9 count only toward the commodity item and only with
                    // instrument type 1, unlike EnableDisableDashBoard, where segment 2 type 2
                    // also qualifies.
                    case 2:
                        switch (nInstrumentType)
                        {
                            case 1:
                                bNSCOMDTY = true;
                                break;
                        }
                        break;

                    case 9:
                        switch (nInstrumentType)
                        {
                            case 1:
                                bNSETMComdty = true;
                                break;
                        }
                        break;

                    // Segment 17 feeds two separate flags, type 2 for bNSCOTC and type 1 for
                    // bEQNSCCURFUT, and the currency check needs both together in two of its three
                    // alternatives.
                    case 17:

                        switch (nInstrumentType)
                        {
                            case 2:
                                bNSCOTC = true;
                                break;

                            case 1:
                                bEQNSCCURFUT = true;
                                break;
                        }
                        break;

                    // Segment 34 type 1 sets bNSETMFE, which appears in two of the currency
                    // alternatives.
                    case 34:
                        switch (nInstrumentType)
                        {
                            case 1:
                                bNSETMFE = true;
                                break;
                        }
                        break;

                    // An MCX_SX_INDICES record sets bEQNCOMEALL, which is used only by the
                    // currency check.
                    case (int)ESEGMENT_ID.MCX_SX_INDICES:

                        switch (nInstrumentType)
                        {
                            case (int)EMCXSX_INDICES_INSTRUMENTTYPE.MCXSX_INSTRUMENTTYPE:
                                bEQNCOMEALL = true;
                                break;
                        }
                        break;
                }
            }
            // Reading x != false as x, and with && binding tighter than ||, the condition reduces
            // to (bEQNSECM && bEQNSCFO) || bEQNSCFUT, because the last alternative is true
            // whenever bEQNSCFUT is and the middle one also requires it. Example: a
            // MARGIN_NORMAL_MARKET record alone shows the equity item, while CAPITAL_MARKET_FEEDS
            // securities alone does not and also needs an EXCHANGE_TRADED_DERIVATIVES record.
            if (bEQNSECM && bEQNSCFO != false || (bEQNSCFO && bEQNSCFUT != false || (bEQNSCFUT || bEQNSECM && bEQNSCFUT != false)))
            {
                m_MenuItemArbitragewatchEQ.Enabled = true;
                m_MenuItemArbitragewatchEQ.Visible = true;
            }
            else
            {
                m_MenuItemArbitragewatchEQ.Enabled = false;
                m_MenuItemArbitragewatchEQ.Visible = false;
            }
            // The commodity item needs a segment 2 type 1 or a segment 9 type 1 record; either one
            // is enough.
            if (bNSCOMDTY || bNSETMComdty)
            {
                m_MenuItemArbitragewatchCOMDTY.Enabled = true;
                m_MenuItemArbitragewatchCOMDTY.Visible = true;
            }
            else
            {
                m_MenuItemArbitragewatchCOMDTY.Enabled = false;
                m_MenuItemArbitragewatchCOMDTY.Visible = false;
            }
            // Three alternatives: currency futures plus OTC plus segment 34 type 1; currency
            // futures plus OTC plus MCX_SX_INDICES; or MCX_SX_INDICES plus segment 34 type 1.
            // Example: records 17/1 and 17/2 alone are not enough, but adding an MCX_SX_INDICES
            // record satisfies the second alternative.
            if (bEQNSCCURFUT && bNSCOTC != false && bNSETMFE != false || (bEQNSCCURFUT && bNSCOTC != false && bEQNCOMEALL != false || (bEQNCOMEALL && bNSETMFE != false)))
            {
                m_MenuItemArbitragewatchFX.Enabled = true;
                m_MenuItemArbitragewatchFX.Visible = true;
            }
            else
            {
                m_MenuItemArbitragewatchFX.Enabled = false;
                m_MenuItemArbitragewatchFX.Visible = false;
            }
            // Reads the Enabled properties just assigned above, so this block must stay after the
            // three sub-item blocks; moved earlier, it would test the state from a previous call.
            if (!m_MenuItemArbitragewatchEQ.Enabled && !m_MenuItemArbitragewatchCOMDTY.Enabled && !m_MenuItemArbitragewatchFX.Enabled)
            {
                m_MenuItemArbitragewatch.Enabled = false;
                m_MenuItemArbitragewatch.Visible = false;
            }
            else
            {
                m_MenuItemArbitragewatch.Enabled = true;
                m_MenuItemArbitragewatch.Visible = true;
            }
            return 0;
        }
        /// <summary>
        /// Configures the equities menu and its report items from equity, derivative, segment 34,
        /// LAS and research-report records, plus per-segment delay answers and static flags on the
        /// candlestick and chart forms. Later blocks overwrite items set by earlier ones, so the
        /// order of the blocks decides the final state of several items.
        /// </summary>
        private short EnableDisableEquities()
        {
            // These three are disabled before the initialisation guard, so even a -1 return leaves
            // them disabled; only the online-item block further down can enable them again.
            m_MenuItemTopGainerOnline.Enabled = false;
            m_MenuItemTopLoserOnline.Enabled = false;
            m_MenuItemVolumeToppersOnline.Enabled = false;

            // bNSE_EQ, bNSE_F and bNSE_SLD are the three main entitlements; bNSE_FO is broader and
            // is also set by CAPITAL_MARKET_FEEDS type 5 and DERIVATIVES_FEEDS type 7 records,
            // which grant none of the three.
            bool bNSE_EQ = false;
            bool bNSE_FO = false;
            bool bNSE_F = false;
            bool bNSE_SLD = false;
            bool bNSE_RSRCH_RPT = false;
            bool bNSE_EQ_CHART = false;
            bool bIsNSESegmentDelayExists = false;
            bool bIsNSE_FOSegmentDelayExists = false;
            bool bIsNSE_SLDSegmentDelayExists = false;
            bool bIsLASReportAllowed = false;

            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " EnableDisableEquities()   :", " Application is not initialised. ", 1);
                return -1;
            }

            tagInfoFeedSegmentAllowed[] stInfoFeedSegmentAllowed = m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed;

            for (int i = 0; i <= m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord - 1; i++)
            {
                int nSegmentId = stInfoFeedSegmentAllowed[i].SegmentId;
                int nInstrumentType = stInfoFeedSegmentAllowed[i].InstrumentType;
                switch (nSegmentId)
                {
                    case (int)ESEGMENT_ID.CAPITAL_MARKET_FEEDS:

                        switch (nInstrumentType)
                        {
                            case (int)ECAPITAL_MARKET_INSTRUMENTTYPE.SECURITIES:
                                bNSE_EQ = true;
                                bNSE_FO = true;
                                // IsDelayExists is asked only about this record's exact segment
                                // and instrument pair; a result of exactly 1 sets the delay flag
                                // that the bIsBlockDealDDE calculation below reads.
                                if (1 == CCommonFunctions.IsDelayExists(nSegmentId, nInstrumentType))
                                {
                                    bIsNSESegmentDelayExists = true;
                                }
                                break;
                            // CAPITAL_MARKET_FEEDS type 5 grants bNSE_FO without bNSE_EQ and
                            // without a delay lookup.
                            case 5:
                                bNSE_FO = true;
                                break;
                        }
                        break;
                    case (int)ESEGMENT_ID.DERIVATIVES_FEEDS:

                        switch (nInstrumentType)
                        {
                            case (int)EDERIVATIVES_INSTRUMENTTYPE.EXCHANGE_TRADED_DERIVATIVES:
                                bNSE_F = true;
                                bNSE_FO = true;
                                bNSE_EQ_CHART = true;
                                if (1 == CCommonFunctions.IsDelayExists(nSegmentId, nInstrumentType))
                                {
                                    bIsNSE_FOSegmentDelayExists = true;
                                }
                                break;
                            // DERIVATIVES_FEEDS type 7 sets bNSE_FO and the chart flag but not
                            // bNSE_F, so the sector items and the LAS report stay off for it.
                            case 7:
                                bNSE_FO = true;
                                bNSE_EQ_CHART = true;
                                break;
                        }
                        break;

                    // Only instrument type 3 of segment 34 counts here and gives bNSE_SLD along
                    // with its own delay lookup.
                    case 34:

                        switch (nInstrumentType)
                        {
                            case 3:
                                bNSE_SLD = true;
                                if (1 == CCommonFunctions.IsDelayExists(nSegmentId, nInstrumentType))
                                {
                                    bIsNSE_SLDSegmentDelayExists = true;
                                }
                                break;
                        }
                        break;

                    // The LAS report needs both a segment 19 type 18 record and a separate
                    // IsUserPrivilegesAllowed(19, 18) answer of 1; the record alone does not set
                    // bIsLASReportAllowed.
                    case 19:

                        switch (nInstrumentType)
                        {
                            case 18:
                                if (1 == CUIFunctions.IsUserPrivilegesAllowed(19, 18))
                                {
                                    bIsLASReportAllowed = true;
                                }
                                break;
                        }
                        break;

                    // Segment 51 type 1 is the only source of bNSE_RSRCH_RPT.
                    case 51:
                        switch (nInstrumentType)
                        {
                            case 1:
                                bNSE_RSRCH_RPT = true;
                                break;
                        }
                        break;

                }


            }

            // bIsBlockDealDDE starts true, and each granted entitlement among equity, derivatives
            // and segment 34 clears it unless that entitlement's delay flag is set. So it stays
            // true only when every granted one of the three has a delay, or when none is granted.
            // Example: equity granted with delay plus derivatives granted without delay gives
            // false; equity alone with delay gives true.
            bool bIsBlockDealDDE = true;

            if (bNSE_EQ)
            {
                if (bIsBlockDealDDE && !bIsNSESegmentDelayExists)
                {
                    bIsBlockDealDDE = false;
                }
            }
            if (bNSE_F)
            {
                if (bIsBlockDealDDE && !bIsNSE_FOSegmentDelayExists)
                {
                    bIsBlockDealDDE = false;
                }
            }
            if (bNSE_SLD)
            {
                if (bIsBlockDealDDE && !bIsNSE_SLDSegmentDelayExists)
                {
                    bIsBlockDealDDE = false;
                }
            }

            // The equities parent item also stays visible for a user with only the research report
            // record, whereas the report items below need one of the three main entitlements.
            if (!bNSE_EQ && !bNSE_F && !bNSE_SLD && !bNSE_RSRCH_RPT)
            {
                m_MenuItemEquities.Enabled = false;
                m_MenuItemEquities.Visible = false;
            }
            else
            {
                m_MenuItemEquities.Visible = true;
                m_MenuItemEquities.Enabled = true;
            }

            // Only Enabled is set for the research report item; its Visible property is not
            // changed here.
            if (!bNSE_RSRCH_RPT)
            {
                m_MenuItemEquityResearchReportToolStrip.Enabled = false;
            }
            else
            {
                m_MenuItemEquityResearchReportToolStrip.Enabled = true;
            }



            // Example: a user with the LAS privilege and an equity record but no
            // EXCHANGE_TRADED_DERIVATIVES record still has the LAS item hidden, because bNSE_F is
            // false.
            if (bIsLASReportAllowed && bNSE_EQ != false && bNSE_F != false)
            {
                m_MenuItemLASReportToolStrip.Visible = true;
                m_MenuItemLASReportToolStrip.Enabled = true;
            }
            else
            {
                m_MenuItemLASReportToolStrip.Enabled = false;
                m_MenuItemLASReportToolStrip.Visible = false;
            }
            // Hides the whole report group when none of the three main entitlements is present. In
            // this branch the online items, the advance declines online item and the equity index
            // event tracker keep their previous Visible value, though the three online items were
            // disabled at the top of the method.
            if (!bNSE_EQ && !bNSE_F && !bNSE_SLD)
            {
                m_MenuItemIntradayBlockDeals.Visible = false;
                m_MenuitemEventTracker.Visible = false;
                m_MenuItemEQBulkDeals.Visible = false;
                m_MenuitemEventTrackerEquity.Visible = false;
                m_MenuitemEventTrackerIndices.Visible = false;
                m_MenuItemTopGainer.Visible = false;
                m_MenuItemTopLosesr.Visible = false;
                m_MenuItemVolumeToppers.Visible = false;
                m_MenuItemVolumeMovers.Visible = false;
                turnOverToppersToolStripMenuItem.Visible = false;
                m_MenuItemLowPriceHighVolume.Visible = false;
                m_MenuItemUnusualVolumeStocks.Visible = false;
                m_MenuItemAdvanceDeclines.Visible = false;
                m_MenuItemMarketTurnOver.Visible = false;
                m_MenuItemOnlyBuyersSellers.Visible = false;
                m_MenuItemIndexDrivers.Visible = false;
                m_MenuItemNewListing.Visible = false;
                m_MenuItemADRPrices.Visible = false;
                m_ToolStripMenuItemBarReversal.Visible = false;
                m_ToolStripMenuItemStockTrend.Visible = false;
                m_ToolStripMenuItemIntradayBulkDeals.Visible = false;
                m_ToolStripMenuItemMarketStatistic.Visible = false;
                m_ToolStripMenuItemDeliveryReport.Visible = false;

                m_ToolStripNSEAnnouncementsMenuItem.Visible = false;



                m_MenuItemEquityStockScreenerToolStrip.Visible = false;
                m_MenuItemEquityPivotPoint.Visible = false;
                dailyPriceTrendsToolStripMenuItem.Visible = false;
                m_MenuItemTechnicalToolStrip.Visible = false;
                m_MenuItemIndexTrendToolStrip.Visible = false;
                m_MenuItemQuantitativeAnalysisToolStrip.Visible = false;
            }
            else
            {
                // Some items shown here, such as m_MenuItemEQBulkDeals and
                // m_MenuitemEventTrackerEquity, may be hidden again by the bIsBlockDealDDE block
                // that follows; the later assignment wins.
                m_MenuItemIntradayBlockDeals.Visible = true;
                m_MenuitemEventTracker.Visible = true;
                m_MenuItemEQBulkDeals.Visible = true;
                m_MenuitemEventTrackerEquity.Visible = true;
                m_MenuItemTopGainer.Visible = true;
                m_MenuItemTopLosesr.Visible = true;
                m_MenuItemVolumeMovers.Visible = true;
                m_MenuItemVolumeToppers.Visible = true;
                turnOverToppersToolStripMenuItem.Visible = true;
                m_MenuItemLowPriceHighVolume.Visible = true;
                m_MenuItemUnusualVolumeStocks.Visible = true;
                m_MenuItemAdvanceDeclines.Visible = true;
                m_MenuItemMarketTurnOver.Visible = true;
                m_MenuItemOnlyBuyersSellers.Visible = true;
                m_MenuItemIndexDrivers.Visible = true;
                m_MenuItemNewListing.Visible = true;
                m_MenuItemADRPrices.Visible = true;
                m_ToolStripMenuItemBarReversal.Visible = true;
                m_ToolStripMenuItemStockTrend.Visible = true;
                m_ToolStripMenuItemIntradayBulkDeals.Visible = true;
                m_ToolStripMenuItemMarketStatistic.Visible = true;
                m_ToolStripMenuItemDeliveryReport.Visible = true;


                m_MenuItemEquityPivotPoint.Visible = true;

                // Within this else branch at least one of bNSE_EQ, bNSE_F and bNSE_SLD is true, so
                // these five items end visible.
                if (!bNSE_EQ && !bNSE_F && !bNSE_SLD)
                {
                    m_MenuItemEquityStockScreenerToolStrip.Visible = false;
                    m_MenuItemQuantitativeAnalysisToolStrip.Visible = false;
                    dailyPriceTrendsToolStripMenuItem.Visible = false;
                    m_MenuItemTechnicalToolStrip.Visible = false;
                    m_MenuItemIndexTrendToolStrip.Visible = false;

                }
                else
                {
                    m_MenuItemEquityStockScreenerToolStrip.Visible = true;
                    m_MenuItemQuantitativeAnalysisToolStrip.Visible = true;
                    dailyPriceTrendsToolStripMenuItem.Visible = true;
                    m_MenuItemTechnicalToolStrip.Visible = true;
                    m_MenuItemIndexTrendToolStrip.Visible = true;



                }

                // When every granted main entitlement is delayed, the online items are hidden and
                // disabled together with bulk deals and the event tracker entries; otherwise they
                // are shown and the three online items are enabled again. Example: bNSE_EQ with a
                // delay and no other main entitlement hides them.
                if (bIsBlockDealDDE)
                {
                    m_MenuItemTopGainerOnline.Enabled = false;
                    m_MenuItemTopLoserOnline.Enabled = false;
                    m_MenuItemVolumeToppersOnline.Enabled = false;

                    m_MenuItemTopGainerOnline.Visible = false;
                    m_MenuItemTopLoserOnline.Visible = false;
                    m_MenuItemVolumeToppersOnline.Visible = false;

                    m_MenuItemAdvanceDeclinesOnline.Visible = false;
                    m_MenuItemEQBulkDeals.Visible = false;
                    m_MenuitemEventTrackerEquity.Visible = false;
                    m_MenuitemEventTrackerEquityIndex.Visible = false;
                    m_MenuitemEventTrackerIndices.Visible = false;
                }
                else
                {
                    m_MenuitemEventTrackerIndices.Visible = true;
                    m_MenuItemTopGainerOnline.Visible = true;
                    m_MenuItemTopLoserOnline.Visible = true;
                    m_MenuItemVolumeToppersOnline.Visible = true;
                    m_MenuItemAdvanceDeclinesOnline.Visible = true;
                    m_MenuItemEQBulkDeals.Visible = true;
                    m_MenuitemEventTrackerEquity.Visible = true;
                    m_MenuitemEventTrackerEquityIndex.Visible = true;
                    m_MenuItemTopGainerOnline.Enabled = true;
                    m_MenuItemTopLoserOnline.Enabled = true;
                    m_MenuItemVolumeToppersOnline.Enabled = true;
                }


            }


            // Runs after the visibility blocks and only ever turns items on, so a bNSE_FO user
            // keeps the market turnover and quantitative analysis items even when the group above
            // was hidden. Example: a lone DERIVATIVES_FEEDS type 7 record sets bNSE_FO without any
            // main flag, and these items reappear. The index trend item is enabled, but its
            // visibility still follows the blocks above.
            if (bNSE_FO)
            {
                m_MenuItemMarketTurnOver.Visible = true;
                m_MenuItemQuantitativeAnalysisToolStrip.Enabled = true;
                m_MenuItemQuantitativeAnalysisToolStrip.Visible = true;
                m_MenuItemIndexTrendToolStrip.Enabled = true;
            }

            // Sector movers, gainers and losers follow bNSE_F only, regardless of the equity and
            // segment 34 entitlements.
            if (bNSE_F)
            {
                m_MenuItemSectorMovers.Visible = true;
                m_MenuItemSectorGainers.Visible = true;
                m_MenuItemSectorLosers.Visible = true;
            }
            else
            {
                m_MenuItemSectorMovers.Visible = false;
                m_MenuItemSectorGainers.Visible = false;
                m_MenuItemSectorLosers.Visible = false;
            }
            // The candlestick form's static flags are written only when at least one is true; with
            // neither entitlement they keep the values from an earlier call while the menu item is
            // hidden.
            if (bNSE_EQ || bNSE_F)
            {
                CFrmCandleStickPatterns.IsBSEPriviledge = bNSE_EQ;
                CFrmCandleStickPatterns.IsNSEPriviledge = bNSE_F;
                m_MenuItemEquityStockScreenerCandleStickPatterns.Visible = true;
            }
            else
            {
                m_MenuItemEquityStockScreenerCandleStickPatterns.Visible = false;
            }
            // Either branch assigns bNSE_EQ_CHART, so CFrmSelectChart.IsNSEEQPriviledge always
            // matches it after the call; it is true only when an EXCHANGE_TRADED_DERIVATIVES or
            // DERIVATIVES_FEEDS type 7 record was seen.
            if (bNSE_EQ_CHART)
            {
                CFrmSelectChart.IsNSEEQPriviledge = bNSE_EQ_CHART;
            }
            else
            {
                CFrmSelectChart.IsNSEEQPriviledge = bNSE_EQ_CHART;
            }

            return 0;
        }
    }
    #endregion

}
