/*
 * Keeps a market depth window's open interest figures, its teardown and its window behaviour in
 * step. UpdateMarketDepthOpenInterest writes the open interest, its net change from the previous
 * value and the percentage change, and colours them with the up- or down-tick colours from the
 * visual settings. DeInitializeMarketDepth and SendDeleteRequestwithoutClear raise
 * BcastDeleteRequestevent with the previous key and then call Clear, which blanks the labels and
 * empties the depth lists and hashes. WndProc tracks minimize and maximize through m_bMinimize and
 * m_bMaximize and saves the restore size and location; the LocationChanged and SizeChanged
 * handlers also refresh these while neither flag is set. SizeChanged splits the bid and ask panel
 * widths evenly across the list columns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Common;
using System.Resources;
using FennoRel;
using TickerPlant_Global;
using TickerPlant_UI;
namespace TickerPlant_UI
{
    public partial class CFrmMarketDepth : Form, IGeneralUIWindow
    {
        /// <summary>
        /// Returns 0 on every path, so the short result carries no status. A zero open interest
        /// leaves every label untouched. A zero previous value shows only the open interest, so the
        /// percentage never divides by zero. Example: open interest 1200 and previous 1000 give a
        /// net change of 200 and a percentage of 200 / 1000 * 100 = 20.00.
        /// </summary>
        private short UpdateMarketDepthOpenInterest(long f_nOpenInterest, int f_nPrevOI)
        {
            if (f_nOpenInterest != 0)
            {

                m_LabelTrendOrOIVal.Text = f_nOpenInterest.ToString();

                if (f_nPrevOI != 0)
                {
                    long l_nNetChangeInOI = 0;
                    l_nNetChangeInOI = f_nOpenInterest - f_nPrevOI;
                    // An unchanged open interest leaves the net change and percentage labels, and
                    // their colours, as the last update set them.
                    if (l_nNetChangeInOI != 0)
                    {
                        m_LabelDPROrNetChgOIVal.Text = l_nNetChangeInOI.ToString();
                        long l_DecNetChangeInOI = 0;
                        l_DecNetChangeInOI = f_nOpenInterest - f_nPrevOI;
                        if (l_nNetChangeInOI != 0)
                        {
                            if (l_nNetChangeInOI != l_DecNetChangeInOI)
                            {
                                m_LabelDPROrNetChgOIVal.Text = l_nNetChangeInOI.ToString("0.00");
                            }
                           // Multiplying by 1.0 turns the long into a double before the division.
                           // A change of 3 on 7 therefore gives 42.86 rather than an
                           // integer-truncated 0.
                           double l_dpernetchange = Math.Round((double)(l_nNetChangeInOI * 1.0 / f_nPrevOI * 100), 2);
                           

                            m_LabelWAPOrPerChgInOIVal.Text = l_dpernetchange.ToString("0.00");

                            double l_dLongComapricChg = Math.Round((double)(l_DecNetChangeInOI * 1.0 / f_nPrevOI * 100), 2);
                            
                            if (l_dpernetchange != 0 && l_dpernetchange != l_dLongComapricChg)
                            {
                                m_LabelWAPOrPerChgInOIVal.Text = l_dpernetchange.ToString("0.00");                            
                            }


                            // Colour follows the sign of the change. When both the net change and
                            // the percentage are above zero, the labels use the up-tick colour.
                            // When both are below zero, they use the down-tick colour. Anything
                            // else is black.
                            if (l_nNetChangeInOI > 0 && l_dpernetchange > 0)
                            {
                                // A setting that is both empty and has an ARGB of 0 counts as
                                // unset, so the labels fall back to black instead of taking a
                                // colour with zero alpha.
                                if ((m_stMarketDepthVisualSetting.m_objUpTick.IsEmpty) && (0 == m_stMarketDepthVisualSetting.m_objUpTick.ToArgb()))
                                {
                                    m_LabelDPROrNetChgOIVal.ForeColor = Color.Black;
                                    m_LabelWAPOrPerChgInOIVal.ForeColor = Color.Black;
                                }
                                else
                                {
                                    m_LabelDPROrNetChgOIVal.ForeColor = m_stMarketDepthVisualSetting.m_objUpTick;
                                    m_LabelWAPOrPerChgInOIVal.ForeColor = m_stMarketDepthVisualSetting.m_objUpTick;
                                }
                            }
                            else if (l_nNetChangeInOI < 0 && l_dpernetchange < 0)
                            {
                                // The same unset test as the up-tick branch applies to the
                                // down-tick colour.
                                if ((m_stMarketDepthVisualSetting.m_objDownTick.IsEmpty) && (0 == m_stMarketDepthVisualSetting.m_objDownTick.ToArgb()))
                                {
                                    m_LabelDPROrNetChgOIVal.ForeColor = System.Drawing.Color.Black;
                                    m_LabelWAPOrPerChgInOIVal.ForeColor = Color.Black;
                                }
                                else
                                {
                                    m_LabelDPROrNetChgOIVal.ForeColor = m_stMarketDepthVisualSetting.m_objDownTick;
                                    m_LabelWAPOrPerChgInOIVal.ForeColor = m_stMarketDepthVisualSetting.m_objDownTick;
                                }
                            }
                            else
                            {
                                m_LabelDPROrNetChgOIVal.ForeColor = Color.Black;
                                m_LabelWAPOrPerChgInOIVal.ForeColor = Color.Black;
                            }
                        }
                    }

                }

                
            }
            return 0;
        }

        /// <summary>
        /// Always sends the previous key, even an empty one, with no user-change check. The key
        /// goes into a one-element array raised through BcastDeleteRequestevent with code 3.
        /// m_strPrevKeyInfo is blanked before the event is raised.
        /// </summary>
        public void DeInitializeMarketDepth()
        {
            int l_nArraySize = 1;
            string[] l_strArray = new string[l_nArraySize];           
            l_strArray[0] = m_strPrevKeyInfo.ToString();
            m_strPrevKeyInfo = "";
            // With no handler attached the event is skipped, but the current key and the display
            // are still cleared below.
            if (BcastDeleteRequestevent != null)
            {
                BcastDeleteRequestevent(l_strArray, 3);
            }
            m_strKeyInfo = "";
            Clear();
        }


        /// <summary>
        /// Runs the same teardown as DeInitializeMarketDepth, but only when there is a previous key
        /// and isUserInitiateChange is true. Otherwise nothing is sent and nothing is cleared. When
        /// it does run, it still ends with Clear, so the display is reset here too.
        /// </summary>
        public void SendDeleteRequestwithoutClear()
        {
            if (m_strPrevKeyInfo != "" && isUserInitiateChange == true)
            {
                int l_nArraySize = 1;
                string[] l_strArray = new string[l_nArraySize];
                l_strArray[0] = m_strPrevKeyInfo.ToString();
                m_strPrevKeyInfo = "";          
                if (BcastDeleteRequestevent != null)
                {
                    BcastDeleteRequestevent(l_strArray, 3);
                }
                m_strKeyInfo = "";
                Clear();
            }
        }

        /// <summary>
        /// Resets the window to an empty depth view. The title and Tag go back to the window name,
        /// the price and statistic labels and trend images are blanked, and the virtual-mode hashes
        /// and list sizes are emptied. The data holder is then replaced.
        /// </summary>
        private void Clear()
        {
            // The caption is only set while the title bar is visible. Tag always keeps the name,
            // so m_MenuItemTitleBar_CheckedChanged can put the caption back later.
            if (m_bIsTitleBarVisible)
            {
                this.Text = "Market Depth";
            }
            this.Tag = "Market Depth";
            // The bid and ask lists are virtual (their rows come from the depth hashes); Mono refuses to clear a
            // virtual list's items, and closing the window threw.
            if (!m_ListViewAsk.VirtualMode)
                m_ListViewAsk.Items.Clear();
            if (!m_ListViewBid.VirtualMode)
                m_ListViewBid.Items.Clear();
            // The single list views are cleared without the VirtualMode check used for the two
            // lists above.
            m_SingleListViewAsk.Items.Clear();
            m_SingleListViewBid.Items.Clear();
            m_LabelClosePrice.Text = "";
            m_LabelDPROrNetChgOIVal.Text = "";
            m_LabelHighPrice.Text = "";
            m_LabelLowPrice.Text = "";
            m_LabelLTPPrice.Text = "";
            m_LabelNetChange.Text = "";
            m_LabelNoOfTrades.Text = "";
            m_LabelOpenPrice.Text = "";
            m_LabelPercentageChange.Text = "";
            m_LabelTAQ.Text = "";
            m_LabelTBQ.Text = "";
            m_LabelTradedValueOrLTY.Text = "";
            m_LabelTrendOrOIVal.Text = "";
            m_LabelVolumeValue.Text = "";
            m_LabelWAPOrPerChgInOIVal.Text = "";
            m_LabelTrendOrOIVal.Text = "";
            m_LabelATPOrWARVal.Text = "";
            m_LabelVolumeValue.Text = "";
            m_LabelLTAValue.Text = "";
            m_LabelLTAValue.Text = "";
            m_LabelATPOrWARVal.Text = "";
            m_Label52WeekLowValue.Text = "";
            m_Label52WHValue.Text = "";
            m_LabelLifeTimeHighValue.Text = "";
            m_LabelLifeTimeLowValue.Text = "";
            m_LabelNetChangeImage.Image = null;
            m_LabelPercentageChangeImage.Image = null;
            m_LabelWAYValue.Text = "";
            // The hashes are emptied and VirtualListSize is dropped to 0 together, and then both
            // lists are invalidated. A repaint therefore asks for no rows from the emptied hashes.
            m_objMarketDepthBidHashforVirtualMode.Clear();
            m_objMarketDepthAskHashforVirtualMode.Clear();
            m_ListViewBid.VirtualListSize = 0;
            m_ListViewAsk.VirtualListSize = 0;        
            m_ListViewBid.Invalidate();
            m_ListViewAsk.Invalidate();
            m_nContractTypeInfo = 0;     
            
            

            // A fresh CMarketDepthDataInfo replaces the old one, so data for the next symbol
            // starts without values carried over from the last.
            m_objMarketDepthDataInfo = new CMarketDepthDataInfo();
        }
        
        /// <summary>
        /// On close, the menu-item handler receives false and the unfloat handler receives this
        /// form. Each is raised only when something is subscribed.
        /// </summary>
        private void CFrmMarketDepth_FormClosed(object sender, FormClosedEventArgs e)
        {          
            if (m_eventProcessMenutItemWindow != null)
            {
                m_eventProcessMenutItemWindow(false);
            }

            if (m_eventUnFloatWindow != null)
            {
                m_eventUnFloatWindow(this);
            }
        }

        /// <summary>
        /// Size is saved first and set again last, so the form keeps its dimensions while the
        /// caption and control box are hidden or shown.
        /// </summary>
        private void m_MenuItemTitleBar_CheckedChanged(object sender, EventArgs e)
        {
            m_objWindowTitleSize = Size;
            if (!m_MenuItemTitleBar.Checked)
            {
                Text = "";
                ControlBox = false;
                IsTitleBarVisible = false;
            }
            else
            {
                ControlBox = true;
                // The caption comes back from Tag, which Clear keeps holding the window name even
                // while the title is hidden.
                Text = Convert.ToString(Tag);
                IsTitleBarVisible = true;
            }
            Size = m_objWindowTitleSize;
        }

        #region WndProc or Message Process

        /// <summary>
        /// Escape closes the window and returns at once. Ctrl+F3 flips the check state of the
        /// header menu item. Other keys are ignored.
        /// </summary>
        private void CFrmMarketDepth_KeyDown(object sender, KeyEventArgs e)
        {
            int l_nKeyCode = Convert.ToInt32(e.KeyCode);
            if (e.KeyCode == Keys.Escape)
            {
                Close();
                return;
            }
            switch (l_nKeyCode)
            {
                case (int)System.Windows.Forms.Keys.F3:
                    if (e.Control)
                    {
                        m_MenuItemHeader.Checked = !m_MenuItemHeader.Checked;
                    }
                    break;
            }
       
        }

        /// <summary>
        /// As an MDI child, system commands drive m_bMinimize, m_bMaximize and the saved restore
        /// bounds, and caption hover messages show or remove a tooltip for a minimized window. As a
        /// top-level window, it only hides the symbol search list for the listed commands. Each
        /// return inside the switches skips base.WndProc, so Windows never carries out that
        /// command.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_SIZE = 0x0005;
            const int WM_CLOSE = 0x0010;
            const int WM_NCMOUSEMOVE = 0x00A0;
            const int WM_SYSCOMMAND = 0x0112;
            const int WM_NCMOUSELEAVE = 0x02A2;
            const int HTCAPTION = 2;
            const int SIZE_RESTORED = 0;
            // The SC_SIZE + 1 to + 8 and _CAPTION values are variants of the size, move, maximize
            // and restore commands in the low four bits that Windows sets on WM_SYSCOMMAND. The
            // switches list each variant the form reacts to.
            const int SC_SIZE = 0xF000;
            const int SC_MOVE_CAPTION = 0xF012;
            const int SC_MINIMIZE = 0xF020;
            const int SC_MAXIMIZE = 0xF030;
            const int SC_MAXIMIZE_CAPTION = 0xF032;
            const int SC_RESTORE = 0xF120;
            const int SC_RESTORE_CAPTION = 0xF122;

            if (IsMdiChild == true)
            {
                if (m.Msg == WM_SYSCOMMAND)
                {
                    // Every system command on a child first stops the shared tool timer from
                    // CCommonFunctions.
                    TickerPlant_Common.CCommonFunctions.m_tool.stopToolTimer();
                    int l_nSyscomMenuCommand = (int)m.WParam;

                    switch (l_nSyscomMenuCommand)
                    {
                        case SC_SIZE + 1:
                        case SC_SIZE + 2:
                        case SC_SIZE + 3:
                        case SC_SIZE + 4:
                        case SC_SIZE + 5:
                        case SC_SIZE + 6:
                        case SC_SIZE + 7:
                        case SC_SIZE + 8:
                        case SC_MOVE_CAPTION:
                            // While the custom maximize flag is set, a move or size drag is
                            // swallowed by returning before base.WndProc, and only the search list
                            // is hidden.
                            if (m_bMaximize == true)
                            {
                                m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Visible = false;
                                return;
                            }
                            // Bounds are saved before a drag only when the window is not
                            // minimized, so a later restore returns to the last normal position.
                            if (m_bMinimize == false)
                            {
                                m_objRestoreSize = this.Size;
                                m_objLocation = this.Location;
                            }
                            m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Visible = false;
                            break;
                     
                        // Minimizing clears the maximize flag and still passes on to base.WndProc,
                        // so a later restore starts from the saved bounds.
                        case SC_MINIMIZE:

                            if (m_bMinimize == false)
                            {
                                m_bMinimize = true;
                            }
                            m_bMaximize = false;

                            m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Visible = false;

                            break;

                        // Maximize never reaches base.WndProc. The first press sets the flag,
                        // clears minimize and raises MaximizeWindowEvent with this form. A press
                        // while the flag is set applies the saved size and location, clears the
                        // flag and brings the window to the front.
                        case SC_MAXIMIZE:
                            if (m_bMaximize == false)
                            {
                                if (m_bMinimize == true)
                                {
                                    m_bMinimize = false;
                                }
                                m_bMaximize = true;
                                if (MaximizeWindowEvent != null)
                                {
                                    MaximizeWindowEvent(this);
                                }
                            }
                            else
                            {
                                Size = m_objRestoreSize;
                                Location = m_objLocation;
                                m_bMaximize = false;
                                
                                this.BringToFront();
                            }

                            m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Visible = false;

                            return;

                        // The caption variant toggles the same way. Its restore branch also clears
                        // m_bMinimize but does not bring the window to the front.
                        case SC_MAXIMIZE_CAPTION:

                            if (m_bMaximize == false)
                            {
                                if (m_bMinimize == true)
                                {
                                    m_bMinimize = false;
                                }
                                m_bMaximize = true;
                                if (MaximizeWindowEvent != null)
                                {
                                    MaximizeWindowEvent(this);
                                }
                            }
                            else
                            {
                                if (m_bMinimize == true)
                                {
                                    m_bMinimize = false;
                                }
                                Size = m_objRestoreSize;
                                Location = m_objLocation;
                                m_bMaximize = false;
                            }

                            m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Visible = false;


                            return;

                        // Restore is dropped entirely while the maximize flag is set. Otherwise it
                        // clears the minimize flag, applies the saved bounds and lets base.WndProc
                        // finish the restore.
                        case SC_RESTORE_CAPTION:
                        case SC_RESTORE:
                            if (m_bMaximize == true)
                            {
                                return;
                            }
                            m_bMinimize = false;
                            Size = m_objRestoreSize;
                            Location = m_objLocation;
                            break;

                      
                      
                        default:
                            {

                                break;
                            }
                    }
                }
                else
                    if (m.Msg == WM_NCMOUSEMOVE)
                    {
                        // When the caption of a minimized child is hovered and the shared tooltip
                        // is inactive, an ExToolTip (made anew once disposed) shows the window text for 3000 ms. It is
                        // started asynchronously through BeginInvoke so the message loop is not
                        // held up.
                        if (m.WParam == new IntPtr(HTCAPTION))
                        {
                            if (this.WindowState == FormWindowState.Minimized && ((ToolTip)TickerPlant_Common.CCommonFunctions.m_tool).Active == false)
                            {
                                if (m_tip == null)
                                    m_tip = new ExToolTip();
                                TickerPlant_Common.CCommonFunctions.m_Tooltiphandler.BeginInvoke(this.Text, 3000, this.MdiParent, m_tip, null, null);

                            }
                        }
                    }

                    else
                        if (m.Msg == WM_NCMOUSELEAVE)
                        {
                            // Leaving the caption of a minimized child removes the tooltip. m_tip
                            // is deactivated, disposed and set to null so the next hover builds a
                            // new one, and the shared tooltip is emptied and switched off.
                            if (this.WindowState == FormWindowState.Minimized && ((ToolTip)TickerPlant_Common.CCommonFunctions.m_tool).Active == true && m_tip != null)
                            {
                                m_tip.Active = false;
                                ((ToolTip)TickerPlant_Common.CCommonFunctions.m_tool).RemoveAll();
                                ((ToolTip)TickerPlant_Common.CCommonFunctions.m_tool).Active = false;
                                m_tip.Dispose();
                                m_tip = null;
                            }
                        }
                        else
                            if (m.Msg == WM_SIZE)
                            {
                                // A SIZE_RESTORED resize switches off the shared tooltip if it is
                                // still active. WM_CLOSE below switches it off unconditionally.
                                if (m.WParam == new IntPtr(SIZE_RESTORED) && ((ToolTip)TickerPlant_Common.CCommonFunctions.m_tool).Active == true)
                                {

                                    ((ToolTip)TickerPlant_Common.CCommonFunctions.m_tool).Active = false;
                                }
                            }
                            else
                                if (m.Msg == WM_CLOSE)
                                {
                                    ((ToolTip)TickerPlant_Common.CCommonFunctions.m_tool).Active = false;
                                }
            }
            else
            {
                // Outside an MDI parent no command is intercepted. The search list is hidden for
                // the listed commands, and the message always reaches base.WndProc.
                if (m.Msg == WM_SYSCOMMAND)
                {
                    int l_nSyscomMenuCommand = (int)m.WParam;

                    switch (l_nSyscomMenuCommand)
                    {
                        case SC_SIZE + 1:
                        case SC_SIZE + 2:
                        case SC_SIZE + 3:
                        case SC_SIZE + 4:
                        case SC_SIZE + 5:
                        case SC_SIZE + 6:
                        case SC_SIZE + 7:
                        case SC_SIZE + 8:
                        case SC_MOVE_CAPTION:
                        case SC_MINIMIZE:
                        case SC_MAXIMIZE:
                        case SC_RESTORE_CAPTION:
                            m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Visible = false;
                            break;

                    }

                }


            }
            base.WndProc(ref m);
        }

        #endregion


        /// <summary>
        /// Each activation raises OnUIPictureChangeEvent with this form.
        /// </summary>
        private void CFrmMarketDepth_Activated(object sender, EventArgs e)
        {
            OnUIPictureChangeEvent(this);

        }

        /// <summary>
        /// Sets m_bRevertBackOperation whatever the way. For way 1 it puts back the height, width
        /// and location stored in m_nPreHeightOfWindow, m_nPreWidthOfWindow and
        /// m_objPreLocationOfWindow, and returns 0. Any other way returns -1 and leaves the bounds
        /// alone. f_nExceedingLimit is neither read nor written.
        /// </summary>
        public short RevertBackWindowOperation(ref int f_nExceedingLimit, short f_nUIChangeWays)
        {
            m_bRevertBackOperation = true;
            if (f_nUIChangeWays == 1)
            {
                Height = m_nPreHeightOfWindow;
                Width = m_nPreWidthOfWindow;
                this.Location = m_objPreLocationOfWindow;
                return 0;
            }

            return -1;
        }

        /// <summary>
        /// Restore bounds follow the window only while neither flag is set. Moves made while
        /// maximized or minimized therefore do not overwrite them.
        /// </summary>
        private void CFrmMarketDepth_LocationChanged(object sender, EventArgs e)
        {
            if (m_bMaximize == false && m_bMinimize == false)
            {
                m_objRestoreSize = this.Size;
                m_objLocation = Location;
            }

          
        }

        private void CFrmMarketDepth_SizeChanged(object sender, EventArgs e)
        {
            if (m_bMaximize == false && m_bMinimize == false)
            {
                m_objRestoreSize = this.Size;
                m_objLocation = Location;
            }
            // Column widths are only laid out once a segment id is set. Segments 5 and 8 use three
            // equal columns when orders are shown, and two otherwise. Every other segment uses
            // two. Example: a 300-pixel bid panel gives three columns of 100 or two of 150. A
            // 301-pixel panel still gives 100 each, because integer division leaves the odd pixel
            // unused.
            if (m_nSegmentId != 0)
            {
                if (m_nSegmentId == 5
                    || m_nSegmentId == 8)
                {
                    if (IsShowOrder)
                    {
                        // The three-column path needs more than two columns so that indexes 0 to 2
                        // exist.
                        if (m_ListViewBid.Columns.Count > 2)
                        {
                            m_ListViewBid.Columns[0].Width = m_PanelBid.Width / 3;
                            m_ListViewBid.Columns[1].Width = m_PanelBid.Width / 3;
                            m_ListViewBid.Columns[2].Width = m_PanelBid.Width / 3;
                        }

                        if (m_ListViewAsk.Columns.Count > 2)
                        {
                            m_ListViewAsk.Columns[0].Width = m_PanelASK.Width / 3;
                            m_ListViewAsk.Columns[1].Width = m_PanelASK.Width / 3;
                            m_ListViewAsk.Columns[2].Width = m_PanelASK.Width / 3;

                        }
                        if (m_SingleListViewBid.Columns.Count > 2)
                        {
                            m_SingleListViewBid.Columns[0].Width = m_PanelBid.Width / 3;
                            m_SingleListViewBid.Columns[1].Width = m_PanelBid.Width / 3;
                            m_SingleListViewBid.Columns[2].Width = m_PanelBid.Width / 3;
                        }

                        if (m_SingleListViewAsk.Columns.Count > 2)
                        {

                            m_SingleListViewAsk.Columns[0].Width = m_PanelASK.Width / 3;
                            m_SingleListViewAsk.Columns[1].Width = m_PanelASK.Width / 3;
                            m_SingleListViewAsk.Columns[2].Width = m_PanelASK.Width / 3;

                        }
                    }
                    else
                    {
                        if (m_ListViewBid.Columns.Count != 0)
                        {
                            m_ListViewBid.Columns[0].Width = m_PanelBid.Width / 2;
                            m_ListViewBid.Columns[1].Width = m_PanelBid.Width / 2;
                        }

                        if (m_ListViewAsk.Columns.Count != 0)
                        {
                            m_ListViewAsk.Columns[0].Width = m_PanelASK.Width / 2;
                            m_ListViewAsk.Columns[1].Width = m_PanelASK.Width / 2;

                        }
                        if (m_SingleListViewBid.Columns.Count != 0)
                        {
                            m_SingleListViewBid.Columns[0].Width = m_PanelBid.Width / 2;
                            m_SingleListViewBid.Columns[1].Width = m_PanelBid.Width / 2;
                        }

                        if (m_SingleListViewAsk.Columns.Count != 0)
                        {

                            m_SingleListViewAsk.Columns[0].Width = m_PanelASK.Width / 2;
                            m_SingleListViewAsk.Columns[1].Width = m_PanelASK.Width / 2;

                        }
                    }
                }
                else
                {
                    if (m_ListViewBid.Columns.Count > 0)
                    {
                        m_ListViewBid.Columns[0].Width = m_PanelBid.Width / 2;
                        m_ListViewBid.Columns[1].Width = m_PanelBid.Width / 2;
                    }

                    if (m_ListViewAsk.Columns.Count > 0)
                    {
                        m_ListViewAsk.Columns[0].Width = m_PanelASK.Width / 2;
                        m_ListViewAsk.Columns[1].Width = m_PanelASK.Width / 2;

                    }
                    if (m_SingleListViewBid.Columns.Count > 0)
                    {
                        m_SingleListViewBid.Columns[0].Width = m_PanelBid.Width / 2;
                        m_SingleListViewBid.Columns[1].Width = m_PanelBid.Width / 2;
                    }

                    if (m_SingleListViewAsk.Columns.Count > 0)
                    {

                        m_SingleListViewAsk.Columns[0].Width = m_PanelASK.Width / 2;
                        m_SingleListViewAsk.Columns[1].Width = m_PanelASK.Width / 2;

                    }
                }
            }
        }

        /// <summary>
        /// A move reruns both handlers, so the saved restore bounds and the column widths are
        /// refreshed together.
        /// </summary>
        private void CFrmMarketDepth_Move(object sender, EventArgs e)
        {
            CFrmMarketDepth_SizeChanged(sender, e);
            CFrmMarketDepth_LocationChanged(sender, e);

        }

        /// <summary>
        /// Before the menu opens, the size is saved to m_objWindowTitleSize. The link item reads
        /// Unlink when this window is linked and Link when it is not.
        /// </summary>
        private void m_ContextMenuStripMarketDepth_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            m_objWindowTitleSize = Size;
            if (IsLinkMktDepth == true)
            {
                m_ToolStripMenuItemLinkUnlink.Text = "Unlink";
            }
            else if (IsLinkMktDepth == false)
            {
                m_ToolStripMenuItemLinkUnlink.Text = "Link";
            }
        }
    }
}
