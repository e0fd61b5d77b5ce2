/*
 * Sets up a market depth window when it loads and builds the bid and ask list view columns for the
 * window's market segment. The Load handler works out the restore size and location, and reads the
 * segment id from the first '|' field of KeyInfo. It passes that id to AddColumnsInListView and
 * only then stores it in m_nSegmentId, because the column builder skips any id equal to the stored
 * one. On a fresh open, as opposed to a workspace load, it copies the global depth preferences
 * from CUIFunctions, resizes the form for the chosen depth level count and shows or hides the
 * single bid/ask lists. AddColumnsInListView clears all four list views and refills them with
 * zero-width, text-less headers whose layout depends on the segment.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmMarketDepth : Form, IGeneralUIWindow
    {
        #region Fields
        // Segment ids of the depth window's key checks: BSE cash, NSE cash and MCX futures are the feed's 3, 4 and 2
        // (CCommonConstants.TerminalMessageSegment); the others no file numbers and get ids from 201 up, one each.
        private enum eSegmentID { BSECM = 3, NSECM = 4, EUREX = 201, MCOC = 202, MCXFUT = 2, MCXINX = 204, MCXSXINX = 205, NCDEXRF = 206, NCDFX = 207, NEWBSECD = 208, NEWBSEFO = 209, NMCEINX = 210, NMCERF = 211, NMCETIK = 212, NSEFUT = 213, NSEINX = 214, NSEIRF = 215, NSEIRX = 216, NSENORF = 217, NSENORX = 218, NSENRF = 219, NYMEXOP = 220 }
        #endregion

        /// <summary>
        /// Plain get/set pairs over backing fields, with no checks and no change events. Load later
        /// overwrites m_objRestoreSize and m_objDockSize on every run, and m_objLocation unless the
        /// form starts minimized, so values set before the form loads can be replaced.
        /// </summary>
        public Point m_bDockLocation
        {
            get { return m_objDockLocation; }
            set { m_objDockLocation = value; }
        }

        public Size m_bDockSize
        {
            get { return m_objDockSize; }
            set { m_objDockSize = value; }
        }

        public Point m_bLocation
        {
            get { return m_objLocation; }
            set { m_objLocation = value; }
        }

        public Size m_bRestoreSize
        {
            get { return m_objRestoreSize; }
            set { m_objRestoreSize = value; }
        }

        /// <summary>
        /// Read once in Load to pick the link button image and tooltip, and to decide whether
        /// m_eventLinked is raised; changing it afterwards does not redraw the button.
        /// </summary>
        public bool IsLinkMktDepth
        {
            get { return m_bIsLinkMktDepth; }
            set { m_bIsLinkMktDepth = value; }
        }

        /// <summary>
        /// On a fresh open Load replaces this with CUIFunctions.MarketDepthLevels; only the values
        /// 5, 10 and 20 change the form height there.
        /// </summary>
        public int MarketDepthLevels
        {
            get { return m_nMarketDepthLevels; }
            set { m_nMarketDepthLevels = value; }
        }

        /// <summary>
        /// Read inside AddColumnsInListView for the two NSE segments only, so a change here shows
        /// up only when the columns are rebuilt for a segment id that differs from m_nSegmentId.
        /// </summary>
        public bool IsShowOrder
        {
            get { return m_bIsShowOrder; }
            set { m_bIsShowOrder = value; }
        }

        public bool IsMarketDepthPrecision
        {
            get { return m_bIsMarketDepthPrecision; }
            set { m_bIsMarketDepthPrecision = value; }
        }

        /// <summary>
        /// Drives the Bid/Ask label menu check and whether m_SingleListViewBid and
        /// m_SingleListViewAsk are visible, but only when Load runs without a workspace.
        /// </summary>
        public bool IsMarketDepthHighlightBidAsk
        {
            get { return m_bIsMarketDepthHighlightBidAsk; }
            set { m_bIsMarketDepthHighlightBidAsk = value; }
        }

        /// <summary>
        /// AddColumnsInListView sets this back to 0 on every call, including calls that return
        /// early for an unchanged segment.
        /// </summary>
        public int PrevOI
        {
            get { return m_nPrevOI; }
            set { m_nPrevOI = value; }
        }

        public tagMarketDepthVisualSetting MarketDepthVisualSettingStructure
        {
            get { return m_stMarketDepthVisualSetting; }
            set { m_stMarketDepthVisualSetting = value; }
        }

        /// <summary>
        /// Runs once when the form loads. It must finish the size, location and column work before
        /// the final Show call so the window appears already laid out.
        /// </summary>
        private void CFrmMarketDepth_Load(object sender, EventArgs e)
        {
            // Keeps the size the form has before any level-based resize below.
            m_objWindowTitleSize = this.Size;

            // A minimized window has no useful size of its own, so the restore size is derived
            // from the MDI client area instead and m_objLocation is left as it was.
            if (this.WindowState == FormWindowState.Minimized)
            {
                //small size
                int nWidth = CUIFunctions.MDISize.Width;
                int nHeight = CUIFunctions.MDISize.Height;
                // For example, a 1000 x 600 MDI area gives a restore size of 450 x 120 (45% of the
                // width, 20% of the height, rounded by Convert.ToInt32).
                int nSmallWidth = Convert.ToInt32(nWidth * 0.45);
                int nSmallHeight = Convert.ToInt32(nHeight * 0.20);
                m_objRestoreSize = new Size(nSmallWidth, nSmallHeight);
                // Both branches attach the same two handlers, and only after the restore size is
                // recorded, so any resize or move handled from here on already has
                // m_objRestoreSize filled in.
                this.SizeChanged += new EventHandler(CFrmMarketDepth_SizeChanged);
                this.LocationChanged += new EventHandler(CFrmMarketDepth_LocationChanged);
            }
            else
            {
                //to restore the form
                m_objRestoreSize = this.Size;
                m_objLocation = this.Location;
                this.SizeChanged += new EventHandler(CFrmMarketDepth_SizeChanged);
                this.LocationChanged += new EventHandler(CFrmMarketDepth_LocationChanged);
            }

            // Raised with true only if something has subscribed; with no subscriber the step is
            // skipped.
            if (m_eventProcessMenutItemWindow != null)
            {
                m_eventProcessMenutItemWindow(true);
            }

            // KeyInfo is a '|'-separated string whose first field must be a decimal segment id; a
            // non-numeric first field makes Convert.ToInt32 throw and stops the rest of Load.
            if (KeyInfo != "")
            {
                String[] strKeyInfos = KeyInfo.Split('|');

                int nSegmentId = Convert.ToInt32(strKeyInfos[0]);

                // The order of these two lines matters: AddColumnsInListView returns early when
                // its argument equals m_nSegmentId, so storing the id first would leave the lists
                // without columns.
                AddColumnsInListView(nSegmentId);
                m_nSegmentId = nSegmentId;
            }

            // With a blank key, the columns are built for segment 3 (BSECM) while m_nSegmentId is
            // left unchanged. If KeyInfo also produced an id, this second call replaces those
            // columns unless that id was 3, in which case it only clears the OI state.
            if (m_bIsKeyBlank)
            {
                AddColumnsInListView(3);
            }

            // Recorded before the level-based height changes below, so the dock size keeps the
            // form's height from before that resize.
            m_objDockSize = this.Size;
            // SetAttribute runs only for a newly opened window; a workspace load keeps the
            // attributes restored with the workspace.
            if (!m_bLoadWorkSpace)
            {
                // set each object's attribute
                SetAttribute();
            }


            // The button shows the action a click would take: a linked window shows the Unlink
            // image and tooltip, and an unlinked one shows Link.
            if (IsLinkMktDepth)
            {
                m_ButtonLinkUnlink.BackgroundImage = TickerPlant_UI.Properties.Resources.Unlink;
                m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");
                // The linked event passes this form and is raised only for a linked window with a
                // subscriber.
                if (m_eventLinked != null)
                {
                    m_eventLinked(this);
                }
            }
            else
            {
                m_ButtonLinkUnlink.BackgroundImage = TickerPlant_UI.Properties.Resources.Link;
                m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
            }

            // On a fresh open the per-window settings come from the global values in CUIFunctions.
            // A workspace load keeps whatever the workspace put into the properties above.
            if (!m_bLoadWorkSpace)
            {
                m_nMarketDepthLevels = CUIFunctions.MarketDepthLevels;
                m_bIsShowOrder = CUIFunctions.ShowOrder;
                m_bIsMarketDepthHighlightBidAsk = CUIFunctions.MarketDepthHighlightBidAsk;
                // copy userdefined preferences
                if (m_objHashTableUserDefinedPreferences != null && CUIFunctions.m_objHashTableUserDefinedPreferences != null)
                {
                    // The copy is made only when both tables already exist, so a window whose own
                    // table is null stays null. Hashtable.Clone is shallow: keys and values are
                    // shared with the global table, while adding or removing entries affects only
                    // this copy.
                    m_objHashTableUserDefinedPreferences = (Hashtable)CUIFunctions.m_objHashTableUserDefinedPreferences.Clone();
                }

                // Only the height changes and the width is kept. For example, 10 levels give a
                // height of 410 and 5 levels give 320, and any other count except 20 leaves the
                // height as designed.
                if (m_nMarketDepthLevels == 10)
                {
                    //to provide resizing to new form
                    this.Size = new System.Drawing.Size(this.Width, 410);
                }
                else if (m_nMarketDepthLevels == 5)
                {
                    //to provide resizing to new form
                    this.Size = new System.Drawing.Size(this.Width, 320);
                }

                //20 levels with single price band implementation
                if (m_nMarketDepthLevels == 20)
                {
                    //to provide resizing to new form
                    this.Size = new System.Drawing.Size(this.Width, 580);
                    // The 580-pixel form for 20 levels is also moved back to the default location.
                    // The 5- and 10-level cases keep their current position.
                    this.Location = m_objDefaultLocation;
                }



                // The menu check and the visibility of both single lists are set together, so the
                // menu state always matches what is shown.
                if (m_bIsMarketDepthHighlightBidAsk)
                {
                    this.m_MenuItemBidAskLabel.Checked = true;
                    m_SingleListViewBid.Visible = true;
                    m_SingleListViewAsk.Visible = true;
                }
                else
                {
                    this.m_MenuItemBidAskLabel.Checked = false;
                    m_SingleListViewBid.Visible = false;
                    m_SingleListViewAsk.Visible = false;
                }
            }
            else if (m_bMaximize)
            {
                //setting default size on maximisation of window and not just workspace load
                m_objRestoreSize = m_objDefaultSize;
                // This runs only on a workspace load with m_bMaximize set. The restore size and
                // location fall back to the defaults so that restoring from maximized does not
                // reuse the workspace's saved bounds.
                m_objLocation = m_objDefaultLocation;
            }

            // Show is called at the end of Load, after all layout and column work above is done.
            this.Show();
        }

        /// <summary>
        /// To add columns in listview defination which will make changes in GUI
        /// based on segment
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        public void AddColumnsInListView(int f_nSegmentId)
        {
            // resetting the previous keyinfo string
            m_strPrevOIKeyInfo = "";
            // resetting the previous OI plot value
            this.PrevOI = 0;

            // The OI key and value are cleared above before this check, so even a call for the
            // current segment resets them. m_nSegmentId is not updated in this method, so callers
            // must store the new id themselves or the next call with the same id will rebuild
            // again.
            if (f_nSegmentId == m_nSegmentId)
                return;
            // setting the appropriate column headers for the listview

            this.m_SingleListViewBid.Columns.Clear();
            // All four lists are emptied before the switch. A segment id that matches no case
            // therefore leaves every list with no columns.
            this.m_SingleListViewAsk.Columns.Clear();

            this.m_ListViewBid.Columns.Clear();
            this.m_ListViewAsk.Columns.Clear();

            // Each case adds columns in the same order to the main lists (m_ListViewBid and
            // m_ListViewAsk) and to the single lists (m_SingleListViewBid and
            // m_SingleListViewAsk), giving each side the same column count in both.
            switch (f_nSegmentId)
            {
                // These segments share a four-column layout: quantity then price on the bid side,
                // and price then quantity on the ask side, so the two price columns meet in the
                // middle of the window.
                case (int)eSegmentID.BSECM:
                case (int)eSegmentID.NSEINX:
                case (int)eSegmentID.NSENORF:
                case (int)eSegmentID.NSENORX:
                case (int)eSegmentID.NSENRF:
                case (int)eSegmentID.NCDEXRF:
                case (int)eSegmentID.NSEIRF:
                case (int)eSegmentID.NSEIRX:
                case (int)eSegmentID.MCXINX:
                case (int)eSegmentID.MCXFUT:
                case (int)eSegmentID.NEWBSECD:
                case (int)eSegmentID.NEWBSEFO:
                case (int)eSegmentID.MCXSXINX:
                case (int)eSegmentID.NCDFX:
                case (int)eSegmentID.NMCETIK:
                case (int)eSegmentID.NMCERF:
                case (int)eSegmentID.NMCEINX:
                case (int)eSegmentID.EUREX:
                case (int)eSegmentID.NYMEXOP:
                    //Quantity, Price, Price, Quantity
                    {
                        // below is created in order to add additional
                        // columns in the GUI
                        ColumnHeader columnHeaderBidQty = new ColumnHeader();
                        // Every header here is created at width 0 with only Name and TextAlign set
                        // and no Text, so the column is invisible and untitled until something
                        // else sizes it.
                        columnHeaderBidQty.Name = "Quantity";
                        columnHeaderBidQty.Width = 0;
                        columnHeaderBidQty.TextAlign = HorizontalAlignment.Left;
                        m_ListViewBid.Columns.Add(columnHeaderBidQty);

                        ColumnHeader columnHeaderBidPrice = new ColumnHeader();
                        columnHeaderBidPrice.Name = "Price";
                        columnHeaderBidPrice.Width = 0;
                        columnHeaderBidPrice.TextAlign = HorizontalAlignment.Right;
                        m_ListViewBid.Columns.Add(columnHeaderBidPrice);

                        ColumnHeader columnHeaderAskPrice = new ColumnHeader();
                        columnHeaderAskPrice.Name = "Price";
                        columnHeaderAskPrice.Width = 0;
                        columnHeaderAskPrice.TextAlign = HorizontalAlignment.Left;
                        m_ListViewAsk.Columns.Add(columnHeaderAskPrice);

                        ColumnHeader columnHeaderAskQty = new ColumnHeader();
                        columnHeaderAskQty.Name = "Quantity";
                        columnHeaderAskQty.Width = 0;
                        columnHeaderAskQty.TextAlign = HorizontalAlignment.Right;
                        m_ListViewAsk.Columns.Add(columnHeaderAskQty);


                        //for context menu source
                        ColumnHeader columnHeaderBidSingleQty = new ColumnHeader();
                        // The single lists get the same layout under names prefixed with "Single",
                        // so they can be told apart from the main list columns by name.
                        columnHeaderBidSingleQty.Name = "SingleQuantity";
                        columnHeaderBidSingleQty.Width = 0;
                        columnHeaderBidSingleQty.TextAlign = HorizontalAlignment.Left;
                        this.m_SingleListViewBid.Columns.Add(columnHeaderBidSingleQty);

                        ColumnHeader columnHeaderBidSinglePrice = new ColumnHeader();
                        columnHeaderBidSinglePrice.Name = "SinglePrice";
                        columnHeaderBidSinglePrice.Width = 0;
                        columnHeaderBidSinglePrice.TextAlign = HorizontalAlignment.Right;
                        this.m_SingleListViewBid.Columns.Add(columnHeaderBidSinglePrice);

                        ColumnHeader columnHeaderAskSinglePrice = new ColumnHeader();
                        columnHeaderAskSinglePrice.Name = "SinglePrice";
                        columnHeaderAskSinglePrice.Width = 0;
                        columnHeaderAskSinglePrice.TextAlign = HorizontalAlignment.Left;
                        this.m_SingleListViewAsk.Columns.Add(columnHeaderAskSinglePrice);

                        ColumnHeader columnHeaderAskSingleQty = new ColumnHeader();
                        columnHeaderAskSingleQty.Name = "SingleQuantity";
                        columnHeaderAskSingleQty.Width = 0;
                        columnHeaderAskSingleQty.TextAlign = HorizontalAlignment.Right;
                        this.m_SingleListViewAsk.Columns.Add(columnHeaderAskSingleQty);

                        break;
                    }


                // Only NSE futures and NSE cash can show an order-count column; whether they do
                // depends on IsShowOrder at the time of the call.
                case (int)eSegmentID.NSEFUT:
                case (int)eSegmentID.NSECM:
                    {
                        // With orders shown, each side has three columns and the order column sits
                        // on the outer edge: Order, Quantity, Price for bids, and Quantity, Price,
                        // Order for asks.
                        if (IsShowOrder)
                        {
                            ColumnHeader columnHeaderBidOrder = new ColumnHeader();
                            columnHeaderBidOrder.Name = "Order";
                            columnHeaderBidOrder.Width = 0;
                            columnHeaderBidOrder.TextAlign = HorizontalAlignment.Left;
                            m_ListViewBid.Columns.Add(columnHeaderBidOrder);

                            ColumnHeader columnHeaderBidQty = new ColumnHeader();
                            columnHeaderBidQty.Name = "Quantity";
                            columnHeaderBidQty.Width = 0;
                            // With three columns the middle one is centred, while the outer
                            // columns are left-aligned on the left and right-aligned on the right.
                            columnHeaderBidQty.TextAlign = HorizontalAlignment.Center;
                            m_ListViewBid.Columns.Add(columnHeaderBidQty);

                            ColumnHeader columnHeaderBidPrice = new ColumnHeader();
                            columnHeaderBidPrice.Name = "Price";
                            columnHeaderBidPrice.Width = 0;
                            columnHeaderBidPrice.TextAlign = HorizontalAlignment.Right;
                            m_ListViewBid.Columns.Add(columnHeaderBidPrice);

                            ColumnHeader columnHeaderAskQty = new ColumnHeader();
                            columnHeaderAskQty.Name = "Quantity";
                            columnHeaderAskQty.Width = 0;
                            columnHeaderAskQty.TextAlign = HorizontalAlignment.Left;
                            m_ListViewAsk.Columns.Add(columnHeaderAskQty);

                            ColumnHeader columnHeaderAskPrice = new ColumnHeader();
                            columnHeaderAskPrice.Name = "Price";
                            columnHeaderAskPrice.Width = 0;
                            columnHeaderAskPrice.TextAlign = HorizontalAlignment.Center;
                            m_ListViewAsk.Columns.Add(columnHeaderAskPrice);

                            ColumnHeader columnHeaderAskOrder = new ColumnHeader();
                            columnHeaderAskOrder.Name = "Order";
                            columnHeaderAskOrder.Width = 0;
                            columnHeaderAskOrder.TextAlign = HorizontalAlignment.Right;
                            m_ListViewAsk.Columns.Add(columnHeaderAskOrder);


                            ColumnHeader columnHeaderBidSingleOrder = new ColumnHeader();
                            columnHeaderBidSingleOrder.Name = "SingleOrder";
                            columnHeaderBidSingleOrder.Width = 0;
                            columnHeaderBidSingleOrder.TextAlign = HorizontalAlignment.Left;
                            this.m_SingleListViewBid.Columns.Add(columnHeaderBidSingleOrder);

                            ColumnHeader columnHeaderBidSingleQty = new ColumnHeader();
                            columnHeaderBidSingleQty.Name = "SingleQuantity";
                            columnHeaderBidSingleQty.Width = 0;
                            columnHeaderBidSingleQty.TextAlign = HorizontalAlignment.Center;
                            this.m_SingleListViewBid.Columns.Add(columnHeaderBidSingleQty);

                            ColumnHeader columnHeaderBidSinglePrice = new ColumnHeader();
                            columnHeaderBidSinglePrice.Name = "SinglePrice";
                            columnHeaderBidSinglePrice.Width = 0;
                            columnHeaderBidSinglePrice.TextAlign = HorizontalAlignment.Right;
                            this.m_SingleListViewBid.Columns.Add(columnHeaderBidSinglePrice);

                            ColumnHeader columnHeaderAskSinglePrice = new ColumnHeader();
                            columnHeaderAskSinglePrice.Name = "SinglePrice";
                            columnHeaderAskSinglePrice.Width = 0;
                            columnHeaderAskSinglePrice.TextAlign = HorizontalAlignment.Left;
                            this.m_SingleListViewAsk.Columns.Add(columnHeaderAskSinglePrice);

                            ColumnHeader columnHeaderAskSingleQty = new ColumnHeader();
                            columnHeaderAskSingleQty.Name = "SingleQuantity";
                            columnHeaderAskSingleQty.Width = 0;
                            columnHeaderAskSingleQty.TextAlign = HorizontalAlignment.Center;
                            this.m_SingleListViewAsk.Columns.Add(columnHeaderAskSingleQty);

                            ColumnHeader columnHeaderAskSingleOrder = new ColumnHeader();
                            columnHeaderAskSingleOrder.Name = "SingleOrder";
                            columnHeaderAskSingleOrder.Width = 0;
                            columnHeaderAskSingleOrder.TextAlign = HorizontalAlignment.Right;
                            this.m_SingleListViewAsk.Columns.Add(columnHeaderAskSingleOrder);

                        }
                        else
                        {
                            // Without orders, each side has two columns, as in the shared layout
                            // above.
                            ColumnHeader columnHeaderBidQty = new ColumnHeader();
                            columnHeaderBidQty.Name = "Quantity";
                            columnHeaderBidQty.Width = 0;
                            columnHeaderBidQty.TextAlign = HorizontalAlignment.Left;
                            m_ListViewBid.Columns.Add(columnHeaderBidQty);

                            ColumnHeader columnHeaderBidPrice = new ColumnHeader();
                            columnHeaderBidPrice.Name = "Price";
                            columnHeaderBidPrice.Width = 0;
                            columnHeaderBidPrice.TextAlign = HorizontalAlignment.Right;
                            m_ListViewBid.Columns.Add(columnHeaderBidPrice);

                            ColumnHeader columnHeaderAskQty = new ColumnHeader();
                            columnHeaderAskQty.Name = "Quantity";
                            columnHeaderAskQty.Width = 0;
                            columnHeaderAskQty.TextAlign = HorizontalAlignment.Left;
                            m_ListViewAsk.Columns.Add(columnHeaderAskQty);

                            ColumnHeader columnHeaderAskPrice = new ColumnHeader();
                            columnHeaderAskPrice.Name = "Price";
                            columnHeaderAskPrice.Width = 0;
                            columnHeaderAskPrice.TextAlign = HorizontalAlignment.Right;
                            m_ListViewAsk.Columns.Add(columnHeaderAskPrice);


                            ColumnHeader columnHeaderBidSingleQty = new ColumnHeader();
                            columnHeaderBidSingleQty.Name = "SingleQuantity";
                            columnHeaderBidSingleQty.Width = 0;
                            columnHeaderBidSingleQty.TextAlign = HorizontalAlignment.Left;
                            this.m_SingleListViewBid.Columns.Add(columnHeaderBidSingleQty);

                            ColumnHeader columnHeaderBidSinglePrice = new ColumnHeader();
                            columnHeaderBidSinglePrice.Name = "SinglePrice";
                            columnHeaderBidSinglePrice.Width = 0;
                            columnHeaderBidSinglePrice.TextAlign = HorizontalAlignment.Right;
                            this.m_SingleListViewBid.Columns.Add(columnHeaderBidSinglePrice);

                            ColumnHeader columnHeaderAskSinglePrice = new ColumnHeader();
                            columnHeaderAskSinglePrice.Name = "SinglePrice";
                            columnHeaderAskSinglePrice.Width = 0;
                            columnHeaderAskSinglePrice.TextAlign = HorizontalAlignment.Left;
                            this.m_SingleListViewAsk.Columns.Add(columnHeaderAskSinglePrice);

                            ColumnHeader columnHeaderAskSingleQty = new ColumnHeader();
                            columnHeaderAskSingleQty.Name = "SingleQuantity";
                            columnHeaderAskSingleQty.Width = 0;
                            columnHeaderAskSingleQty.TextAlign = HorizontalAlignment.Right;
                            this.m_SingleListViewAsk.Columns.Add(columnHeaderAskSingleQty);
                        }

                        //this line gives column header their formatting but takes away only the 
                        //header row of the listview

                        //its the one which pulls up the whole itemprice up in the listview to the top

                        m_ListViewBid.HeaderStyle = ColumnHeaderStyle.None;
                        // Only this case sets the header style to None, and no other case sets it
                        // back, so after switching away from an NSE segment the main lists keep
                        // hidden headers.
                        m_ListViewAsk.HeaderStyle = ColumnHeaderStyle.None;

                        break;
                    }




                // MCOC uses the same four-column layout but names the price columns "Yield/Price"
                // and "SingleYield/Price", so anything that looks columns up by "Price" will not
                // find them for this segment.
                case (int)eSegmentID.MCOC:
                    //Quantity, Yield/Price, Yield/Price, Quantity
                    {
                        ColumnHeader columnHeaderBidQty = new ColumnHeader();
                        columnHeaderBidQty.Name = "Quantity";
                        columnHeaderBidQty.Width = 0;
                        columnHeaderBidQty.TextAlign = HorizontalAlignment.Left;
                        m_ListViewBid.Columns.Add(columnHeaderBidQty);

                        ColumnHeader columnHeaderBidPrice = new ColumnHeader();
                        columnHeaderBidPrice.Name = "Yield/Price";
                        columnHeaderBidPrice.Width = 0;
                        columnHeaderBidPrice.TextAlign = HorizontalAlignment.Right;
                        m_ListViewBid.Columns.Add(columnHeaderBidPrice);

                        ColumnHeader columnHeaderAskPrice = new ColumnHeader();
                        columnHeaderAskPrice.Name = "Yield/Price";
                        columnHeaderAskPrice.Width = 0;
                        columnHeaderAskPrice.TextAlign = HorizontalAlignment.Left;
                        m_ListViewAsk.Columns.Add(columnHeaderAskPrice);

                        ColumnHeader columnHeaderAskQty = new ColumnHeader();
                        columnHeaderAskQty.Name = "Quantity";
                        columnHeaderAskQty.Width = 0;
                        columnHeaderAskQty.TextAlign = HorizontalAlignment.Right;
                        m_ListViewAsk.Columns.Add(columnHeaderAskQty);

                        ColumnHeader columnHeaderBidSingleQty = new ColumnHeader();
                        columnHeaderBidSingleQty.Name = "SingleQuantity";
                        columnHeaderBidSingleQty.Width = 0;
                        columnHeaderBidSingleQty.TextAlign = HorizontalAlignment.Left;
                        this.m_SingleListViewBid.Columns.Add(columnHeaderBidSingleQty);

                        ColumnHeader columnHeaderBidSinglePrice = new ColumnHeader();
                        columnHeaderBidSinglePrice.Name = "SingleYield/Price";
                        columnHeaderBidSinglePrice.Width = 0;
                        columnHeaderBidSinglePrice.TextAlign = HorizontalAlignment.Right;
                        this.m_SingleListViewBid.Columns.Add(columnHeaderBidSinglePrice);

                        ColumnHeader columnHeaderAskSinglePrice = new ColumnHeader();
                        columnHeaderAskSinglePrice.Name = "SingleYield/Price";
                        columnHeaderAskSinglePrice.Width = 0;
                        columnHeaderAskSinglePrice.TextAlign = HorizontalAlignment.Left;
                        this.m_SingleListViewAsk.Columns.Add(columnHeaderAskSinglePrice);

                        ColumnHeader columnHeaderAskSingleQty = new ColumnHeader();
                        columnHeaderAskSingleQty.Name = "SingleQuantity";
                        columnHeaderAskSingleQty.Width = 0;
                        columnHeaderAskSingleQty.TextAlign = HorizontalAlignment.Right;
                        this.m_SingleListViewAsk.Columns.Add(columnHeaderAskSingleQty);

                        break;
                    }
            }

            //added this condition as nnmceindex does not show the key search icon that was earlier shown
            //This problem has come due to two times calling of the AddColumnSearchCriteria function
            // by the code 
            if (f_nSegmentId != (int)eSegmentID.NMCEINX)
            {
                // For NMCEINX the columns above are still rebuilt, and only the search criteria
                // setup is skipped.
                EnableSearchCriteria(f_nSegmentId);
            }

        }


    }
}
