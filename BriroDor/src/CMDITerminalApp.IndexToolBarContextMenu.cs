/*
 * Drives the strip of index items on the terminal's main window toolbar. Each item is a caption
 * label, a value button, an arrow label and a separator for one feed segment.
 * LoadIndexToolBarContextMenu shows a context menu entry only when the user privilege check
 * returns 1, and clears its tick. ShowHideIndexToolBarItems shows or hides one item's controls,
 * starts or stops its broadcast through ProcessBCast or ProcessDeleteBCast, and keeps the shared
 * m_ArrayListToolBarItems list of active keys. ShowIndexInfo turns incoming close and net change
 * figures into text, colour and arrow for the segment 17, 5 and 8 buttons, and IndexBlackSkin
 * later recolours those values by swapping the exact colour pairs ShowIndexInfo sets. The two
 * GetEndScripCount overloads count the keys of a watch window that the broadcast monitor answers
 * with 1.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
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
                #region Private Methods

                /// <summary>
                /// ShowIndexInfo()
                /// </summary>
                private short ShowIndexInfo(CMarketWatchDataInfo f_objMarketWatchDataInfo)
                {
                        // ShowIndexInfo writes one market watch record into the toolbar. It
                        // returns at once when the close rate is 0, settles a net change, scales
                        // close and net change to a display price, then picks the button, colour
                        // and arrow from the segment id in the record's message header. Every path
                        // returns 0, including the one after a caught exception, so callers get no
                        // status from the return value. These two doubles hold the scaled close
                        // and net change that end up in the button text.
                        double l_dLClose, l_dLNetchange;
                        // l_nNetChange holds the raw close minus previous close truncated to int;
                        // l_nSegmentId chooses which toolbar item, if any, is written.
                        int l_nSegmentId, l_nNetChange;

                        // Any exception while reading the record or setting control properties is
                        // logged by the catch below and swallowed, so controls already changed
                        // before the failure keep their new values.
                        try
                        {
                                // Validate the data
                                if (f_objMarketWatchDataInfo.m_nCloseRate == 0)
                                        return 0;

                                l_dLClose = 0;
                                l_dLNetchange = 0;
                                // The close starts as the unscaled rate from the feed; scaling
                                // waits until the net change is settled so that both figures are
                                // scaled by the same factor.
                                l_dLClose = f_objMarketWatchDataInfo.m_nCloseRate;

                                // Calculate the netchange if the informations is not provided
                                if (f_objMarketWatchDataInfo.m_nNetChange == 0)
                                {
                                        // A net change of 0 in the record is taken as not supplied
                                        // and is rebuilt from close minus previous close, cast to
                                        // int. Example: close 2345678 and previous close 2340000
                                        // give 5678 raw units. When close equals previous close
                                        // the result is still 0, which later picks the neutral
                                        // colour for segments 5 and 8.
                                        l_nNetChange = (int)(f_objMarketWatchDataInfo.m_nCloseRate - f_objMarketWatchDataInfo.m_nPreviousCloseRate);
                                        // The int difference is widened back to double so both
                                        // branches leave l_dLNetchange in the same unscaled units
                                        // as l_dLClose.
                                        l_dLNetchange = l_nNetChange;
                                }
                                else
                                {
                                        // A nonzero net change from the feed is used as given and
                                        // is not checked against close minus previous close, so it
                                        // can disagree in sign with the two rates.
                                        l_dLNetchange = f_objMarketWatchDataInfo.m_nNetChange;
                                }

                                // Scaling rule: a nonzero price multiplier is applied to both
                                // figures, while a multiplier of 0 means dividing both by 100.
                                // Both results are rounded to 4 decimal places, matching the
                                // 0.0000 display format. Example with multiplier 0: close 2345678
                                // becomes 23456.78 and net change 5678 becomes 56.78, shown as
                                // 23456.7800(+56.7800). Rounding happens before the sign tests
                                // below, so a scaled net change that rounds to 0 counts as
                                // unchanged.
                                if (f_objMarketWatchDataInfo.m_nPriceMultiplier != 0)
                                {
                                        // Get the net change
                                        l_dLNetchange = Math.Round(l_dLNetchange * f_objMarketWatchDataInfo.m_nPriceMultiplier, 4);

                                        // Get the Closing price
                                        l_dLClose = Math.Round(l_dLClose * f_objMarketWatchDataInfo.m_nPriceMultiplier, 4);
                                }
                                else
                                {
                                        // Get the net change
                                        l_dLNetchange = Math.Round(l_dLNetchange / 100, 4);

                                        // Get the Closing price
                                        l_dLClose = Math.Round(l_dLClose / 100, 4);
                                }

                                // Get the Segment Id
                                l_nSegmentId = f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId;

                                // Only segment ids 17, 5 and 8 update a control here. A record for
                                // any other segment, including segments that
                                // ShowHideIndexToolBarItems subscribes such as 3, 2, 34, 4 and 24,
                                // passes through without any change and without a log entry.
                                switch (l_nSegmentId)
                                {
                                        // Segment 17 drives the USDINR value button. Unlike
                                        // segments 5 and 8, its direction comes from the raw close
                                        // compared with the raw previous close, not from the sign
                                        // of the net change. A net change supplied by the feed
                                        // therefore affects only the number shown, never the
                                        // colour or arrow.
                                        case 17:
                                                // Up case, for example a raw close of 834512 against
                                                // a previous close of 834000: the text turns green
                                                // or green-yellow, the up arrow is set and a plus
                                                // sign is written before the net change.
                                                if (f_objMarketWatchDataInfo.m_nCloseRate > f_objMarketWatchDataInfo.m_nPreviousCloseRate)
                                                {
                                                        // The skin is read from the toolbar's SkinStyle
                                                        // string at the moment of each update. "BLACK"
                                                        // selects GreenYellow and the dark-skin up arrow,
                                                        // and any other value selects Green and the normal
                                                        // up arrow. IndexBlackSkin converts only between
                                                        // these two exact pairs, so a colour or image
                                                        // changed here must also be changed there.
                                                        if (m_objLorvaDexToolBar.SkinStyle == "BLACK")
                                                        {
                                                                m_ButtonUSDINRValue.ForeColor = System.Drawing.Color.GreenYellow;
                                                                m_LabelUSDINRNetChangeImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1_Black;
                                                        }
                                                        else
                                                        {
                                                                m_ButtonUSDINRValue.ForeColor = System.Drawing.Color.Green;
                                                                m_LabelUSDINRNetChangeImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1;
                                                        }
                                                        // The plus sign is written into the text because
                                                        // ToString("0.0000") prints no sign for positive
                                                        // numbers. Negative numbers carry their own minus
                                                        // sign, which is why the down and neutral branches
                                                        // open with a bare parenthesis.
                                                        m_ButtonUSDINRValue.Text = Convert.ToString(l_dLClose.ToString("0.0000") + "(+" + l_dLNetchange.ToString("0.0000") + ")");

                                                }
                                                else if (f_objMarketWatchDataInfo.m_nCloseRate < f_objMarketWatchDataInfo.m_nPreviousCloseRate)
                                                {
                                                        // Down case: red text and the single down arrow
                                                        // image are used on every skin, and IndexBlackSkin
                                                        // never touches red, so a falling value looks the
                                                        // same after a skin change.
                                                        m_ButtonUSDINRValue.ForeColor = System.Drawing.Color.Red;
                                                        // Example: a scaled close of 83.4 with a net change
                                                        // of -0.12 renders as 83.4000(-0.1200).
                                                        m_ButtonUSDINRValue.Text = Convert.ToString(l_dLClose.ToString("0.0000") + "(" + l_dLNetchange.ToString("0.0000") + ")");
                                                        m_LabelUSDINRNetChangeImage.Image = (Image)BriroDor.Properties.Resources.Down_Arrow1;
                                                }
                                                else
                                                {
                                                        // Unchanged case: the neutral colour is White on the
                                                        // BLACK skin and Black otherwise, the same pair
                                                        // IndexBlackSkin swaps when the skin changes.
                                                        if (m_objLorvaDexToolBar.SkinStyle == "BLACK")
                                                        {
                                                                m_ButtonUSDINRValue.ForeColor = System.Drawing.Color.White;
                                                        }
                                                        else
                                                        {
                                                                m_ButtonUSDINRValue.ForeColor = System.Drawing.Color.Black;
                                                        }
                                                        // A zero net change formats as 0.0000, so the text
                                                        // reads for example 83.4000(0.0000), with no sign.
                                                        m_ButtonUSDINRValue.Text = Convert.ToString(l_dLClose.ToString("0.0000") + "(" + l_dLNetchange.ToString("0.0000") + ")");
                                                        // Clearing the image removes any arrow left over
                                                        // from an earlier up or down update of this item.
                                                        m_LabelUSDINRNetChangeImage.Image = null;
                                                }
                                                break;
                                        // Segment 5 drives the GOLD button. Here direction is the
                                        // sign of the scaled and rounded net change, so a net
                                        // change supplied by the feed decides colour and arrow
                                        // even when it disagrees with close minus previous close.
                                        case 5:
                                                // Example: a raw net change of 250 with multiplier 0
                                                // scales to 2.5 and takes this branch. With a
                                                // nonzero multiplier, a product that rounds to 0 at
                                                // four decimals goes to the neutral branch instead.
                                                if (l_dLNetchange > 0)
                                                {
                                                        if (m_objLorvaDexToolBar.SkinStyle == "BLACK")
                                                        {
                                                                m_ButtonGOLDValue.ForeColor = System.Drawing.Color.GreenYellow;
                                                                m_LabelGOLDNetChangeImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1_Black;
                                                        }
                                                        else
                                                        {
                                                                m_ButtonGOLDValue.ForeColor = System.Drawing.Color.Green;
                                                                m_LabelGOLDNetChangeImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1;
                                                        }
                                                        // Same layout as segment 17: both figures with four
                                                        // decimals and an explicit plus sign before a rising
                                                        // net change.
                                                        m_ButtonGOLDValue.Text = Convert.ToString(l_dLClose.ToString("0.0000") + "(+" + l_dLNetchange.ToString("0.0000") + ")");
                                                }
                                                else if (l_dLNetchange < 0)
                                                {
                                                        // As for segment 17, red text and the single down
                                                        // arrow are used on every skin.
                                                        m_ButtonGOLDValue.ForeColor = System.Drawing.Color.Red;
                                                        m_ButtonGOLDValue.Text = Convert.ToString(l_dLClose.ToString("0.0000") + "(" + l_dLNetchange.ToString("0.0000") + ")");
                                                        m_LabelGOLDNetChangeImage.Image = (Image)BriroDor.Properties.Resources.Down_Arrow1;
                                                }
                                                else
                                                {
                                                        // Reached only when the scaled net change is exactly
                                                        // 0 after rounding.
                                                        if (m_objLorvaDexToolBar.SkinStyle == "BLACK")
                                                        {
                                                                m_ButtonGOLDValue.ForeColor = System.Drawing.Color.White;
                                                        }
                                                        else
                                                        {
                                                                m_ButtonGOLDValue.ForeColor = System.Drawing.Color.Black;
                                                        }
                                                        m_ButtonGOLDValue.Text = Convert.ToString(l_dLClose.ToString("0.0000") + "(" + l_dLNetchange.ToString("0.0000") + ")");
                                                        // Clears an arrow left from an earlier update of the
                                                        // GOLD item.
                                                        m_LabelGOLDNetChangeImage.Image = null;
                                                }
                                                break;
                                        // Segment 8 drives the CRUDE button with the same
                                        // sign-of-net-change rules as segment 5. The two cases
                                        // differ only in which button and arrow label they write,
                                        // so a change to one usually needs the same change in the
                                        // other.
                                        case 8:
                                                // Example: a raw net change of -40 with multiplier 0
                                                // scales to -0.4, fails this test and takes the red
                                                // branch below.
                                                if (l_dLNetchange > 0)
                                                {
                                                        if (m_objLorvaDexToolBar.SkinStyle == "BLACK")
                                                        {
                                                                m_ButtonCRUDEValue.ForeColor = System.Drawing.Color.GreenYellow;
                                                                m_LabelCRUDENetChangeImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1_Black;
                                                        }
                                                        else
                                                        {
                                                                m_ButtonCRUDEValue.ForeColor = System.Drawing.Color.Green;
                                                                m_LabelCRUDENetChangeImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1;
                                                        }
                                                        // The text pattern is the same as in the other two
                                                        // cases, so all three items show close(net change)
                                                        // with four decimals.
                                                        m_ButtonCRUDEValue.Text = Convert.ToString(l_dLClose.ToString("0.0000") + "(+" + l_dLNetchange.ToString("0.0000") + ")");
                                                }
                                                else if (l_dLNetchange < 0)
                                                {
                                                        m_ButtonCRUDEValue.ForeColor = System.Drawing.Color.Red;
                                                        m_ButtonCRUDEValue.Text = Convert.ToString(l_dLClose.ToString("0.0000") + "(" + l_dLNetchange.ToString("0.0000") + ")");
                                                        // The down arrow image has no dark-skin version in
                                                        // this code, so it is the same on both skins.
                                                        m_LabelCRUDENetChangeImage.Image = (Image)BriroDor.Properties.Resources.Down_Arrow1;
                                                }
                                                else
                                                {
                                                        if (m_objLorvaDexToolBar.SkinStyle == "BLACK")
                                                        {
                                                                m_ButtonCRUDEValue.ForeColor = System.Drawing.Color.White;
                                                        }
                                                        else
                                                        {
                                                                m_ButtonCRUDEValue.ForeColor = System.Drawing.Color.Black;
                                                        }
                                                        m_ButtonCRUDEValue.Text = Convert.ToString(l_dLClose.ToString("0.0000") + "(" + l_dLNetchange.ToString("0.0000") + ")");
                                                        // Clears an arrow left from an earlier update of the
                                                        // CRUDE item.
                                                        m_LabelCRUDENetChangeImage.Image = null;
                                                }
                                                break;
                                }
                        }
                        catch (Exception)
                        {
                                // The entry records only the method name, a fixed message and
                                // error severity; the exception object is discarded, so the log
                                // does not say which record or control failed.
                                CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "ShowIndexInfo()", "ShowIndexInfo  failed", (short)CErrorLog.LOG_SEVERITY.LOG_SEVERITY_ERROR);
                        }
                        // Reached both after a normal update and after a logged failure.
                        return 0;
                }
                /// <summary>
                /// ShowHideIndexToolBarItems()
                /// </summary>
                /// <param name="f_strIndexName">Index Name: MainMenuCaption</param>
                /// <param name="f_bStatus">Status</param>
                private void ShowHideIndexToolBarItems(string f_strIndexName, bool f_bStatus)
                {
                        // ShowHideIndexToolBarItems maps one menu caption to one toolbar item.
                        // With f_bStatus true it shows the item's caption label, value button,
                        // arrow label and separator, calls ProcessBCast with a segment and a
                        // second argument, and adds a key to m_ArrayListToolBarItems. With false
                        // it hides the same four controls, calls ProcessDeleteBCast with the same
                        // pair and removes the key. A switch on a string compares ordinally and is
                        // case-sensitive, so a caption differing in case or spacing matches no
                        // case and nothing happens.
                        switch (f_strIndexName)
                        {
                                // SENSEX uses segment 3 with second argument 0 and list key 3; its
                                // value is shown on m_ButtonGarnoTecValue.
                                case "SENSEX":
                                        if (f_bStatus)
                                        {
                                                m_LabelBSE.Visible = true;
                                                m_ButtonGarnoTecValue.Visible = true;
                                                m_ToolStripSepratorBSE.Visible = true;
                                                m_LabelBSENetChangeImage.Visible = true;
                                                // ProcessBCast runs on every show, even when key 3
                                                // is already listed; only adding the list key is
                                                // guarded against duplicates.
                                                ProcessBCast(3, 0);

                                                // ArrayList.Contains compares boxed ints by value,
                                                // so the key 3 is stored at most once however many
                                                // times the item is shown.
                                                if (false == m_ArrayListToolBarItems.Contains(3))
                                                        m_ArrayListToolBarItems.Add(3);
                                        }
                                        else
                                        {
                                                m_LabelBSE.Visible = false;
                                                m_ButtonGarnoTecValue.Visible = false;
                                                m_ToolStripSepratorBSE.Visible = false;
                                                m_LabelBSENetChangeImage.Visible = false;
                                                // Hiding passes ProcessDeleteBCast the same pair
                                                // that showing passed to ProcessBCast.
                                                ProcessDeleteBCast(3, 0);
                                                // ArrayList.Remove drops the first matching entry
                                                // and does nothing when the key is absent, so hiding
                                                // an item that was never shown leaves the list as it
                                                // was.
                                                m_ArrayListToolBarItems.Remove(3);
                                        }
                                        break;
                                // MCXCOMDEX uses segment 2 with second argument 0 and list key 2.
                                case "MCXCOMDEX":
                                        if (f_bStatus)
                                        {
                                                m_LabelMCX.Visible = true;
                                                m_ButtonMCXIndexValue.Visible = true;
                                                m_ToolStripSepratorMCX.Visible = true;
                                                m_LabelMCXNetChangeImage.Visible = true;
                                                ProcessBCast(2, 0);
                                                // Guarded the same way as SENSEX, so key 2 appears
                                                // at most once.
                                                if (false == m_ArrayListToolBarItems.Contains(2))
                                                        m_ArrayListToolBarItems.Add(2);
                                        }
                                        else
                                        {
                                                m_LabelMCX.Visible = false;
                                                m_ButtonMCXIndexValue.Visible = false;
                                                m_ToolStripSepratorMCX.Visible = false;
                                                m_LabelMCXNetChangeImage.Visible = false;
                                                ProcessDeleteBCast(2, 0);
                                                m_ArrayListToolBarItems.Remove(2);
                                        }
                                        break;
                                // SX40 uses segment 34 with second argument 0 and list key 34;
                                // segment 34 is also the one whose privilege gates this entry in
                                // LoadIndexToolBarContextMenu.
                                case "SX40":
                                        if (f_bStatus)
                                        {
                                                m_LabelMCXSX.Visible = true;
                                                m_ButtonMCXSXIndexValue.Visible = true;
                                                m_LabelMCXSXNetChangeImage.Visible = true;
                                                m_ToolStripSepratorMCXSX.Visible = true;
                                                // The subscription is made together with showing the
                                                // controls, so a visible SX40 item and its key stay
                                                // in step as long as changes go through this method.
                                                ProcessBCast(34, 0);
                                                if (false == m_ArrayListToolBarItems.Contains(34))
                                                        m_ArrayListToolBarItems.Add(34);
                                        }
                                        else
                                        {
                                                m_LabelMCXSX.Visible = false;
                                                m_ButtonMCXSXIndexValue.Visible = false;
                                                m_LabelMCXSXNetChangeImage.Visible = false;
                                                m_ToolStripSepratorMCXSX.Visible = false;
                                                ProcessDeleteBCast(34, 0);
                                                m_ArrayListToolBarItems.Remove(34);
                                        }
                                        break;
                                // NIFTY 50 uses segment 4 with second argument 0 and list key 4.
                                case "NIFTY 50":
                                        if (f_bStatus)
                                        {
                                                m_LabelNSE.Visible = true;
                                                m_ButtonNSEIndexValue.Visible = true;
                                                m_LabelNSENetChangeImage.Visible = true;
                                                m_ToolStripSepratorNSE.Visible = true;
                                                // NIFTY BANK below uses the same segment 4 but a
                                                // different second argument, so the two
                                                // subscriptions are separate calls.
                                                ProcessBCast(4, 0);
                                                if (false == m_ArrayListToolBarItems.Contains(4))
                                                        m_ArrayListToolBarItems.Add(4);
                                        }
                                        else
                                        {
                                                m_LabelNSE.Visible = false;
                                                m_ButtonNSEIndexValue.Visible = false;
                                                m_LabelNSENetChangeImage.Visible = false;
                                                m_ToolStripSepratorNSE.Visible = false;
                                                ProcessDeleteBCast(4, 0);
                                                m_ArrayListToolBarItems.Remove(4);
                                        }
                                        break;
                                // USDINRCOMP uses segment 17, the segment whose records
                                // ShowIndexInfo writes to m_ButtonUSDINRValue.
                                case "USDINRCOMP":
                                        if (f_bStatus)
                                        {
                                                m_LabelUSDINR.Visible = true;
                                                m_ButtonUSDINRValue.Visible = true;
                                                m_LabelUSDINRNetChangeImage.Visible = true;
                                                m_ToolStripSepratorUSDINR.Visible = true;
                                                // Key 17 is added once; showing again repeats only
                                                // the ProcessBCast call.
                                                ProcessBCast(17, 0);
                                                if (false == m_ArrayListToolBarItems.Contains(17))
                                                        m_ArrayListToolBarItems.Add(17);
                                        }
                                        else
                                        {
                                                m_LabelUSDINR.Visible = false;
                                                m_ButtonUSDINRValue.Visible = false;
                                                m_LabelUSDINRNetChangeImage.Visible = false;
                                                m_ToolStripSepratorUSDINR.Visible = false;
                                                ProcessDeleteBCast(17, 0);
                                                m_ArrayListToolBarItems.Remove(17);
                                        }
                                        break;
                                // GOLD uses segment 5, the segment ShowIndexInfo writes to
                                // m_ButtonGOLDValue.
                                case "GOLD":
                                        if (f_bStatus)
                                        {
                                                m_LabelCOMEXGOLD.Visible = true;
                                                m_ButtonGOLDValue.Visible = true;
                                                m_LabelGOLDNetChangeImage.Visible = true;
                                                m_ToolStripSepratorGOLD.Visible = true;
                                                ProcessBCast(5, 0);
                                                if (false == m_ArrayListToolBarItems.Contains(5))
                                                        m_ArrayListToolBarItems.Add(5);
                                        }
                                        else
                                        {
                                                m_LabelCOMEXGOLD.Visible = false;
                                                m_ButtonGOLDValue.Visible = false;
                                                m_LabelGOLDNetChangeImage.Visible = false;
                                                m_ToolStripSepratorGOLD.Visible = false;
                                                ProcessDeleteBCast(5, 0);
                                                m_ArrayListToolBarItems.Remove(5);
                                        }
                                        break;
                                // CRUDEOIL uses segment 8, the segment ShowIndexInfo writes to
                                // m_ButtonCRUDEValue.
                                case "CRUDEOIL":
                                        if (f_bStatus)
                                        {
                                                m_LabelNYMEXCRUDE.Visible = true;
                                                m_ButtonCRUDEValue.Visible = true;
                                                m_LabelCRUDENetChangeImage.Visible = true;
                                                m_ToolStripSepratorCRUDE.Visible = true;
                                                ProcessBCast(8, 0);
                                                if (false == m_ArrayListToolBarItems.Contains(8))
                                                        m_ArrayListToolBarItems.Add(8);
                                        }
                                        else
                                        {
                                                m_LabelNYMEXCRUDE.Visible = false;
                                                m_ButtonCRUDEValue.Visible = false;
                                                m_LabelCRUDENetChangeImage.Visible = false;
                                                m_ToolStripSepratorCRUDE.Visible = false;
                                                ProcessDeleteBCast(8, 0);
                                                m_ArrayListToolBarItems.Remove(8);
                                        }
                                        break;
                                // NIFTY BANK shares segment 4 with NIFTY 50 and is told apart only
                                // by the second argument 458.
                                case "NIFTY BANK":
                                        if (f_bStatus)
                                        {
                                                m_LabelBankNIFTY.Visible = true;
                                                m_ButtonBankNIFTYValue.Visible = true;
                                                m_LabelBANKNIFTYNetChangeImage.Visible = true;
                                                m_ToolStripSepratorBANKNIFTY.Visible = true;
                                                ProcessBCast(4, 458);
                                                // The list key here is 458, the second argument, not
                                                // the segment. NIFTY 50 (key 4) and NIFTY BANK (key
                                                // 458) can therefore both be listed, and removing
                                                // one leaves the other in place.
                                                if (false == m_ArrayListToolBarItems.Contains(458))
                                                        m_ArrayListToolBarItems.Add(458);
                                        }
                                        else
                                        {
                                                m_LabelBankNIFTY.Visible = false;
                                                m_ButtonBankNIFTYValue.Visible = false;
                                                m_LabelBANKNIFTYNetChangeImage.Visible = false;
                                                m_ToolStripSepratorBANKNIFTY.Visible = false;
                                                // Stops only the 4 and 458 pair, so a NIFTY 50
                                                // subscription made with 4 and 0 is not passed to
                                                // this call.
                                                ProcessDeleteBCast(4, 458);
                                                m_ArrayListToolBarItems.Remove(458);
                                        }
                                        break;
                                // 10Y G-SEC YIELD uses segment 24 with second argument 459, and
                                // like NIFTY BANK it stores the second argument, 459, as its list
                                // key.
                                case "10Y G-SEC YIELD":
                                        if (f_bStatus)
                                        {
                                                m_Label10YGSecYield.Visible = true;
                                                m_ButtonBank10YGSecYield.Visible = true;
                                                m_Label10YGSecYieldImage.Visible = true;
                                                m_ToolStripSeprator10YGSecYield.Visible = true;
                                                ProcessBCast(24, 459);
                                                // Guarded so 459 appears at most once.
                                                if (false == m_ArrayListToolBarItems.Contains(459))
                                                        m_ArrayListToolBarItems.Add(459);
                                        }
                                        else
                                        {
                                                m_Label10YGSecYield.Visible = false;
                                                m_ButtonBank10YGSecYield.Visible = false;
                                                m_Label10YGSecYieldImage.Visible = false;
                                                m_ToolStripSeprator10YGSecYield.Visible = false;
                                                ProcessDeleteBCast(24, 459);
                                                // Removes key 459 only; no other item uses it.
                                                m_ArrayListToolBarItems.Remove(459);
                                        }
                                        break;
                        }
                }
                /// <summary>
                /// LoadIndexToolBarContextMenu()
                /// </summary>
                private void LoadIndexToolBarContextMenu()
                {
                        //BSE
                        if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 1) ||
                                1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 5))
                        {
                                // LoadIndexToolBarContextMenu shows each index menu entry only
                                // when IsUserPrivilegesAllowed returns exactly 1 for its segment
                                // and second argument; SENSEX accepts either (3, 1) or (3, 5). A
                                // shown entry has its tick cleared, while a hidden entry keeps
                                // whatever Checked value it had before.
                                m_MenuItemSENSEX.Visible = true;
                                // Clearing the tick here does not hide toolbar controls or stop
                                // broadcasts; that happens only through ShowHideIndexToolBarItems.
                                m_MenuItemSENSEX.Checked = false;
                        }
                        else
                        {
                                // Hidden because neither SENSEX privilege pair returned 1.
                                m_MenuItemSENSEX.Visible = false;
                        }

                        //MCX
                        if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 1))
                        {
                                // MCXCOMDEX is gated by (2, 1) alone, matching the segment 2 that
                                // ShowHideIndexToolBarItems subscribes for it.
                                m_MenuItemMCXCOMDEX.Visible = true;
                                m_MenuItemMCXCOMDEX.Checked = false;
                        }
                        else
                        {
                                m_MenuItemMCXCOMDEX.Visible = false;
                        }
                        //MCXSX
                        if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 3))
                        {
                                // SX40 is gated by (34, 3), not by a second argument of 1 as most
                                // other entries are.
                                m_MenuItemMCXSX40.Visible = true;
                                m_MenuItemMCXSX40.Checked = false;
                        }
                        else
                        {
                                m_MenuItemMCXSX40.Visible = false;
                        }

                        //NSE
                        if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 1) ||
                                1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 7))
                        {
                                // One NSE check, (4, 1) or (4, 7), controls both NIFTY 50 and
                                // NIFTY BANK, in line with their shared segment 4.
                                m_MenuItemNIFTY.Visible = true;
                                m_MenuItemNIFTY.Checked = false;
                                // NIFTY BANK gets no separate privilege pair of its own, so it can
                                // never be shown without NIFTY 50.
                                m_MenuItemBANKNIFTY.Visible = true;
                                m_MenuItemBANKNIFTY.Checked = false;
                        }
                        else
                        {
                                // Both NSE entries are hidden together when neither pair returns
                                // 1.
                                m_MenuItemNIFTY.Visible = false;
                                m_MenuItemBANKNIFTY.Visible = false;
                        }

                        //CCIL
                        if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(17, 1))
                        {
                                // USDINRCOMP is gated by (17, 1), segment 17 being the one
                                // ShowIndexInfo writes to the USDINR button.
                                m_MenuItemUSDINRCOMP.Visible = true;
                                m_MenuItemUSDINRCOMP.Checked = false;
                        }
                        else
                        {
                                m_MenuItemUSDINRCOMP.Visible = false;
                        }

                        //NYMEX    
                        if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(5, 1))
                        {
                                // GOLD is gated by (5, 1) and crude by (8, 1) below, as two
                                // independent checks, so a user may see either without the other.
                                m_MenuItemCOMEXGOLD.Visible = true;
                                m_MenuItemCOMEXGOLD.Checked = false;
                        }
                        else
                        {
                                m_MenuItemCOMEXGOLD.Visible = false;
                        }
                        // Gate for the CRUDEOIL entry, whose segment 8 is the one ShowIndexInfo
                        // writes to m_ButtonCRUDEValue.
                        if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(8, 1))
                        {
                                m_MenuItemNYMEXCRUDE.Visible = true;
                                m_MenuItemNYMEXCRUDE.Checked = false;
                        }
                        else
                        {
                                m_MenuItemNYMEXCRUDE.Visible = false;
                        }

                        //FBIL                      
                        if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 1))
                        {
                                // The 10Y G-SEC yield entry is gated by (24, 1), segment 24 being
                                // the one ShowHideIndexToolBarItems subscribes for it.
                                m_MenuItem10YGSecYield.Visible = true;
                                m_MenuItem10YGSecYield.Checked = false;
                        }
                        else
                        {
                                m_MenuItem10YGSecYield.Visible = false;
                        }
                }
                #endregion
                        #region Public Methods             
                /// <summary>
                /// IndexBlackSkin recolours the index strip after a skin change. Caption labels
                /// turn White on Skin.BLACK and Black otherwise. Each value button keeps its
                /// meaning through colour pairs: Green swaps with GreenYellow, together with the
                /// matching up-arrow image, and Black swaps with White. Red values and their down
                /// arrow are left as they are. The pairs are exact inverses, so switching to BLACK
                /// and back restores the colours and images shown before.
                /// </summary>
                public void IndexBlackSkin(Skin l_objSkinColor)
                {
                        // Any Skin value other than BLACK takes the light branch below.
                        if (l_objSkinColor == Skin.BLACK)
                        {
                                // change the lable color to white when black skin
                                m_LabelBSE.ForeColor = System.Drawing.Color.White;
                                m_LabelMCX.ForeColor = System.Drawing.Color.White;
                                m_LabelMCXSX.ForeColor = System.Drawing.Color.White;
                                m_LabelNSE.ForeColor = System.Drawing.Color.White;
                                m_LabelUSDINR.ForeColor = System.Drawing.Color.White;
                                m_LabelBankNIFTY.ForeColor = System.Drawing.Color.White;
                                m_Label10YGSecYield.ForeColor = System.Drawing.Color.White;
                                m_LabelCOMEXGOLD.ForeColor = System.Drawing.Color.White;
                                m_LabelNYMEXCRUDE.ForeColor = System.Drawing.Color.White;

                                // BSE                        
                                if (m_ButtonGarnoTecValue.ForeColor == System.Drawing.Color.Green)
                                {
                                        // Colour equality is exact, so only a button set to
                                        // Color.Green, as ShowIndexInfo does on the light skin, is
                                        // converted. Its arrow image is swapped in the same step
                                        // so colour and arrow stay paired.
                                        m_ButtonGarnoTecValue.ForeColor = System.Drawing.Color.GreenYellow;
                                        m_LabelBSENetChangeImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1_Black;
                                }
                                //MCX
                                if (m_ButtonMCXIndexValue.ForeColor == System.Drawing.Color.Green)
                                {
                                        m_ButtonMCXIndexValue.ForeColor = System.Drawing.Color.GreenYellow;
                                        m_LabelMCXNetChangeImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1_Black;
                                }
                                //MCXSX
                                if (m_ButtonMCXSXIndexValue.ForeColor == System.Drawing.Color.Green)
                                {
                                        m_ButtonMCXSXIndexValue.ForeColor = System.Drawing.Color.GreenYellow;
                                        m_LabelMCXSXNetChangeImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1_Black;
                                }
                                //NSE
                                if (m_ButtonNSEIndexValue.ForeColor == System.Drawing.Color.Green)
                                {
                                        m_ButtonNSEIndexValue.ForeColor = System.Drawing.Color.GreenYellow;
                                        m_LabelNSENetChangeImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1_Black;
                                }
                                //CCIL
                                if (m_ButtonUSDINRValue.ForeColor == System.Drawing.Color.Green)
                                {
                                        m_ButtonUSDINRValue.ForeColor = System.Drawing.Color.GreenYellow;
                                        // The USDINR item was written by ShowIndexInfo in the same
                                        // Green or GreenYellow scheme, so it converts like the
                                        // others.
                                        m_LabelUSDINRNetChangeImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1_Black;
                                }
                                //Bank NIFTY FROM NSE
                                if (m_ButtonBankNIFTYValue.ForeColor == System.Drawing.Color.Green)
                                {
                                        m_ButtonBankNIFTYValue.ForeColor = System.Drawing.Color.GreenYellow;
                                        m_LabelBANKNIFTYNetChangeImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1_Black;
                                }
                                //Bank 10YRGSEC Yield FROM CCILFBIL
                                if (m_ButtonBank10YGSecYield.ForeColor == System.Drawing.Color.Green)
                                {
                                        m_ButtonBank10YGSecYield.ForeColor = System.Drawing.Color.GreenYellow;
                                        m_Label10YGSecYieldImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1_Black;
                                }
                                //NYMEX
                                if (m_ButtonCRUDEValue.ForeColor == System.Drawing.Color.Green)
                                {
                                        m_ButtonCRUDEValue.ForeColor = System.Drawing.Color.GreenYellow;
                                        m_LabelCRUDENetChangeImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1_Black;
                                }
                                //COMEX
                                if (m_ButtonGOLDValue.ForeColor == System.Drawing.Color.Green)
                                {
                                        m_ButtonGOLDValue.ForeColor = System.Drawing.Color.GreenYellow;
                                        m_LabelGOLDNetChangeImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1_Black;
                                }

                                //BSE
                                if (m_ButtonGarnoTecValue.ForeColor == System.Drawing.Color.Black)
                                {
                                        // This neutral pass runs after the up pass. Green and
                                        // Black are different values, so no button is changed by
                                        // both passes. A neutral button has no arrow image, so
                                        // only its colour changes.
                                        m_ButtonGarnoTecValue.ForeColor = System.Drawing.Color.White;
                                }
                                //MCX
                                if (m_ButtonMCXIndexValue.ForeColor == System.Drawing.Color.Black)
                                {
                                        m_ButtonMCXIndexValue.ForeColor = System.Drawing.Color.White;
                                }
                                //MCXSX
                                if (m_ButtonMCXSXIndexValue.ForeColor == System.Drawing.Color.Black)
                                {
                                        m_ButtonMCXSXIndexValue.ForeColor = System.Drawing.Color.White;
                                }
                                //NSE
                                if (m_ButtonNSEIndexValue.ForeColor == System.Drawing.Color.Black)
                                {
                                        m_ButtonNSEIndexValue.ForeColor = System.Drawing.Color.White;
                                }
                                //CCIL                            
                                if (m_ButtonUSDINRValue.ForeColor == System.Drawing.Color.Black)
                                {
                                        m_ButtonUSDINRValue.ForeColor = System.Drawing.Color.White;
                                }
                                //BANK NIFTY
                                if (m_ButtonBankNIFTYValue.ForeColor == System.Drawing.Color.Black)
                                {
                                        m_ButtonBankNIFTYValue.ForeColor = System.Drawing.Color.White;
                                }
                                //Bank 10YRGSEC Yield
                                if (m_ButtonBank10YGSecYield.ForeColor == System.Drawing.Color.Black)
                                {
                                        m_ButtonBank10YGSecYield.ForeColor = System.Drawing.Color.White;
                                }
                                //NYMEX
                                if (m_ButtonCRUDEValue.ForeColor == System.Drawing.Color.Black)
                                {
                                        m_ButtonCRUDEValue.ForeColor = System.Drawing.Color.White;
                                }
                                //COMEX
                                if (m_ButtonGOLDValue.ForeColor == System.Drawing.Color.Black)
                                {
                                        m_ButtonGOLDValue.ForeColor = System.Drawing.Color.White;
                                }
                        }
                        else
                        {
                                // change the lable color to black from skin colour black
                                m_LabelBSE.ForeColor = System.Drawing.Color.Black;
                                // Light branch: caption labels return to Black, undoing the White
                                // set on the dark skin.
                                m_LabelMCX.ForeColor = System.Drawing.Color.Black;
                                m_LabelMCXSX.ForeColor = System.Drawing.Color.Black;
                                m_LabelNSE.ForeColor = System.Drawing.Color.Black;
                                m_LabelUSDINR.ForeColor = System.Drawing.Color.Black;
                                m_LabelBankNIFTY.ForeColor = System.Drawing.Color.Black;
                                m_Label10YGSecYield.ForeColor = System.Drawing.Color.Black;
                                m_LabelCOMEXGOLD.ForeColor = System.Drawing.Color.Black;
                                m_LabelNYMEXCRUDE.ForeColor = System.Drawing.Color.Black;
                                // BSE                        
                                if (m_ButtonGarnoTecValue.ForeColor == System.Drawing.Color.GreenYellow)
                                {
                                        // Reverse of the dark branch: a GreenYellow value returns
                                        // to Green with the normal up arrow image.
                                        m_LabelBSENetChangeImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1;
                                        m_ButtonGarnoTecValue.ForeColor = System.Drawing.Color.Green;
                                }
                                //MCX
                                if (m_ButtonMCXIndexValue.ForeColor == System.Drawing.Color.GreenYellow)
                                {
                                        m_LabelMCXNetChangeImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1;
                                        m_ButtonMCXIndexValue.ForeColor = System.Drawing.Color.Green;
                                }
                                //MCXSX
                                if (m_ButtonMCXSXIndexValue.ForeColor == System.Drawing.Color.GreenYellow)
                                {
                                        m_LabelMCXSXNetChangeImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1;
                                        m_ButtonMCXSXIndexValue.ForeColor = System.Drawing.Color.Green;
                                }
                                //NSE
                                if (m_ButtonNSEIndexValue.ForeColor == System.Drawing.Color.GreenYellow)
                                {
                                        m_LabelNSENetChangeImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1;
                                        m_ButtonNSEIndexValue.ForeColor = System.Drawing.Color.Green;
                                }
                                //CCIL
                                if (m_ButtonUSDINRValue.ForeColor == System.Drawing.Color.GreenYellow)
                                {
                                        m_LabelUSDINRNetChangeImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1;
                                        m_ButtonUSDINRValue.ForeColor = System.Drawing.Color.Green;
                                }
                                //Bank NIFTY FROM NSE
                                if (m_ButtonBankNIFTYValue.ForeColor == System.Drawing.Color.GreenYellow)
                                {
                                        m_LabelBANKNIFTYNetChangeImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1;
                                        m_ButtonBankNIFTYValue.ForeColor = System.Drawing.Color.Green;
                                }
                                //Bank 10YRGSEC Yield FROM CCILFBIL
                                if (m_ButtonBank10YGSecYield.ForeColor == System.Drawing.Color.GreenYellow)
                                {
                                        m_Label10YGSecYieldImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1;
                                        m_ButtonBank10YGSecYield.ForeColor = System.Drawing.Color.Green;
                                }
                                //NYMEX
                                if (m_ButtonCRUDEValue.ForeColor == System.Drawing.Color.GreenYellow)
                                {
                                        m_LabelCRUDENetChangeImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1;
                                        m_ButtonCRUDEValue.ForeColor = System.Drawing.Color.Green;
                                }
                                //COMEX
                                if (m_ButtonGOLDValue.ForeColor == System.Drawing.Color.GreenYellow)
                                {
                                        m_LabelGOLDNetChangeImage.Image = (Image)BriroDor.Properties.Resources.Up_Arrow1;
                                        m_ButtonGOLDValue.ForeColor = System.Drawing.Color.Green;
                                }

                                //BSE
                                if (m_ButtonGarnoTecValue.ForeColor == System.Drawing.Color.White)
                                {
                                        // A White neutral value returns to Black, the neutral
                                        // colour ShowIndexInfo uses on a non-BLACK skin.
                                        m_ButtonGarnoTecValue.ForeColor = System.Drawing.Color.Black;
                                }
                                //MCX
                                if (m_ButtonMCXIndexValue.ForeColor == System.Drawing.Color.White)
                                {
                                        m_ButtonMCXIndexValue.ForeColor = System.Drawing.Color.Black;
                                }
                                //MCXSX
                                if (m_ButtonMCXSXIndexValue.ForeColor == System.Drawing.Color.White)
                                {
                                        m_ButtonMCXSXIndexValue.ForeColor = System.Drawing.Color.Black;
                                }
                                //NSE
                                if (m_ButtonNSEIndexValue.ForeColor == System.Drawing.Color.White)
                                {
                                        m_ButtonNSEIndexValue.ForeColor = System.Drawing.Color.Black;
                                }
                                //CCIL                            
                                if (m_ButtonUSDINRValue.ForeColor == System.Drawing.Color.White)
                                {
                                        m_ButtonUSDINRValue.ForeColor = System.Drawing.Color.Black;
                                }
                                //BANK NIFTY
                                if (m_ButtonBankNIFTYValue.ForeColor == System.Drawing.Color.White)
                                {
                                        m_ButtonBankNIFTYValue.ForeColor = System.Drawing.Color.Black;
                                }
                                //Bank 10YRGSEC Yield
                                if (m_ButtonBank10YGSecYield.ForeColor == System.Drawing.Color.White)
                                {
                                        m_ButtonBank10YGSecYield.ForeColor = System.Drawing.Color.Black;
                                }
                                //NYMEX
                                if (m_ButtonCRUDEValue.ForeColor == System.Drawing.Color.White)
                                {
                                        m_ButtonCRUDEValue.ForeColor = System.Drawing.Color.Black;
                                }
                                //COMEX
                                if (m_ButtonGOLDValue.ForeColor == System.Drawing.Color.White)
                                {
                                        m_ButtonGOLDValue.ForeColor = System.Drawing.Color.Black;
                                }
                        }
                }
                /// <summary>
                /// GET END SCRIPT COUNT
                /// </summary>
                public int GetEndScripCount(TickerPlant_UI.CfrmMarketWatch f_objMarketWatch)
                {
                        // Fills a new list with the market watch window's keys through
                        // GetKeyCollection. It counts the keys for which
                        // m_objControlBCastMonitor.IsLastInstances returns exactly 1; any other
                        // return value is not counted. An empty window gives 0.
                        ArrayList l_objArrayList = new ArrayList();
                        f_objMarketWatch.GetKeyCollection(l_objArrayList);
                        int l_nCount = 0;
                        // foreach casts each entry to string, so an entry of any other type would
                        // throw InvalidCastException out of this method, which has no try block.
                        foreach (string l_strKey in l_objArrayList)
                        {
                                // Each key is checked on its own; if the window lists the same key
                                // twice and the monitor answers 1, it is counted twice.
                                if (1 == m_objControlBCastMonitor.IsLastInstances(l_strKey))
                                {
                                        l_nCount++;
                                }
                        }
                        // The count lies between 0 and the number of keys returned by
                        // GetKeyCollection.
                        return l_nCount;
                }
                /// <summary>
                /// GET END SCRIPT COUNT
                /// </summary>
                public int GetEndScripCount(TickerPlant_UI.CfrmArbitrageWatch f_objArbitrageWatch)
                {
                        // Same count for an arbitrage watch window, taken from its own
                        // GetKeyCollection; the logic matches the market watch overload line for
                        // line.
                        ArrayList l_objArrayList = new ArrayList();
                        f_objArbitrageWatch.GetKeyCollection(l_objArrayList);
                        int l_nCount = 0;
                        foreach (string l_strKey in l_objArrayList)
                        {
                                // Only a return of exactly 1 counts, as in the market watch
                                // overload.
                                if (1 == m_objControlBCastMonitor.IsLastInstances(l_strKey))
                                {
                                        l_nCount++;
                                }
                        }
                        // Returns 0 when the window has no keys or when no key gets a reply of 1
                        // from the monitor.
                        return l_nCount;
                }
                #endregion
        }
}
