/*
 * Handles the arbitrage watch window's list view and menus: owner-drawn column headers with a sort
 * arrow, type-ahead search and row retrieval for the virtual list, font zoom, column-width locks,
 * timer-driven live re-sorting, and title-bar, float, link and portfolio commands. Most handlers
 * toggle a control and copy the choice into a form field such as m_bIsHeaderVisible or m_bIsFloat,
 * so other parts of the form can read the window's state. Work that belongs to the host is passed
 * out through delegate fields such as m_eventApplyProfile, m_eventLinked and
 * m_MaximizeWindowHandler, and callers test each one for null before raising it. The sort menu
 * items start and stop two timers, and m_objTimer_Tick re-sorts the list on the chosen column each
 * time it fires.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;
using System.Collections.Generic;

namespace TickerPlant_UI
{
    public partial class CfrmArbitrageWatch : Form, IGeneralUIWindow
    {
        #region Column DrawnDown Event of ListView

        /// <summary>
        /// Owner-draws each column header in this order: background, an optional sort arrow in a
        /// 13-pixel strip at the right edge, text with ellipsis trimming, then a border. Setting
        /// DrawDefault to false stops the list view from painting the header itself, so everything
        /// visible comes from these calls.
        /// </summary>
        private void m_ListViewControl_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = false;

            // NoWrap keeps long header text on one line, so the ellipsis trimming set below
            // shortens it instead of wrapping it.
            StringFormat stringFormat = new StringFormat(StringFormatFlags.NoWrap);

            //text alignment
            switch (e.Header.TextAlign)
            {
                // Maps the column's HorizontalAlignment onto StringAlignment, where Far means
                // right-aligned in left-to-right text. Any value not matched keeps the
                // StringFormat default of Near.
                case HorizontalAlignment.Center:
                    stringFormat.Alignment = StringAlignment.Center;
                    break;
                case HorizontalAlignment.Right:
                    stringFormat.Alignment = StringAlignment.Far;
                    break;
                case HorizontalAlignment.Left:
                    stringFormat.Alignment = StringAlignment.Near;
                    break;
            }
            //End Of Text alignment

            //ellipsis added to the text of the header
            stringFormat.Trimming = StringTrimming.EllipsisCharacter;

            string headerText = e.Header.Text;

            // The whole header is filled first so nothing painted earlier shows through. The
            // sorted-column branch then repaints only its arrow strip.
            e.Graphics.FillRectangle(m_objColumnBackColorBrush, e.Bounds);

            // Only the column the list is sorted on gets an arrow. Its text rectangle is 13 pixels
            // narrower so the text never runs under the image.
            if (m_ListViewControl.SortedColumn == e.ColumnIndex)
            {
                //some offset for the text and image placement within the Column Header
                int offset = e.Bounds.Height/4;

                // The arrow strip is the rightmost 13 pixels. For a header at X 0 that is 100 wide
                // and 20 high, the strip spans X 87 to 100 and offset is 5, so the image is drawn
                // 5 pixels below the top.
                Rectangle bounds = new Rectangle(e.Bounds.Right - 13, e.Bounds.Y, 13, e.Bounds.Height );

                e.Graphics.FillRectangle(m_objColumnBackColorBrush, bounds);

                //end of filling background

                //adding the sorting image
                if (m_ListViewControl.ColumnSortOrder == SortOrder.Ascending)
                {
                    // Ascending shows the up image. Any other order, including None, shows the
                    // down image.
                    e.Graphics.DrawImage(Properties.Resources.buttonUp, e.Bounds.Right - 13, e.Bounds.Y+ offset);
                }
                else
                {
                    e.Graphics.DrawImage(Properties.Resources.buttonDown, e.Bounds.Right - 13, e.Bounds.Y + offset);
                }

                //end of adding the sorting image

                //draw the text in the column header
                Rectangle textHeaderRectangle = new Rectangle(e.Bounds.Left, e.Bounds.Y, e.Bounds.Width - 13, e.Bounds.Height);

                e.Graphics.DrawString(headerText, e.Header.ListView.Font, m_objColumnForeColorBrush, textHeaderRectangle, stringFormat);
                // end of drawing the text in the column header
            }
            else
            {
                // Columns that are not sorted use the full header bounds for their text.
                e.Graphics.DrawString(headerText, e.Header.ListView.Font, m_objColumnForeColorBrush, e.Bounds, stringFormat);
            }

            // The border is one pixel shorter than the bounds so its bottom edge stays inside the
            // header area instead of being clipped.
            e.Graphics.DrawRectangle(m_objColumnSeperatorPen, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height - 1);
            // A new StringFormat is made for each header paint and disposed here once drawing is
            // done.
            stringFormat.Dispose();


        }
        #endregion

        #region Search Item On List Event
        /// <summary>
        /// The list view raises this in virtual mode when the user types to find an item. The
        /// matching index, or -1 for no match, is returned through e.Index.
        /// </summary>
        private void m_ListViewControl_SearchForVirtualItem(object sender, SearchForVirtualItemEventArgs e)
        {
            e.Index = sortItemOnKeyStroke(e.Text, e.StartIndex);
        }
        /// <summary>
        /// Looks for a row whose description cell starts with the typed text, ignoring case. It
        /// starts at f_nStartingIndex and wraps to the top, so each row is checked once. With 5
        /// rows and a start of 3, rows 3, 4, 0, 1 and 2 are checked in that order. Returns -1 when
        /// no description column is shown or no row matches.
        /// </summary>
        private int sortItemOnKeyStroke(string f_strSearchingtext, int f_nStartingIndex)
        {
            // Searching needs at least one of the four description columns. A position of -1 means
            // that column is not shown.
            if (m_ListViewControl.m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_FTDESCRIPTION_POS!= -1 || m_ListViewControl.m_objColumnInfo.m_objColumnPos.TERMINAL_MCX_SX_DESCRIPTION_POS != -1 || m_ListViewControl.m_objColumnInfo.m_objColumnPos.TERMINAL_NSE_CUR_DESCRIPTION_POS != -1 || m_ListViewControl.m_objColumnInfo.m_objColumnPos.TERMINAL_USDINRCOMP_FTDESCRIPTION_POS != -1)
            {
                int l_index = 0;
                int l_iterate = f_nStartingIndex;
                for (; l_index < m_ListViewControl.Items.Count; l_index++)
                {
                    // Wraps the cursor back to row 0 after the last row. l_index alone limits the
                    // loop to Items.Count checks.
                    if (l_iterate == m_ListViewControl.Items.Count)
                        l_iterate = 0;

                    // The futures description column is used only when the search mode is "Descr."
                    // and that column exists. Otherwise the first existing column among the MCX,
                    // NSE currency and USDINR comparison descriptions is used, in that order.
                    if (m_strSearchInMktWatch == "Descr." && m_ListViewControl.m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_FTDESCRIPTION_POS != -1)
                    {
                        if (m_ListViewControl.Items[l_iterate].SubItems[m_ListViewControl.m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_FTDESCRIPTION_POS].Text.ToUpper().StartsWith(f_strSearchingtext.ToUpper()))
                            return l_iterate;
                    }
                    else if (m_ListViewControl.m_objColumnInfo.m_objColumnPos.TERMINAL_MCX_SX_DESCRIPTION_POS != -1)
                    {
                        if (m_ListViewControl.Items[l_iterate].SubItems[m_ListViewControl.m_objColumnInfo.m_objColumnPos.TERMINAL_MCX_SX_DESCRIPTION_POS].Text.ToUpper().StartsWith(f_strSearchingtext.ToUpper()))
                            return l_iterate;
                    }
                    else if (m_ListViewControl.m_objColumnInfo.m_objColumnPos.TERMINAL_NSE_CUR_DESCRIPTION_POS != -1)
                    {
                        if (m_ListViewControl.Items[l_iterate].SubItems[m_ListViewControl.m_objColumnInfo.m_objColumnPos.TERMINAL_NSE_CUR_DESCRIPTION_POS].Text.ToUpper().StartsWith(f_strSearchingtext.ToUpper()))
                            return l_iterate;
                    }
                    else if (m_ListViewControl.m_objColumnInfo.m_objColumnPos.TERMINAL_USDINRCOMP_FTDESCRIPTION_POS != -1)
                    {
                        if (m_ListViewControl.Items[l_iterate].SubItems[m_ListViewControl.m_objColumnInfo.m_objColumnPos.TERMINAL_USDINRCOMP_FTDESCRIPTION_POS].Text.ToUpper().StartsWith(f_strSearchingtext.ToUpper()))
                            return l_iterate;
                    }
                    else if (m_ListViewControl.Items[l_iterate].SubItems[m_ListViewControl.m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_FTDESCRIPTION_POS].Text.ToUpper().StartsWith(f_strSearchingtext.ToUpper()))
                        return l_iterate;
                    // Reached only when the row did not match, and moves on to the next row.
                    l_iterate++;
                }
            }
            // -1 tells the list view that no item matched.
            return -1;
        }

        /// <summary>
        /// Supplies rows to the virtual list by looking up e.ItemIndex in
        /// m_objMarketPictureHashforVirtualMode, whose values must be ListViewItem instances. If
        /// the lookup or the cast throws, the exception is ignored and e.Item is left unset.
        /// </summary>
        private void m_ListViewControl_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            try
            {
                e.Item = (ListViewItem)m_objMarketPictureHashforVirtualMode[e.ItemIndex];
            }
            catch (Exception) { }
           
        }

        private void m_ListViewControl_Invalidated(object sender, InvalidateEventArgs e)
        {
        }
        #endregion

        public int GetNoOfItemsInArbitrageWatch()
        {
            return m_ListViewControl.Items.Count;
        }

        #region Resize & Font Event
        
        /// <summary>
        /// Shrinks the list font by one point, floored to a whole size, as long as the result is at
        /// least 8. A 9.5-point font becomes 8, while an 8.5-point font is left alone because 7.5
        /// is below the limit. The image list height, the stored properties and the zoom font are
        /// then updated to match.
        /// </summary>
        private void m_buttonFontNegative_Click(object sender, EventArgs e)
        {
            if (m_ListViewControl.Font.Size - 1 >= 8.0f)
            {
                double fontSize = Math.Floor(m_ListViewControl.Font.Size - 1);
                Font tempFont = new Font(m_ListViewControl.Font.FontFamily, (float)fontSize, m_ListViewControl.Font.Style);


                // The image list is one pixel wide and as tall as the new font plus m_nExtraSpace,
                // so its height follows every font change.
                m_ImageList.ImageSize = new Size(1, m_stLocalMarketWatchProperties.m_nExtraSpace + tempFont.Height);

                m_ListViewControl.Font = tempFont;
                // Stores the font in m_stLocalMarketWatchProperties so the chosen size is kept
                // with the window's other settings.
                m_stLocalMarketWatchProperties.m_ObjFont = tempFont;
                // m_objBigFont is the font for the zoomed row. With zoom on, its size depends on
                // the extra row space: above 5 it is 1.33 times the list font, above 2 it is 1.15
                // times, and otherwise it is the same size; all three are bold. A 10-point list
                // with extra space 6 gives a 13.3-point bold font. With zoom off, it is simply the
                // list font.
                if (ZoomSelectedRow)
                {
                    if (m_stLocalMarketWatchProperties.m_nExtraSpace > 5)
                    {
                        m_objBigFont = new Font(m_ListViewControl.Font.FontFamily, m_ListViewControl.Font.Size * 1.33f, FontStyle.Bold);
                    }

                    else if (m_stLocalMarketWatchProperties.m_nExtraSpace > 2)
                    {
                        m_objBigFont = new Font(m_ListViewControl.Font.FontFamily, m_ListViewControl.Font.Size * 1.15f, FontStyle.Bold);
                    }
                    else
                    {
                        m_objBigFont = new Font(m_ListViewControl.Font.FontFamily, m_ListViewControl.Font.Size, FontStyle.Bold);
                    }
                }
                else { m_objBigFont = m_ListViewControl.Font; }
            }

        }

        /// <summary>
        /// Grows the list font by one point, floored to a whole size, as long as the result does
        /// not exceed 14. A 12.5-point font becomes 13, while a 13.5-point font is left as is
        /// because 14.5 is over the limit. The remaining updates match the shrink button.
        /// </summary>
        private void m_buttonFontPositive_Click(object sender, EventArgs e)
        {
            if (m_ListViewControl.Font.Size + 1 <= 14.0f)
            {
                double fontSize = Math.Floor(m_ListViewControl.Font.Size + 1);
                Font tempFont = new Font(m_ListViewControl.Font.FontFamily, (float)fontSize, m_ListViewControl.Font.Style);

                m_ImageList.ImageSize = new Size(1, m_stLocalMarketWatchProperties.m_nExtraSpace + tempFont.Height);

                m_ListViewControl.Font = tempFont;
                m_stLocalMarketWatchProperties.m_ObjFont = tempFont;
                if (ZoomSelectedRow)
                {
                    if (m_stLocalMarketWatchProperties.m_nExtraSpace > 5)
                    {
                        m_objBigFont = new Font(m_ListViewControl.Font.FontFamily, m_ListViewControl.Font.Size * 1.33f, FontStyle.Bold);
                    }
                    else if (m_stLocalMarketWatchProperties.m_nExtraSpace > 2)
                    {
                        m_objBigFont = new Font(m_ListViewControl.Font.FontFamily, m_ListViewControl.Font.Size * 1.15f, FontStyle.Bold);
                    }
                    else
                    {
                        m_objBigFont = new Font(m_ListViewControl.Font.FontFamily, m_ListViewControl.Font.Size, FontStyle.Bold);
                    }
                }
                else { m_objBigFont = m_ListViewControl.Font; }

            }
        }

        /// <summary>
        /// Fits column widths through the list's own AutofitLargestItem, then invalidates so
        /// headers and rows repaint.
        /// </summary>
        private void m_ToolStripMenuItemWithHeader_Click(object sender, EventArgs e)
        {
            m_ListViewControl.AutofitLargestItem();
            m_ListViewControl.Invalidate();
        }

        private void m_ToolStripMenuItemWithoutHeader_Click(object sender, EventArgs e)
        {
            // Sizes each column to its longest cell and ignores the header text. A header wider
            // than its content can therefore end up trimmed with the ellipsis drawn in the header
            // handler.
            m_ListViewControl.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            m_ListViewControl.Invalidate();
        }
        /// <summary>
        /// Keyboard zoom: Ctrl with either the keypad or the main-row plus or minus key takes the
        /// same one-point step, within the same 8 to 14 limits, as the font buttons. The key is
        /// marked handled even when the font is already at a limit.
        /// </summary>
        private void CfrmArbitrageWatch_KeyDown(object sender, KeyEventArgs e)
        {

            if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
            {
                if (m_ListViewControl.Font.Size + 1 <= 14.0f)
                {
                    double fontSize = Math.Floor(m_ListViewControl.Font.Size + 1);
                    Font tempFont = new Font(m_ListViewControl.Font.FontFamily, (float)fontSize, m_ListViewControl.Font.Style);
                    m_ImageList.ImageSize = new Size(1, m_stLocalMarketWatchProperties.m_nExtraSpace + tempFont.Height);
                    m_ListViewControl.Font = tempFont;
                    m_stLocalMarketWatchProperties.m_ObjFont = tempFont;

                    if (ZoomSelectedRow)
                    {
                        if (m_stLocalMarketWatchProperties.m_nExtraSpace > 5)
                        {
                            m_objBigFont = new Font(m_ListViewControl.Font.FontFamily, m_ListViewControl.Font.Size * 1.33f, FontStyle.Bold);
                        }
                        else if (m_stLocalMarketWatchProperties.m_nExtraSpace > 2)
                        {
                            m_objBigFont = new Font(m_ListViewControl.Font.FontFamily, m_ListViewControl.Font.Size * 1.15f, FontStyle.Bold);
                        }
                        else
                        {
                            m_objBigFont = new Font(m_ListViewControl.Font.FontFamily, m_ListViewControl.Font.Size, FontStyle.Bold);
                        }
                    }
                    else { m_objBigFont = m_ListViewControl.Font; }
                }
                e.Handled = true;
            }
            else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
            {
                if (m_ListViewControl.Font.Size - 1 >= 8.0f)
                {
                    double fontSize = Math.Floor(m_ListViewControl.Font.Size - 1);
                    Font tempFont = new Font(m_ListViewControl.Font.FontFamily, (float)fontSize, m_ListViewControl.Font.Style);
                    m_ImageList.ImageSize = new Size(1, m_stLocalMarketWatchProperties.m_nExtraSpace + tempFont.Height);
                    m_ListViewControl.Font = tempFont;
                    m_stLocalMarketWatchProperties.m_ObjFont = tempFont;

                    if (ZoomSelectedRow)
                    {

                        if (m_stLocalMarketWatchProperties.m_nExtraSpace > 5)
                        {
                            m_objBigFont = new Font(m_ListViewControl.Font.FontFamily, m_ListViewControl.Font.Size * 1.33f, FontStyle.Bold);
                        }
                        else if (m_stLocalMarketWatchProperties.m_nExtraSpace > 2)
                        {
                            m_objBigFont = new Font(m_ListViewControl.Font.FontFamily, m_ListViewControl.Font.Size * 1.15f, FontStyle.Bold);
                        }
                        else
                        {
                            m_objBigFont = new Font(m_ListViewControl.Font.FontFamily, m_ListViewControl.Font.Size, FontStyle.Bold);
                        }
                    }
                    else { m_objBigFont = m_ListViewControl.Font; }
                }
                e.Handled = true;
            }
        }
        #endregion Zoom Operation

        #region Form Life Cycle

        /// <summary>
        /// Each time the window becomes active, it passes itself to m_UIPictureChangeHandler when
        /// one is attached.
        /// </summary>
        private void CfrmArbitrageWatch_Activated(object sender, EventArgs e)
        {
            if (m_UIPictureChangeHandler != null)
            {
                m_UIPictureChangeHandler(this);
            }
        }

        #endregion

        /// <summary>
        /// Runs while the user drags a column edge. Column 0 cannot be resized, and neither can any
        /// column whose Name, read as a number, lies between the BID and ASK_VOLUME entries of
        /// ARBITRAGEWATCH_COLUMN_ORDER. Every column Name must hold a numeric string, or
        /// Convert.ToInt32 throws.
        /// </summary>
        private void m_ListViewControl_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                e.Cancel = true;
            }
            if (Convert.ToInt32(m_ListViewControl.Columns[e.ColumnIndex].Name) >= (short)ARBITRAGEWATCH_COLUMN_ORDER.ARBITRAGEWATCH_COLUMN_BID && Convert.ToInt32(m_ListViewControl.Columns[e.ColumnIndex].Name) <= (short)ARBITRAGEWATCH_COLUMN_ORDER.ARBITRAGEWATCH_COLUMN_ASK_VOLUME)
            {
                e.Cancel = true;
            }
            else if (m_ListViewControl.Items.Count > 0) 
            {
                // For any other column, a resize while rows are present sets ColumnSettingsChanged
                // so the altered layout is noted.
                m_objMarketWatchAttribute.ColumnSettingsChanged = true;
            }                        
        }

        /// <summary>
        /// After any width change, puts the locked columns back: column 0 is held at width 0, which
        /// keeps it hidden, and the BID to ASK_VOLUME columns are held at width 3. Other columns
        /// can be resized freely, but never below 3 pixels. Each reset raises this event again, and
        /// the inequality checks make that second pass change nothing.
        /// </summary>
        private void m_ListViewControl_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                if (m_ListViewControl.Columns[0].Width != 0)
                    m_ListViewControl.Columns[0].Width = 0;
                return;
            }
            if (Convert.ToInt32(m_ListViewControl.Columns[e.ColumnIndex].Name) >= (short)ARBITRAGEWATCH_COLUMN_ORDER.ARBITRAGEWATCH_COLUMN_BID && Convert.ToInt32(m_ListViewControl.Columns[e.ColumnIndex].Name) <= (short)ARBITRAGEWATCH_COLUMN_ORDER.ARBITRAGEWATCH_COLUMN_ASK_VOLUME)
            {
                if (m_ListViewControl.Columns[e.ColumnIndex].Width != 3)
                    m_ListViewControl.Columns[e.ColumnIndex].Width = 3;
                return;
            }
            if (m_ListViewControl.Columns[e.ColumnIndex].Width < 3)
            {
                m_ListViewControl.Columns[e.ColumnIndex].Width = 3;
            }
        }

        /// <summary>
        /// A move is handled by running both the size-changed handler and the location-changed
        /// handler, size first.
        /// </summary>
        void CfrmArbitrageWatch_Move(object sender, EventArgs e)
        {
            CfrmArbitrageWatch_SizeChanged(sender, e);
            CfrmArbitrageWatch_LocationChanged(sender, e);
        }

        #region Timer Event

        /// <summary>
        /// On each tick, re-sorts the live list while the sort column is a real column (above 0)
        /// other than the description, time or date-time column. When SortColumnId is set, it
        /// becomes the sorted column first. Row reordering is off during the sort and refresh and
        /// turned back on afterwards. The direction comes from m_bIsAscending.
        /// </summary>
        private void m_objTimer_Tick(object sender, EventArgs e)
        {
            if (m_ListViewControl.m_nSortOnColumn > 0 && m_ListViewControl.m_nSortOnColumn != m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_FTDESCRIPTION_POS && m_ListViewControl.m_nSortOnColumn != m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_TIME_POS && m_ListViewControl.m_nSortOnColumn != m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_DATE_TIME_POS)
            {
                if (SortColumnId != -1)
                {
                    m_ListViewControl.SortedColumn = SortColumnId;
                    m_ListViewControl.SortingOnColumn(SortColumnId, SortColumnId);
                }
                m_ListViewControl.AllowRowReorder = false;

                if (!m_bIsAscending)
                {
                    m_ListViewControl.SortLiveArbitrage(SortOrder.Descending);
                }
                else
                {
                    m_ListViewControl.SortLiveArbitrage(SortOrder.Ascending);
                }
                m_ListViewControl.Refresh();
                m_ListViewControl.AllowRowReorder = true;
                
            }
        }

        #endregion

        /// <summary>
        /// Shows or hides m_PanelItems to match the menu check and records the choice in
        /// m_bIsHeaderVisible.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemHeader.Checked)
            {
                m_PanelItems.Visible = true;
                m_bIsHeaderVisible = true;
            }
            else
            {
                m_PanelItems.Visible = false;

                m_bIsHeaderVisible = false;
            }
        }

        /// <summary>
        /// Turning the title on restores the control box and sets the caption from Tag, so Tag must
        /// not be null. Turning it off blanks the caption and removes the control box. Either way,
        /// the form is then sized to m_objWindowTitleSize.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemTitle.Checked)
            {
                ControlBox = true;
                this.Text = Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else
            {
                this.Text = "";
                ControlBox = false;
                m_bIsTitileVisible = false;
            }
            Size = m_objWindowTitleSize;
        }

        /// <summary>
        /// AddInMktWatchComboBox runs each time the mouse enters the combo box, before the user can
        /// open its list.
        /// </summary>
        private void m_ComboBoxProfiles_MouseEnter(object sender, EventArgs e)
        {
            AddInMktWatchComboBox();
        }

        /// <summary>
        /// A click on the header panel or on the profile combo box brings this window in front of
        /// its siblings.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }


       
        private void m_ComboBoxProfiles_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
            
            
        }

        /// <summary>
        /// Keeps the list's scroll bars and the form's own Scrollable setting in step with the menu
        /// check.
        /// </summary>
        private void m_ToolStripMenuItemScrollBar_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemScrollBar.Checked)
            {
                m_ListViewControl.Scrollable = true;

                Scrollable = true;
            }
            else
            {
                m_ListViewControl.Scrollable = false;

                Scrollable = false;
            }
        }

     
        #region PortFolio Functions
        /// <summary>
        /// Pressing Enter in the profile combo box acts like clicking the Apply button.
        /// </summary>
        private void m_ComboBoxProfiles_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                m_buttonApply_Click(null, null);
            }
        }
        /// <summary>
        /// Applies the profile named in the combo box through m_eventApplyProfile. Nothing happens
        /// when the text is empty, when the name starts with '#', or when no handler is attached.
        /// If no configuration is selected, a message box asks for one instead. After applying, the
        /// changed flag is cleared and the combo box shows PortfolioName again.
        /// </summary>
        private void m_buttonApply_Click(object sender, EventArgs e)
        {
            if (m_ComboBoxProfiles.Text== "")
            {
                return;
            }
            if (m_strSelectedConfiguration.Trim() != "")
            {
                if (m_eventApplyProfile != null)
                {
                    if (m_ComboBoxProfiles.Text.StartsWith('#'.ToString()))
                        return;

                    m_eventApplyProfile(m_ComboBoxProfiles.Text, this);
                    m_bPortfolioChanged = false;
                    m_ComboBoxProfiles.Text = PortfolioName;

                }
            }
            else
            {
                TickerPlant_Common.CTopMostMessageBox.Show("Please select configuration first.", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
           
        }

        /// <summary>
        /// The menu item and the button share one toggle.
        /// </summary>
        public void m_ToolStripMenuItemLinkUnlink_Click(object sender, EventArgs e)
        {
            m_ButtonLinkUnlink_Click(null, null);
        }

        /// <summary>
        /// Toggles linking. Linking raises m_eventLinked and switches the button to the Unlink
        /// image and tooltip; unlinking raises m_eventUnlinked and shows Link. The button therefore
        /// always shows the action the next click will take. The flag is set before the event is
        /// raised, so handlers that read IsLinkArbitrageWatch see the new state.
        /// </summary>
        public void m_ButtonLinkUnlink_Click(object sender, EventArgs e)
         {
             if (IsLinkArbitrageWatch == false)
             {
                 IsLinkArbitrageWatch = true;
                 if (m_eventLinked != null)
                 {
                     m_eventLinked(this);
                 }
                 m_ButtonLinkUnlink.BackgroundImage = Properties.Resources.Unlink;
                 m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                 m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");
             }
             else if (IsLinkArbitrageWatch)
             {
                 IsLinkArbitrageWatch = false;
                 if (m_eventUnlinked != null)
                 {
                     m_eventUnlinked(this);
                 }

                 m_ButtonLinkUnlink.BackgroundImage = Properties.Resources.Link;
                 m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                 m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
             }
         }
        #endregion

        #region ToolStripMenuItems
        /// <summary>
        /// Shows or hides the heading panel to match the menu check and records the choice in
        /// m_bIsLabelVisible.
        /// </summary>
        private void m_ToolStripMenuItemHeading_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemHeading.Checked)
            {
                m_PanelHeading.Visible = true;
                m_bIsLabelVisible = true;
            }
            else
            {
                m_PanelHeading.Visible = false;
                m_bIsLabelVisible = false;
            }

        }
        

        #endregion

        /// <summary>
        /// Keeps m_strHeading equal to the text box content on every edit, placeholder text
        /// included.
        /// </summary>
        private void m_TxtBoxHeading_TextChanged(object sender, EventArgs e)
        {
            m_strHeading = m_TxtBoxHeading.Text;
        }

        /// <summary>
        /// Return moves focus back to the list. Any other key first clears the placeholder, which
        /// is compared in upper case, so the typed character replaces it instead of being added to
        /// it.
        /// </summary>
        private void m_TxtBoxHeading_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                m_ListViewControl.Focus();
            }
            else if (m_TxtBoxHeading.Text == "Enter Heading here".ToUpper())
            {
                m_TxtBoxHeading.Text = "";
            }
        }

        /// <summary>
        /// A click on the placeholder selects all of it so typing replaces it. The box switches to
        /// menu colours while being edited, and the LostFocus handler restores the label colours
        /// from m_stLocalMarketWatchProperties.
        /// </summary>
        private void m_TxtBoxHeading_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_TxtBoxHeading.Text.Trim() == "Enter Heading here".ToUpper())
            {
                m_TxtBoxHeading.SelectAll();
            }
            m_TxtBoxHeading.BackColor = SystemColors.Menu;
            m_TxtBoxHeading.ForeColor = SystemColors.MenuText;
        }

        private void m_TxtBoxHeading_LostFocus(object sender, EventArgs e)
        {
            m_TxtBoxHeading.BackColor = m_stLocalMarketWatchProperties.m_ObjLblBackColor;
            m_TxtBoxHeading.ForeColor = m_stLocalMarketWatchProperties.m_ObjLblForeColor;
        }

        /// <summary>
        /// Inserts an empty row at f_nIndex with a unique Name taken from the blank-row counter.
        /// The first blank after a clear is "Blank0"; each later one increments m_nBlankCounter
        /// first, giving "Blank1", "Blank2" and so on. The same key goes into
        /// m_objBlankRowCollection, so the counter and the collection have to be reset together, as
        /// ClearBlankRows does.
        /// </summary>
        public void InsertBlankRowInMktWatch(int f_nIndex)
        {
             ListViewItem f_Item;
                      
             f_Item = new ListViewItem("");
            if (m_objBlankRowCollection.Count == 0)
            {
                f_Item.Name = "Blank0";
                m_objBlankRowCollection.Add("Blank0", 0);
            }
            else
            {    
                m_nBlankCounter++;
                string l_strBlankKey = "Blank" + m_nBlankCounter;
                f_Item.Name = l_strBlankKey;
                m_objBlankRowCollection.Add (l_strBlankKey , m_nBlankCounter);
            }

            // The constructor already made the first subitem from the empty text, so the row ends
            // up with one more subitem than there are columns.
            for (int l_index = 0; l_index < m_ListViewControl.Columns.Count; l_index++)
            {
                f_Item.SubItems.Add("");
            }
            m_ListViewControl.InsertItem(f_nIndex, f_Item);
        }
        
        ///removing blank rows count after sorting 
        public void ClearBlankRows()
        {
            m_objBlankRowCollection.Clear();
            m_nBlankCounter = 0;
        }
        /// <summary>
        /// A header style of None hides the column headers, and Clickable shows them and lets
        /// header clicks through. ColumnHeaderVisible records the choice.
        /// </summary>
        private void m_ToolStripMenuItemColumnHearder_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemColumnHearder.Checked)
            {
                m_ListViewControl.HeaderStyle = ColumnHeaderStyle.Clickable;
                ColumnHeaderVisible = true;
            }
            else
            {
                m_ListViewControl.HeaderStyle = ColumnHeaderStyle.None;
                ColumnHeaderVisible = false;
            }
        }

        /// <summary>
        /// Floating saves the docked location and detaches the form from its MDI parent before
        /// raising m_eventFloatWindow. Docking back restores the saved location and raises
        /// m_eventUnFloatWindow; MdiParent is not reassigned in this handler.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemFloat.Checked)
            {
                m_objDockLocation = Location;
                MdiParent = null;
                m_bIsFloat = true;

                if (m_eventFloatWindow != null)
                {
                    m_eventFloatWindow(this);
                }
            }
            else
            {
                Location = m_objDockLocation;
                m_bIsFloat = false;
                if (m_eventUnFloatWindow != null)
                {
                    m_eventUnFloatWindow(this);
                }
                
            }
        }
        #region Form Close Event

        /// <summary>
        /// Close goes through the normal form closing path, so the FormClosing and FormClosed
        /// handlers run.
        /// </summary>
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region Title Bar Events

        /// <summary>
        /// Minimizing also clears m_bMaximize, so the next Maximize click maximizes instead of
        /// restoring.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            if (m_bMinimize == false)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Toggles between maximized and restored. A window just opened from a workspace
        /// (m_bIscomingFromWorkSpace) is maximized once, and its restore size and location are set
        /// to the defaults so a later restore returns there. Otherwise, a window that is not
        /// maximized calls the host's maximize handler, and a maximized one returns to
        /// m_objRestoreSize and m_objLocation. Both toggle paths also clear m_bMinimize.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            if (m_bIscomingFromWorkSpace)
            {
                if (m_MaximizeWindowHandler != null)
                {
                    // Maximise calls m_MaximizeWindowHandler without checking it, so the null test
                    // here has to stay.
                    Maximise(this);
                }
                m_bIscomingFromWorkSpace = false;
                m_bMaximize = true;
                m_bIsMaximized = true;
                m_bIsRestored = false;
                /*
                 * To Save Default Size and Position for restore */

                m_objRestoreSize = m_objDefaultSize;
                m_objLocation = m_objDefaultLocation;
                return;
            }
            if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                if (m_MaximizeWindowHandler != null)
                {
                    Maximise(this);
                    m_bIsMaximized = true;
                    m_bIsRestored = false;
                  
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
                m_bIsMaximized = false;
                m_bIsRestored = true;
              
            }
        }

        /// <summary>
        /// A window opened from a workspace returns to its default size and location and drops the
        /// workspace flag. Otherwise this runs the same toggle as the Maximize item, so choosing
        /// Restore on a window that is not maximized maximizes it.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {

            if (m_bIscomingFromWorkSpace == true)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                

                m_bIscomingFromWorkSpace = false;
                m_bIsMaximized = false;
                m_bIsRestored = true;

                return;
            }

            if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                if (m_MaximizeWindowHandler != null)
                {
                    Maximise(this);
                    m_bIsMaximized = true;
                    m_bIsRestored = false;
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
                m_bIsMaximized = false;
                m_bIsRestored = true;

            }
        }
        #endregion

        #region Maximize and Restore

        /// <summary>
        /// Passes the given window to the host's maximize handler. Callers test the handler for
        /// null first.
        /// </summary>
        public void Maximise(object f_objGeneralWindow)
        {
            m_MaximizeWindowHandler(f_objGeneralWindow);
        }

        #endregion

        /// <summary>
        /// Returns the headers in on-screen order by placing each one at its DisplayIndex. If
        /// headers A, B and C have display indices 2, 0 and 1, the result is B, C, A.
        /// </summary>
        private static ColumnHeader[] GetOrderedHeaders(ListView f_Listview)
        {
            ColumnHeader[] l_sortedHeaders = new ColumnHeader[f_Listview.Columns.Count];
            foreach (ColumnHeader l_objColumnHeader in f_Listview.Columns)
            {
                l_sortedHeaders[l_objColumnHeader.DisplayIndex] = l_objColumnHeader;
            }
            return l_sortedHeaders;
        }

        /// <summary>
        /// Apply is enabled only while the combo box holds non-blank text.
        /// </summary>
        private void m_ComboBoxProfiles_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (m_ComboBoxProfiles.Text.Trim() != "")
            {
                m_buttonApply.Enabled = true;
            }
            else
            {
                m_buttonApply.Enabled = false;
            }
        }

        
        /// <summary>
        /// Collects the current column choices through FillSelectFields. It passes them to the
        /// configuration handler together with the watch attributes, the selected configuration and
        /// the watch type. Afterwards, the combo box shows PortfolioName when that name is not
        /// empty.
        /// </summary>
        private void m_btnConfiguration_Click(object sender, EventArgs e)
        {
            CColumnInfo l_objColInfo=FillSelectFields();
            if (m_eventArbitrageWatchConfiguration != null)
            {
                m_eventArbitrageWatchConfiguration(m_objMarketWatchAttribute, m_strSelectedConfiguration, l_objColInfo, this, m_nArbitrageWatchType);
                if (PortfolioName != "")
                {
                    m_ComboBoxProfiles.Text = PortfolioName;
                }
            }
        }

        
        
        /// <summary>
        /// Saves only when the portfolio has changed. A SavePortfolio result of -1 is treated as a
        /// failure and logged.
        /// </summary>
        private void m_ToolstripMenuSavePortfolio_Click(object sender, EventArgs e)
        {
            if (m_bPortfolioChanged ==true)
            {
                if (SavePortfolio() == -1)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "m_ToolstripMenuSavePortfolio_Click()", "SavePortFolio() Failed .", (short)ERROR_TYPE.GUI_PROBLEM);
                }
            }
        }

        /// <summary>
        /// Ascending and descending sort exclude each other. Checking ascending sets the sort
        /// flags, starts m_objTimer and unchecks descending. That uncheck re-enters the descending
        /// handler, which does nothing because ascending is still checked. Clearing ascending while
        /// descending is also clear turns sorting off and stops both timers.
        /// </summary>
        private void m_ToolStripMenuItemSortAscending_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemSortAscending.Checked == true)
            {
                IsSortApply = true;
                IsAscending = true;
                m_objTimer.Start();
                if (m_ToolStripMenuItemSortDescending.Checked == true)
                {
                    m_ToolStripMenuItemSortDescending.Checked = false;
                }
            }
            else if (m_ToolStripMenuItemSortDescending.Checked == false)
            {
                IsSortApply = false;
                IsAscending = false;
                m_objTimer.Stop();
                m_objTestTimer.Stop();
            }
        }

        /// <summary>
        /// Mirrors the ascending handler, except that it starts and stops only m_objTestTimer.
        /// </summary>
        private void m_ToolStripMenuItemSortDescending_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemSortDescending.Checked == true)
            {
                IsSortApply = true;
                IsAscending = false;
                m_objTestTimer.Start();
                if (m_ToolStripMenuItemSortAscending.Checked == true)
                {
                    m_ToolStripMenuItemSortAscending.Checked = false;
                }
            }
            else if (m_ToolStripMenuItemSortAscending.Checked == false)
            {
                IsSortApply = false;
                IsAscending = false;
                m_objTestTimer.Stop();
            }
        }
    }
}
