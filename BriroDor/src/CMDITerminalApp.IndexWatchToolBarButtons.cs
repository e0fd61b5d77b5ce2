/*
 * Runs the index-watch toolbar of the main terminal form: which quote groups it shows, what a
 * click on a value button opens, and how its broadcast subscriptions are dropped.
 * LoadIndexWatchToolBar hides every group and loads the context menu. It then walks the configured
 * item IDs, and for each one whose segment privilege passes it shows the group, checks its menu
 * item, counts it in m_nIndexToolBarItems and requests its broadcast through ProcessBCast. The
 * context menu handlers keep that counter as items are toggled, and refuse to uncheck an item when
 * it is 1. Value buttons open a compact chart through m_eventCallSelectChartIndex with the key
 * held for that index. The delete methods remove entries from m_IndexToolBarHashInfo: the full
 * delete routes each key by its stored value, and the per-segment delete routes by segment.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_ICEX;
using TickerPlant_CCIL;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_TPContributors;
using TickerPlant_LME;
using TickerPlant_NCX;
using TickerPlant_NorviNor;
using TickerPlant_DowJonesNews;
using TickerPlant_TPContentsNews;

using NorviNor;

using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;

using TickerPlant_AgriWatch;
using TickerPlant_MutualFund;
using TickerPlant_CMOTSNews;

using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;

using Tickerplant_SpreadSymbol;
using TickerPlant_UI;
using VelviNor;

using System.Data;
using System.Data.OleDb;

using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;

using TickerPlant_CSE;

using TickerPlant_ACE;

using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using SelveLor;
using DalvaRix;
namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region ButtonEvents Of The IndexWatch ToolBar
        /// <summary>
        /// Opens the compact chart for the gold quote. When l_strComexKey is non-empty, characters
        /// 12–13 and 15–17 are cut out and joined by a space to form part of the title. A non-empty
        /// key must therefore be at least 18 characters long, or Substring throws
        /// ArgumentOutOfRangeException, and this happens before the button text is tested.
        /// </summary>
        private void ButtonGOLDValue_Click(System.Object sender, System.EventArgs e)
        {
            string key = l_strComexKey;
            string future = "";
            if (key != "")
            {
                // Example: for a key "ABCDEFGHIJKLMNOPQR", Substring(12, 2) gives "MN" and
                // Substring(15, 3) gives "PQR", so future is "MN PQR". The title becomes the gold
                // title constant followed by "MN PQR ETH". Character 14 is skipped.
                future = key.Substring(12, 2) + " " + key.Substring(15, 3);
            }
            // Gold is the only handler here that passes type 1; the other seven pass 0.
            // isAscending is 1 here and for USD/INR, and 2 for the remaining six.
            int type = 1;
            int isAscending = 1;
            // With an empty key, future stays empty and the title is just the constant followed by
            // " ETH".
            string chartTitle = TERMINAL_COMEX_GOLD_CHART_TITLE + future + " ETH";

            // A click on a button whose text is empty opens nothing; every value button handler
            // below uses the same guard on its own button.
            if (m_ButtonGOLDValue.Text != "")
            {
                // Arguments in order are the key, the type, the isAscending value, the title and
                // the fixed "CompactChart" string; all eight button handlers end with this same
                // call.
                m_eventCallSelectChartIndex.Invoke(key, type, isAscending, chartTitle, "CompactChart");
            }
        }
        /// <summary>
        /// Opens the USD/INR composite chart with type 0 and isAscending 1. The key is read from
        /// l_strUSDINRCOMPKey at click time, so the chart uses whatever key the field holds then.
        /// </summary>
        private void ButtonUSDINRValue_Click(System.Object sender, System.EventArgs e)
        {
                string key = l_strUSDINRCOMPKey;
                int type = 0;
                int isAscending = 1;
                string chartTitle = TERMINAL_FOREX_CHART_TITLE;

                if (m_ButtonUSDINRValue.Text != "")
                {
                    m_eventCallSelectChartIndex.Invoke(key, type, isAscending, chartTitle, "CompactChart");
                }
        }
        /// <summary>
        /// BANK NIFTY chart: same call pattern, with its key from l_strBANKNIFTYKey, type 0 and
        /// isAscending 2.
        /// </summary>
        private void ButtonBankNIFTYValue_Click(System.Object sender, System.EventArgs e)
        {
            string key = l_strBANKNIFTYKey;
            int type = 0;
            int isAscending = 2;
            string chartTitle = TERMINAL_NSE_CNX_BANKNIFTY_CHART_TILTE;

            if (m_ButtonBankNIFTYValue.Text != "")
            {
                m_eventCallSelectChartIndex.Invoke(key, type, isAscending, chartTitle, "CompactChart");
            }
        }
        /// <summary>
        /// 10-year G-Sec yield chart. The guard tests m_ButtonBank10YGSecYield, the button that
        /// LoadIndexWatchToolBar shows for the CCIL item.
        /// </summary>
        private void ButtonCCIL10YGSecYield_Click(System.Object sender, System.EventArgs e)
        {
            string key = l_str10YGSecYield;
            
            int type = 0;
            int isAscending = 2;
            string chartTitle = TERMINAL_10Y_GSECYIELD_CHART_TILTE;

            if (m_ButtonBank10YGSecYield.Text != "")
            {
                m_eventCallSelectChartIndex.Invoke(key, type, isAscending, chartTitle, "CompactChart");
            }
        }
        /// <summary>
        /// MCX-SX index chart, with its key from l_strMCXSXKey.
        /// </summary>
        private void ButtonMCXSXIndexValue_Click(System.Object sender, System.EventArgs e)
        {
            string key = l_strMCXSXKey;
            int type = 0;
            int isAscending = 2;
            string chartTitle = TERMINAL_MCX_SX_CHART_TITLE;

            if (m_ButtonMCXSXIndexValue.Text != "")
            {
                m_eventCallSelectChartIndex.Invoke(key, type, isAscending, chartTitle, "CompactChart");
            }
        }
        /// <summary>
        /// MCX COMDEX chart, with its key from l_strMCXKey.
        /// </summary>
        private void ButtonMCXIndexValue_Click(System.Object sender, System.EventArgs e)
        {
            string key = l_strMCXKey;
            int type = 0;
            int isAscending = 2;
            string chartTitle = TERMINAL_MCX_COMDEX_CHART_TITLE;

            if (m_ButtonMCXIndexValue.Text != "")
            {
                m_eventCallSelectChartIndex.Invoke(key, type, isAscending, chartTitle, "CompactChart");
            }
        }
        /// <summary>
        /// SENSEX chart from l_strBSEKey and the BSE title. This button is the one
        /// LoadIndexWatchToolBar shows for the BSE item and the one the "SENSEX" menu entry
        /// toggles.
        /// </summary>
        private void ButtonGarnoTecValue_Click(System.Object sender, System.EventArgs e)
        {
            string key = l_strBSEKey;
            int type = 0;
            int isAscending = 2;
            string chartTitle = TERMINAL_BSE_SENSITIVE_CHART_TITLE;

            if (m_ButtonGarnoTecValue.Text != "")
            {
                m_eventCallSelectChartIndex.Invoke(key, type, isAscending, chartTitle, "CompactChart");
            }
        }
        /// <summary>
        /// NIFTY chart, with its key from l_strNSEKey.
        /// </summary>
        private void ButtonNSEIndexValue_Click(System.Object sender, System.EventArgs e)
        {
            string key = l_strNSEKey;
            int type = 0;
            int isAscending = 2;
            string chartTitle = TERMINAL_NSE_CNX_NIFTY_CHART_TILTE;

            if (m_ButtonNSEIndexValue.Text != "")
            {
                m_eventCallSelectChartIndex.Invoke(key, type, isAscending, chartTitle, "CompactChart");
            }
        }
        #endregion


        #region ContextMenuEvents of the Index Toolbar
        /// <summary>
        /// Toggles the SENSEX group. m_nIndexToolBarItems counts the checked index items, and
        /// unchecking is refused when it is 1. Example: with SENSEX and NIFTY checked the count is
        /// 2. Unchecking SENSEX leaves 1, and a later attempt to uncheck NIFTY returns early with
        /// nothing changed.
        /// </summary>
        private void m_MenuItemSENSEX_Click(System.Object sender, System.EventArgs e)
        {
            if (true == m_MenuItemSENSEX.Checked)
            {
                // The early return comes before the checked state or the counter change, so
                // ShowHideIndexToolBarItems is not called either.
                if (m_nIndexToolBarItems == 1)
                {
                    return;
                }
                m_MenuItemSENSEX.Checked = false;
                // The counter and checked state change before ShowHideIndexToolBarItems runs, so
                // both already show the new state when that method is called.
                m_nIndexToolBarItems--;
            }
            else
            {
                // Checking an item has no upper limit on the counter.
                m_MenuItemSENSEX.Checked = true;
                m_nIndexToolBarItems++;
            }
            // Each handler passes its own fixed group name with the new checked state; the names
            // used are listed on the handlers below.
            ShowHideIndexToolBarItems("SENSEX", m_MenuItemSENSEX.Checked);
        }
        /// <summary>
        /// MCX COMDEX toggle; same counter rule as the SENSEX handler, with group name "MCXCOMDEX".
        /// </summary>
        private void m_MenuItemMCXCOMDEX_Click(System.Object sender, System.EventArgs e)
        {
            if (true == m_MenuItemMCXCOMDEX.Checked)
            {
                if (m_nIndexToolBarItems == 1)
                {
                    return;
                }
                m_MenuItemMCXCOMDEX.Checked = false;
                m_nIndexToolBarItems--;
            }
            else
            {
                m_MenuItemMCXCOMDEX.Checked = true;
                m_nIndexToolBarItems++;
            }
            ShowHideIndexToolBarItems("MCXCOMDEX", m_MenuItemMCXCOMDEX.Checked);
        }
        private void m_MenuItemFUTEXAGRI_Click(System.Object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// MCX-SX toggle. The group name passed is "SX40", which differs from the menu item's name.
        /// </summary>
        private void m_MenuItemMCXSX40_Click(System.Object sender, System.EventArgs e)
        {
            if (true == m_MenuItemMCXSX40.Checked)
            {
                if (m_nIndexToolBarItems == 1)
                {
                    return;
                }
                m_MenuItemMCXSX40.Checked = false;
                m_nIndexToolBarItems--;
            }
            else
            {
                m_MenuItemMCXSX40.Checked = true;
                m_nIndexToolBarItems++;
            }
            ShowHideIndexToolBarItems("SX40", m_MenuItemMCXSX40.Checked);
        }
        /// <summary>
        /// NIFTY toggle, with group name "NIFTY 50".
        /// </summary>
        private void m_MenuItemNIFTY_Click(System.Object sender, System.EventArgs e)
        {
            if (true == m_MenuItemNIFTY.Checked)
            {
                if (m_nIndexToolBarItems == 1)
                {
                    return;
                }
                m_MenuItemNIFTY.Checked = false;
                m_nIndexToolBarItems--;
            }
            else
            {
                m_MenuItemNIFTY.Checked = true;
                m_nIndexToolBarItems++;
            }
            ShowHideIndexToolBarItems("NIFTY 50", m_MenuItemNIFTY.Checked);
        }
        /// <summary>
        /// USD/INR toggle, with group name "USDINRCOMP".
        /// </summary>
        private void m_MenuItemUSDINRCOMP_Click(System.Object sender, System.EventArgs e)
        {
            if (true == m_MenuItemUSDINRCOMP.Checked)
            {
                if (m_nIndexToolBarItems == 1)
                {
                    return;
                }
                m_MenuItemUSDINRCOMP.Checked = false;
                m_nIndexToolBarItems--;
            }
            else
            {
                m_MenuItemUSDINRCOMP.Checked = true;
                m_nIndexToolBarItems++;
            }
            ShowHideIndexToolBarItems("USDINRCOMP", m_MenuItemUSDINRCOMP.Checked);
        }
        /// <summary>
        /// COMEX gold toggle, with group name "GOLD".
        /// </summary>
        private void m_MenuItemCOMEXGOLD_Click(System.Object sender, System.EventArgs e)
        {
            if (true == m_MenuItemCOMEXGOLD.Checked)
            {
                if (m_nIndexToolBarItems == 1)
                {
                    return;
                }
                m_MenuItemCOMEXGOLD.Checked = false;
                m_nIndexToolBarItems--;
            }
            else
            {
                m_MenuItemCOMEXGOLD.Checked = true;
                m_nIndexToolBarItems++;
            }
            ShowHideIndexToolBarItems("GOLD", m_MenuItemCOMEXGOLD.Checked);
        }
        /// <summary>
        /// NYMEX crude toggle, with group name "CRUDEOIL".
        /// </summary>
        private void m_MenuItemNYMEXCRUDE_Click(System.Object sender, System.EventArgs e)
        {
            if (true == m_MenuItemNYMEXCRUDE.Checked)
            {
                if (m_nIndexToolBarItems == 1)
                {
                    return;
                }
                m_MenuItemNYMEXCRUDE.Checked = false;
                m_nIndexToolBarItems--;
            }
            else
            {
                m_MenuItemNYMEXCRUDE.Checked = true;
                m_nIndexToolBarItems++;
            }
            ShowHideIndexToolBarItems("CRUDEOIL", m_MenuItemNYMEXCRUDE.Checked);
        }
        /// <summary>
        /// BANK NIFTY toggle, with group name "NIFTY BANK". NIFTY and BANK NIFTY are counted
        /// separately here, even though LoadIndexWatchToolBar handles them in one case.
        /// </summary>
        private void m_MenuItemBANKNIFTY_Click(System.Object sender, System.EventArgs e)
        {
            if (true == m_MenuItemBANKNIFTY.Checked)
            {
                if (m_nIndexToolBarItems == 1)
                {
                    return;
                }
                m_MenuItemBANKNIFTY.Checked = false;
                m_nIndexToolBarItems--;
            }
            else
            {
                m_MenuItemBANKNIFTY.Checked = true;
                m_nIndexToolBarItems++;
            }
            ShowHideIndexToolBarItems("NIFTY BANK", m_MenuItemBANKNIFTY.Checked);
        }

        /// <summary>
        /// 10-year G-Sec yield toggle, with group name "10Y G-SEC YIELD".
        /// </summary>
        private void m_MenuItem10YGSecYield_Click(System.Object sender, System.EventArgs e)
        {
            if (true == m_MenuItem10YGSecYield.Checked)
            {
                if (m_nIndexToolBarItems == 1)
                {
                    return;
                }
                m_MenuItem10YGSecYield.Checked = false;
                m_nIndexToolBarItems--;
            }
            else
            {
                m_MenuItem10YGSecYield.Checked = true;
                m_nIndexToolBarItems++;
            }
            ShowHideIndexToolBarItems("10Y G-SEC YIELD", m_MenuItem10YGSecYield.Checked);
        }
        #endregion

        #region Load IndexWatch Toolbar
        /* Check whether the ToolBar should be visible for this login id or not*/
        private Int16 IsIndexWatchVisible()
        {
            // Returns 1 when at least one privilege test passes and 0 otherwise. Only a return of
            // exactly 1 from IsUserPrivilegesAllowed counts as allowed. Every test runs, with no
            // early exit once the flag is set.
            bool l_bIsIndexToolBarVisible = false;

            // The second argument differs by segment: BSE 1 or 5, MCX 1, NSECM 1 or 7, TP
            // contributors 1, COMEX 1, NYMEX 1, CCIL 1, MCX-SX 3. LoadIndexWatchToolBar uses the
            // same pairs per item, so both places need the same change to keep agreeing.
            if ((1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_BSE_SEGMENT, 1)) ||
                (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_BSE_SEGMENT, 5)))
            {
                l_bIsIndexToolBarVisible = true;
            }
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_MCX_SEGMENT, 1))
            {
                l_bIsIndexToolBarVisible = true;
            }
           if ((1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_NSECM_SEGMENT, 1)) ||
               (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_NSECM_SEGMENT, 7)))
            {
                l_bIsIndexToolBarVisible = true;
            }
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_TPCONTRIBUTORS_SEGMENT, 1))
            {
                l_bIsIndexToolBarVisible = true;
            }
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_COMEX_SEGMENT, 1))
            {
                l_bIsIndexToolBarVisible = true;
            }
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_NYMEX_SEGMENT, 1))
            {
                l_bIsIndexToolBarVisible = true;
            }
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_CCIL_SEGMENT, 1))
            {
                l_bIsIndexToolBarVisible = true;
            }
            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_MCXSX_SEGMENT, 3))
            {
                l_bIsIndexToolBarVisible = true;
            }

            // A 1 here means at least one group would pass its test in LoadIndexWatchToolBar if
            // its ID is in the configured list.
            if (l_bIsIndexToolBarVisible == false)
            {
                return 0;
            }
            return 1;
        }
        /* Check whether the ToolBar should be visible for this login id or not*/

        /* Load IndexToolBar*/
        public void LoadIndexWatchToolBar()
        {
            // Everything below runs in one try block. An exception anywhere ends the pass and
            // leaves the controls, check marks and counter as they were at that point.
            try
            {
                /*Set the visibility of all the buttons to false*/
                m_LabelBSE.Visible          = false;
                // Hiding every label, value button, change image and separator first means that
                // after the loop, only groups for configured and privileged items are visible. The
                // else branches in the loop only re-hide what is already hidden here.
                m_ButtonGarnoTecValue.Visible = false;
                m_LabelBSENetChangeImage.Visible = false;
                m_ToolStripSepratorBSE.Visible = false;

                m_LabelMCX.Visible          = false;
                m_ButtonMCXIndexValue.Visible  = false;
                m_LabelMCXNetChangeImage.Visible = false;
                m_ToolStripSepratorMCX.Visible = false;

                m_LabelMCXSX.Visible        = false;
                m_ButtonMCXSXIndexValue.Visible  = false;
                m_LabelMCXSXNetChangeImage.Visible = false;
                m_ToolStripSepratorMCXSX.Visible = false;
                
                m_LabelNSE.Visible          = false;
                m_ButtonNSEIndexValue.Visible    = false;
                m_LabelNSENetChangeImage.Visible = false;
                m_ToolStripSepratorNSE.Visible = false;
                
                m_LabelUSDINR.Visible       = false;
                m_LabelBankNIFTY.Visible = false;
                m_Label10YGSecYield.Visible = false;
                m_ButtonBankNIFTYValue.Visible = false;
                m_LabelBANKNIFTYNetChangeImage.Visible = false;
                m_ButtonBank10YGSecYield.Visible = false;
                m_Label10YGSecYieldImage.Visible = false;
                m_ButtonUSDINRValue.Visible = false;
                m_LabelUSDINRNetChangeImage.Visible = false;
                m_ToolStripSepratorUSDINR.Visible = false;

                m_LabelCOMEXGOLD.Visible    = false;
                m_ButtonGOLDValue.Visible   = false;
                m_LabelGOLDNetChangeImage.Visible = false;
                m_ToolStripSepratorGOLD.Visible = false;

                m_LabelNYMEXCRUDE.Visible   = false;
                m_ButtonCRUDEValue.Visible  = false;
                // The BANK NIFTY separator is reset here among the crude controls; its label,
                // button and image are reset above with USD/INR.
                m_ToolStripSepratorBANKNIFTY.Visible = false;
                m_LabelCRUDENetChangeImage.Visible = false;
                m_ToolStripSepratorCRUDE.Visible = false;
                m_ToolStripSeprator10YGSecYield.Visible = false;

                /*Load The ContextMenu First*/
                LoadIndexToolBarContextMenu();
                // The counter restarts at zero and rises once for each group shown below, so after
                // loading it equals the number of items this pass checked. The context menu
                // handlers then keep it.
                m_nIndexToolBarItems = 0;

                // m_ArrayListToolBarItems holds feed ID values, and foreach casts each element to
                // int, so a non-int element throws and ends the pass. IDs with no case are
                // skipped. A duplicate ID would be counted twice and have its broadcast requested
                // twice.
                foreach (int l_nToolBarItemID in m_ArrayListToolBarItems)
                {
                    switch (l_nToolBarItemID)
                    {
                        case (int)FEED_CONSTANT_INDICES.ID_BSE_INDICES:
                            // Each case follows one pattern: if the segment privilege passes, show
                            // the four controls, check the menu item, count it and request the
                            // broadcast. A ProcessBCast result of -1 is only logged, and the loop
                            // goes on to the next ID.
                            if ((1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_BSE_SEGMENT, 1)) ||
                            (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_BSE_SEGMENT, 5)))
                            {
                                m_LabelBSE.Visible = true;
                                m_ButtonGarnoTecValue.Visible = true;
                                m_LabelBSENetChangeImage.Visible = true;            
                                m_ToolStripSepratorBSE.Visible = true;

                                m_MenuItemSENSEX.Checked = true;
                                m_nIndexToolBarItems++;
                                // The second argument is 0 for every item except BANK NIFTY, which
                                // passes its own feed ID.
                                if (-1 == ProcessBCast((int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_BSE_SEGMENT, 0))
                                {
                                    CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "LoadIndexWatchToolBar()", "ProcessBCast() failed.", (Int16)(LogType.DEBUG_LOG));
                                }
                            }
                            else
                            {
                                m_LabelBSE.Visible = false;
                                m_ButtonGarnoTecValue.Visible = false;
                                m_LabelBSENetChangeImage.Visible = false;
                                m_ToolStripSepratorBSE.Visible = false;
                            }
                            break;

                        // MCX COMDEX shows only with the MCX segment privilege under argument 1.
                        case (int)FEED_CONSTANT_INDICES.ID_MCX_INDICES:
                            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_MCX_SEGMENT, 1))
                            {
                                m_LabelMCX.Visible = true;
                                m_ButtonMCXIndexValue.Visible = true;
                                m_LabelMCXNetChangeImage.Visible = true;            
                                m_ToolStripSepratorMCX.Visible = true;

                                m_MenuItemMCXCOMDEX.Checked = true;
                                m_nIndexToolBarItems++;
                                if (-1 == ProcessBCast((int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_MCX_SEGMENT, 0))
                                {
                                    CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "LoadIndexWatchToolBar()", "ProcessBCast() failed.", (Int16)(LogType.DEBUG_LOG));
                                }
                            }
                            else
                            {
                                m_LabelMCX.Visible = false;
                                m_ButtonMCXIndexValue.Visible = false;
                                m_LabelMCXNetChangeImage.Visible = false;
                                m_ToolStripSepratorMCX.Visible = false;
                            }
                            break;

                        case (int)FEED_CONSTANT_INDICES.ID_MCXSX_INDICES:
                            // MCX-SX is the only item tested with argument 3, the same as in
                            // IsIndexWatchVisible.
                            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_MCXSX_SEGMENT, 3))
                            {
                                m_LabelMCXSX.Visible = true;
                                m_ButtonMCXSXIndexValue.Visible = true;
                                m_LabelMCXSXNetChangeImage.Visible = true;
                                m_ToolStripSepratorMCXSX.Visible = true;

                                m_MenuItemMCXSX40.Checked = true;
                                m_nIndexToolBarItems++;
                                if (-1 == ProcessBCast((int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_MCXSX_SEGMENT, 0))
                                {
                                    CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "LoadIndexWatchToolBar()", "ProcessBCast() failed.", (Int16)(LogType.DEBUG_LOG));
                                }
                            }
                            else
                            {
                                m_LabelMCXSX.Visible = false;
                                m_ButtonMCXSXIndexValue.Visible = false;
                                m_LabelMCXSXNetChangeImage.Visible = false;
                                m_ToolStripSepratorMCXSX.Visible = false;
                            }
                            break;

                        // NIFTY and BANK NIFTY share the NSECM privilege test, so either both pass
                        // or both fail. Inside, the item ID picks which of the two groups is shown
                        // and which menu item is checked.
                        case (int)FEED_CONSTANT_INDICES.ID_NSE_NIFTY_INDICES:
                        case (int)FEED_CONSTANT_INDICES.ID_NSE_BANKNIFTY_INDICES:
                            if ((1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_NSECM_SEGMENT, 1)) ||
                            (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_NSECM_SEGMENT, 7)))
                            {
                                if (l_nToolBarItemID == (int)FEED_CONSTANT_INDICES.ID_NSE_BANKNIFTY_INDICES)
                                {
                                    m_LabelBankNIFTY.Visible = true;
                                    m_ButtonBankNIFTYValue.Visible = true;
                                    m_LabelBANKNIFTYNetChangeImage.Visible = true;
                                    m_ToolStripSepratorBANKNIFTY.Visible = true;

                                    m_MenuItemBANKNIFTY.Checked = true;
                                    m_nIndexToolBarItems++;
                                    // Unlike the other cases, the feed ID itself is passed here.
                                    // This matches the f_nFtcode test in ProcessDeleteBCast(int,
                                    // int), which picks the BANK NIFTY key by the same ID.
                                    if (-1 == ProcessBCast((int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_NSECM_SEGMENT, l_nToolBarItemID))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "LoadIndexWatchToolBar()", "ProcessBCast() failed. for NSE", (Int16)(LogType.DEBUG_LOG));
                                    }
                                }
                                else
                                {
                                    m_LabelNSE.Visible = true;
                                    m_ButtonNSEIndexValue.Visible = true;
                                    m_LabelNSENetChangeImage.Visible = true;            
                                    m_ToolStripSepratorNSE.Visible = true;

                                    m_MenuItemNIFTY.Checked = true;
                                    m_nIndexToolBarItems++;
                                    if (-1 == ProcessBCast((int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_NSECM_SEGMENT, 0))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "LoadIndexWatchToolBar()", "ProcessBCast() failed. for NSE", (Int16)(LogType.DEBUG_LOG));
                                    }
                                }
                            }
                            else
                            {
                                // When the privilege fails, only the NIFTY controls are re-hidden;
                                // the BANK NIFTY controls stay as the reset at the top left them.
                                m_LabelNSE.Visible = false;
                                m_ButtonNSEIndexValue.Visible = false;
                                m_LabelNSENetChangeImage.Visible = false;
                                m_ToolStripSepratorNSE.Visible = false;
                            }

                            break;
                        // USD/INR is gated by the TP contributors segment.
                        case (int)FEED_CONSTANT_INDICES.ID_FOREX_CONTRIBUTORS_INDICES:
                            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_TPCONTRIBUTORS_SEGMENT, 1))
                            {
                                m_LabelUSDINR.Visible = true;
                                m_ButtonUSDINRValue.Visible = true;
                                m_LabelUSDINRNetChangeImage.Visible = true;
                                m_ToolStripSepratorUSDINR.Visible = true;

                                m_MenuItemUSDINRCOMP.Checked = true;
                                m_nIndexToolBarItems++;
                                if (-1 == ProcessBCast((int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_TPCONTRIBUTORS_SEGMENT, 0))
                                {
                                    CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "LoadIndexWatchToolBar()", "ProcessBCast() failed. for TPContributor", (Int16)(LogType.DEBUG_LOG));
                                }
                            }
                            else
                            {
                                m_LabelUSDINR.Visible = false;
                                m_ButtonUSDINRValue.Visible = false;
                                m_LabelUSDINRNetChangeImage.Visible = false;
                                m_ToolStripSepratorUSDINR.Visible = false;
                            }
                            break;

                        // COMEX gold; the button shown here is the one whose click handler slices
                        // l_strComexKey for the chart title.
                        case (int)FEED_CONSTANT_INDICES.ID_COMEX_INDICES:
                            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_COMEX_SEGMENT, 1))
                            {
                                m_LabelCOMEXGOLD.Visible = true;
                                m_ButtonGOLDValue.Visible = true;
                                m_LabelGOLDNetChangeImage.Visible = true;
                                m_ToolStripSepratorGOLD.Visible = true;

                                m_MenuItemCOMEXGOLD.Checked = true;
                                m_nIndexToolBarItems++;
                                if (-1 == ProcessBCast((int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_COMEX_SEGMENT, 0))
                                {
                                    CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "LoadIndexWatchToolBar()", "ProcessBCast() failed. for COMEX", (Int16)(LogType.DEBUG_LOG));
                                }
                            }
                            else
                            {
                                m_LabelCOMEXGOLD.Visible = false;
                                m_ButtonGOLDValue.Visible = false;
                                m_LabelGOLDNetChangeImage.Visible = false;
                                m_ToolStripSepratorGOLD.Visible = false;
                            }
                            break;

                        // NYMEX crude; its value button is m_ButtonCRUDEValue.
                        case (int)FEED_CONSTANT_INDICES.ID_NYMEX_INDICES:
                            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_NYMEX_SEGMENT, 1))
                            {
                                m_LabelNYMEXCRUDE.Visible = true;
                                m_ButtonCRUDEValue.Visible = true;
                                m_LabelCRUDENetChangeImage.Visible = true;
                                m_ToolStripSepratorCRUDE.Visible = true;

                                m_MenuItemNYMEXCRUDE.Checked = true;
                                m_nIndexToolBarItems++;
                                if (-1 == ProcessBCast((int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_NYMEX_SEGMENT, 0))
                                {
                                    CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "LoadIndexWatchToolBar()", "ProcessBCast() failed. for NYMEX", (Int16)(LogType.DEBUG_LOG));
                                }
                            }
                            else
                            {
                                m_LabelNYMEXCRUDE.Visible = false;
                                m_ButtonCRUDEValue.Visible = false;
                                m_LabelCRUDENetChangeImage.Visible = false;
                                m_ToolStripSepratorCRUDE.Visible = false;
                            }
                            break;
                       // The CCIL item drives the 10-year G-Sec yield label, button, image,
                       // separator and menu item.
                       case (int)FEED_CONSTANT_INDICES.ID_CCIL_INDICES:
                            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_CCIL_SEGMENT, 1))
                            {
                                m_Label10YGSecYield.Visible = true;
                                m_ButtonBank10YGSecYield.Visible = true;
                                m_Label10YGSecYieldImage.Visible = true;
                                m_ToolStripSeprator10YGSecYield.Visible = true;

                                m_MenuItem10YGSecYield.Checked = true;
                                m_nIndexToolBarItems++;
                                if (-1 == ProcessBCast((int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_CCIL_SEGMENT, 0))
                                {
                                    CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "LoadIndexWatchToolBar()", "ProcessBCast() failed. for NYMEX", (Int16)(LogType.DEBUG_LOG));
                                }
                            }
                            else
                            {
                                m_Label10YGSecYield.Visible = false;
                                m_ButtonBank10YGSecYield.Visible = false;
                                m_Label10YGSecYieldImage.Visible = false;
                                m_ToolStripSeprator10YGSecYield.Visible = false;
                            }
                            break;
                    }
                }
            }
            catch (Exception exp)
            {

            }
        }
        #endregion

        #region Delete Broadcast of the IndexWatch ToolBar
        /// <summary>
        /// Deletes every stored index-toolbar broadcast. Each value in m_IndexToolBarHashInfo is
        /// read as an int: 1 puts the key on the server list, and any other value puts it on the
        /// local list. Example: three entries with values 1, 0, 1 give a server array of two keys
        /// plus one null, and a local array of one key plus two nulls, in the table's enumeration
        /// order.
        /// </summary>
        private Int16 ProcessDeleteBCast()
        {
            int l_nLocalKeyCount = 0;
            int l_nServerKeyCount = 0;
            // Both arrays are sized to the full entry count, so only the first count slots are
            // filled, the rest stay null, and the arrays are passed whole.
            string[] l_strLocalKeys = new string[m_IndexToolBarHashInfo.Count];
            string[] l_strServerKeys = new string[m_IndexToolBarHashInfo.Count];

            foreach (string l_strKey in m_IndexToolBarHashInfo.Keys)
            {
                // A value that is not a boxed int makes this cast throw InvalidCastException,
                // which leaves the table uncleared.
                if ((int)m_IndexToolBarHashInfo[l_strKey] == 1)
                {
                    l_strServerKeys[l_nServerKeyCount] = l_strKey;
                    l_nServerKeyCount++;
                }
                else
                {
                    l_strLocalKeys[l_nLocalKeyCount] = l_strKey;
                    l_nLocalKeyCount++;
                }
            }

            // An empty side is skipped, so no request goes out with an array that holds only
            // nulls.
            if (l_nLocalKeyCount > 0)
            {
                // Local keys go to ProcessBCastIndicesDeleteReq and server keys to
                // SendBcastDeleteRequestToServer. Each call passes 2 as its second argument, the
                // same value that every delete call in this file passes.
                ProcessBCastIndicesDeleteReq(l_strLocalKeys, 2);
            }
            if (l_nServerKeyCount > 0)
            {
                SendBcastDeleteRequestToServer(l_strServerKeys, 2);
            }
            // Clearing comes after the foreach, since changing the table while enumerating it
            // would invalidate the enumeration. The method returns 0 whenever it does not throw.
            m_IndexToolBarHashInfo.Clear();
            return 0;
        }

        /// <summary>
        /// Deletes the broadcast for one segment. For BSE, MCX, MCX-SX and NSECM, the key is
        /// rebuilt with CreateKey from fixed arguments and sent down the local path at the end. TP
        /// contributors, COMEX, NYMEX and CCIL go down the server path and return early. Returns -1
        /// only when CreateKey fails, leaving the table unchanged; otherwise it returns 0.
        /// </summary>
        private Int16 ProcessDeleteBCast(int f_nSegmentId, int f_nFtcode)
        {
            string l_strKey = "";
            // A one-element array, because both delete requests take an array of keys.
            string[] l_strKeys = new string[1];

            switch (f_nSegmentId)
            {
                case (int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_BSE_SEGMENT:
                    // The numeric arguments to each CreateKey call are fixed per segment. The key
                    // built here is what the Remove at the end looks up in m_IndexToolBarHashInfo.
                    if (-1 == TickerPlant_BSE.CGarnoTecMasterInfo.CreateKey(f_nSegmentId, 1, 658, ref l_strKey))
                    {
                        CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "ProcessBCast()", "CGarnoTecMasterInfo.CreateKey() failed.", (Int16)(LogType.DEBUG_LOG));
                        return -1;
                    }
                    break;

                case (int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_MCX_SEGMENT:
                    if (-1 == TickerPlant_MCX.CMCXIndexMasterInfo.CreateKey(f_nSegmentId, 1, 4944, ref l_strKey))
                    {
                        CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "ProcessBCast()", "CMCXIndexMasterInfo.CreateKey() failed.", (Int16)(LogType.DEBUG_LOG));
                        return -1;
                    }
                    break;

                case (int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_MCXSX_SEGMENT:
                    if (-1 == TickerPlant_MCX_SE.CMCXSE_EQIndexMasterInfo.CreateKey(f_nSegmentId, 3, 12674, ref l_strKey))
                    {
                        CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "ProcessBCast()", "CMCXSE_EQIndexMasterInfo.CreateKey() failed.", (Int16)(LogType.DEBUG_LOG));
                        return -1;
                    }
                    break;

                case (int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_NSECM_SEGMENT:
                    // The feed ID picks between the two NSE index keys. The BANK NIFTY ID uses one
                    // set of CreateKey arguments, and any other value, including 0, uses the
                    // other.
                    if (f_nFtcode == (int)FEED_CONSTANT_INDICES.ID_NSE_BANKNIFTY_INDICES)
                    {
                        if (-1 == TickerPlant_NSE.CNSEIndexMasterInfo.CreateKey(f_nSegmentId, 1, 458, ref l_strKey))
                        {
                            CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "ProcessBCast()", "CNSEIndexMasterInfo.CreateKey() failed. for NSE", (Int16)(LogType.DEBUG_LOG));
                            return -1;
                        }
                    }
                    else if (-1 == TickerPlant_NSE.CNSEIndexMasterInfo.CreateKey(f_nSegmentId, 1, 3556, ref l_strKey))
                    {
                        CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "ProcessBCast()", "CNSEIndexMasterInfo.CreateKey() failed. for NSE", (Int16)(LogType.DEBUG_LOG));
                        return -1;
                    }
                    break;

                case (int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_TPCONTRIBUTORS_SEGMENT:
                    // This CreateKey takes the ASCII bytes of "USDINRCOMP" as well as the numeric
                    // arguments. Unlike the cases above, the key goes to
                    // SendBcastDeleteRequestToServer, and the method returns here.
                    if (-1 == TickerPlant_TPContributors.CTPContributorsSpotScripDetail.CreateKey(f_nSegmentId, 1, 6069, System.Text.Encoding.ASCII.GetBytes("USDINRCOMP"), ref l_strKey))
                    {
                        CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "ProcessDeleteBCast()", "CLorvaDexTPContributorsFOREXScripDetail.CreateKey() failed.", (Int16)(LogType.DEBUG_LOG));
                        return -1;
                    }
                    l_strKeys[0] = l_strKey;
                    // The table entry is removed after the request is sent, whatever that request
                    // does.
                    SendBcastDeleteRequestToServer(l_strKeys, 2);
                    m_IndexToolBarHashInfo.Remove(l_strKey);
                    return 0;

                case (int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_COMEX_SEGMENT:
                case (int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_NYMEX_SEGMENT:
                case (int)TickerPlant_Common.MarketSegmentDetail.LORVADEX_CCIL_SEGMENT:
                    {
                        /* The key of these segments starts with the segment id */
                        string l_strKeyPrefix = f_nSegmentId.ToString() + "|";
                        // These keys are not rebuilt; instead, the table is searched for the first
                        // key that begins with the segment ID and "|". The bar keeps IDs apart:
                        // for a segment ID of 1, the prefix "1|" does not match a key starting
                        // "12|". Only the first match is used, so any further key with the same
                        // prefix stays in the table.
                        IDictionaryEnumerator l_Enumerator = m_IndexToolBarHashInfo.GetEnumerator();
                        while (l_Enumerator.MoveNext())
                        {
                            if (Convert.ToString(l_Enumerator.Key).StartsWith(l_strKeyPrefix))
                            {
                                l_strKey = Convert.ToString(l_Enumerator.Key);
                                // The key is copied out and the loop left before Remove runs,
                                // since removing during enumeration would invalidate the
                                // enumerator.
                                break;
                            }
                        }
                        // If no key matched, l_strKey still holds its initial value, and that
                        // value is what gets sent and removed.
                        l_strKeys[0] = l_strKey;
                        SendBcastDeleteRequestToServer(l_strKeys, 2);
                        m_IndexToolBarHashInfo.Remove(l_strKey);
                        return 0;
                    }
            }

            // Reached by the BSE, MCX, MCX-SX and NSECM cases, and by any segment ID the switch
            // does not list, which arrives with l_strKey unchanged. These keys go to the local
            // delete request, not the server one.
            l_strKeys[0] = l_strKey;
            ProcessBCastIndicesDeleteReq(l_strKeys, 2);
            m_IndexToolBarHashInfo.Remove(l_strKey);
            return 0;
        }
        #endregion
    }
}
