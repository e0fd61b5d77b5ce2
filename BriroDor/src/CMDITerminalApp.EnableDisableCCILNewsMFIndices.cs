/*
 * Shows or hides menu and toolbar entries on the main terminal form according to which feed
 * segments the logged-on user may use. Each method first checks m_nAppInitialised; when it is zero
 * it logs and returns -1, otherwise it returns 0. Past that check, each method walks the first
 * nNoOfRecord entries of SegmentAllowed in m_stInfoFeedUserLogOnResponse, matching on SegmentId
 * and often on InstrumentType. It gathers flags from those entries, then writes Enabled and
 * Visible on the menu fields it owns. The login response must already be filled before these run,
 * because every method reads its segment list directly.
 */
using System.Windows.Forms;


using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using VelviNor;
using NorviNor;
using TordaVia;
using DalvaRix;
using SelveLor;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        #region EnableDisableCCIL

        /// <summary>
        /// Gathers the debt, money market and bank deposit menu flags across all segment records,
        /// then applies them to the menu items. Returns -1 without touching any menu when the app
        /// is not initialised, and 0 otherwise.
        /// </summary>
        private short EnableDisableCCIL()
        {
            // Every flag starts false, and the loop only ever sets flags to true. A flag therefore
            // ends true if any single segment record turns it on, and the order of records makes
            // no difference.
            bool bMenuItemPrimaryIssuances                = false;
            bool bMenuItemDebtMoneyMostActive             = false;
            bool bMenuItemDebtMoneyTopGainers             = false;
            bool bMenuItemDebtMoneyTopLosers              = false;
            bool bMenuItemDebtMoneyVolumeToppers          = false;
            bool bMenuItemDebtMoneyBenchMarkRates         = false;
            bool bMenuItemDebtMoney                       = false;
            bool bMenuItemFIMMResearchReportToolStrip     = false;
            bool bMenuItemMoneyMktReport                  = false;
            bool bMenuItemDebtMoneyMarketStastics         = false;

            // FBIL
            bool bMenuItemDebtMoneyBPLR                    = false;
            // Almost every segment branch below sets both BPLR and BASERATE. The NCX and ACE_FOREX
            // branches do so only for their matching instrument types.
            bool bMenuItemDebtMoneyBASERATE               = false;



            // BANKING DEPOSIT
            bool bMenuItemBankDeposit                    =  false;


            #region Check AppInitialised
            // This check returns before any menu item is written. On failure the CCIL menus keep
            // whatever state they had before the call.
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " EnableDisableCCIL()   :", " Application is not initialised. ", 1);
                return (-1);
            }
            #endregion
            
            #region Enable/Disable Menu for CCIL
            
            tagInfoFeedSegmentAllowed[] stInfoFeedSegmentAllowed;
            // The menus are driven only by this array of allowed segments taken from the stored
            // logon response.
            stInfoFeedSegmentAllowed = m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed;

            // The bound i <= nNoOfRecord - 1 visits records 0 to nNoOfRecord - 1. When nNoOfRecord
            // is 0 the loop does not run, all flags stay false, and the blocks below hide every
            // item they handle.
            for (int i = 0; i <= m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord -1 ; i++)
            {
                // Any SegmentId or InstrumentType without a case here leaves every flag unchanged.
                switch (stInfoFeedSegmentAllowed[i].SegmentId)
                {
                    // NCX counts only for its debt instrument type. It shares the MarketStastics
                    // flag with the ACE_FOREX branch only; no other branch sets that flag.
                    case (short)EXCHANGE_TYPES.NCX:
                        switch (stInfoFeedSegmentAllowed[i].InstrumentType)
                        {
                            case (short)SEGMENT_INSTRUMENT_TYPE.NCX_DEBT:
                                bMenuItemDebtMoney                  = true;
                                bMenuItemDebtMoneyMostActive        = true;
                                bMenuItemBankDeposit                = true;
                                bMenuItemDebtMoneyBPLR              = true;
                                bMenuItemDebtMoneyBASERATE          = true;
                                bMenuItemDebtMoneyMarketStastics    = true;
                                break;
                        }
                        break;

                    // Five CCIL instrument types share one branch that turns on the Most Active,
                    // Top Gainers, Top Losers and Volume Toppers flags. Bills instead take a
                    // separate branch with benchmark rates.
                    case (short)EXCHANGE_TYPES.CCIL:
                        switch (stInfoFeedSegmentAllowed[i].InstrumentType)
                        {
                            // TopGainers, TopLosers and VolumeToppers are set only in this branch.
                            // A user without one of these five CCIL instrument types never sees
                            // those three items.
                            case (short)SEGMENT_INSTRUMENT_TYPE.CCIL_MONEY_MARKET:
                            case (short)SEGMENT_INSTRUMENT_TYPE.CCIL_GOVT_SECURITIES:
                            case (short)SEGMENT_INSTRUMENT_TYPE.CCIL_CD:
                            case (short)SEGMENT_INSTRUMENT_TYPE.CCIL_CP:
                            case (short)SEGMENT_INSTRUMENT_TYPE.CCIL_ALL:
                                bMenuItemDebtMoneyMostActive    = true;
                                bMenuItemDebtMoney              = true;
                                bMenuItemDebtMoneyTopGainers    = true;
                                bMenuItemDebtMoneyTopLosers     = true;
                                bMenuItemDebtMoneyVolumeToppers = true;
                                bMenuItemDebtMoneyBPLR          = true;
                                bMenuItemDebtMoneyBASERATE      = true;
                                bMenuItemBankDeposit            = true;
                                break;

                            // Example: a user whose only record is CCIL bills ends with DebtMoney,
                            // BenchMarkRates, BPLR, BASERATE and BankDeposit true. MostActive,
                            // TopGainers, TopLosers and VolumeToppers stay false, so those items
                            // are hidden.
                            case (short)SEGMENT_INSTRUMENT_TYPE.CCIL_BILLS:
                                
                                bMenuItemDebtMoney                  = true;
                                bMenuItemDebtMoneyBenchMarkRates    = true;
                                bMenuItemDebtMoneyBPLR              = true;
                                bMenuItemDebtMoneyBASERATE          = true;
                                bMenuItemBankDeposit                = true;
                                
                                break;
                        }
                        break;
                    
                    // Both ACE_FOREX debt and money instrument types set the same flags as the NCX
                    // debt branch.
                    case (short)EXCHANGE_TYPES.ACE_FOREX:
                        switch (stInfoFeedSegmentAllowed[i].InstrumentType)
                        {
                            case (short)SEGMENT_INSTRUMENT_TYPE.ACE_FOREX_DEBT   :
                            case (short)SEGMENT_INSTRUMENT_TYPE.ACE_FOREX_MONEY  :
                                bMenuItemDebtMoney                  = true;
                                bMenuItemDebtMoneyMostActive        = true;
                                bMenuItemBankDeposit                = true;
                                bMenuItemDebtMoneyBPLR              = true;
                                bMenuItemDebtMoneyBASERATE          = true;
                                bMenuItemDebtMoneyMarketStastics    = true;
                                break;
                        }
                        break;

                    // UIMF ignores InstrumentType, so any UIMF record turns on the four common
                    // flags.
                    case (short)EXCHANGE_TYPES.UIMF:
                        bMenuItemDebtMoney          = true;
                        bMenuItemBankDeposit        = true;
                        bMenuItemDebtMoneyBPLR      = true;
                        bMenuItemDebtMoneyBASERATE  = true;
                        
                        break;

                    // GBOT ignores InstrumentType and matches UIMF flag for flag.
                    case (short)EXCHANGE_TYPES.GBOT:
                        bMenuItemDebtMoney          = true;
                        bMenuItemBankDeposit        = true;
                        bMenuItemDebtMoneyBPLR      = true;
                        bMenuItemDebtMoneyBASERATE  = true;
                        
                        break;

                    // Only the BURSAUSDX debt instrument counts, and it also turns on the
                    // benchmark rates flag.
                    case (short)EXCHANGE_TYPES.BURSAUSDX:
                        switch (stInfoFeedSegmentAllowed[i].InstrumentType)
                        {
                            case (short)SEGMENT_INSTRUMENT_TYPE.BURSAUSDX_DEBT:
                                bMenuItemDebtMoney                  = true;
                                bMenuItemDebtMoneyBenchMarkRates    = true;
                                bMenuItemBankDeposit                = true;
                                bMenuItemDebtMoneyBPLR              = true;
                                bMenuItemDebtMoneyBASERATE          = true;
                                break;
                        }
                        break;

                    // The money market segment splits by instrument type: rates turn on Most
                    // Active, while primary issues turn on benchmark rates.
                    case (short)EXCHANGE_TYPES.MONEY_MARKET:
                        switch (stInfoFeedSegmentAllowed[i].InstrumentType)
                        {
                            case (short)SEGMENT_INSTRUMENT_TYPE.MONEY_MARKET_RATES:
                                bMenuItemDebtMoney                  = true;
                                bMenuItemDebtMoneyMostActive        = true;
                                bMenuItemBankDeposit                = true;
                                bMenuItemDebtMoneyBPLR              = true;
                                bMenuItemDebtMoneyBASERATE          = true;
                                break;

                            // This case is the only one that sets the PrimaryIssuances flag.
                            case (short)SEGMENT_INSTRUMENT_TYPE.MONEY_MARKET_PRIMARY_ISSUES:
                                bMenuItemDebtMoney                  = true;
                                bMenuItemDebtMoneyBenchMarkRates    = true;
                                bMenuItemBankDeposit                = true;
                                bMenuItemDebtMoneyBPLR              = true;
                                bMenuItemDebtMoneyBASERATE          = true;
                                bMenuItemPrimaryIssuances           = true;
                                break;
                        }
                        break;

                    // FBIL ignores InstrumentType and sets the same flags as CCIL bills.
                    case (short)EXCHANGE_TYPES.FBIL:
                        bMenuItemDebtMoney                  = true;
                        bMenuItemDebtMoneyBenchMarkRates    = true;
                        bMenuItemBankDeposit                = true;
                        bMenuItemDebtMoneyBPLR              = true;
                        bMenuItemDebtMoneyBASERATE          = true;
                        break;

                    // Only the FIMMDA research report instrument turns on MoneyMktReport and the
                    // FIMM research report flag. No other branch sets either flag.
                    case (short)EXCHANGE_TYPES.FIMMDA:
                        switch (stInfoFeedSegmentAllowed[i].InstrumentType)
                        {
                            case (short)SEGMENT_INSTRUMENT_TYPE.FIMMDA_RESEARCH_REPORT:
                                bMenuItemDebtMoney                  = true;
                                bMenuItemMoneyMktReport             = true;
                                bMenuItemBankDeposit                = true;
                                bMenuItemDebtMoneyBPLR              = true;
                                bMenuItemDebtMoneyBASERATE          = true;
                                bMenuItemFIMMResearchReportToolStrip = true;
                                break;
                        }
                        break;
                
                }
            }
            
            // This item has only Enabled set here, not Visible, so its visibility stays whatever
            // it was before the call.
            if (bMenuItemFIMMResearchReportToolStrip == false)
            {
                m_MenuItemFIMMResearchReportToolStrip.Enabled = false;
            }
            else
            {
                m_MenuItemFIMMResearchReportToolStrip.Enabled = true;
            }

            // DebtMoney acts as the parent entry for this group. Every branch above that sets any
            // flag also sets this one.
            if (bMenuItemDebtMoney == false)
            {
                m_MenuItemDebtMoney.Enabled = false;
                m_MenuItemDebtMoney.Visible = false;
            }
            else
            {
                m_MenuItemDebtMoney.Enabled = true;
                m_MenuItemDebtMoney.Visible = true;
            }

            // Each block below writes both Enabled and Visible from one flag, so a disabled item
            // is also hidden.
            if (bMenuItemDebtMoneyMarketStastics == false)
            {
                m_MenuItemDebtMoneyMarketStastics.Enabled   = false;
                m_MenuItemDebtMoneyMarketStastics.Visible   = false;
            }
            else
            {
                m_MenuItemDebtMoneyMarketStastics.Enabled   = true;
                m_MenuItemDebtMoneyMarketStastics.Visible   = true;
            }

            // One bank deposit flag drives six separate rate items together: the general, FCNR,
            // NRE, term, MCLR and savings deposit entries.
            if (bMenuItemBankDeposit == false)
            {
                m_MenuItemBankDepositRatesToolStrip.Enabled = false;
                m_MenuItemBankDepositRatesToolStrip.Visible = false;

                m_MenuItemFCNRBankDepositeRatesToolStrip.Enabled = false;
                m_MenuItemFCNRBankDepositeRatesToolStrip.Visible = false;

                m_MenuItemNREBankDepositeRatesToolStrip.Enabled = false;
                m_MenuItemNREBankDepositeRatesToolStrip.Visible = false;

                m_MenuItemBankTermDepositeRatesToolStrip.Enabled = false;
                m_MenuItemBankTermDepositeRatesToolStrip.Visible = false;

                m_MenuItemBankMCLRDepositeRatesToolStrip.Enabled = false;
                m_MenuItemBankMCLRDepositeRatesToolStrip.Visible = false;

                m_MenuItemBankSAVINGSDepositeRatesToolStrip.Enabled = false;
                m_MenuItemBankSAVINGSDepositeRatesToolStrip.Visible = false;
            }
            else
            {
                // The same six items are switched back on when any segment grants bank deposits.
                m_MenuItemBankDepositRatesToolStrip.Enabled = true;
                m_MenuItemBankDepositRatesToolStrip.Visible = true;


                m_MenuItemFCNRBankDepositeRatesToolStrip.Visible = true;
                m_MenuItemFCNRBankDepositeRatesToolStrip.Enabled = true;

                m_MenuItemNREBankDepositeRatesToolStrip.Visible = true;
                m_MenuItemNREBankDepositeRatesToolStrip.Enabled = true;

                m_MenuItemBankTermDepositeRatesToolStrip.Visible = true;
                m_MenuItemBankTermDepositeRatesToolStrip.Enabled = true;

                m_MenuItemBankMCLRDepositeRatesToolStrip.Enabled = true;
                m_MenuItemBankMCLRDepositeRatesToolStrip.Visible = true;

                m_MenuItemBankSAVINGSDepositeRatesToolStrip.Enabled = true;
                m_MenuItemBankSAVINGSDepositeRatesToolStrip.Visible = true;

                
            }

            // BPLR and BASERATE are handled in separate blocks but have the same conditions in
            // every branch above, so they show and hide together.
            if (bMenuItemDebtMoneyBPLR == false)
            {
                m_MenuItemDebtMoneyBPLR.Enabled = false;
                m_MenuItemDebtMoneyBPLR.Visible = false;
            }
            else
            {
                m_MenuItemDebtMoneyBPLR.Enabled = true;
                m_MenuItemDebtMoneyBPLR.Visible = true;
            }

            if (bMenuItemDebtMoneyBASERATE == false)
            {
                m_MenuItemDebtMoneyBASERATE.Enabled = false;
                m_MenuItemDebtMoneyBASERATE.Visible = false;
            }
            else
            {
                m_MenuItemDebtMoneyBASERATE.Enabled = true;
                m_MenuItemDebtMoneyBASERATE.Visible = true;
            }

            // Only a money market primary issues record can make this item visible.
            if (bMenuItemPrimaryIssuances == false)
            {
                m_MenuItemPrimaryIssuances.Enabled = false;
                m_MenuItemPrimaryIssuances.Visible = false;
            }
            else
            {
                m_MenuItemPrimaryIssuances.Enabled = true;
                m_MenuItemPrimaryIssuances.Visible = true;
            }

            // Most Active turns on from NCX debt, the five CCIL types, ACE_FOREX and money market
            // rates.
            if (bMenuItemDebtMoneyMostActive == false)
            {
                m_MenuItemDebtMoneyMostActive.Enabled = false;
                m_MenuItemDebtMoneyMostActive.Visible = false;
            }
            else
            {
                m_MenuItemDebtMoneyMostActive.Enabled = true;
                m_MenuItemDebtMoneyMostActive.Visible = true;
            }

            if (bMenuItemDebtMoneyTopGainers == false)
            {
                m_MenuItemDebtMoneyTopGainers.Enabled   = false;
                m_MenuItemDebtMoneyTopGainers.Visible   = false;
            }
            else
            {
                m_MenuItemDebtMoneyTopGainers.Enabled   = true;
                m_MenuItemDebtMoneyTopGainers.Visible   = true;
            }

            if (bMenuItemDebtMoneyTopLosers == false)
            {
                m_MenuItemDebtMoneyTopLosers.Enabled   = false;
                m_MenuItemDebtMoneyTopLosers.Visible   = false;
            }
            else
            {

                m_MenuItemDebtMoneyTopLosers.Enabled   = true;
                m_MenuItemDebtMoneyTopLosers.Visible   = true;
            }

            if (bMenuItemDebtMoneyVolumeToppers == false)
            {
                m_MenuItemDebtMoneyVolumeToppers.Enabled   = false;
                m_MenuItemDebtMoneyVolumeToppers.Visible   = false;
            }
            else
            {
                m_MenuItemDebtMoneyVolumeToppers.Enabled   = true;
                m_MenuItemDebtMoneyVolumeToppers.Visible   = true;
            }

            // The benchmark rates flag also controls the LIBOR report item, so both are shown or
            // hidden as a pair.
            if (bMenuItemDebtMoneyBenchMarkRates == false)
            {
                m_MenuItemDebtMoneyBenchMarkRates.Enabled = false;
                m_MenuItemDebtMoneyBenchMarkRates.Visible = false;


                m_ToolStripMenuItemLIBORReport.Enabled = false;
                m_ToolStripMenuItemLIBORReport.Visible = false;
            }
            else
            {
                m_MenuItemDebtMoneyBenchMarkRates.Enabled = true;
                m_MenuItemDebtMoneyBenchMarkRates.Visible = true;

                m_ToolStripMenuItemLIBORReport.Enabled = true;
                m_ToolStripMenuItemLIBORReport.Visible = true;

            }
			//Money Market Report
            if (bMenuItemMoneyMktReport == false)
            {
                // With no FIMMDA research report record, only the report item itself is hidden.
                // The DebtMoney parent keeps the state set by its own block above.
                m_MenuItemMoneyMktReport.Enabled = false;
                m_MenuItemMoneyMktReport.Visible = false;
            }
            else
            {
                // Shows the DebtMoney parent again along with the report, so the report item is
                // never shown under a hidden parent. This block runs last, so its true is final.
                m_MenuItemDebtMoney.Enabled = true;
                m_MenuItemDebtMoney.Visible = true;
                m_MenuItemMoneyMktReport.Enabled = true;
                m_MenuItemMoneyMktReport.Visible = true;
            }
            #endregion Enable/Disable Menu for CCIL

            // Reaching this point means every item handled above has been written from the flags.
            return (0);
        }
        #endregion EnableDisableCCIL

        #region EnableDisableNews

        /// <summary>
        /// Turns news menu and toolbar items on per news feed segment, then makes each group
        /// visible only if it ended up enabled. Unlike the CCIL method, it uses the items' own
        /// Enabled properties as the flags instead of locals.
        /// </summary>
        private short EnableDisableNews()
        {
            #region Check AppInitialised
            // The check runs before the resets below. When it fails, the news items and the
            // AllowTPNews and AllowDJNews flags keep their previous values.
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "   EnableDisableNews()   :", " Application is not initialised. ", 1);
                return (-1);
            }
            #endregion
            // Resetting the top-level items to disabled first means only segments present in this
            // logon can enable them. The Visible checks further down read these Enabled values.
            m_MenuItemNews.Enabled = false;
            // These two shared flags on CUIFunctions are cleared here and set again only for the
            // tickerwire and Dow Jones segments. Other code that reads them sees the state from
            // the latest call.
            CUIFunctions.AllowTPNews = false;
            CUIFunctions.AllowDJNews = false;
            
            // Only the toolbar drop-down items and the news ticker are reset here. Sub-menu items
            // such as m_MenuItemPTINews are only ever set to true in this method, and their
            // visibility follows their matching drop-down item below.
            m_ToolStripDropDownItemAgriwatch.Enabled = false;

            m_ToolStripDropDownItemTickerWire.Enabled = false;
            m_ToolStripDropDownItemPTI.Enabled = false;
            m_ToolStripDropDownItemDowJones.Enabled = false;
            m_ToolStripDropDownItemBSENews.Enabled = false;
            m_ToolStripDropDownItemCMOTSNews.Enabled = false;
            m_ToolStripDropDownItemMoneyLife.Enabled = false;
            m_ToolStripMenuItemNewsTicker.Enabled = false;
            #region Enable/Disable News Menu(tickerwire & Profiled Related)

            // Same segment array and record count as the other methods, read again from the stored
            // logon response.
            tagInfoFeedSegmentAllowed[] stInfoFeedSegmentAllowed;
            stInfoFeedSegmentAllowed = m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed;

            // With zero records, every reset item stays disabled and the blocks below hide each
            // group.
            for (int i = 0; i <= m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord -1 ; i++)
            {
                switch (stInfoFeedSegmentAllowed[i].SegmentId)
                {
                    // Tickerwire is the only segment that enables the news ticker item and sets
                    // AllowTPNews.
                    case (short)EXCHANGE_TYPES.NEWSFEED_TICKERWIRE:

                        m_MenuItemNews.Enabled = true;
                        m_MenuItemTickerwireAndProfiled.Enabled = true;
                        m_ToolStripDropDownItemTickerWire.Enabled  = true;
                        m_ToolStripMenuItemNewsTicker.Enabled = true;
                        CUIFunctions.AllowTPNews = true;
                        
                        break;

                    case (short)EXCHANGE_TYPES.MONEYLIFE_NEWS_FEED:
                        m_MenuItemNews.Enabled = true;
                        m_MenuItemMoneyLifeNews.Enabled = true;
                        m_ToolStripDropDownItemMoneyLife.Enabled = true;

                        break;

                    // Dow Jones enables four menu items plus its drop-down, and is the only
                    // segment that sets AllowDJNews.
                    case (short)EXCHANGE_TYPES.DOWJONES:
                        m_MenuItemNews.Enabled = true;
                        m_MenuItemDowJonesNews.Enabled = true;
                        m_ToolStripDropDownItemDowJones.Enabled = true;
                        m_MenuItemDowJonesNewsReport.Enabled = true;
                        m_MenuItemDowJonesNewsProfilebased.Enabled = true;
                        CUIFunctions.AllowDJNews = true;

                        break;

                    case (short)EXCHANGE_TYPES.PTI_NEWS_FEED:
                        m_MenuItemNews.Enabled = true;
                        m_MenuItemPTINews.Enabled = true;
                        m_ToolStripDropDownItemPTI.Enabled = true;

                        break;


                    // Agriwatch, BSE and CMOTS count only for their news instrument type. Their
                    // other instrument types leave the news menus untouched.
                    case (short)EXCHANGE_TYPES.AGRIWATCH:
                        switch (stInfoFeedSegmentAllowed[i].InstrumentType)
                        {
                            case (short)SEGMENT_INSTRUMENT_TYPE.AGRI_NEWS:
                                m_MenuItemNews.Enabled = true;
                                m_MenuItemAgriWatchNews.Enabled = true;
                                m_ToolStripDropDownItemAgriwatch.Enabled = true;
                                break;
                        }
                        break;

                    // A BSE record with any instrument type other than corporate news has no
                    // effect here.
                    case (short)EXCHANGE_TYPES.BSE:
                        switch (stInfoFeedSegmentAllowed[i].InstrumentType)
                        {
                            case (short)SEGMENT_INSTRUMENT_TYPE.BSE_CORPORATE_NEWS:
                                m_MenuItemNews.Enabled = true;
                                m_MenuItemBSENews.Enabled = true;
                                m_ToolStripDropDownItemBSENews.Enabled = true;

                                break;
                        }
                            
                        break;

                    case (short)EXCHANGE_TYPES.CMOTS_NEWS_FEED:
                        switch (stInfoFeedSegmentAllowed[i].InstrumentType)
                        {
                            case (short)SEGMENT_INSTRUMENT_TYPE.CMOTS_NEWS:
                                m_MenuItemNews.Enabled = true;
                                m_MenuItemCMOTSNews.Enabled = true;
                                m_ToolStripDropDownItemCMOTSNews.Enabled = true;
                                break;
                        }
                        break;
                    

                }
            }

            #endregion

            #region Enable/Disable News Menu(tickerwire & Profiled Related)
            // The top News menu is visible exactly when at least one segment case above enabled
            // it. Example: a user whose only news record is PTI gets News and the PTI items
            // visible, while all other feeds are hidden.
            if ( m_MenuItemNews.Enabled == false)
            {
                m_MenuItemNews.Visible = false;
            }
            else
            {
                m_MenuItemNews.Visible = true;
            }

            // Each feed's menu entry follows the Enabled state of its toolbar drop-down, because
            // the loop always enables the two together.
            if (m_ToolStripDropDownItemAgriwatch.Enabled == false)
            {
                m_MenuItemAgriWatchNews.Visible = false;
                m_ToolStripDropDownItemAgriwatch.Visible = false;


            }
            else
            {
                m_MenuItemAgriWatchNews.Visible = true;
                m_ToolStripDropDownItemAgriwatch.Visible = true;
            }

            if (m_ToolStripDropDownItemPTI.Enabled == false)
            {
                m_MenuItemPTINews.Visible = false;
                m_ToolStripDropDownItemPTI.Visible = false;
            }
            else
            {
                m_MenuItemPTINews.Visible = true;
                m_ToolStripDropDownItemPTI.Visible = true;
            }

            // Dow Jones hides or shows four entries at once: the news menu, the drop-down, the
            // report and the profile-based item.
            if (m_ToolStripDropDownItemDowJones.Enabled == false)
            {
                m_MenuItemDowJonesNews.Visible = false;
                m_ToolStripDropDownItemDowJones.Visible = false;
                m_MenuItemDowJonesNewsReport.Visible = false;
                m_MenuItemDowJonesNewsProfilebased.Visible = false;
            }
            else
            {
                m_MenuItemDowJonesNews.Visible = true;
                m_ToolStripDropDownItemDowJones.Visible = true;
                m_MenuItemDowJonesNewsReport.Visible = true;
                m_MenuItemDowJonesNewsProfilebased.Visible = true;
            }

            // Tickerwire visibility also controls the combined tickerwire and profiled menu item.
            if (m_ToolStripDropDownItemTickerWire.Enabled == false)
            {
                m_ToolStripDropDownItemTickerWire.Visible = false;
                m_MenuItemTickerwireAndProfiled.Visible = false;
            }
            else
            {
                m_ToolStripDropDownItemTickerWire.Visible = true;
                m_MenuItemTickerwireAndProfiled.Visible = true;
            }

            if (m_ToolStripDropDownItemMoneyLife.Enabled == false)
            {
                m_ToolStripDropDownItemMoneyLife.Visible = false;
                m_MenuItemMoneyLifeNews.Visible = false;
            }
            else
            {
                m_ToolStripDropDownItemMoneyLife.Visible = true;
                m_MenuItemMoneyLifeNews.Visible = true;
            }

            if (m_ToolStripDropDownItemBSENews.Enabled == false)
            {
                m_ToolStripDropDownItemBSENews.Visible = false;
                m_MenuItemBSENews.Visible = false;
            }
            else
            {
                m_ToolStripDropDownItemBSENews.Visible = true;
                m_MenuItemBSENews.Visible = true;
            }
            // The news ticker item has its own block because only the tickerwire segment enables
            // it.
            if (m_ToolStripMenuItemNewsTicker.Enabled == false)
            {
                m_ToolStripMenuItemNewsTicker.Visible = false;
            }
            else
            {
                m_ToolStripMenuItemNewsTicker.Visible = true;
            }

            if (m_ToolStripDropDownItemCMOTSNews.Enabled == false)
            {
                m_ToolStripDropDownItemCMOTSNews.Visible = false;
                m_MenuItemCMOTSNews.Visible = false;


            }
            else
            {
                m_ToolStripDropDownItemCMOTSNews.Visible = true;
                m_MenuItemCMOTSNews.Visible = true;
            }
            #endregion

            // Returns 0 after every reset item has had Visible set to match its Enabled state.
            return (0);
        }

        #endregion EnableDisableNews

        #region EnableDisableMutualFund

        /// <summary>
        /// Shows the mutual fund menu and its research report entry when any segment record is a
        /// mutual fund segment, whatever its instrument type.
        /// </summary>
        private short EnableDisableMutualFund()
        {
            //Mutual Fund Research Report        
            bool bMenuItemMFResearchReport              = false;
            #region Check AppInitialised
            // On failure, the mutual fund items keep their previous state.
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " EnableDisableMutualFund()   :", " Application is not initialised. ", 1);
                return (-1);
            }
            #endregion

            #region Enable/Disable Menu(Mutual Fund Related)

            tagInfoFeedSegmentAllowed[] stInfoFeedSegmentAllowed;
            stInfoFeedSegmentAllowed = m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed;

            // A single MUTUAL_FUND record is enough; any further records only set the same values
            // again.
            for (int i = 0; i <= m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord - 1; i++)
            {
                switch (stInfoFeedSegmentAllowed[i].SegmentId)
                {
                    // This method never sets m_MenuItemMutualFund.Enabled to false. Visible below
                    // therefore follows whatever Enabled held before the call, or true once a
                    // mutual fund record is seen.
                    case (short)EXCHANGE_TYPES.MUTUAL_FUND:
                        m_MenuItemMutualFund.Enabled = true;
                        bMenuItemMFResearchReport = true;
                        break;

                }
            }
            #endregion Enable/Disable Menu(Mutual Fund Related)
            // Visibility mirrors the Enabled state reached after the loop.
            if (m_MenuItemMutualFund.Enabled == false)
            {
                m_MenuItemMutualFund.Visible = false;
            }
            else
            {
                m_MenuItemMutualFund.Visible = true;
            }
            //Mutual Fund Research report
            if (bMenuItemMFResearchReport)
            {
                // The research report item has only Visible set here, and it is driven by the
                // local flag, not by the parent's Enabled state.
                m_ToolStripMenuItemMFResearchReport.Visible = true;
            }
            else
            {
                m_ToolStripMenuItemMFResearchReport.Visible = false;
            }

            // Returns 0 once both mutual fund items are set.
            return (0);
        }

        #endregion EnableDisableMutualFund

        #region EnableDisableIndices

        /// <summary>
        /// Enables and shows index menus per index segment. World and key indices come from the
        /// global indices feed, while domestic indices come from several exchange index segments.
        /// </summary>
        private short EnableDisableIndices()
        {
            // These resets happen before the initialisation check. On failure the five items are
            // left disabled, but their Visible state is not changed.
            m_MenuItemWorldIndices.Enabled = false;
            m_MenuItemDomesticIndices.Enabled = false;
            m_MenuItemKeyIndices.Enabled = false;
            m_MenuItemIndexBeta.Enabled = false;
            m_MenuItemIndicesToolStrip.Enabled = false;


            #region Check AppInitialised
            // Returns -1 without reading the segment list, so the disabled state set above stands.
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " EnableDisableIndices()   :", " Application is not initialised. ", 1);
                return (-1);
            }
            #endregion

            #region Enable/Disable Menu(World Indices Related)

            tagInfoFeedSegmentAllowed[] stInfoFeedSegmentAllowed;
            stInfoFeedSegmentAllowed = m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed;

            for (int i = 0; i <= m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord - 1; i++)
            {
                switch (stInfoFeedSegmentAllowed[i].SegmentId)
                {
                    // Global indices count only for the event vendor feed instrument. This is the
                    // only path that enables world and key indices.
                    case (short)EXCHANGE_TYPES.GLOBAL_INDICES:
                        switch (stInfoFeedSegmentAllowed[i].InstrumentType)
                        {
                            case (short)SEGMENT_INSTRUMENT_TYPE.EVENT_VENDOR_FEED:
                                m_MenuItemIndicesToolStrip.Enabled = true;
                                m_MenuItemWorldIndices.Enabled = true;
                                m_MenuItemKeyIndices.Enabled = true;
                                break;
                        }

                        break;
                    // NSECOM and BSECOM index records also enable Index Beta. The NSE and
                    // BSE_INDEX cases enable only the domestic entry.
                    case (short)EXCHANGE_TYPES.NSECOM:
                        switch (stInfoFeedSegmentAllowed[i].InstrumentType)
                        {
                            case (short)SEGMENT_INSTRUMENT_TYPE.NSECOM_INDEX:
                                m_MenuItemDomesticIndices.Enabled = true;
                                m_MenuItemIndexBeta.Enabled = true;
                                m_MenuItemIndicesToolStrip.Enabled = true;
                                break;
                        }
                        break;
                    case (short)EXCHANGE_TYPES.BSECOM:
                        switch (stInfoFeedSegmentAllowed[i].InstrumentType)
                        {
                            case (short)SEGMENT_INSTRUMENT_TYPE.BSECOM_INDEX:
                                m_MenuItemDomesticIndices.Enabled = true;
                                m_MenuItemIndexBeta.Enabled = true;
                                m_MenuItemIndicesToolStrip.Enabled = true;
                                break;
                        }
                        break;

                    // The NSE_INDEX and NSE_INDEX_OWN instrument types share this branch.
                    case (short)EXCHANGE_TYPES.NSE:
                        switch (stInfoFeedSegmentAllowed[i].InstrumentType)
                        {
                            case (short)SEGMENT_INSTRUMENT_TYPE.NSE_INDEX:
                            case (short)SEGMENT_INSTRUMENT_TYPE.NSE_INDEX_OWN:
                                m_MenuItemIndicesToolStrip.Enabled = true;
                                m_MenuItemDomesticIndices.Enabled = true;
                                break;
                        }
                        break;
                    case (short)EXCHANGE_TYPES.BSE_INDEX:
                        switch (stInfoFeedSegmentAllowed[i].InstrumentType)
                        {
                            case (short)SEGMENT_INSTRUMENT_TYPE.BSEINX_INDEX:
                            case (short)SEGMENT_INSTRUMENT_TYPE.BSEINX_INDEX_OWN:
                                m_MenuItemIndicesToolStrip.Enabled = true;
                                m_MenuItemDomesticIndices.Enabled = true;
                                break;
                        }
                        break;

                }
            }

            #endregion Enable/Disable Menu(World Indices Related)

            // Each Visible value copies the Enabled value reached after the loop. Example: a user
            // with only an NSE_INDEX record ends with the Indices tool strip and Domestic Indices
            // visible, while World, Key and Index Beta are hidden.
            if (m_MenuItemWorldIndices.Enabled == false)
            {
                m_MenuItemWorldIndices.Visible = false;
            }
            else
            {
                m_MenuItemWorldIndices.Visible = true;
            }

            if (m_MenuItemDomesticIndices.Enabled == false)
            {
                m_MenuItemDomesticIndices.Visible = false;
            }
            else
            {
                m_MenuItemDomesticIndices.Visible = true;
            }

            if (m_MenuItemKeyIndices.Enabled == false)
            {
                m_MenuItemKeyIndices.Visible = false;
            }
            else
            {
                m_MenuItemKeyIndices.Visible = true;
            }

            if (m_MenuItemIndexBeta.Enabled == false)
            {
                m_MenuItemIndexBeta.Visible = false;
            }
            else
            {
                m_MenuItemIndexBeta.Visible = true;
            }

            // The parent tool strip is enabled by every matching case above, so it is visible
            // whenever any child index item is.
            if (m_MenuItemIndicesToolStrip.Enabled == false)
            {
                m_MenuItemIndicesToolStrip.Visible = false;
            }
            else
            {
                m_MenuItemIndicesToolStrip.Visible = true;
            }

            // Returns 0 after all five index items have had their visibility set.
            return (0);
        }

        #endregion EnableDisableIndices

        #region EnableDisableComodityParityCalculator
        //Comodity Parity Calculator
        private short EnableDisableComodityParityCalculator()
        {
            // The parity calculator item starts hidden and disabled before the initialisation
            // check, so it stays hidden when -1 is returned or when the condition below is not
            // met.
            m_MenuItemParityCalcToolStrip.Enabled = false;
            m_MenuItemParityCalcToolStrip.Visible = false;

            // These are locals despite the m_ prefix. Each turns true only if a record of its
            // exchange exists and the privilege check for that exchange's fixed instrument type
            // returns 1.
            bool m_PrivilegeNSE = false;
            bool m_PrivilegeMCX = false;
            bool m_PrivilegeNCDEX = false;
            bool m_PrivilegeICEX = false;
            bool m_PrivilegeNMCE = false;
            bool m_PrivilegeBFX = false;

            #region Check AppInitialised
            // On failure the calculator item stays hidden, as set above.
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " EnableDisableComodityParityCalculator()   :", " Application is not initialised. ", 1);
                return (-1);
            }
            #endregion
            tagInfoFeedSegmentAllowed[] stInfoFeedSegmentAllowed;
            stInfoFeedSegmentAllowed = m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed;

            // The record's own InstrumentType is not read here. Each case asks
            // CUIFunctions.IsUserPrivilegesAllowed about one fixed instrument type for that
            // exchange.
            for (int i = 0; i <= m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord - 1; i++)
            {
                //Parity changes
                switch (stInfoFeedSegmentAllowed[i].SegmentId)
                {
                    case (short)EXCHANGE_TYPES.NMCE:
                        // Only a return value of exactly 1 counts as allowed; any other value
                        // leaves the flag false.
                        if (CUIFunctions.IsUserPrivilegesAllowed((short)EXCHANGE_TYPES.NMCE, (short)SEGMENT_INSTRUMENT_TYPE.NMCE_OPT_NORMAL) == 1)
                        {
                            m_PrivilegeNMCE = true;
                        }
                        break;
                    case (short)EXCHANGE_TYPES.BFX:
                        if (CUIFunctions.IsUserPrivilegesAllowed((short)EXCHANGE_TYPES.BFX, (short)SEGMENT_INSTRUMENT_TYPE.BFX_SPOT) == 1)
                        {
                            m_PrivilegeBFX = true;
                        }
                        break;
                    case (short)EXCHANGE_TYPES.ICEX:
                        if (CUIFunctions.IsUserPrivilegesAllowed((short)EXCHANGE_TYPES.ICEX, (short)SEGMENT_INSTRUMENT_TYPE.ICEX_REGULAR) == 1)
                        {
                            m_PrivilegeICEX = true;
                        }
                        break;
                    case (short)EXCHANGE_TYPES.MCX:
                        if (CUIFunctions.IsUserPrivilegesAllowed((short)EXCHANGE_TYPES.MCX, (short)SEGMENT_INSTRUMENT_TYPE.MCX_METALS) == 1)
                        {
                            m_PrivilegeMCX = true;
                        }
                        break;
                    case (short)EXCHANGE_TYPES.NCDEX:
                        if (CUIFunctions.IsUserPrivilegesAllowed((short)EXCHANGE_TYPES.NCDEX, (short)SEGMENT_INSTRUMENT_TYPE.NCDEX_REGULAR) == 1)
                        {
                            m_PrivilegeNCDEX = true;
                        }
                        break;
                    // The NSEL segment feeds the local named m_PrivilegeNSE, which pairs only with
                    // NMCE in the condition below.
                    case (short)EXCHANGE_TYPES.NSEL:
                        if (CUIFunctions.IsUserPrivilegesAllowed((short)EXCHANGE_TYPES.NSEL, (short)SEGMENT_INSTRUMENT_TYPE.NSEL_REGULAR) == 1)
                        {
                            m_PrivilegeNSE = true;
                        }
                        break;

                }
            }

            ///NSEL Privilege check
            if((m_PrivilegeMCX || m_PrivilegeNCDEX || m_PrivilegeICEX ) && (m_PrivilegeBFX || m_PrivilegeNMCE) || m_PrivilegeNSE && m_PrivilegeNMCE)
            {
                // In the condition, && binds tighter than ||, so it reads as ((MCX or NCDEX or
                // ICEX) and (BFX or NMCE)) or (NSEL and NMCE). Example: MCX with BFX shows the
                // item; NSEL alone does not; NSEL with NMCE does.
                m_MenuItemParityCalcToolStrip.Visible = true;
                m_MenuItemParityCalcToolStrip.Enabled = true;
            }
            // There is no else branch, because the item was already hidden at the top of the
            // method.
            return (0);
        }
        #endregion EnableDisableComodityParityCalculator
        #region EnableDisableEconomicIndicator

        /// <summary>
        /// Shows the economic indicator menu with its WPI and CPI report items according to two
        /// privilege checks made when an ECOIND segment record is present.
        /// </summary>
        private short EnableDisableEconomicIndicator()
        {
            // All three items start hidden and disabled before the initialisation check, so a
            // failed check or a missing ECOIND record leaves them hidden.
            m_MenuItemWPIReportToolStrip.Enabled = false;
            m_MenuItemWPIReportToolStrip.Visible = false;
            m_MenuItemCPIReportToolStrip.Enabled = false;
            m_MenuItemCPIReportToolStrip.Visible = false;
            m_MenuItemECOIND.Enabled = false;
            m_MenuItemECOIND.Visible = false;

            #region Check AppInitialised
            // Returns -1 after the items were already hidden above.
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " EnableDisableEconomicIndicator()   :", " Application is not initialised. ", 1);
                return (-1);
            }
            #endregion
            tagInfoFeedSegmentAllowed[] stInfoFeedSegmentAllowed;
            stInfoFeedSegmentAllowed = m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed;

            for (int i = 0; i <= m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord - 1; i++)
            {
                //Economic Indicator Changes

                switch (stInfoFeedSegmentAllowed[i].SegmentId)
                {
                    // The record's InstrumentType is not read; both checks below run for each
                    // ECOIND record in the list.
                    case (short)EXCHANGE_TYPES.ECOIND:
                        // Either report's privilege shows the ECOIND parent. Example: with only
                        // CPI allowed, the parent and the CPI item become visible, while WPI stays
                        // hidden from the reset above.
                        if (CUIFunctions.IsUserPrivilegesAllowed((short)EXCHANGE_TYPES.ECOIND, (short)SEGMENT_INSTRUMENT_TYPE.ECOIND_WPI) == 1)
                        {
                            m_MenuItemECOIND.Visible = true;
                            m_MenuItemECOIND.Enabled = true;
                            m_MenuItemWPIReportToolStrip.Visible = true;
                            m_MenuItemWPIReportToolStrip.Enabled = true;
                        }
                        // This check is independent of the WPI check above, so a user with both
                        // privileges gets both report items under the same parent.
                        if (CUIFunctions.IsUserPrivilegesAllowed((short)EXCHANGE_TYPES.ECOIND, (short)SEGMENT_INSTRUMENT_TYPE.ECOIND_CPI) == 1)
                        {
                            m_MenuItemECOIND.Visible = true;
                            m_MenuItemECOIND.Enabled = true;
                            m_MenuItemCPIReportToolStrip.Visible = true;
                            m_MenuItemCPIReportToolStrip.Enabled = true;
                        }
                        break;
                }
            }
            // Returns 0 whether or not any item was shown.
            return (0);
        }
        #endregion EnableDisableEconomicIndicator
    }
}
