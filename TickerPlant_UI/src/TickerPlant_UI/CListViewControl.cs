/*
 * A details-view ListView that keeps its row data in a keyed collection on the owning form, shows
 * sort arrows in its header through Win32 header messages, and moves hosted controls over their
 * cells on every paint. AddColumns must run before any AddItem, since it sets the column count
 * that decides how many blank cells each new row gets and where the symbol cells sit. Most
 * AddItem, InsertItem and RemoveItems variants cast FindForm() to a market watch or arbitrage
 * watch form, so they require the control to sit on that form. Those variants rewrite the form's
 * collection, keyed 0..n-1 by row, then change VirtualListSize by one so both stay equal.
 * SortingOnColumn updates the header arrows and the shared column sorter, runs the sort chosen by
 * m_strParentType, then clears the sorter column and the static sort flags.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using FennoRel;
using System.Drawing;
using System.Runtime.InteropServices;
using TickerPlant_Global;
using System.Collections;
using System.Data;
using TickerPlant_CBOT;
using TickerPlant_CMOTSNews;

namespace TickerPlant_UI
{
    public partial class CListViewControl : System.Windows.Forms.ListView
    {
        // for Custom Sorting

        public const int HDI_FORMAT = 0x0004;
        /// <summary>
        /// Header item format bits; only HDF_SORTUP and HDF_SORTDOWN are changed here, by the
        /// SetSortIcons methods, while the other bits read from the header are written back
        /// unchanged.
        /// </summary>
        public const int HDF_LEFT = 0x0000;
        public const int HDF_STRING = 0x4000;
        public const int HDF_SORTUP = 0x0400;
        public const int HDF_SORTDOWN = 0x0200;

        /// <summary>
        /// Base of the list-view message range, so LVM_GETCOLUMNORDERARRAY is that base plus 59.
        /// </summary>
        private const Int32 LVM_FIRST = 0x1000;
        private const Int32 LVM_GETCOLUMNORDERARRAY = (LVM_FIRST + 59);

        /// <summary>
        /// LVM_GETHEADER returns the handle of the list view's header control; HDM_GETITEM and
        /// HDM_SETITEM read and write one header item, with the column index passed as wParam.
        /// </summary>
        public const Int32 LVM_GETHEADER = 0x1000 + 31;
        public const Int32 HDM_GETITEM = 0x1200 + 11;
        public const Int32 HDM_SETITEM = 0x1200 + 12;

        /// <summary>
        /// Messages intercepted in WndProc: scrolling forces a repaint, and the repaint moves the
        /// embedded controls.
        /// </summary>
        private const int WM_PAINT = 0x0000f;
        private const int WM_HSCROLL = 0x0114;
        private const int WM_VSCROLL = 0x0115;

        //TO GET THE DRAG BASKET
        public static CDragItemData m_objDragItemData;

        /// <summary>
        /// Plain SendMessage for calls whose lParam is a handle or zero; the SendMessageITEM import
        /// below marshals an HDITEM by reference, so HDM_GETITEM fills the struct in place.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        static extern IntPtr SendMessageITEM(IntPtr Handle, int msg, IntPtr wParam, ref HDITEM lParam);

        /// <summary>
        /// Fills a RECT with the window's screen rectangle; GetHeaderHeight uses only its height,
        /// so screen coordinates cause no offset.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr WndHandle, ref RECT Rectangle);

        public string m_strKeyForChart="";

        /// <summary>
        /// These static flags are shared by every instance and are reset to false at the end of
        /// both SortingOnColumn overloads, so a sort on any list clears them for all lists.
        /// </summary>
        public static bool m_bIsTimeColumnUnderSorting = false;
        public Point m_objPointOfClick = new Point();
        public static bool m_bIsNetChangeColumnUnderSorting = false;
        public static bool m_bIsNewsTimeColumnSorting = false;
        /// <summary>
        /// Column of the last toggled sort; -1 means none yet, and the icon methods then skip
        /// clearing an old arrow.
        /// </summary>
        private int m_nLastSortedColumn = -1;
        public string m_strDragItemPicture = "";
        /// <summary>
        /// Set by AddColumns for the market watch: view index (already offset by one for the blank
        /// leading column) and column id of the attribute marked with m_nColumnSort == 1, or -1
        /// when none is marked.
        /// </summary>
        public int m_nSortOnColumn = -1;
        public int m_nSortColumnId = -1;
        /// <summary>
        /// Set by AddColumns only when the given parent name differs from this class's name;
        /// SortingOnColumn picks its sort routine from this value.
        /// </summary>
        public string m_strParentType=""; // to dfferentiate marketwatch and arbitrage 

        /// <summary>
        /// Installed as ListViewItemSorter in the constructor; SortingOnColumn gives it a column
        /// only for the length of one sort and sets SortColumn back to -1 afterwards.
        /// </summary>
        private CListViewColumnSorter m_objColumnSorter;
        private bool m_bAllowRowReorder;
        /// <summary>
        /// Total columns including the market/arbitrage watch's blank leading column; it stays -1
        /// until AddColumns runs, so AddItem loops add no blank cells before then.
        /// </summary>
        private int m_nNoOfColumnsInListView;
        public static IntPtr m_objHandle;
        private CDragItemData m_objData;
        private System.Windows.Forms.Label m_objDragItemPictureLabel;


        /// <summary>
        /// EmbeddedControl entries (control, item, column, dock style) that WndProc moves onto
        /// their cells on each paint.
        /// </summary>
        public ArrayList m_objArrayembeddedControls = new ArrayList();
        public CColumnInfo m_objColumnInfo;
        /// <summary>
        /// The setter lets callers change which column counts as last sorted, which decides whether
        /// the next SortingOnColumn call toggles the order or starts ascending.
        /// </summary>
        public int SortedColumn
        {
            get { return m_nLastSortedColumn; }
            set { m_nLastSortedColumn = value; }
        }
        public SortOrder ColumnSortOrder
        {
            get { return m_objColumnSorter.Order; }
        }
        /// <summary>
        /// Sets the list to details view with full-row select, grid lines, single selection,
        /// drag-drop, and a black background with bold white text, then installs the column sorter.
        /// </summary>
        public CListViewControl()
            : base()
        {
            InitializeComponent();

            // Hidden label placed just below the control's current height and added to its
            // Controls.
            m_objDragItemPictureLabel = new Label();
            m_objDragItemPictureLabel.Visible = false;
            m_objDragItemPictureLabel.Location = new Point(0, this.Height);

            this.DoubleBuffered = true;
            this.View = View.Details;
            this.Dock = DockStyle.None;
            this.AllowColumnReorder = true;
            this.AllowDrop = true;
            this.AutoArrange = true;
            this.FullRowSelect = true;
            this.GridLines = true;
            this.MultiSelect = false;
            this.Scrollable = true;
            this.Visible = true;
            this.BackColor = Color.Black;
            this.ForeColor = Color.White;
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            // Because the sorter is the ListViewItemSorter, Sort() compares items through it with
            // whatever SortColumn and Order it holds at that moment.
            m_objColumnSorter = new CListViewColumnSorter();
            this.ListViewItemSorter = m_objColumnSorter;
            m_bAllowRowReorder = true;
            m_nNoOfColumnsInListView = -1;
            // Reading Handle makes WinForms create the native window now, so the header handle
            // that SendMessage asks for exists.
            IntPtr Handle = this.Handle;
            this.Controls.Add(m_objDragItemPictureLabel);

            m_objPointOfClick = new Point();
        }

        /// <summary>
        /// Scroll messages invalidate the whole control so the following WM_PAINT repositions every
        /// embedded control; all other messages pass straight through to base.WndProc, which runs
        /// after any exception is traced.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                switch (m.Msg)
                {
                    case WM_VSCROLL:
                        this.Invalidate();
                        break;
                    case WM_HSCROLL:
                        this.Invalidate();
                        break;
                    case WM_PAINT:

                        //
                        // Only do the repositioning in details view.
                        //
                        if (this.View == View.Details)
                        {
                            // With no rows, nothing is repositioned and embedded controls keep
                            // their last bounds.
                            if (this.Items.Count > 0)
                            {
                                foreach (EmbeddedControl item in m_objArrayembeddedControls)
                                {
                                    // Entries whose column or row index is beyond what the list
                                    // now has are skipped instead of throwing from
                                    // GetSubItemBounds.
                                    if (this.Columns.Count > item.Column)
                                    {
                                        //
                                        // Get the item's bounds
                                        //
                                        if (this.Items.Count > item.Item.Index)
                                        {
                                            // Bounds of the item's cell in client coordinates; the
                                            // dock style below trims them to the control's own
                                            // size.
                                            Rectangle bounds = this.GetSubItemBounds(item.Item, item.Column);

                                            //
                                            // See if it's visible. Simply testing if the bounds rect is empty is not enough
                                            // because if the control is partially visible then the bounds are partially set.
                                            // However, if the top is past the control height then the item scrolled out of view
                                            // and the bounds are not changed
                                            //
                                            if (this.HeaderStyle != ColumnHeaderStyle.None && bounds.Top < this.Font.Height)
                                            {
                                                // A cell whose top sits within one font height of
                                                // the client top is treated as under the header; for
                                                // example with a 13-pixel font a cell at Top 5 is
                                                // hidden. With no header this test never hides a
                                                // control.
                                                item.Control.Visible = false;
                                            }
                                            else
                                            {
                                                item.Control.Visible = true;

                                                //
                                                // Take care of our dock styles
                                                //
                                                switch (item.Dock)
                                                {
                                                    // Top keeps the cell's top-left and width and uses
                                                    // the control's height; Left keeps the height and
                                                    // uses the control's width.
                                                    case DockStyle.Top:
                                                        bounds.Height = item.Control.Height;
                                                        break;

                                                    case DockStyle.Left:
                                                        bounds.Width = item.Control.Width;
                                                        break;

                                                    case DockStyle.Bottom:
                                                        // Bottom aligns the control's bottom with the
                                                        // cell's: a 20-pixel cell and a 14-pixel control
                                                        // move the rectangle down 6 pixels.
                                                        bounds.Offset(0, bounds.Height - item.Control.Height);
                                                        bounds.Height = item.Control.Height;
                                                        break;

                                                    case DockStyle.Right:
                                                        // Right aligns right edges: a 100-pixel cell and a
                                                        // 30-pixel control shift 70 pixels right.
                                                        bounds.Offset(bounds.Width - item.Control.Width, 0);
                                                        bounds.Width = item.Control.Width;
                                                        break;

                                                    case DockStyle.None:
                                                        // None keeps the cell's top-left corner and uses the
                                                        // control's own size.
                                                        bounds.Size = item.Control.Size;
                                                        break;

                                                    // Fill and any other value leave the control filling
                                                    // the whole cell.
                                                    default:
                                                        // nothing
                                                        break;
                                                }

                                                //
                                                // Set the bounds
                                                //
                                                item.Control.Bounds = bounds;
                                            }
                                        }

                                    }
                                }
                            }
                        }
                        break;

                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
            // Runs for every message, including after a caught exception, so the list still paints
            // and scrolls.
            base.WndProc(ref m);
        }

        #region Properties
        /// <summary>
        /// Changes only the flag, while AllowRowReorder below also switches AllowDrop.
        /// </summary>
        public bool AllowReorder
        {
            get { return m_bAllowRowReorder; }
            set { m_bAllowRowReorder = value; }
            
        }

        /// <summary>
        /// Gets the header handle, clears both arrow bits on the previous column when it is a
        /// different, real column, then reads the new column's format, clears both bits and sets
        /// the up arrow. The mask HDI_FORMAT makes HDM_GETITEM and HDM_SETITEM touch only the
        /// format field, and reading first keeps the alignment and string bits.
        /// </summary>
        private void SetSortIconsUp(int f_nPreviouslySortedColumn, int f_nNewSortColumn)
        {
            IntPtr Hwnd = SendMessage(this.Handle, LVM_GETHEADER, IntPtr.Zero, IntPtr.Zero);
            IntPtr LVwparam = new IntPtr(f_nNewSortColumn);
            IntPtr LVLparam = new IntPtr(f_nPreviouslySortedColumn);
            HDITEM HDItem;

            if (f_nPreviouslySortedColumn != -1 && f_nPreviouslySortedColumn != f_nNewSortColumn)
            {
                HDItem = new HDITEM();
                HDItem.m_nMask = HDI_FORMAT;
                SendMessageITEM(Hwnd, HDM_GETITEM, LVLparam, ref HDItem);
                HDItem.m_nFmt &= ~(HDF_SORTUP | HDF_SORTDOWN);
                SendMessageITEM(Hwnd, HDM_SETITEM, LVLparam, ref HDItem);
            }

            HDItem = new HDITEM();
            HDItem.m_nMask = HDI_FORMAT;
            SendMessageITEM(Hwnd, HDM_GETITEM, LVwparam, ref HDItem);
            HDItem.m_nFmt &= ~(HDF_SORTUP | HDF_SORTDOWN);
            HDItem.m_nFmt |= (Sorting == SortOrder.Ascending) ? HDF_SORTUP : HDF_SORTUP;
            SendMessageITEM(Hwnd, HDM_SETITEM, LVwparam, ref HDItem);
        }

        /// <summary>
        /// Height in pixels of the header control; for example a header rectangle from top 100 to
        /// bottom 124 gives 24.
        /// </summary>
        public int GetHeaderHeight()
        {
            IntPtr Hwnd = SendMessage(this.Handle, LVM_GETHEADER, IntPtr.Zero, IntPtr.Zero);
            RECT m_ObjectRect = new RECT();
            // no header window (Mono answers 0, and has no GetWindowRect): the height reads 0
            if (Hwnd != IntPtr.Zero)
                GetWindowRect(Hwnd, ref m_ObjectRect);

            int headerHeight = m_ObjectRect.bottom - m_ObjectRect.top;

            return headerHeight;

        }
        /// <summary>
        /// Same steps as SetSortIconsUp but sets the down arrow on the new column after clearing
        /// both bits.
        /// </summary>
        private void SetSortIconsDown(int f_nPreviouslySortedColumn, int f_nNewSortColumn)
        {
            IntPtr Hwnd = SendMessage(this.Handle, LVM_GETHEADER, IntPtr.Zero, IntPtr.Zero);
            IntPtr LVwparam = new IntPtr(f_nNewSortColumn);
            IntPtr LVLparam = new IntPtr(f_nPreviouslySortedColumn);
            HDITEM HDItem;

            if (f_nPreviouslySortedColumn != -1 && f_nPreviouslySortedColumn != f_nNewSortColumn)
            {
                HDItem = new HDITEM();
                HDItem.m_nMask = HDI_FORMAT;
                SendMessageITEM(Hwnd, HDM_GETITEM, LVLparam, ref HDItem);
                HDItem.m_nFmt &= ~(HDF_SORTUP | HDF_SORTDOWN);
                SendMessageITEM(Hwnd, HDM_SETITEM, LVLparam, ref HDItem);
            }

            HDItem = new HDITEM();
            HDItem.m_nMask = HDI_FORMAT;
            SendMessageITEM(Hwnd, HDM_GETITEM, LVwparam, ref HDItem);
            HDItem.m_nFmt &= ~(HDF_SORTUP | HDF_SORTDOWN);
            HDItem.m_nFmt |= (Sorting == SortOrder.Ascending) ? HDF_SORTDOWN : HDF_SORTDOWN;
            SendMessageITEM(Hwnd, HDM_SETITEM, LVwparam, ref HDItem);
        }



        /// <summary>
        /// Sets every column width to -2, the list view's autosize value that fits each column to
        /// its header text.
        /// </summary>
        public void AutofitLargestItem()
        {
            foreach (ColumnHeader col in this.Columns)
            {
                col.Width = -2;
            }
        }


        /// <summary>
        /// Drops all columns and rebuilds them from the column info, which restores each configured
        /// width; rows are left as they are.
        /// </summary>
        public void AutofitNormal(CColumnInfo f_objColumnInfo, string f_strParentName)
        {
            this.Columns.Clear();
            AddColumns(f_objColumnInfo, f_strParentName);
        }

        #endregion
        #region AddItem
        /// <summary>
        /// Adds straight to Items, for lists not in virtual mode, padding with one blank cell per
        /// column after the first: with 5 columns the row gets its text plus 4 blanks. Before
        /// AddColumns the count is -1 and only the text cell is created.
        /// </summary>
        public void AddItem(string f_strText, string f_strKeyInfo)
        {
            ListViewItem objItem = this.Items.Add(f_strText);
            objItem.Name = f_strKeyInfo;
            for (int i = 1; i < m_nNoOfColumnsInListView; i++)
            {
                objItem.SubItems.Add(" ");
            }
        }

        /// <summary>
        /// Builds the row off-list and stores it on the owning market watch form under key
        /// Items.Count, which in virtual mode equals VirtualListSize, so the new row gets the next
        /// free key; raising VirtualListSize by one then makes the list ask for it. The message
        /// type is stored as an int Tag. With no try block, a cast failure when the control is not
        /// on that form reaches the caller.
        /// </summary>
        public void AddItem(string f_strText, string f_strKeyInfo, int f_nMsgType)
        {
            ListViewItem objItem = new ListViewItem();
            for (int i = 1; i < m_nNoOfColumnsInListView; i++)
            {
                objItem.SubItems.Add(" ");
            }

            objItem.Name = f_strKeyInfo;
            objItem.Text = f_strText;
            objItem.Tag = f_nMsgType;

            ((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode.Add(Items.Count, objItem);
            VirtualListSize = VirtualListSize + 1;
        }
        #endregion

        /// <summary>
        /// Tag becomes the message type, plus ":" and the contract type when that is positive: (3,
        /// 2) gives "3:2", (3, 0) gives "3". The row then goes in before the first selected row:
        /// every later row moves down one key and the last is appended at key Items.Count. For rows
        /// A, B*, C with B selected the result is A, new, B, C; with nothing selected the new row
        /// is appended.
        /// </summary>
        public void AddItemInArbitrageWatch(string f_strText, string f_strKeyInfo, int f_nMsgType, int f_nContractType)
        {
            try
            {
                ListViewItem objItem = new ListViewItem();
                for (int i = 1; i < m_nNoOfColumnsInListView; i++)
                {
                    objItem.SubItems.Add(" ");
                }
                objItem.Name = f_strKeyInfo;
                objItem.Text = f_strText;
                string tag = f_nMsgType.ToString();

                if (f_nContractType > 0)
                    tag += ":" + f_nContractType.ToString();

                objItem.Tag = tag;

                bool sortAgain = false;
                ListViewItem objItem1 = new ListViewItem();
                // Once the first selected row is found, later rows are only moved down; their
                // selection is no longer checked.
                for (int i = 0; i < ((CfrmArbitrageWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode.Count; i++)
                {
                    if (sortAgain == true)
                    {
                        ListViewItem objTempitem = (ListViewItem)((CfrmArbitrageWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[i];
                        ((CfrmArbitrageWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[i] = objItem1;
                        objItem1 = objTempitem;
                    }
                    else
                    {
                        objItem1 = (ListViewItem)((CfrmArbitrageWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[i];

                        if (objItem1.Selected == true)
                        {
                            (((CfrmArbitrageWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[i]) = objItem;
                            sortAgain = true;
                        }
                    }
                }
                if (sortAgain == true)
                {
                    ((CfrmArbitrageWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode.Add(Items.Count, objItem1);
                }
                else
                {
                    ((CfrmArbitrageWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode.Add(Items.Count, objItem);
                }
                VirtualListSize = VirtualListSize + 1;
            }
            catch (Exception ex)
            {
            }
        }
       
        #region AddItem
        /// <summary>
        /// Same tag and insertion as AddItemInArbitrageWatch but on the market watch form, except
        /// that while the form's IsAddingFutureScrip is set the new row goes in after the first
        /// selected row instead of before it.
        /// </summary>
        public void AddItem(string f_strText, string f_strKeyInfo, int f_nMsgType, int f_nContractType)
        {
            try
            {
                ListViewItem objItem = new ListViewItem();
                for (int i = 1; i < m_nNoOfColumnsInListView; i++)
                {
                    objItem.SubItems.Add(" ");
                }
                objItem.Name = f_strKeyInfo;
                objItem.Text = f_strText;
                string tag = f_nMsgType.ToString();

                if (f_nContractType > 0)
                    tag += ":" + f_nContractType.ToString();

                objItem.Tag = tag;

                bool sortAgain = false;
                ListViewItem objItem1 = new ListViewItem();
                for (int i = 0; i < ((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode.Count; i++)
                {
                    if (sortAgain == true)
                    {
                        ListViewItem objTempitem = (ListViewItem)((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[i];
                        ((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[i] = objItem1;
                        objItem1 = objTempitem;
                    }
                    else
                    {
                        objItem1 = (ListViewItem)((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[i];
                        
                        // With IsAddingFutureScrip set, the selected row stays in place and the
                        // new row is the one carried down: A, B*, C becomes A, B, new, C. Without
                        // it the new row takes B's key and the result is A, new, B, C.
                        if (objItem1.Selected == true)
                        {                            
                            if (((CfrmMarketWatch)this.FindForm()).IsAddingFutureScrip == true)
                            {
                                // this case will occur when we add scrip from scripsearch and previous rows are selected  . no need to replace the selected row as we have to insert a new row after the selected row
                                 objItem1 = objItem;
                            }
                            else
                            {
                                (((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[i]) = objItem;
                            }
                            sortAgain = true;
                        }
                    }
                }
                if (sortAgain == true)
                {
                    ((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode.Add(Items.Count, objItem1);
                }
                else
                {
                    ((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode.Add(Items.Count, objItem);
                }
                VirtualListSize = VirtualListSize + 1;
            }
            catch (Exception ex)
            {
            }
        }
        #endregion
        #region AddItem
        /// <summary>
        /// Always appends at key Items.Count; it does not look at selection. The symbol info text
        /// is written into its column when the column info has one, and the message type is stored
        /// as an int Tag.
        /// </summary>
        public void AddItem(string f_strText, string f_strKeyInfo, int f_nMsgType, string f_strSymbolInfo)
        {
            try
            {
                ListViewItem objItem = new ListViewItem();
                for (int i = 1; i < m_nNoOfColumnsInListView; i++)
                {
                    objItem.SubItems.Add(" ");
                }
                // A position of -1 means the column set has no such column, so the text is dropped
                // instead of indexing out of range.
                if (m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_INFO_POS != -1)
                {
                    objItem.SubItems[m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_INFO_POS].Text = f_strSymbolInfo;
                }
                
                objItem.Name = f_strKeyInfo;
                objItem.Text = f_strText;

                objItem.Tag = f_nMsgType;

                ((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode.Add(Items.Count, objItem);
                VirtualListSize = VirtualListSize + 1;
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region AddItemInArbitrage
        /// <summary>
        /// Arbitrage watch variant whose Tag is the message type alone, as a string, with no
        /// contract suffix; the row goes before the first selected row exactly as in
        /// AddItemInArbitrageWatch.
        /// </summary>
        public void AddItem(string f_strText, string f_strKeyInfo, string f_strCompanyName, int f_nMsgType)
        {
            try
            {
                ListViewItem objItem = new ListViewItem();
                for (int i = 1; i < m_nNoOfColumnsInListView; i++)
                {
                    objItem.SubItems.Add(" ");
                }
                objItem.Name = f_strKeyInfo;
                objItem.Text = f_strText;
                string tag = f_nMsgType.ToString();

                objItem.Tag = tag;

                bool sortAgain = false;
                ListViewItem objItem1 = new ListViewItem();
                for (int i = 0; i < ((CfrmArbitrageWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode.Count; i++)
                {
                    if (sortAgain == true)
                    {
                        ListViewItem objTempitem = (ListViewItem)((CfrmArbitrageWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[i];
                        ((CfrmArbitrageWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[i] = objItem1;
                        objItem1 = objTempitem;
                    }
                    else
                    {
                        objItem1 = (ListViewItem)((CfrmArbitrageWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[i];

                        if (objItem1.Selected == true)
                        {
                            (((CfrmArbitrageWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[i]) = objItem;
                            sortAgain = true;
                        }
                    }
                }
                if (sortAgain == true)
                {
                    ((CfrmArbitrageWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode.Add(Items.Count, objItem1);
                }
                else
                {
                    ((CfrmArbitrageWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode.Add(Items.Count, objItem);
                }
                VirtualListSize = VirtualListSize + 1;
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region AddItem
        /// <summary>
        /// Fills both the symbol info and symbol cells when those columns exist, builds the "type"
        /// or "type:contract" tag, then places the row using the same IsAddingFutureScrip rule as
        /// the four-argument market watch overload.
        /// </summary>
        public void AddItem(string f_strText, string f_strKeyInfo, int f_nMsgType, string f_strSymbolInfo, string f_strSymbol, int f_nContractType)
        {
            try
            {
                ListViewItem objItem = new ListViewItem();
                for (int i = 1; i < m_nNoOfColumnsInListView; i++)
                {
                    objItem.SubItems.Add(" ");
                }
                if (m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_INFO_POS != -1)
                {
                    objItem.SubItems[m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_INFO_POS].Text = f_strSymbolInfo;
                }
                if (m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_POS != -1)
                {
                    objItem.SubItems[m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_POS].Text = f_strSymbol;
                }
                objItem.Name = f_strKeyInfo;
                objItem.Text = f_strText;
                string tag = f_nMsgType.ToString();

                if (f_nContractType > 0)
                    tag += ":" + f_nContractType.ToString();

                objItem.Tag = tag;

                bool sortAgain = false;
                ListViewItem objItem1 = new ListViewItem();
                for (int i = 0; i < ((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode.Count; i++)
                {
                    if (sortAgain == true)
                    {
                        ListViewItem objTempitem = (ListViewItem)((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[i];
                        ((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[i] = objItem1;
                        objItem1 = objTempitem;
                    }
                    else
                    {
                        objItem1 = (ListViewItem)((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[i];

                        if (objItem1.Selected == true)
                        {
                            if (((CfrmMarketWatch)this.FindForm()).IsAddingFutureScrip == true)
                            {
                                objItem1 = objItem;
                            }
                            else
                            {
                                (((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[i]) = objItem;
                            }

                            sortAgain = true;
                        }
                    }
                }
                if (sortAgain == true)
                {
                    ((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode.Add(Items.Count, objItem1);
                }
                else
                {
                    ((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode.Add(Items.Count, objItem);
                }
                VirtualListSize = VirtualListSize + 1;
            }
            catch (Exception ex)
            {
            }
        }
        #endregion


        /// <summary>
        /// Shifts rows from the end down to f_nIndex + 1 one key higher, then puts the new row at
        /// f_nIndex. With 3 rows and index 1: key 3 takes row 2, key 2 takes row 1, key 1 takes the
        /// new row, giving 4 rows. Assigning to key Count creates the new last key; an index at or
        /// past Count skips the loop and writes that key directly.
        /// </summary>
        public void InsertItem(int f_nIndex, ListViewItem f_objListviewItem)
        {
            try
            {
                for (int i = ((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode.Count; i > f_nIndex; i--)
                {
                    ((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[i] = ((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[i - 1];
                }
                ((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[f_nIndex] = f_objListviewItem;
                VirtualListSize = VirtualListSize + 1;
            }
            catch(Exception ex)
            {

            }
        }
        /// <summary>
        /// Same shift-and-place as InsertItem, on the arbitrage watch form's collection.
        /// </summary>
        public void InsertItemInArbitrageWatch(int f_nIndex, ListViewItem f_objListviewItem)
        {
            try
            {
                for (int i = ((CfrmArbitrageWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode.Count; i > f_nIndex; i--)
                {
                    ((CfrmArbitrageWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[i] = ((CfrmArbitrageWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[i - 1];
                }
                ((CfrmArbitrageWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[f_nIndex] = f_objListviewItem;
                VirtualListSize = VirtualListSize + 1;
            }
            catch (Exception ex)
            {

            }
        }
		/// <summary>
		/// Moves each row after l_nIndex up one key, then removes the now duplicated last key: A,
		/// B, C, D with index 1 becomes A, C, D, D and then A, C, D. VirtualListSize drops by one
		/// to match. With no try block, a failure reaches the caller.
		/// </summary>
		public void RemoveItemsFromArbitrageWatch(int l_nIndex)
        {
            for (int i = l_nIndex; i < ((CfrmArbitrageWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode.Count - 1; i++)
            {
                ((CfrmArbitrageWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[i] = ((CfrmArbitrageWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[i + 1];
            }

            ((CfrmArbitrageWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode.Remove(((CfrmArbitrageWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode.Count-1);
            VirtualListSize = VirtualListSize - 1;
        }
        /// <summary>
        /// Market watch version of the same shift-up-then-remove-last removal.
        /// </summary>
        public void RemoveItems(int l_nIndex)
        {
            for (int i = l_nIndex; i < ((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode.Count - 1; i++)
            {
                ((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[i] = ((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode[i + 1];
            }

            ((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode.Remove(((CfrmMarketWatch)this.FindForm()).m_objMarketPictureHashforVirtualMode.Count-1);
            VirtualListSize = VirtualListSize - 1;
        }

        #region AddSubItemText
        /// <summary>
        /// Writes the second cell of the given row; an out-of-range row or a row with only one cell
        /// throws.
        /// </summary>
        public void AddSubItemText(int f_nRowIndexNo, string f_strText)
        {
            Items[f_nRowIndexNo].SubItems[1].Text = f_strText;
        }
        #endregion

        #region AllowRowReorder

        /// <summary>
        /// Unlike AllowReorder, this also turns drag-drop on or off.
        /// </summary>
        public bool AllowRowReorder
        {
            get
            {
                return m_bAllowRowReorder;
            }
            set
            {
                m_bAllowRowReorder = value;
                AllowDrop = value;
            }
        }


        /// <summary>
        /// Sets the column count, adds one untyped DataTable column per configured column, and adds
        /// the list columns. For the market watch it first adds a zero-width blank column keyed
        /// "0", so configured column i sits at view index i + 1 and its Tag holds the token's
        /// RuleSyntax. Existing columns are not cleared here.
        /// </summary>
        public void AddColumns(CColumnInfo f_objColumnInfo, ref DataTable f_objDatatable, string f_strParentName)
        {
            m_objColumnInfo = f_objColumnInfo;
            // Passing this class's own name leaves the previous parent type in place.
            if (f_strParentName != this.GetType().Name)
            {
                m_strParentType = f_strParentName;
            }
            int noOfColumnsInArray = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
            m_nNoOfColumnsInListView = noOfColumnsInArray;
            if (f_strParentName == CfrmMarketWatch.GetMarketWatchString())
            {
                m_nNoOfColumnsInListView = m_nNoOfColumnsInListView + 1;

                this.Columns.Add("0", "", 0, HorizontalAlignment.Left, -1);
                this.Columns[0].Tag = "";
                m_nSortOnColumn = -1;
                m_nSortColumnId = -1;
            }


            for (int i = 0; i < noOfColumnsInArray; i++)
            {
                f_objDatatable.Columns.Add();
                switch (f_objColumnInfo.m_objColumnAttr[i].m_nType)
                {
                    case (int)TickerPlant_Global.CDataType.BYTE:
                        break;
                    case (int)TickerPlant_Global.CDataType.STRING:
                        break;
                }



                // Market watch columns are keyed by column id and titled by the ASCII-decoded
                // display name; other parents get an unkeyed column titled by the ASCII-decoded
                // m_btName.
                if (f_strParentName == CfrmMarketWatch.GetMarketWatchString())
                {
                    this.Columns.Add(f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId.ToString(), System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName)
                            , f_objColumnInfo.m_objColumnAttr[i].m_nWidth, f_objColumnInfo.m_objColumnAttr[i].m_Alignment, -1);
                    this.Columns[i+ 1].Tag = f_objColumnInfo.m_objColumnAttr[i].m_objToken.RuleSyntax;
                    // If several columns are marked, the last one wins: marks at i = 2 and i = 5
                    // leave m_nSortOnColumn at 6.
                    if(f_objColumnInfo.m_objColumnAttr[i].m_nColumnSort == 1)
                    {
                        m_nSortOnColumn = i + 1;
                        m_nSortColumnId = f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId;
                    }
                }
                else
                {
                    this.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), f_objColumnInfo.m_objColumnAttr[i].m_nWidth, f_objColumnInfo.m_objColumnAttr[i].m_Alignment);
                }
            }
        }

        /// <summary>
        /// Overload used by AutofitNormal and other callers; besides the market watch it also gives
        /// the arbitrage watch a blank leading column and display-name headers, but only the market
        /// watch records a sort column.
        /// </summary>
        public void AddColumns(CColumnInfo f_objColumnInfo, string f_strParentName)
        {
            if (f_strParentName == "CFrmFilteredNewsBuzz")
            {
                // Removing a new delegate over the same method detaches the handler added in
                // InitializeComponent, so mouse-up no longer brings that form forward; removing it
                // again does nothing.
                this.MouseUp -= new MouseEventHandler(CListViewControl_MouseUp);
            }
            string columnnamebool ="";

            m_objColumnInfo = f_objColumnInfo;

            if (f_strParentName != this.GetType().Name)
            {
                m_strParentType = f_strParentName;
            }

            int noOfColumnsInArray = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
            m_nNoOfColumnsInListView = noOfColumnsInArray;

            // For Marketwatch add one extra blank column at the begining
            if (f_strParentName == CfrmMarketWatch.GetMarketWatchString() ||
                f_strParentName == CfrmArbitrageWatch.GetArbitrageWatchString())
            {
                m_nNoOfColumnsInListView = m_nNoOfColumnsInListView + 1;

                this.Columns.Add("0", "", 0, HorizontalAlignment.Left, -1);
                this.Columns[0].Tag = "";
                m_nSortOnColumn = -1;
                m_nSortColumnId = -1;
            }


			for (int i = 0; i < noOfColumnsInArray; i++)
            {
                // Reset each pass so a header text from the previous column cannot carry over.
                columnnamebool = "";

                switch (f_objColumnInfo.m_objColumnAttr[i].m_nType)
                {
                    case (int)TickerPlant_Global.CDataType.BYTE:
                        break;
                    case (int)TickerPlant_Global.CDataType.STRING:
                        break;
                }
                if (f_strParentName == CfrmMarketWatch.GetMarketWatchString())
                {
                    columnnamebool = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName);
                    // Column ids 142 through 146 inclusive are still added with their key, width
                    // and tag, but with an empty header text.
                    if (f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId >= 142 && f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId <= 146)
                        columnnamebool = "";
                    
                    this.Columns.Add(f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId.ToString(),columnnamebool , f_objColumnInfo.m_objColumnAttr[i].m_nWidth, f_objColumnInfo.m_objColumnAttr[i].m_Alignment, -1);
                    this.Columns[i + 1].Tag = f_objColumnInfo.m_objColumnAttr[i].m_objToken.RuleSyntax;
                    if (f_objColumnInfo.m_objColumnAttr[i].m_nColumnSort == 1)
                    {
                        m_nSortOnColumn = i + 1;
                       
                        m_nSortColumnId = f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId;
                    }
                }
                else if (f_strParentName == CfrmArbitrageWatch.GetArbitrageWatchString())
                {
                    columnnamebool = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName);
                    this.Columns.Add(f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId.ToString(), columnnamebool, f_objColumnInfo.m_objColumnAttr[i].m_nWidth, f_objColumnInfo.m_objColumnAttr[i].m_Alignment, -1);
                    this.Columns[i + 1].Tag = f_objColumnInfo.m_objColumnAttr[i].m_objToken.RuleSyntax;
                }
                else
                {
                    this.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), f_objColumnInfo.m_objColumnAttr[i].m_nWidth, f_objColumnInfo.m_objColumnAttr[i].m_Alignment);
                }
            }
        }


        /// <summary>
        /// Includes the blank leading column for market and arbitrage watch lists; -1 before
        /// AddColumns.
        /// </summary>
        public int GetNoOfColoumns()
        {
            return m_nNoOfColumnsInListView;
        }
        #endregion



        /// <summary>
        /// Wires the column-click, mouse-up and mouse-down handlers; AddColumns may later detach
        /// the mouse-up one.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CListViewControl
            // 
            this.ColumnClick += new ColumnClickEventHandler(CListViewControl_ColumnClick);
            this.MouseUp += new MouseEventHandler(CListViewControl_MouseUp);
            this.MouseDown += new MouseEventHandler(CListViewControl_MouseDown);
            this.ResumeLayout(false);

        }

        #region CListViewControl_MouseUp
        /// <summary>
        /// Brings the owning form forward on any mouse-up; the null check covers a control not yet
        /// placed on a form.
        /// </summary>
        private void CListViewControl_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.FindForm() != null)
                this.FindForm().BringToFront();
        }
        #endregion        

        /// <summary>
        /// Clicking the last sorted column again toggles the order and arrow; any other column
        /// clears the old arrow and starts ascending. For example, after ascending on 3, sorting 3
        /// again gives descending with a down arrow, while sorting 5 gives ascending on 5 with 3's
        /// arrow removed. The arrow is set before Order changes.
        /// </summary>
        public void SortingOnColumn(int f_nPreviouslySortedColumn,int f_nNewSortColumn)
        {
            if (m_nLastSortedColumn == f_nNewSortColumn)
            {
                if (m_objColumnSorter.Order == SortOrder.Ascending)
                {
                    SetSortIconsDown(m_nLastSortedColumn, f_nNewSortColumn);
                    m_objColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    SetSortIconsUp(m_nLastSortedColumn, f_nNewSortColumn);
                    m_objColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                SetSortIconsUp(m_nLastSortedColumn, f_nNewSortColumn);
                m_objColumnSorter.Order = SortOrder.Ascending;
            }
            m_objColumnSorter.SortColumn = f_nNewSortColumn;
            // The market watch is matched by the literal class name, the arbitrage watch by its
            // name helper; any other parent uses the ListView Sort through the column sorter.
            if( m_strParentType == "CfrmMarketWatch")
                SortItems();
            else if (m_strParentType == CfrmArbitrageWatch.GetArbitrageWatchString())
                SortItems1();
            else
                Sort();
            // Records the column for the next toggle check, then resets the sorter column to -1
            // and clears the static flags, so each sort starts from clean state.
            m_nLastSortedColumn = f_nNewSortColumn;
            m_objColumnSorter.SortColumn = -1;
            m_bIsNetChangeColumnUnderSorting = false;
            m_bIsTimeColumnUnderSorting = false;
            m_bIsNewsTimeColumnSorting = false;
        }
        /// <summary>
        /// Sorts on an explicit column and order with the ListView Sort whatever the parent type,
        /// without touching the header arrows or the last sorted column, then resets the sorter
        /// column and the static flags as the other overload does.
        /// </summary>
        public void SortingOnColumn(int f_nSortColumn, SortOrder f_objSortOder)
        {
            m_objColumnSorter.SortColumn = f_nSortColumn;
            m_objColumnSorter.Order = f_objSortOder;
            Sort();
            m_objColumnSorter.SortColumn = -1;
            m_bIsNetChangeColumnUnderSorting = false;
            m_bIsTimeColumnUnderSorting = false;
            m_bIsNewsTimeColumnSorting = false;
        }
    }
}
