/*
 * Extends a ListView so it can host child controls tied to rows, work out where a subitem cell
 * sits in the column order the user sees, and turn a pipe-separated instrument key from a drag
 * into a chart search key. AddEmbeddedControl records each hosted control with its row's item in
 * m_objArrayembeddedControls and hooks its Click, so clicking the control selects that row.
 * RemoveAllEmbeddedControl empties that list and disposes each control. GetSubItemBounds relies on
 * GetColumnOrder, which asks the native list view for the display order and falls back to
 * DisplayIndex. CDragItemData pairs a source list view with the items being dragged.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CListViewControl : ListView
    {
        #region List view + Embedded Control

        /// <summary>
        /// One hosted control and the cell it belongs to. Item is captured from Items when the
        /// control is added, so the click handler can select the row directly.
        /// </summary>
        private struct EmbeddedControl
        {
            public Control Control;
            public int Column;
            public int Row;
            public DockStyle Dock;
            public ListViewItem Item;
        }

        private void m_objArrayembeddedControls_Click(object sender, EventArgs e)
        {
            // Inside the market watch parent, clicking a hosted control leaves the selection
            // unchanged.
            if (m_strParentType == CfrmMarketWatch.GetMarketWatchString())
            {
                return;
            }

            // Every entry whose control is the sender selects its row. SelectedItems is cleared
            // first so only that row stays selected.
            foreach (EmbeddedControl objEmbeddedControl in m_objArrayembeddedControls)
            {
                if (objEmbeddedControl.Control == (Control)sender)
                {
                    SelectedItems.Clear();
                    objEmbeddedControl.Item.Selected = true;
                }
            }
        }

        public void RemoveAllEmbeddedControl()
        {
            // Iterates a copy because removing from the ArrayList while enumerating it would
            // throw. Remove finds each boxed struct by comparing its field values.
            ArrayList m_ObjCollection = (ArrayList)m_objArrayembeddedControls.Clone();
            foreach (EmbeddedControl objEmbeddedControl in m_ObjCollection)
            {
                m_objArrayembeddedControls.Remove(objEmbeddedControl);
                // Disposing the control also takes it out of the list view's Controls collection.
                objEmbeddedControl.Control.Dispose();
            }
        }

        // The Control ownership has been transferred from outside to here.
        public void AddEmbeddedControl(Control f_objCtrl, int f_nColumn, int f_nRow, DockStyle f_objDockStyle)
        {

            if (f_objCtrl == null)
            {
                throw new ArgumentNullException();
            }

            EmbeddedControl objEmbeddedControl;

            objEmbeddedControl.Control = f_objCtrl;
            objEmbeddedControl.Column = f_nColumn;
            objEmbeddedControl.Row = f_nRow;
            objEmbeddedControl.Dock = f_objDockStyle;
            // Items[f_nRow] throws for a row that doesn't exist before anything is stored or
            // hooked, so a bad row leaves both the list and Controls unchanged.
            objEmbeddedControl.Item = Items[f_nRow];

            m_objArrayembeddedControls.Add(objEmbeddedControl);
            // The shared handler finds this entry by comparing the sender with each stored
            // control.
            f_objCtrl.Click += new EventHandler(m_objArrayembeddedControls_Click);
            Controls.Add(f_objCtrl);
        }

        /// <summary>
        /// Every failure is caught below and yields Rectangle.Empty, including a null item and a
        /// subitem index out of range. Callers should test for an empty rectangle rather than
        /// catch.
        /// </summary>
        public Rectangle GetSubItemBounds(ListViewItem f_objListViewItem, int f_nSubItem)
        {
            Rectangle f_objBounds = Rectangle.Empty;
            try
            {
                if (f_objListViewItem == null)
                {
                    throw new ArgumentNullException("Item");
                }
                int[] f_nColumnOrder = GetColumnOrder();

                if (f_nColumnOrder == null)
                {
                    return f_objBounds;
                }

                if (f_nSubItem >= f_nColumnOrder.Length)
                {
                    throw new IndexOutOfRangeException("SubItem " + f_nSubItem + " out of range");
                }

                Rectangle f_objItemBounds = f_objListViewItem.GetBounds(ItemBoundsPortion.Entire);
                int nLeft = f_objItemBounds.Left;
                ColumnHeader objColumnHeader;

                int nIndex = 0;
                // Adds up the widths of the columns shown to the left of the target, in display
                // order. Example: display order [2,0,1] with widths 30, 50 and 80 for columns 2, 0
                // and 1, and f_nSubItem 1. nLeft becomes left + 30 + 50, and the width is 80.
                for (; nIndex < f_nColumnOrder.Length; nIndex++)
                {
                    objColumnHeader = Columns[f_nColumnOrder[nIndex]];
                    if (objColumnHeader.Index == f_nSubItem)
                    {
                        break;
                    }
                    nLeft += objColumnHeader.Width;
                }
                // If no column matched, as with a negative f_nSubItem, nIndex equals the array
                // length. This indexing then throws, and the catch returns an empty rectangle.
                f_objBounds = new Rectangle(nLeft, f_objItemBounds.Top, Columns[f_nColumnOrder[nIndex]].Width, f_objItemBounds.Height);
            }
            catch (Exception)
            {
                return f_objBounds;
            }
            return f_objBounds;
        }

        public int[] GetColumnOrder()
        {
            // Buffer of one int per column, which the native message fills with column indices in
            // display order. It is freed on both return paths.
            IntPtr lPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(int)) * Columns.Count);
            IntPtr res = SendMessage(this.Handle, (uint)4155, new IntPtr(Columns.Count), lPtr);
            if (res.ToInt32() == 0)  // Something went wrong
            {
                Marshal.FreeHGlobal(lPtr);
                // Mono's list view answers no LVM_ message (0), and the embedded controls were never placed: the
                // order is read from the columns' DisplayIndex, which keeps the same order
                int[] nDisplayOrder = new int[Columns.Count];
                // Each column's index lands at its display position, giving the same shape as the
                // native array: slot 0 holds the index of the leftmost column.
                foreach (ColumnHeader objColumn in Columns)
                    nDisplayOrder[objColumn.DisplayIndex] = objColumn.Index;
                return nDisplayOrder;
            }
            int[] order = new int[Columns.Count];
            Marshal.Copy(lPtr, order, 0, Columns.Count);
            Marshal.FreeHGlobal(lPtr);
            return order;
        }

        /// <summary>
        /// Rebuilds the dragged key into the chart search key written to f_strChartSearchKey.
        /// f_strKey is a by-value copy, so its rewrites stay local, and the method always returns
        /// 0. Fields 0 and 1 are the market type and segment and must parse as integers, or
        /// Convert.ToInt32 throws. The reordering branches read up to skey[6] and the settlement
        /// check reads skey[9], so shorter keys throw IndexOutOfRangeException, which is not caught
        /// here.
        /// </summary>
        public short ProcessChartKeyForDragAndDrop(string f_strKey,
                                                                int f_nMessageType,
                                                                ref string f_strChartSearchKey
                                                                )
        {
            String[] skey;
            skey = f_strKey.Split('|');
            String strMarketType, strSegment;
            int nMarketType;
            strMarketType = skey[0];
            nMarketType = Convert.ToInt32(strMarketType);
            strSegment = skey[1];

            // Segments other than indices and statistics are rebuilt from fields 0 to 6, which
            // drops any later fields. Options and futures keep their field order; the others move
            // field 4 to the end.
            if ((nMarketType == (int)EMarketType.MarketType_NCDEX) && (Convert.ToInt32(strSegment) != (int)EProductType.NCDEX_INDICES) && (Convert.ToInt32(strSegment) != (int)EProductType.NCDEX_STATISTICS))
            {
                if ((Convert.ToInt32(strSegment) == (int)EProductType.NCDEX_OPTIONS) || (Convert.ToInt32(strSegment) == (int)EProductType.NCDEX_FUTURES))
                {
                    String Strike_Price = skey[2];
                    String ExpiryDate = skey[3];
                    String Instrument_Type = skey[5];
                    String Option_Type = skey[6];
                    String Symbol = skey[4];
                    f_strKey = strMarketType.ToString() + '|' + strSegment.ToString() + '|' + Strike_Price.ToString() + '|'.ToString() + ExpiryDate +'|'.ToString()+  Symbol + '|'.ToString() + Instrument_Type + '|'.ToString() +  Option_Type;
                }
                else
                {
                    String Instrument_Name = skey[2];
                    String Strike_Price = skey[3];
                    String Option_type = skey[5];
                    String Expiry_date = skey[6];
                    String Symbol_name = skey[4];
                    f_strKey = strMarketType + "|" + strSegment + "|" + Instrument_Name + "|" + Strike_Price + "|" + Option_type + "|" + Expiry_date + "|" + Symbol_name;
                }
            }

            // These two branches, like the CBOT and CME ones below that need message type 1, emit
            // fields 2, 3, 6, 4 and 5 after market and segment, moving field 6 ahead of fields 4
            // and 5.
            if (nMarketType == (int)EMarketType.MarketType_GlobalIndices)
            {
                String sIndexType = skey[2];
                String sCurrency = skey[3];
                String sIndexName = skey[4];
                String sTimeZone = skey[6];
                String sFlag = skey[5];

                f_strKey = strMarketType + "|" + strSegment + "|" + sIndexType + "|" + sCurrency + "|" + sTimeZone + "|" + sIndexName + "|" + sFlag;
            }
            else if ((nMarketType == (int)EMarketType.MarketType_ICE) && (Convert.ToInt32(strSegment) ==(int)EProductType.ICE_TRADE_AND_PRICES))
            {
                String sPeriod = skey[2];
                String sCurrency = skey[3];
                String sInstrumentName = skey[4];
                String sValuation = skey[6];
                String sCommodity = skey[5];

                f_strKey = strMarketType + "|" + strSegment + "|" + sPeriod + "|" + sCurrency + "|" + sValuation + "|" + sInstrumentName + "|" + sCommodity;
            }

            if ((nMarketType == (int)EMarketType.MarketType_CBOT) && (f_nMessageType == 1))
            {
                String sPeriod = skey[2];
                String sCurrency = skey[3];
                String sInstrumentName = skey[4];
                String sCommodity = skey[5];
                String sValuation = skey[6];

                f_strKey = strMarketType + "|" + strSegment + "|" + sPeriod + "|" + sCurrency + "|" + sValuation + "|" + sInstrumentName + "|" + sCommodity;
            }

            if ((nMarketType == (int)EMarketType.MarketType_CME) && (f_nMessageType == 1))
            {
                String sPeriod = skey[2];
                String sCurrency = skey[3];
                String sInstrumentName = skey[4];
                String sCommodity = skey[5];
                String sValuation = skey[6];

                f_strKey = strMarketType + "|" + strSegment + "|" + sPeriod + "|" + sCurrency + "|" + sValuation + "|" + sInstrumentName + "|" + sCommodity;
            }

            // By operator precedence the suffix goes on for MarketType_NSE only with
            // NSE_EQUITY_CASH. It goes on for MarketType_CSE or MarketType_DCE whatever the
            // segment.
            if ((Convert.ToInt32(strMarketType) == (int)EMarketType.MarketType_NSE) && (Convert.ToInt32(strSegment) == (int)EProductType.NSE_EQUITY_CASH) || 
                (Convert.ToInt32(strMarketType) == (int)EMarketType.MarketType_CSE) || (Convert.ToInt32(strMarketType) == (int)EMarketType.MarketType_DCE))
            {
                f_strKey += "|N";
            }

            // The two removals strip the market type and segment. Example: message type 0, numeric
            // M and S matching no branch, and key M|S|AB|CD. This gives AB|CD and then
            // M|S|1|AB|CD.
            f_strChartSearchKey = f_strKey.Remove(0, f_strKey.IndexOf('|') + 1);
            f_strChartSearchKey = f_strChartSearchKey.Remove(0, f_strChartSearchKey.IndexOf('|') + 1);

            // With message type 1, the field inserted after market and segment depends on the
            // market. Any other message type inserts 1.
            if (f_nMessageType == 1)
            {
                if (Convert.ToInt32(strMarketType) == (int)EMarketType.MarketType_USE)
                {
                    if (Convert.ToInt32(strSegment) == 1)
                    {
                        //Check whether Settlement flag is set or not
                        String strSettlementFlag = skey[9];
                        // Only the exact string Y selects the settlement variant.
                        if (strSettlementFlag == "Y")
                        {
                            f_strChartSearchKey = strMarketType + "|" + strSegment + '|' + (int)EMessageType.REUTER_REQ_SYMBOLWISE_STAT_SETTLEMENT1 + '|' + f_strChartSearchKey;
                        }
                        else
                        {
                            f_strChartSearchKey = strMarketType + "|" + strSegment + '|' + (int)EMessageType.REUTER_REQ_SYMBOLWISE_STAT + '|' + f_strChartSearchKey;
                        }
                    }
                    else
                    {
                        f_strChartSearchKey = strMarketType + "|" + strSegment + '|' + (int)EMessageType.REUTER_REQ_SYMBOLWISE_STAT + '|' + f_strChartSearchKey;
                    }
                }
                else if (Convert.ToInt32(strMarketType) == (int)EMarketType.MarketType_Insurance)
                {
                    int nType = (int)EMessageType.INS_REQ_SYMBOL_STAT;
                    int nID = (int)EThreadType.INSURANCE_COMMON_FUTURES_THREAD_SIX;
                    f_strChartSearchKey = strMarketType + "|" + strSegment + '|' + nType + '|' + nID + '|' + f_strChartSearchKey;
                }
                else if (Convert.ToInt32(strMarketType) == (int)EMarketType.MarketType_MutualFund)
                {
                    f_strChartSearchKey = strMarketType + "|" + strSegment + '|' + 1 + '|' + f_strChartSearchKey;
                }
                else if (Convert.ToInt32(strMarketType) == (int)EMarketType.MarketType_Indexes)
                {
                    f_strChartSearchKey = strMarketType + "|" + strSegment + '|' + (int)EMessageType.INDEX_ITEMWISE_REQ + '|' + f_strChartSearchKey;
                }
                else if ((Convert.ToInt32(strMarketType) == (int)EMarketType.MarketType_NCX) && (f_strChartSearchKey.Split('|').Length == 2))
                {
                    // Reached only when two fields remained after stripping, which means a
                    // four-field key. The result is built from skey[2], which must parse as an
                    // integer, and skey[3], not from the stripped key.
                    int nInstrumentNo = Convert.ToInt32(skey[2]);
                    f_strChartSearchKey = strMarketType + "|" + strSegment + '|' + (int)EMessageType.NCX_REQ_ITEMWISE_GREEK + '|' + nInstrumentNo + '|' + 9 + '|' + skey[3];
                }
                else
                {
                    f_strChartSearchKey = strMarketType + "|" + strSegment + '|' + 0 + '|' + f_strChartSearchKey;
                }
            }

            else
            {
                f_strChartSearchKey = strMarketType + "|" + strSegment + '|' + 1 + '|' + f_strChartSearchKey;
            }


            return 0;
        }

        /// <summary>
        /// Records the press position, in client coordinates, in m_objPointOfClick.
        /// </summary>
        private void CListViewControl_MouseDown(object sender, MouseEventArgs e)
        {
            //Remember point of click
            m_objPointOfClick = new Point(e.X, e.Y);
        }

        public void GetColumnHeader(out RECT f_objRect)
        {
            // The returned handle is the header window, and GetWindowRect fills the rectangle in
            // screen coordinates. With no header window (Mono answers 0, and has no GetWindowRect)
            // the rectangle stays empty, as GetWindowRect leaves it for a null handle.
            IntPtr hHandle = SendMessage(this.Handle, (uint)0x101F, IntPtr.Zero, IntPtr.Zero);
            // Assigned before the check so the out parameter is set even when no header handle
            // comes back.
            f_objRect = new RECT();
            if (hHandle != IntPtr.Zero)
                GetWindowRect(hHandle, ref f_objRect);
        }
        #endregion list view + embedded control
    }

    /// <summary>
    /// Payload for a drag that starts in a CListViewControl. The source list view is fixed at
    /// construction. The dragged items start as an empty ArrayList and can be replaced through
    /// DragItems.
    /// </summary>
    public class CDragItemData
    {
        private CListViewControl m_ListViewControl;
        private ArrayList m_objDragItems;

        public CListViewControl ListView
        {
            get
            {
                return m_ListViewControl;
            }
        }

        public ArrayList DragItems
        {
            get
            {
                return m_objDragItems;
            }
            set
            {
                m_objDragItems = value;
            }
        }

        public CDragItemData(CListViewControl listView)
        {
            m_ListViewControl = listView;
            m_objDragItems = new ArrayList();
        }
    }

}
