/*
 * Builds the chart toolbar's period and duration menus and handles clicks on the chart drop-downs,
 * mostly by turning the clicked text into a ChartToolbarMsgArgs for
 * BroadcastChartToolbarMsgToChartWindow. Each period under m_ToolStripDropDownButtonChartDataType
 * has a duration submenu, and a pick there rebuilds m_ToolStripDropDownButtonChartDataDuration
 * with that period's choices. The last clicked parent and child items and two text boxes carry
 * state between clicks and decide when defaults are filled in. Save and load pass template data to
 * and from each chart window's page through its "Chart" element. Every handler returns early until
 * m_nAppInitialised and m_nLoginStatus are nonzero, and swallows exceptions.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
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
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;				
namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{			
        /// <summary>
        /// Fills a drop-down with chart menu items in one of two ways. Given
        /// m_ToolStripDropDownButtonChartDataType, it adds every period entry to that button, each
        /// with a nested list of duration choices. Given any other drop-down item, usually a period
        /// entry, it empties m_ToolStripDropDownButtonChartDataDuration and puts that entry's
        /// duration choices there instead. Every duration choice is wired to
        /// m_ToolStripDropDownItemChartDataType_Click, which calls back here in the second way. The
        /// type button's own items are not cleared here, so the first way adds to whatever that
        /// button already holds.
        /// </summary>
        private void CreateChartDataChildMenuItems(ToolStripItem f_ToolStripItem)
        {
            // The argument must be a ToolStripDropDownItem; anything else leaves this null, and
            // the Text read in the else branch then throws a NullReferenceException.
            ToolStripDropDownItem dropDownItem = f_ToolStripItem as ToolStripDropDownItem;
            List<string> arrMenuItemList = new List<string>(30);
            // This is a reference comparison, so only the exact type button instance selects the
            // full period list; another item with the same text takes the else branch.
            if (object.ReferenceEquals(dropDownItem, m_ToolStripDropDownButtonChartDataType) == true)
            {
                // The list order is the menu order, and each "-" entry becomes a separator rather
                // than a period.
                arrMenuItemList.Add("Daily");
                arrMenuItemList.Add("X Days");
                arrMenuItemList.Add("-");
                arrMenuItemList.Add("Tick By Tick");
                arrMenuItemList.Add("X Ticks");
                arrMenuItemList.Add("X Second");
                arrMenuItemList.Add("-");
                arrMenuItemList.Add("1 Minute");
                arrMenuItemList.Add("3 Minute");
                arrMenuItemList.Add("5 Minute");
                arrMenuItemList.Add("10 Minute");
                arrMenuItemList.Add("15 Minute");
                arrMenuItemList.Add("30 Minute");
                arrMenuItemList.Add("45 Minute");
                arrMenuItemList.Add("75 Minute");
                arrMenuItemList.Add("X Minute");
                arrMenuItemList.Add("-");
                arrMenuItemList.Add("1 Hour");
                arrMenuItemList.Add("2 Hour");
                arrMenuItemList.Add("3 Hour");
                arrMenuItemList.Add("4 Hour");
                arrMenuItemList.Add("-");
                arrMenuItemList.Add("Weekly");
                arrMenuItemList.Add("-");
                arrMenuItemList.Add("Monthly");
                arrMenuItemList.Add("3 Monthly");
                arrMenuItemList.Add("6 Monthly");
                arrMenuItemList.Add("-");
                arrMenuItemList.Add("Yearly");
            }
            else
            {
                // Only one entry goes in, the owner's own text, so the switch below picks just
                // that period's duration choices. The duration button is cleared first so
                // successive period picks replace its list instead of appending to it.
                arrMenuItemList.Add(dropDownItem.Text);
                m_ToolStripDropDownButtonChartDataDuration.DropDownItems.Clear();
            }
            // In the second mode this loop runs exactly once.
            foreach (string strMenuItemText in arrMenuItemList)
            {
                // In the second mode the single entry is a period text, so separators are only
                // reached while building the type button.
                if (strMenuItemText == "-")
                {
                    dropDownItem.DropDownItems.Add(new ToolStripSeparator());
                }
                else
                {
                    ToolStripDropDownItem toolStripDropDownItem;
                    if (object.ReferenceEquals(dropDownItem, m_ToolStripDropDownButtonChartDataType) == true)
                    {
                        // Each period becomes a new child item, and its durations are then nested
                        // beneath it, giving a two-level menu. The cast relies on the button's
                        // drop-down menu creating a ToolStripMenuItem for plain text.
                        toolStripDropDownItem = (ToolStripDropDownItem)dropDownItem.DropDownItems.Add(strMenuItemText);
                    }
                    else
                    {
                        // In the second mode the durations go straight onto the duration button,
                        // which was emptied above.
                        toolStripDropDownItem = m_ToolStripDropDownButtonChartDataDuration;
                    }
                    // Duration choices are chosen by period text. A text matching no case adds
                    // nothing, so in the second mode the duration button is left empty. Example:
                    // "Daily" or "X Days" gets 9 choices, 1 Month through All Data, split by 2
                    // separators.
                    switch (strMenuItemText)
                    {
                        case "Daily":
                        case "X Days":
                            {
                                toolStripDropDownItem.DropDownItems.Add("1 Month", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add("3 Month", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add("6 Month", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add(new ToolStripSeparator());
                                toolStripDropDownItem.DropDownItems.Add("1 Year", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add("2 Year", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add("3 Year", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add("5 Year", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add("10 Year", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add(new ToolStripSeparator());
                                toolStripDropDownItem.DropDownItems.Add("All Data", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                break;
                            }
                        // Tick and second periods get the shortest spans: Today, 1 Day and 1 Week.
                        case "Tick By Tick":
                        case "X Ticks":
                        case "X Second":
                            {
                                toolStripDropDownItem.DropDownItems.Add("Today", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add(new ToolStripSeparator());
                                toolStripDropDownItem.DropDownItems.Add("1 Day", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add(new ToolStripSeparator());
                                toolStripDropDownItem.DropDownItems.Add("1 Week", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                break;
                            }
                        // All minute periods, including "X Minute", share one list running from 1
                        // Day to All Data.
                        case "1 Minute":
                        case "3 Minute":
                        case "5 Minute":
                        case "10 Minute":
                        case "15 Minute":
                        case "30 Minute":
                        case "X Minute":
                        case "45 Minute":
                        case "75 Minute":
                            {
                                toolStripDropDownItem.DropDownItems.Add("1 Day", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add(new ToolStripSeparator());
                                toolStripDropDownItem.DropDownItems.Add("1 Week", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add(new ToolStripSeparator());
                                toolStripDropDownItem.DropDownItems.Add("1 Month", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add("3 Month", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add("6 Month", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add(new ToolStripSeparator());
                                toolStripDropDownItem.DropDownItems.Add("1 Year", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add(new ToolStripSeparator());
                                toolStripDropDownItem.DropDownItems.Add("All Data", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                break;
                            }
                        // One- and two-hour periods start at 1 Week, leaving out the 1 Day choice
                        // that the minute periods have.
                        case "1 Hour":
                        case "2 Hour":
                            {
                                toolStripDropDownItem.DropDownItems.Add("1 Week", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add(new ToolStripSeparator());
                                toolStripDropDownItem.DropDownItems.Add("1 Month", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add("3 Month", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add("6 Month", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add(new ToolStripSeparator());
                                toolStripDropDownItem.DropDownItems.Add("1 Year", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add(new ToolStripSeparator());
                                toolStripDropDownItem.DropDownItems.Add("All Data", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                break;
                            }
                        // Three- and four-hour periods start at 1 Month.
                        case "3 Hour":
                        case "4 Hour":
                            {
                                toolStripDropDownItem.DropDownItems.Add("1 Month", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add("3 Month", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add("6 Month", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add(new ToolStripSeparator());
                                toolStripDropDownItem.DropDownItems.Add("1 Year", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add(new ToolStripSeparator());
                                toolStripDropDownItem.DropDownItems.Add("All Data", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                break;
                            }
                        // Weekly and Monthly offer 1 to 10 years; "3 Monthly" and "6 Monthly" fall
                        // to the next case instead.
                        case "Weekly":
                        case "Monthly":
                            {
                                toolStripDropDownItem.DropDownItems.Add("1 Year", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add("2 Year", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add("3 Year", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add("5 Year", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add("10 Year", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add(new ToolStripSeparator());
                                toolStripDropDownItem.DropDownItems.Add("All Data", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                break;
                            }
                        // "3 Monthly" and "6 Monthly" run from 5 to 20 years.
                        case "3 Monthly":
                        case "6 Monthly":
                            {
                                toolStripDropDownItem.DropDownItems.Add("5 Year", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add("10 Year", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add("15 Year", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add("20 Year", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add(new ToolStripSeparator());
                                toolStripDropDownItem.DropDownItems.Add("All Data", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                break;
                            }
                        // Yearly runs from 10 to 30 years. Like every list here except the tick
                        // one, it ends with All Data.
                        case "Yearly":
                            {
                                toolStripDropDownItem.DropDownItems.Add("10 Year", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add("20 Year", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add("30 Year", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                toolStripDropDownItem.DropDownItems.Add(new ToolStripSeparator());
                                toolStripDropDownItem.DropDownItems.Add("All Data", null, new EventHandler(this.m_ToolStripDropDownItemChartDataType_Click));
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Handles a click on a duration choice, whether it sits in a period's nested submenu or on
        /// the duration button. It works out the owning period, fills or hides the period and
        /// custom-duration boxes and validates the period. It then remembers the clicked pair,
        /// shows both texts on the toolbar buttons, and broadcasts the period, the duration and the
        /// two numbers.
        /// </summary>
        private void m_ToolStripDropDownItemChartDataType_Click(object sender, EventArgs e)
        {
            try
            {
                // Until both flags are nonzero the click is ignored and the toolbar is left as it
                // was.
                if ((m_nAppInitialised == 0) || (m_nLoginStatus == 0))
                    return;
                ToolStripMenuItem MenuItem = null;
                ToolStripMenuItem ownerMenuItem = null;
                string strMenuItemText = "";
                string strOwnerMenuItemText = "";
                Int32 nPeriod = 1;
                Int32 nDuration = 0;
                // Only menu items carry the text this handler needs; other senders are ignored.
                if (sender is System.Windows.Forms.ToolStripMenuItem)
                    MenuItem = sender as System.Windows.Forms.ToolStripMenuItem;
                else
                    return;

                // A choice in a period's nested submenu has that period item as its owner. A
                // choice on the duration button has the button itself as owner, which is not a
                // ToolStripMenuItem, so it takes the else branch.
                if (MenuItem.OwnerItem is System.Windows.Forms.ToolStripMenuItem)
                {
                    ownerMenuItem = (ToolStripMenuItem)MenuItem.OwnerItem;
                    // Rebuilds the duration button with this period's choices, so later picks can
                    // be made there directly.
                    CreateChartDataChildMenuItems(ownerMenuItem);
                }
                else
                {
                    // On the duration button the period is the one last clicked. Before any click
                    // the first type-button item is used, which is "Daily" when
                    // CreateChartDataChildMenuItems built the list. The cast throws if that first
                    // item is not a ToolStripMenuItem, and the catch then drops the click.
                    ownerMenuItem = (m_ToolStripStripLastClickedParentMenuItem == null) ? (ToolStripMenuItem)m_ToolStripDropDownButtonChartDataType.DropDownItems[0] : m_ToolStripStripLastClickedParentMenuItem;
                }
                strMenuItemText = MenuItem.Text;
                strOwnerMenuItemText = ownerMenuItem.Text;
                // Only the four "X" periods take a user-entered count, so only they show the
                // period box.
                if (("X Days" == strOwnerMenuItemText) ||
                    ("X Ticks" == strOwnerMenuItemText) ||
                    ("X Minute" == strOwnerMenuItemText) ||
                    ("X Second" == strOwnerMenuItemText))
                {
                    if (m_ToolStripCharPeriodTxtBox.Visible == false)
                        m_ToolStripCharPeriodTxtBox.Visible = true;
                }
                else
                {
                    // Hiding the box also resets its text to "1", the same period value used below
                    // whenever the box is hidden.
                    m_ToolStripCharPeriodTxtBox.Visible = false;
                    m_ToolStripCharPeriodTxtBox.Text = "1";
                }

                if (m_ToolStripCharPeriodTxtBox.Visible == true)
                {
                    // Defaults are written only on the first click, when the period changed, or
                    // when the box is empty, so re-picking a duration under the same X period
                    // keeps the user's count. Example: with 250 typed under X Ticks, picking 1
                    // Week under X Ticks keeps 250, while moving to X Second sets 90.
                    if ((m_ToolStripStripLastClickedParentMenuItem == null) || (m_ToolStripStripLastClickedParentMenuItem.Text != strOwnerMenuItemText) || (m_ToolStripCharPeriodTxtBox.Text == ""))
                    {
                        if ("X Days" == strOwnerMenuItemText)
                        {
                            m_ToolStripCharPeriodTxtBox.Text = "2";
                        }
                        else if ("X Ticks" == strOwnerMenuItemText)
                        {
                            m_ToolStripCharPeriodTxtBox.Text = "100";
                        }
                        else if ("X Minute" == strOwnerMenuItemText)
                        {
                            m_ToolStripCharPeriodTxtBox.Text = "100";
                        }
                        else if ("X Second" == strOwnerMenuItemText)
                        {
                            m_ToolStripCharPeriodTxtBox.Text = "90";
                        }
                    }
                }
                // The custom-duration box is tied to a duration item whose text is exactly
                // "Custom"; any other choice hides it and resets it to "1".
                if ("Custom" == strMenuItemText)
                {
                    if (m_ToolStripCharDurationCustomTxtBox.Visible == false)
                        m_ToolStripCharDurationCustomTxtBox.Visible = true;
                }
                else
                {
                    m_ToolStripCharDurationCustomTxtBox.Visible = false;
                    m_ToolStripCharDurationCustomTxtBox.Text = "1";
                }
                if (m_ToolStripCharDurationCustomTxtBox.Visible == true)
                {
                    // Defaults are filled on the first click, when the clicked item's text differs
                    // from the last one's, or when the box is empty. Minute periods get 2, 1 and 2
                    // Hour get 5, 3 and 4 Hour get 7 and Yearly gets 10. Any other period keeps
                    // the box's current text.
                    if ((m_ToolStripStripLastClickedChiledMenuItem == null) || (m_ToolStripStripLastClickedChiledMenuItem.Text != strMenuItemText) || (m_ToolStripCharDurationCustomTxtBox.Text == ""))
                    {
                        if ("1 Minute" == strOwnerMenuItemText ||
                           "3 Minute" == strOwnerMenuItemText ||
                           "5 Minute" == strOwnerMenuItemText ||
                           "10 Minute" == strOwnerMenuItemText ||
                           "15 Minute" == strOwnerMenuItemText ||
                           "30 Minute" == strOwnerMenuItemText ||
                           "45 Minute" == strOwnerMenuItemText ||
                           "75 Minute" == strOwnerMenuItemText ||
                           "X Minute" == strOwnerMenuItemText)
                        {
                            m_ToolStripCharDurationCustomTxtBox.Text = "2";
                        }
                        else if ("1 Hour" == strOwnerMenuItemText ||
                           "2 Hour" == strOwnerMenuItemText)
                        {
                            m_ToolStripCharDurationCustomTxtBox.Text = "5";
                        }
                        else if ("3 Hour" == strOwnerMenuItemText ||
                           "4 Hour" == strOwnerMenuItemText)
                        {
                            m_ToolStripCharDurationCustomTxtBox.Text = "7";
                        }
                        else if ("Yearly" == strOwnerMenuItemText)
                        {
                            m_ToolStripCharDurationCustomTxtBox.Text = "10";
                        }
                    }
                }
                // Only the period box is checked here, and only when it is visible and not empty.
                // Text that overflows Int32, such as 99999999999, also fails TryParse and gets the
                // same message, while a negative whole number such as -5 passes.
                if ((m_ToolStripCharPeriodTxtBox.Visible == true) && (m_ToolStripCharPeriodTxtBox.Text != "") && !Int32.TryParse(m_ToolStripCharPeriodTxtBox.Text, out nPeriod))
                {
                    MessageBox.Show("The period must be a whole number.");
                    return;
                }
                // These are stored only after validation, so a rejected period leaves the previous
                // pair in place for the default checks on the next click.
                m_ToolStripStripLastClickedParentMenuItem = ownerMenuItem;
                m_ToolStripStripLastClickedChiledMenuItem = MenuItem;

                // A hidden box gives period 1 and duration 0, and an empty box gives the same.
                // Non-numeric period text is reported above and the click dropped before the last
                // clicked items are stored. Non-numeric duration text throws in Convert.ToInt32,
                // and the catch drops the click after the toolbar state above has already changed.
                nPeriod = (m_ToolStripCharPeriodTxtBox.Visible == false) ? 1 : ((m_ToolStripCharPeriodTxtBox.Text == "") ? 1 : Convert.ToInt32(m_ToolStripCharPeriodTxtBox.Text));
                nDuration = (m_ToolStripCharDurationCustomTxtBox.Visible == false) ? 0 : ((m_ToolStripCharDurationCustomTxtBox.Text == "") ? 0 : Convert.ToInt32(m_ToolStripCharDurationCustomTxtBox.Text));

                // The type button shows the period and the duration button shows the duration,
                // both with spaces kept; only the broadcast copies are compacted.
                m_ToolStripDropDownButtonChartDataType.Text = strOwnerMenuItemText;
                m_ToolStripDropDownButtonChartDataDuration.Text = strMenuItemText ;
                m_ToolStripDropDownButtonChartDataType.Width = 100;
                m_ToolStripDropDownButtonChartDataDuration.Width = 100;

                // Spaces are removed for the message only. Example: period "15 Minute" with
                // duration "1 Week" is sent as "15Minute" and "1Week" with period 1 and duration
                // 0. A first pick of "Today" under "X Ticks" is sent as "XTicks", "Today", 100, 0.
                strOwnerMenuItemText = strOwnerMenuItemText.Replace(" ", "");
                strMenuItemText = strMenuItemText.Replace(" ", "");
                BroadcastChartToolbarMsgToChartWindow(
                    new ChartToolbarMsgArgs((Int32)TickerPlant_Common.eChartToolbarMsgType.CHART_PERIOD_DURATION_TOOLBAR_CLICK,
                    strOwnerMenuItemText, strMenuItemText, nPeriod, nDuration));
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Sends a plot-tool request named by the clicked item's text.
        /// </summary>
        private void m_ToolStripDropDownItemChartTools_Click(object sender, EventArgs e)
        {
            try
            {
                if ((m_nAppInitialised == 0) || (m_nLoginStatus == 0))
                    return;
                ToolStripMenuItem MenuItem = null;
                string strMenuItemText = "";

                if (sender is System.Windows.Forms.ToolStripMenuItem)
                    MenuItem = sender as System.Windows.Forms.ToolStripMenuItem;
                else
                    return;

                strMenuItemText = MenuItem.Text;
                // "Gibbes Median Line" is sent under the fixed name "GibbesMedian" rather than its
                // space-free form "GibbesMedianLine".
                if ("Gibbes Median Line" == strMenuItemText)
                { 
                    strMenuItemText = "GibbesMedian";
                }
                else
                {
                    // Any other tool is sent with spaces removed; for example "Trend Line" becomes
                    // "TrendLine".
                    strMenuItemText = MenuItem.Text.Replace(" ", "");
                }
                BroadcastChartToolbarMsgToChartWindow(
                    new ChartToolbarMsgArgs((Int32)TickerPlant_Common.eChartToolbarMsgType.CHART_ADD_PLOT_TOOL_TOOLBAR_CLICK, strMenuItemText));
            }

            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sends a studies request named by the clicked text with every space removed.
        /// </summary>
        private void m_ToolStripDropDownItemChartStudies_Click(object sender, EventArgs e)
        {
            try
            {
                if ((m_nAppInitialised == 0) || (m_nLoginStatus == 0))
                    return;
                ToolStripMenuItem MenuItem = null;
                string strMenuItemText = "";

                if (sender is System.Windows.Forms.ToolStripMenuItem)
                    MenuItem = sender as System.Windows.Forms.ToolStripMenuItem;
                else
                    return;

                // Example: a text such as "Price Channel" is sent as "PriceChannel".
                strMenuItemText = MenuItem.Text.Replace(" ", "");
                BroadcastChartToolbarMsgToChartWindow(
                    new ChartToolbarMsgArgs((Int32)TickerPlant_Common.eChartToolbarMsgType.CHART_ADD_STUDIES_TOOLBAR_CLICK, strMenuItemText));
            }

            catch (Exception)
            {
            }
        }						
        /// <summary>
        /// Sends a scanner request named by the clicked text with every space removed.
        /// </summary>
        private void m_ToolStripDropDownItemChartScanner_Click(object sender, EventArgs e)
        {
            try
            {
                if((m_nAppInitialised == 0) || (m_nLoginStatus == 0))
                    return ;
                ToolStripMenuItem MenuItem = null;
                string strMenuItemText="";

                if(sender is System.Windows.Forms.ToolStripMenuItem)
                    MenuItem = sender as System.Windows.Forms.ToolStripMenuItem ;
                else
                    return ;

                strMenuItemText =MenuItem.Text.Replace(" ","");
                BroadcastChartToolbarMsgToChartWindow(
                    new ChartToolbarMsgArgs((Int32)TickerPlant_Common.eChartToolbarMsgType.CHART_ADD_SCANNER_TOOLBAR_CLICK,strMenuItemText));
            }

            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Sends an econometric request named by the clicked text with every space removed.
        /// </summary>
        private void m_ToolStripDropDownItemEcnometricTool_Click(object sender, EventArgs e)
        {
            try
            {
                if ((m_nAppInitialised == 0) || (m_nLoginStatus == 0))
                    return ;
                ToolStripMenuItem MenuItem = null;
                string strMenuItemText = "";

                if (sender is System.Windows.Forms.ToolStripMenuItem)
                    MenuItem = sender as System.Windows.Forms.ToolStripMenuItem;
                else
                    return;

                strMenuItemText = MenuItem.Text.Replace(" ", "");
                BroadcastChartToolbarMsgToChartWindow(
                    new ChartToolbarMsgArgs((Int32)TickerPlant_Common.eChartToolbarMsgType.CHART_ECONOMETRIC_TOOLBAR_CLICK, strMenuItemText));
            }

            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sends an indicator request. A few menu texts map to fixed names, and all the rest are
        /// sent with spaces removed.
        /// </summary>
        private void m_ToolStripDropDownItemChartIndicator_Click(object sender, EventArgs e)
        {
            try
            {
                if ((m_nAppInitialised == 0) || (m_nLoginStatus == 0))
                    return;
                ToolStripMenuItem MenuItem = null;
                string strMenuItemText = "";

                if (sender is System.Windows.Forms.ToolStripMenuItem)
                    MenuItem = sender as System.Windows.Forms.ToolStripMenuItem;
                else
                    return;

                strMenuItemText = MenuItem.Text;
                // "Linear Regression" gets an "Indicator" suffix, unlike its space-free form
                // "LinearRegression".
                if("Linear Regression" == strMenuItemText)
                {
                    strMenuItemText = "LinearRegressionIndicator"; 
                }
                else if ("Williams Fractals" == strMenuItemText)
                {
                    strMenuItemText = "Williams Fractals";
                }
                else if ("Dynamic S&&R" == strMenuItemText)
                {
                    strMenuItemText = "DynamicSupportAndResistance";
                }
                else if ("Central Pivot Range" == strMenuItemText)
                {
                    strMenuItemText = "CentralPivotRange";
                }
                else if ("Daily Pivot Point" == strMenuItemText)
                {
                    strMenuItemText = "DailyPivotPoint";
                }

                else if ("Intraday VWAP" == strMenuItemText)
                {
                    strMenuItemText = "IntradayVWAP";
                }
                else 
                {
                    // Example: a text such as "Price Channel" becomes "PriceChannel".
                    strMenuItemText = MenuItem.Text.Replace(" ", "");
                }
                BroadcastChartToolbarMsgToChartWindow(
                    new ChartToolbarMsgArgs((Int32)TickerPlant_Common.eChartToolbarMsgType.CHART_ADD_INDICATORS_TOOLBAR_CLICK, strMenuItemText));
            }

            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Saves the template of each open CFrmSelectChart window to a folder the user picks, one
        /// file per chart, then broadcasts a save message carrying the chosen folder.
        /// </summary>
        private void m_ToolStripDropDownItemSaveChartOptions_Click(object sender, EventArgs e)
        {
            try
            {
                if ((m_nAppInitialised == 0) || (m_nLoginStatus == 0))
                    return;
                ToolStripMenuItem MenuItem = null;
                string strMenuItemText = "";

                if (sender is System.Windows.Forms.ToolStripMenuItem)
                    MenuItem = sender as System.Windows.Forms.ToolStripMenuItem;
                else
                    return;

                strMenuItemText = MenuItem.Text;
                // The second assignment replaces the first, so the message carries the text with
                // spaces removed.
                strMenuItemText = MenuItem.Text.Replace(" ", "");
                // Despite the variable name, this is a folder picker; each chart's file name comes
                // from the chart window itself.
                FolderBrowserDialog  saveFileDialog = new FolderBrowserDialog();
                string strDir = "";
                string strFileName = "";
                // On cancel no files are written, and strDir stays empty for the broadcast below.
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    strDir = saveFileDialog.SelectedPath;
                    bool bSaveFailed = false;
                    // The values of m_objMDIChildrenInZOrder are walked in their own order, and
                    // each one has its own try block, so one failing chart does not stop the
                    // others.
                    foreach (Object objFormChild in m_objMDIChildrenInZOrder.Values)
                    {
                        // Only CFrmSelectChart entries are saved; a child of any other type is
                        // skipped, much as the load handler checks the type name first.
                        if (!(objFormChild is VelviNor.CFrmSelectChart))
                            continue;
                        try
                        {
                        // Asks the chart page's "Chart" element for its template through
                        // getTemplate. A result that is not a string makes the cast throw, and
                        // that chart counts as not saved.
                        string strTemplateData = (string)((VelviNor.CFrmSelectChart)objFormChild).m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("getTemplate");
                        // The file name is the text after the first ':' in the second
                        // comma-separated part of the child's ToString(). If ToString() has fewer
                        // than two commas-separated parts or no colon there, the indexing throws
                        // and that chart is reported as not saved; the remaining charts are still
                        // saved and the broadcast is sent.
                        strFileName = objFormChild.ToString().Split(',')[1].Split(':')[1];
                        // FileMode.Create creates the file or empties an existing one, and closing
                        // it at once frees it for the writer. Example: if ToString() has the Form
                        // pattern "TypeName, Text: ABC Daily", the file is "ABC Daily.tpn", while
                        // a caption "NSE: ABC" gives only "NSE".
                        FileStream fileStream = new FileStream(strDir + "\\" + strFileName.Trim() + ".tpn", FileMode.Create, FileAccess.ReadWrite);
                        fileStream.Close();
                        // On Windows, paths ignore case, so ".TPN" names the same file as ".tpn"
                        // above, and the writer overwrites it with the template text.
                        StreamWriter fileWriter = new StreamWriter(strDir + "\\" + strFileName.Trim() + ".TPN");
                        fileWriter.Write(strTemplateData);
                        fileWriter.Flush();
                        fileWriter.Close();
                        }
                        catch (Exception)
                        {
                            bSaveFailed = true;
                        }
                    }
                    // A single message covers all failures and does not say which charts were
                    // skipped.
                    if (bSaveFailed)
                        MessageBox.Show("Some chart settings could not be saved.");

                }

                // Sent whether or not the dialog was confirmed, with strDir empty after a cancel.
                BroadcastChartToolbarMsgToChartWindow(
                    new ChartToolbarMsgArgs((Int32)eChartToolbarMsgType.CHART_SAVE_CHART_SETTING_TOOLBAR_CLICK, strMenuItemText, strDir));
            }

            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Loads a .tpn template chosen by the user into chart windows by calling getLoadTemplate
        /// on each chart page's "Chart" element with the file path. Which windows it reaches
        /// depends on the apply-type button's tooltip, and no toolbar message is broadcast.
        /// </summary>
        private void m_ToolStripDropDownItemLoadChartOptions_Click(object sender, EventArgs e)
        {
            try
            {
                if ((m_nAppInitialised == 0) || (m_nLoginStatus == 0))
                    return;
                ToolStripMenuItem MenuItem = null;
                string strMenuItemText = "";
                string strValue = "";
                if (sender is System.Windows.Forms.ToolStripMenuItem)
                    MenuItem = sender as System.Windows.Forms.ToolStripMenuItem;
                else
                    return;

                // strValue first holds the menu text, but it is replaced by the chosen path before
                // any use.
                strValue = MenuItem.Text;
                strMenuItemText = MenuItem.Text.Replace(" ", "");

                // With the tooltip "Active Window", only the active MDI child is loaded and false
                // is passed as the second argument. Any other tooltip loads every visible chart
                // window and passes true.
                if (m_ToolStripButtonChartToolMenuApplyType.ToolTipText == "Active Window")
                {
                    // The dialog starts in the user's Documents folder and lists only .tpn files;
                    // a cancel leaves every chart unchanged.
                    OpenFileDialog saveFileDialog = new OpenFileDialog();
                    saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    saveFileDialog.Filter = "TPN Files|*.tpn";
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        strValue = saveFileDialog.FileName;
                        // Each value is cast to Form. A value that is not a Form throws, and the
                        // outer catch ends the whole loop, skipping the later windows.
                        foreach (Object objFormChild in m_objMDIChildrenInZOrder.Values)
                        {
                            Form objFormTemp = (Form)objFormChild;
                            if (objFormTemp.Visible == true)
                            {
                                // Type names are compared upper-cased, so the match ignores case.
                                // Only these four chart window types are handled; hidden windows
                                // and other types are skipped.
                                if (objFormChild.GetType().FullName.ToUpper() == "VelviNor.CFrmSelectChart".ToUpper())
                                {
                                    // Loads only when this window is its parent's active MDI
                                    // child, so at most one window per MDI parent receives the
                                    // template.
                                    if (((Form)objFormChild).ParentForm.ActiveMdiChild.Equals((Form)objFormChild))
                                    {
                                        ((VelviNor.CFrmSelectChart)objFormChild).m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("getLoadTemplate", new object[] { strValue, false });
                                    }
                                }
                                else if (objFormChild.GetType().FullName.ToUpper() == "VelviNor.CFrmPerformanceChart".ToUpper())
                                {
                                    if (((Form)objFormChild).ParentForm.ActiveMdiChild.Equals((Form)objFormChild))
                                    {
                                        ((VelviNor.CFrmPerformanceChart)objFormChild).m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("getLoadTemplate", new object[] { strValue, false });
                                    }
                                }
                                else if (objFormChild.GetType().FullName.ToUpper() == "VelviNor.CFrmCustomIndexChart".ToUpper())
                                {
                                    if (((Form)objFormChild).ParentForm.ActiveMdiChild.Equals((Form)objFormChild))
                                    {
                                        ((VelviNor.CFrmCustomIndexChart)objFormChild).m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("getLoadTemplate", new object[] { strValue, false });
                                    }
                                }
                                else if (objFormChild.GetType().FullName.ToUpper() == "VelviNor.CFrmExpiredContractSelectChart".ToUpper())
                                {
                                    if (((Form)objFormChild).ParentForm.ActiveMdiChild.Equals((Form)objFormChild))
                                    {
                                        ((VelviNor.CFrmExpiredContractSelectChart)objFormChild).m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("getLoadTemplate", new object[] { strValue, false });
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    OpenFileDialog saveFileDialog = new OpenFileDialog();
                    saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    saveFileDialog.Filter = "TPN Files|*.tpn";
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        strValue = saveFileDialog.FileName;
                        foreach (Object objFormChild in m_objMDIChildrenInZOrder.Values)
                        {
                            Form objFormTemp = (Form)objFormChild;
                            if (objFormTemp.Visible == true)
                            {
                                // Every visible chart window of the four types gets the same file,
                                // active or not.
                                if (objFormChild.GetType().FullName.ToUpper() == "VelviNor.CFrmSelectChart".ToUpper())
                                {
                                    ((VelviNor.CFrmSelectChart)objFormChild).m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("getLoadTemplate", new object[] { strValue, true });
                                }
                                else if (objFormChild.GetType().FullName.ToUpper() == "VelviNor.CFrmPerformanceChart".ToUpper())
                                {
                                    ((VelviNor.CFrmPerformanceChart)objFormChild).m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("getLoadTemplate", new object[] { strValue, true });
                                }
                                else if (objFormChild.GetType().FullName.ToUpper() == "VelviNor.CFrmCustomIndexChart".ToUpper())
                                {
                                    ((VelviNor.CFrmCustomIndexChart)objFormChild).m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("getLoadTemplate", new object[] { strValue, true });
                                }
                                else if (objFormChild.GetType().FullName.ToUpper() == "VelviNor.CFrmExpiredContractSelectChart".ToUpper())
                                {
                                    ((VelviNor.CFrmExpiredContractSelectChart)objFormChild).m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("getLoadTemplate", new object[] { strValue, true });
                                }
                            }
                        }
                    }
                }
            }

            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Sends a chart-type request carrying a secondary chart type picked from the clicked text.
        /// </summary>
        private void m_ToolStripDropDownButtonChartType_Click(object sender, EventArgs e)
        {
            try
            {
                if ((m_nAppInitialised == 0) || (m_nLoginStatus == 0))
                    return;
                ToolStripMenuItem MenuItem = null;
                string strMenuItemText = "";

                if (sender is System.Windows.Forms.ToolStripMenuItem)
                    MenuItem = sender as System.Windows.Forms.ToolStripMenuItem;
                else
                    return;

                // Spaces are removed before matching, so a text such as "Range Bar" reaches the
                // "RangeBar" case.
                strMenuItemText = MenuItem.Text.Replace(" ", "");
                string strSecondaryChartType = "";
                // Text that matches no case leaves the secondary type empty, the same value the
                // "CLASSICAL CHART" case leaves.
                switch (strMenuItemText)
                {
                    case "CLASSICAL CHART":
                        break;
                    case "Kagi":
                        strSecondaryChartType = "Kagi";
                        break;
                    case "Renko":
                        strSecondaryChartType = "Renko";
                        break;
                    case "RangeBar":
                        strSecondaryChartType = "RangeBar";
                        break;
                    case "3LB":
                        strSecondaryChartType = "3LB";
                        break;
                    // "P&&F" is the menu text that displays "P&F", and the message carries the
                    // single-ampersand form.
                    case "P&&F":
                        strSecondaryChartType = "P&F";
                        break;
                }
                BroadcastChartToolbarMsgToChartWindow(
                    new ChartToolbarMsgArgs((Int32)TickerPlant_Common.eChartToolbarMsgType.CHART_TYPE_TOOLBAR_CLICK, strSecondaryChartType));
            }
            catch (Exception)
            {
            }
        }
    }
}
