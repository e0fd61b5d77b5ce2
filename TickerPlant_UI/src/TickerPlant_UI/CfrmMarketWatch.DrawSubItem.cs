/*
 * Owner-draws every cell of the market-watch list view from a per-row array of cell records looked
 * up by the item's name. For each cell the handler takes the record's text, trims trailing zeros
 * if asked, then picks a background brush and a text brush on one of four paths: the
 * change-colouring switch (m_nNetchgPerchgColorOn equal to 1 or not) crossed with whether the row
 * is selected. On all four paths column 0 is handed back to default drawing, and on the switch-on
 * paths the percent-change columns also get an up or down arrow image. After the branches, an
 * optional grid border and a grey outline around a selected row are drawn. Rows with no cell array
 * get at most a background fill, the grid border and the outline.
 */
using System;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using System.Net.Mail;
using System.Security.Principal;

using TickerPlant_Global;

using System.Xml.Serialization;





using ZedGraph;


using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_NCX;
using TickerPlant_MCX_SE;


using TickerPlant_NCDEX;
using TickerPlant_MCX;
using TickerPlant_CCIL;


using TickerPlant_BSEINX;

using TickerPlant_LME;
using TickerPlant_DerivativePricer;
using TickerPlant_DGCX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ECOIND;
using TickerPlant_ICEX;
using TickerPlant_SGX;
using Tickerplant_SpreadSymbol;

using TickerPlant_SMX;
using TickerPlant_USE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;

using TickerPlant_PRECIOUSMETAL;
using TickerPlant_Tullett;
using TickerPlant_MoneyMarket;
using TickerPlant_INTL_FOREX;
using TickerPlant_FIMMDA;
using TickerPlant_GlobalIndices;





using TickerPlant_Common;







using FennoRel;






using TickerPlant_TPContributors;




using TickerPlant_CMOTSNews;
using TickerPlant_BFX;
using TickerPlant_CBOT;
using TickerPlant_GBOT;
using TickerPlant_CME;
using TorveZo;
using TickerPlant_BURSAMALAYSIA;
using System.Linq;
using TickerPlant_LIFFE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_GeneralFeed;
using DataFormat = System.Windows.Forms.DataFormats;


namespace TickerPlant_UI
{
    public partial class CfrmMarketWatch : Form, IGeneralUIWindow
    {


        /// <summary>
        /// Runs once for each cell the list view paints. The brushes, fonts, flags and column
        /// positions it uses are form fields that it only reads. Only column 0's subitem font and
        /// colours are changed here. The cell's colours come from the record's value field (1 up
        /// tick, -1 down tick, anything else neutral) and, for symbol columns, from its symbolColor
        /// field. Column positions come from m_objColumnInfo.m_objColumnPos on every call, so the
        /// handler follows whatever positions are current when the paint happens.
        /// </summary>
        private void m_ListViewControl_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {

            // Records are keyed by the ListViewItem's Name, so the lookup depends only on that
            // name, not on the item's position. Each array is indexed directly by e.ColumnIndex,
            // so it must hold an entry for every column the list view paints.
            m_stSubitem[] objSubitemArr =
                         (m_stSubitem[])m_objMarketPictureHashforOwnerDraw[e.Item.Name];
            // When the lookup yields null, none of the record-based drawing runs and control falls
            // through to the plain background painting at the end of the method.
            if (objSubitemArr != null)
            {
                // The displayed string comes from the cached record; the subitem's own Text is
                // never read in this method. A null text is tolerated by the trim step and by the
                // change-column branches, which test for null and empty before drawing.
                string strOriginalText = objSubitemArr[e.ColumnIndex].text;
                
                //Do not display Trailing Zeros
                if (!m_bAllowTrailingZeros && strOriginalText != null && strOriginalText.Contains("."))
                {
                    // Zeros are trimmed first and then the dot: 12.500 becomes 12.5, 12.000
                    // becomes 12. and then 12, and 0.000 becomes 0. The Contains(".") check above
                    // keeps whole numbers such as 100 or 2500 from losing their zeros.
                    strOriginalText = strOriginalText.TrimEnd('0');
                    strOriginalText = strOriginalText.TrimEnd('.');
                }

                // The tick direction for this cell: 1 selects the up-tick brush, -1 the down-tick
                // brush, and any other number leaves the cell with separator, stripe or selection
                // colours and plain text.
                int nTickColor = objSubitemArr[e.ColumnIndex].value;
                // Only the symbol columns of unselected rows read this; on selected rows the
                // symbol columns are drawn like any other column.
                int nSymbolColor = objSubitemArr[e.ColumnIndex].symbolColor;
                
                
                // With the switch at 1, change columns are coloured by the minus sign in their
                // text, and percent-change cells reserve room for an arrow image and draw it. With
                // any other value, they are coloured by the tick value like other cells and no
                // arrow is drawn.
                if (m_nNetchgPerchgColorOn == 1)
                {
                    // On selected rows all text on this path is drawn in m_objBigFont, and
                    // backgrounds use m_objSelectionBackBrush unless m_bTransparentSelection keeps
                    // the normal alternating stripe under the selection.
                    if (e.Item.Selected)
                    {
                        // Column 0 is left to default drawing. Its font and colours are reset to
                        // the list view's own first, so it shows none of the tick styling. A colour
                        // is set only when it differs: under Mono each set repaints the row, and
                        // this paint would never end.
                        if (e.ColumnIndex == 0)
                        {
                            e.SubItem.Font = e.Item.ListView.Font;
                            if (e.SubItem.BackColor != e.Item.ListView.BackColor)
                                e.SubItem.BackColor = e.Item.ListView.BackColor;
                            if (e.SubItem.ForeColor != e.Item.ListView.ForeColor)
                                e.SubItem.ForeColor = e.Item.ListView.ForeColor;
                            // Setting DrawDefault hands this cell's content to the list view
                            // itself; the grid border and selected-row outline after the branches
                            // are still drawn by this handler for column 0.
                            e.DrawDefault = true;
                        }
                        else
                        {
                            // An up-tick cell in one of the three change columns never takes the
                            // tick fill here, because its direction is shown by the coloured text
                            // drawn below. Other up-tick columns take m_ObjUpTickBrush only when
                            // TickColorForBackGround is set.
                            if (nTickColor == 1)
                            {
                                // This set is percent change, percent change of open interest and
                                // net change; the open-interest net change column is not in it, so
                                // an up-tick cell there takes the general tick fill like any other
                                // column.
                                if (e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENTAGECHANGE_POS
                                    || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENT_CHANGE_OPEN_INTEREST_POS
                                    || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_NETCHANGE_POS)
                                {
                                    // Under transparent selection the selected row keeps its
                                    // stripe colour; the grey row outline drawn afterwards is what
                                    // marks it as selected.
                                    if (m_bTransparentSelection)
                                    {
                                        // Row stripes: indexes 0, 2 and 4 take m_objOddRowBrush
                                        // and 1, 3 and 5 take m_objEvenRowBrush, so the first
                                        // item, index 0, counts as row one, an odd row. The same
                                        // rule is used everywhere in this method.
                                        if (e.ItemIndex % 2 == 0)
                                            e.Graphics.FillRectangle(m_objOddRowBrush, e.Bounds);
                                        else
                                            e.Graphics.FillRectangle(m_objEvenRowBrush, e.Bounds);
                                    }
                                    else
                                        e.Graphics.FillRectangle(m_objSelectionBackBrush, e.Bounds);
                                }
                                else
                                {
                                    // With TickColorForBackGround the direction moves into the
                                    // background, and the text for such cells is then drawn below
                                    // in a plain fore or selection brush rather than a tick brush.
                                    if (TickColorForBackGround)
                                        e.Graphics.FillRectangle(m_ObjUpTickBrush, e.Bounds);
                                    else if (m_bTransparentSelection)
                                    {
                                        if (e.ItemIndex % 2 == 0)
                                            e.Graphics.FillRectangle(m_objOddRowBrush, e.Bounds);
                                        else
                                            e.Graphics.FillRectangle(m_objEvenRowBrush, e.Bounds);
                                    }
                                    else
                                        e.Graphics.FillRectangle(m_objSelectionBackBrush, e.Bounds);
                                }
                            }
                            else if (nTickColor == -1)
                            {
                                // The down-tick case mirrors the up-tick one with
                                // m_ObjDownTickBrush. Because both tick tests come before the
                                // separator test, a separator column whose value is 1 or -1 is
                                // painted as a tick or stripe cell, not with m_objSeperatorBrush.
                                if (e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENTAGECHANGE_POS
                                    || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENT_CHANGE_OPEN_INTEREST_POS
                                    || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_NETCHANGE_POS)
                                {
                                    if (m_bTransparentSelection)
                                    {
                                        if (e.ItemIndex % 2 == 0)
                                            e.Graphics.FillRectangle(m_objOddRowBrush, e.Bounds);
                                        else
                                            e.Graphics.FillRectangle(m_objEvenRowBrush, e.Bounds);
                                    }
                                    else
                                        e.Graphics.FillRectangle(m_objSelectionBackBrush, e.Bounds);
                                }
                                else
                                {

                                    if (TickColorForBackGround)
                                        e.Graphics.FillRectangle(m_ObjDownTickBrush, e.Bounds);
                                    else if (m_bTransparentSelection)
                                    {
                                        if (e.ItemIndex % 2 == 0)
                                            e.Graphics.FillRectangle(m_objOddRowBrush, e.Bounds);
                                        else
                                            e.Graphics.FillRectangle(m_objEvenRowBrush, e.Bounds);
                                    }
                                    else
                                        e.Graphics.FillRectangle(m_objSelectionBackBrush, e.Bounds);
                                }
                            }
                            else if (e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN1_POS
                                || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN2_POS
                                || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN3_POS
                                || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN4_POS
                                || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN5_POS)

                                e.Graphics.FillRectangle(m_objSeperatorBrush, e.Bounds);
                            else if (m_bTransparentSelection)
                            {
                                // Neither a tick nor a separator: the stripe under transparent
                                // selection, otherwise the selection fill.
                                if (e.ItemIndex % 2 == 0)
                                    e.Graphics.FillRectangle(m_objOddRowBrush, e.Bounds);
                                else
                                    e.Graphics.FillRectangle(m_objEvenRowBrush, e.Bounds);
                            }
                            else
                                e.Graphics.FillRectangle(m_objSelectionBackBrush, e.Bounds);

                            // NoWrap keeps each value on one line; with a layout rectangle, text
                            // wider than the cell is clipped to it instead of wrapping to a second
                            // line.
                            StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
                            // StringFormat wraps a GDI+ object, so it is disposed in finally even
                            // if one of the draw calls throws.
                            try
                            {
                                // The header's alignment is mapped to the GDI+ one: Right becomes
                                // Far, Center stays Center, and Left or any other value becomes
                                // Near, so a right-aligned numeric column stays right-aligned when
                                // drawn by hand.
                                switch (e.Header.TextAlign)
                                {
                                    case HorizontalAlignment.Center:
                                        format.Alignment = StringAlignment.Center;
                                        break;

                                    case HorizontalAlignment.Right:
                                        format.Alignment = StringAlignment.Far;
                                        break;

                                    default:
                                        format.Alignment = StringAlignment.Near;
                                        break;
                                }

                                // Percent-change columns draw their text in a rectangle narrowed
                                // by the width of Down_Arrow1, so right-aligned text ends where
                                // the arrow begins. The colour follows a minus sign anywhere in
                                // the text, not the tick value.
                                if (e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENTAGECHANGE_POS
                                    || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENT_CHANGE_OPEN_INTEREST_POS)
                                {
                                    // For a cell at X 200 with width 80 and a 12-pixel-wide arrow
                                    // image, the text gets X 200 to 268 and the arrow drawn below
                                    // starts at X 268.
                                    System.Drawing.Rectangle destRectangle = e.Bounds;
                                    destRectangle = new System.Drawing.Rectangle(
                                        destRectangle.X,
                                        e.Bounds.Y,
                                        e.Bounds.Width - Properties.Resources.Down_Arrow1.Width,
                                        e.Bounds.Height);
                                    // Empty or null text draws nothing in this column, and the
                                    // arrow step below tests the same condition, so such a cell
                                    // shows neither text nor arrow.
                                    if (strOriginalText != "" && strOriginalText != null)
                                    {
                                        // Text such as -1.25 draws in the down-tick brush; 1.25, 0
                                        // or 0.00 contain no minus sign and draw in the up-tick
                                        // brush.
                                        if (strOriginalText.Contains("-"))
                                            e.Graphics.DrawString(strOriginalText, m_objBigFont, m_ObjDownTickBrush, destRectangle, format);
                                        else
                                            e.Graphics.DrawString(strOriginalText, m_objBigFont, m_ObjUpTickBrush, destRectangle, format);
                                    }
                                }
                                else if (e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_NETCHANGE_POS
                                    || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_NET_CHANGE_OPEN_INTEREST_POS)
                                {
                                    // Net change and open-interest net change use the same
                                    // minus-sign rule but over the full cell width, since no arrow
                                    // is reserved or drawn for them.
                                    if (strOriginalText != "" && strOriginalText != null)
                                    {
                                        if (strOriginalText.Contains("-"))
                                            e.Graphics.DrawString(strOriginalText, m_objBigFont, m_ObjDownTickBrush, e.Bounds, format);
                                        else
                                            e.Graphics.DrawString(strOriginalText, m_objBigFont, m_ObjUpTickBrush, e.Bounds, format);
                                    }
                                }
                                else
                                {
                                    // All other columns, including the symbol columns of a
                                    // selected row: with tick backgrounds on, text uses
                                    // m_ObjForeColorBrush under transparent selection, otherwise
                                    // m_objSelectionForeBrush.
                                    if (TickColorForBackGround)
                                    {
                                        if (m_bTransparentSelection)
                                            e.Graphics.DrawString(strOriginalText, m_objBigFont, m_ObjForeColorBrush, e.Bounds, format);
                                        else
                                            e.Graphics.DrawString(strOriginalText, m_objBigFont, m_objSelectionForeBrush, e.Bounds, format);
                                    }
                                    else
                                    {
                                        // Without tick backgrounds the tick value colours the text
                                        // itself, and neutral cells fall back to the same
                                        // fore-or-selection brush choice.
                                        if (nTickColor == 1)
                                        {
                                            e.Graphics.DrawString(strOriginalText, m_objBigFont, m_ObjUpTickBrush, e.Bounds, format);
                                        }
                                        else if (nTickColor == -1)
                                            e.Graphics.DrawString(strOriginalText, m_objBigFont, m_ObjDownTickBrush, e.Bounds, format);
                                        else if (m_bTransparentSelection)
                                            e.Graphics.DrawString(strOriginalText, m_objBigFont, m_ObjForeColorBrush, e.Bounds, format);
                                        else
                                            e.Graphics.DrawString(strOriginalText, m_objBigFont, m_objSelectionForeBrush, e.Bounds, format);
                                    }
                                }


                                // The arrow is drawn after the text so it sits on top of the
                                // filled background, at the narrowed rectangle's right edge and 3
                                // pixels below the cell's top.
                                if (e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENTAGECHANGE_POS
                                    || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENT_CHANGE_OPEN_INTEREST_POS)
                                {
                                    // destRectangle.Right is the cell's right edge less
                                    // Down_Arrow1's width; both arrow images are placed from that
                                    // point, so an image of that width ends flush with the cell's
                                    // right side.
                                    System.Drawing.Rectangle destRectangle = e.Bounds;
                                    destRectangle = new System.Drawing.Rectangle(
                                        destRectangle.X,
                                        e.Bounds.Y,
                                        e.Bounds.Width - Properties.Resources.Down_Arrow1.Width,
                                        e.Bounds.Height);

                                    if (strOriginalText != "" && strOriginalText != null)
                                    {
                                        // Any minus sign selects the down arrow; text without one,
                                        // including 0 or 0.00, gets the up arrow, matching the
                                        // colour chosen for the text.
                                        if (strOriginalText.Contains("-"))
                                            e.Graphics.DrawImage(Properties.Resources.Down_Arrow1, destRectangle.Right, destRectangle.Y + 3);
                                        else
                                            e.Graphics.DrawImage(Properties.Resources.Up_Arrow1, destRectangle.Right, destRectangle.Y + 3);
                                    }
                                }
                            }
                            finally
                            {
                                if (format != null)
                                {
                                    ((IDisposable)format).Dispose();
                                }
                            }
                            // Outlines the whole row, e.Item.Bounds rather than this cell, in
                            // GrayText, one pixel inside its right and bottom edges. Every
                            // non-zero column of a selected row redraws it here, and the
                            // selected-row step after the branches draws it again.
                            e.Graphics.DrawRectangle(SystemPens.GrayText, e.Item.Bounds.X, e.Item.Bounds.Y,
                                                     e.Item.Bounds.Width - 1, e.Item.Bounds.Height - 1);
                        }
                    }
                    else
                    {
                        // Unselected rows with the switch on: column 0 is reset and left to
                        // default drawing exactly as on the selected path.
                        if (e.ColumnIndex == 0)
                        {
                            e.SubItem.Font = e.Item.ListView.Font;
                            if (e.SubItem.BackColor != e.Item.ListView.BackColor)
                                e.SubItem.BackColor = e.Item.ListView.BackColor;
                            if (e.SubItem.ForeColor != e.Item.ListView.ForeColor)
                                e.SubItem.ForeColor = e.Item.ListView.ForeColor;
                            e.DrawDefault = true;
                        }
                        else
                        {

                            // No selection brush is used on this path: backgrounds are tick fills,
                            // separators or stripes only. Up-tick change columns stay striped, and
                            // other up-tick columns take the up-tick fill only under
                            // TickColorForBackGround.
                            if (nTickColor == 1)
                            {
                                if (e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENTAGECHANGE_POS
                                    || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENT_CHANGE_OPEN_INTEREST_POS
                                    || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_NETCHANGE_POS)
                                {
                                    if (e.ItemIndex % 2 == 0)
                                        e.Graphics.FillRectangle(m_objOddRowBrush, e.Bounds);
                                    else
                                        e.Graphics.FillRectangle(m_objEvenRowBrush, e.Bounds);
                                }
                                else
                                {
                                    if (TickColorForBackGround)
                                        e.Graphics.FillRectangle(m_ObjUpTickBrush, e.Bounds);
                                    else if (e.ItemIndex % 2 == 0)
                                        e.Graphics.FillRectangle(m_objOddRowBrush, e.Bounds);
                                    else
                                        e.Graphics.FillRectangle(m_objEvenRowBrush, e.Bounds);
                                }

                            }
                            else if (nTickColor == -1)
                            {
                                // Down-tick cells mirror the up-tick case with m_ObjDownTickBrush.
                                if (e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENTAGECHANGE_POS
                                    || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENT_CHANGE_OPEN_INTEREST_POS
                                    || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_NETCHANGE_POS)
                                {
                                    if (e.ItemIndex % 2 == 0)
                                        e.Graphics.FillRectangle(m_objOddRowBrush, e.Bounds);
                                    else
                                        e.Graphics.FillRectangle(m_objEvenRowBrush, e.Bounds);

                                }
                                else
                                {
                                    if (TickColorForBackGround)
                                        e.Graphics.FillRectangle(m_ObjDownTickBrush, e.Bounds);
                                    else if (e.ItemIndex % 2 == 0)
                                        e.Graphics.FillRectangle(m_objOddRowBrush, e.Bounds);
                                    else
                                        e.Graphics.FillRectangle(m_objEvenRowBrush, e.Bounds);
                                }
                            }
                            else if (e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN1_POS
                                || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN2_POS
                                || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN3_POS
                                || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN4_POS
                                || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN5_POS)
                                e.Graphics.FillRectangle(m_objSeperatorBrush, e.Bounds);
                            else if (e.ItemIndex % 2 == 0)
                                e.Graphics.FillRectangle(m_objOddRowBrush, e.Bounds);
                            else
                                e.Graphics.FillRectangle(m_objEvenRowBrush, e.Bounds);


                            // Text on unselected rows is drawn in the list view's own font;
                            // m_objBigFont is used only on selected rows.
                            StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
                            try
                            {
                                switch (e.Header.TextAlign)
                                {
                                    case HorizontalAlignment.Center:
                                        format.Alignment = StringAlignment.Center;
                                        break;

                                    case HorizontalAlignment.Right:
                                        format.Alignment = StringAlignment.Far;
                                        break;

                                    default:
                                        format.Alignment = StringAlignment.Near;
                                        break;
                                }

                                // Symbol columns are tested before anything else, so their colour
                                // comes only from symbolColor and never from the tick value or
                                // TickColorForBackGround.
                                if (e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_INFO_POS
                                    || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SHORT_SYMBOL_POS
                                    || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_POS)
                                {
                                    // symbolColor 0 to 6 each pick a brush, with 0 sharing
                                    // m_objSymbolForeBrush with the final else; any other value,
                                    // such as 7 or -1, also uses m_objSymbolForeBrush.
                                    if (nSymbolColor == 0)
                                    {
                                        e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_objSymbolForeBrush, e.Bounds, format);
                                    }
                                    else if (nSymbolColor == 1)
                                    {
                                        e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_objSymbolForeBrush1, e.Bounds, format);
                                    }
                                    else if (nSymbolColor == 2)
                                    {
                                        e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_objSymbolForeBrush2, e.Bounds, format);
                                    }
                                    else if (nSymbolColor == 3)
                                    {
                                        e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_objSymbolForeBrush3, e.Bounds, format);
                                    }
                                    else if (nSymbolColor == 4)
                                    {
                                        e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_objSymbolForeBrush4, e.Bounds, format);
                                    }
                                    else if (nSymbolColor == 5)
                                    {
                                        e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_objSymbolForeBrush5, e.Bounds, format);
                                    }
                                    else if (nSymbolColor == 6)
                                    {
                                        e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_objSymbolForeBrush6, e.Bounds, format);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_objSymbolForeBrush, e.Bounds, format);
                                    }
                                }
                                else if (e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENTAGECHANGE_POS
                                    || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENT_CHANGE_OPEN_INTEREST_POS)
                                {
                                    // Same arrow space and minus-sign colouring as on selected
                                    // rows, but in the list view's font.
                                    System.Drawing.Rectangle destRectangle = e.Bounds;
                                    destRectangle = new System.Drawing.Rectangle(
                                        destRectangle.X,
                                        e.Bounds.Y,
                                        e.Bounds.Width - Properties.Resources.Down_Arrow1.Width,
                                        e.Bounds.Height);

                                    if (strOriginalText != "" && strOriginalText != null)
                                    {
                                        if (strOriginalText.Contains("-"))
                                            e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjDownTickBrush, destRectangle, format);
                                        else
                                            e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjUpTickBrush, destRectangle, format);
                                    }
                                }
                                else if (e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_NETCHANGE_POS
                                    || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_NET_CHANGE_OPEN_INTEREST_POS)
                                {
                                    if (strOriginalText != "" && strOriginalText != null)
                                    {
                                        if (strOriginalText.Contains("-"))
                                            e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjDownTickBrush, e.Bounds, format);
                                        else
                                            e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjUpTickBrush, e.Bounds, format);
                                    }
                                }
                                else
                                {
                                    // With tick backgrounds, the last traded price column can
                                    // still show a direction in its text: only when m_bLTPChange
                                    // is set and the cell's value is neither 1 nor -1 does the
                                    // record's own ltpChange pick the brush. A value of 1 or -1
                                    // already means a tick fill behind it, so that text stays in
                                    // the fore brush.
                                    if (TickColorForBackGround)
                                    {
                                        if (e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_PRICE_POS)
                                        {
                                            // With m_bLTPChange set, value 0 and ltpChange -1, the
                                            // price is drawn in the down-tick brush over the row
                                            // stripe; with value 1 it is drawn in the fore brush
                                            // over the up-tick fill.
                                            if (!m_bLTPChange)
                                                e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjForeColorBrush, e.Bounds, format);
                                            else if (nTickColor == -1)
                                                e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjForeColorBrush, e.Bounds, format);
                                            else if (nTickColor == 1)
                                                e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjForeColorBrush, e.Bounds, format);
                                            else if (objSubitemArr[e.ColumnIndex].ltpChange == 1)
                                                e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjUpTickBrush, e.Bounds, format);
                                            else if (objSubitemArr[e.ColumnIndex].ltpChange == -1)
                                                e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjDownTickBrush, e.Bounds, format);
                                            else
                                                e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjForeColorBrush, e.Bounds, format);
                                        }
                                        else
                                            e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjForeColorBrush, e.Bounds, format);
                                    }
                                    else
                                    {
                                        // Without tick backgrounds, 1 and -1 colour the text and
                                        // any other value is drawn in m_ObjForeColorBrush.
                                        if (nTickColor == 1)
                                        {
                                            e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjUpTickBrush, e.Bounds, format);
                                        }
                                        else if (nTickColor == -1)
                                            e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjDownTickBrush, e.Bounds, format);
                                        else
                                            e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjForeColorBrush, e.Bounds, format);
                                    }
                                }

                                // The arrow follows the same empty-text check and minus-sign test
                                // as the text above, so a percent-change cell shows either both
                                // text and arrow or neither.
                                if (e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENTAGECHANGE_POS
                                    || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENT_CHANGE_OPEN_INTEREST_POS)
                                {
                                    System.Drawing.Rectangle destRectangle = e.Bounds;
                                    destRectangle = new System.Drawing.Rectangle(
                                        destRectangle.X,
                                        e.Bounds.Y,
                                        e.Bounds.Width - Properties.Resources.Down_Arrow1.Width,
                                        e.Bounds.Height);

                                    if (strOriginalText != "" && strOriginalText != null)
                                    {
                                        if (strOriginalText.Contains("-"))
                                            e.Graphics.DrawImage(Properties.Resources.Down_Arrow1, destRectangle.Right, destRectangle.Y + 3);
                                        else
                                            e.Graphics.DrawImage(Properties.Resources.Up_Arrow1, destRectangle.Right, destRectangle.Y + 3);
                                    }
                                }

                            }
                            finally
                            {
                                if (format != null)
                                {
                                    ((IDisposable)format).Dispose();
                                }
                            }

                        }
                    }
                }
                else
                {
                    // Switch off, selected row: column 0 and the background choice are the same as
                    // on the switch-on selected path; only the text rules below differ.
                    if (e.Item.Selected)
                    {
                        if (e.ColumnIndex == 0)
                        {
                            e.SubItem.Font = e.Item.ListView.Font;
                            if (e.SubItem.BackColor != e.Item.ListView.BackColor)
                                e.SubItem.BackColor = e.Item.ListView.BackColor;
                            if (e.SubItem.ForeColor != e.Item.ListView.ForeColor)
                                e.SubItem.ForeColor = e.Item.ListView.ForeColor;
                            e.DrawDefault = true;
                        }
                        else
                        {
                            if (nTickColor == 1)
                            {
                                if (e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENTAGECHANGE_POS
                                    || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENT_CHANGE_OPEN_INTEREST_POS
                                    || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_NETCHANGE_POS)
                                {
                                    if (m_bTransparentSelection)
                                    {
                                        if (e.ItemIndex % 2 == 0)
                                            e.Graphics.FillRectangle(m_objOddRowBrush, e.Bounds);
                                        else
                                            e.Graphics.FillRectangle(m_objEvenRowBrush, e.Bounds);
                                    }
                                    else
                                        e.Graphics.FillRectangle(m_objSelectionBackBrush, e.Bounds);
                                }
                                else
                                {
                                    if (TickColorForBackGround)
                                        e.Graphics.FillRectangle(m_ObjUpTickBrush, e.Bounds);
                                    else if (m_bTransparentSelection)
                                    {
                                        if (e.ItemIndex % 2 == 0)
                                            e.Graphics.FillRectangle(m_objOddRowBrush, e.Bounds);
                                        else
                                            e.Graphics.FillRectangle(m_objEvenRowBrush, e.Bounds);
                                    }
                                    else
                                        e.Graphics.FillRectangle(m_objSelectionBackBrush, e.Bounds);
                                }
                            }
                            else if (nTickColor == -1)
                            {
                                if (e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENTAGECHANGE_POS
                                    || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENT_CHANGE_OPEN_INTEREST_POS
                                    || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_NETCHANGE_POS)
                                {
                                    if (m_bTransparentSelection)
                                    {
                                        if (e.ItemIndex % 2 == 0)
                                            e.Graphics.FillRectangle(m_objOddRowBrush, e.Bounds);
                                        else
                                            e.Graphics.FillRectangle(m_objEvenRowBrush, e.Bounds);
                                    }
                                    else
                                        e.Graphics.FillRectangle(m_objSelectionBackBrush, e.Bounds);
                                }
                                else
                                {
                                    if (TickColorForBackGround)
                                        e.Graphics.FillRectangle(m_ObjDownTickBrush, e.Bounds);
                                    else if (m_bTransparentSelection)
                                    {
                                        if (e.ItemIndex % 2 == 0)
                                            e.Graphics.FillRectangle(m_objOddRowBrush, e.Bounds);
                                        else
                                            e.Graphics.FillRectangle(m_objEvenRowBrush, e.Bounds);
                                    }
                                    else
                                        e.Graphics.FillRectangle(m_objSelectionBackBrush, e.Bounds);
                                }
                            }
                            else if (e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN1_POS
                                || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN2_POS
                                || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN3_POS
                                || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN4_POS
                                || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN5_POS)

                                e.Graphics.FillRectangle(m_objSeperatorBrush, e.Bounds);
                            else if (m_bTransparentSelection)
                            {
                                if (e.ItemIndex % 2 == 0)
                                    e.Graphics.FillRectangle(m_objOddRowBrush, e.Bounds);
                                else
                                    e.Graphics.FillRectangle(m_objEvenRowBrush, e.Bounds);
                            }
                            else
                                e.Graphics.FillRectangle(m_objSelectionBackBrush, e.Bounds);

                            StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
                            try
                            {
                                switch (e.Header.TextAlign)
                                {
                                    case HorizontalAlignment.Center:
                                        format.Alignment = StringAlignment.Center;
                                        break;

                                    case HorizontalAlignment.Right:
                                        format.Alignment = StringAlignment.Far;
                                        break;

                                    default:
                                        format.Alignment = StringAlignment.Near;
                                        break;
                                }

                                // With the switch off, percent-change text is coloured by the tick
                                // value instead of a minus sign, spans the whole cell, gets no
                                // arrow, and is drawn in m_objBigFont.
                                if (e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENTAGECHANGE_POS
                                    || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENT_CHANGE_OPEN_INTEREST_POS)
                                {
                                    if (strOriginalText != "" && strOriginalText != null)
                                    {
                                        // A cell whose text reads -0.50 but whose value is 1 draws
                                        // in the up-tick brush here, because the tick value
                                        // decides; a value of 0 draws it in the fore brush.
                                        if (nTickColor == -1)
                                            e.Graphics.DrawString(strOriginalText, m_objBigFont, m_ObjDownTickBrush, e.Bounds, format);
                                        else if (nTickColor == 1)
                                            e.Graphics.DrawString(strOriginalText, m_objBigFont, m_ObjUpTickBrush, e.Bounds, format);
                                        else
                                            e.Graphics.DrawString(strOriginalText, m_objBigFont, m_ObjForeColorBrush, e.Bounds, format);
                                    }
                                }
                                else if (e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_NETCHANGE_POS)
                                {
                                    // Only the net change column is handled here; the
                                    // open-interest net change column falls to the general rules
                                    // below. Unlike the percent columns above, this text is drawn
                                    // in the list view's font.
                                    if (strOriginalText != "" && strOriginalText != null)
                                    {
                                        if (nTickColor == -1)
                                            e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjDownTickBrush, e.Bounds, format);
                                        else if (nTickColor == 1)
                                            e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjUpTickBrush, e.Bounds, format);
                                        else
                                            e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjForeColorBrush, e.Bounds, format);
                                    }
                                }
                                else
                                {
                                    // With tick backgrounds and transparent selection, text is
                                    // drawn in the list view's font, and the last traded price
                                    // column reads the form-wide m_nLTPChange rather than the
                                    // record's ltpChange used on the switch-on unselected path.
                                    if (TickColorForBackGround)
                                    {
                                        // Without transparent selection every such column is drawn
                                        // in m_objBigFont with m_objSelectionForeBrush, and
                                        // m_nLTPChange is not consulted.
                                        if (m_bTransparentSelection)
                                        {
                                            if (e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_PRICE_POS)
                                            {
                                                // Because m_nLTPChange is a single field, every
                                                // row's price cell in this state picks the same up,
                                                // down or plain brush at any one moment.
                                                if (!m_bLTPChange)
                                                    e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjForeColorBrush, e.Bounds, format);
                                                else if (nTickColor == -1)
                                                    e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjForeColorBrush, e.Bounds, format);
                                                else if (nTickColor == 1)
                                                    e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjForeColorBrush, e.Bounds, format);
                                                else if (m_nLTPChange == 1)
                                                    e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjUpTickBrush, e.Bounds, format);
                                                else if (m_nLTPChange == -1)
                                                    e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjDownTickBrush, e.Bounds, format);
                                                else
                                                    e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjForeColorBrush, e.Bounds, format);
                                            }
                                            else
                                                e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjForeColorBrush, e.Bounds, format);
                                        }
                                        else
                                            e.Graphics.DrawString(strOriginalText, m_objBigFont, m_objSelectionForeBrush, e.Bounds, format);
                                    }
                                    else
                                    {
                                        // Without tick backgrounds, tick values colour the text in
                                        // m_objBigFont; neutral cells use the fore brush under
                                        // transparent selection, otherwise the selection fore
                                        // brush.
                                        if (nTickColor == 1)
                                        {
                                            e.Graphics.DrawString(strOriginalText, m_objBigFont, m_ObjUpTickBrush, e.Bounds, format);
                                        }
                                        else if (nTickColor == -1)
                                            e.Graphics.DrawString(strOriginalText, m_objBigFont, m_ObjDownTickBrush, e.Bounds, format);
                                        else if (m_bTransparentSelection)
                                            e.Graphics.DrawString(strOriginalText, m_objBigFont, m_ObjForeColorBrush, e.Bounds, format);
                                        else
                                            e.Graphics.DrawString(strOriginalText, m_objBigFont, m_objSelectionForeBrush, e.Bounds, format);
                                    }
                                }
                            }
                            finally
                            {
                                if (format != null)
                                {
                                    ((IDisposable)format).Dispose();
                                }
                            }


                        }
                    }
                    else
                    {
                        // Switch off, unselected row: column 0 again goes to default drawing with
                        // the list view's font and colours.
                        if (e.ColumnIndex == 0)
                        {
                            e.SubItem.Font = e.Item.ListView.Font;
                            if (e.SubItem.BackColor != e.Item.ListView.BackColor)
                                e.SubItem.BackColor = e.Item.ListView.BackColor;
                            if (e.SubItem.ForeColor != e.Item.ListView.ForeColor)
                                e.SubItem.ForeColor = e.Item.ListView.ForeColor;
                            e.DrawDefault = true;
                        }
                        else
                        {
                            if (nTickColor == 1)
                            {
                                if (e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENTAGECHANGE_POS
                                    || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENT_CHANGE_OPEN_INTEREST_POS
                                    || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_NETCHANGE_POS)
                                {
                                    // For the three change columns the tick brush goes down first
                                    // and the stripe is then painted over the same bounds, so the
                                    // visible colour is the stripe's, mixed with the tick fill
                                    // only where the stripe brush is not opaque.
                                    e.Graphics.FillRectangle(m_ObjUpTickBrush, e.Bounds);
                                    if (e.ItemIndex % 2 == 0)
                                        e.Graphics.FillRectangle(m_objOddRowBrush, e.Bounds);
                                    else
                                        e.Graphics.FillRectangle(m_objEvenRowBrush, e.Bounds);
                                }
                                else
                                {
                                    // Other up-tick columns take the tick fill only under
                                    // TickColorForBackGround, otherwise the stripe.
                                    if (TickColorForBackGround)
                                        e.Graphics.FillRectangle(m_ObjUpTickBrush, e.Bounds);
                                    else if (e.ItemIndex % 2 == 0)
                                        e.Graphics.FillRectangle(m_objOddRowBrush, e.Bounds);
                                    else
                                        e.Graphics.FillRectangle(m_objEvenRowBrush, e.Bounds);
                                }

                            }
                            else if (nTickColor == -1)
                            {
                                if (e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENTAGECHANGE_POS
                                    || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENT_CHANGE_OPEN_INTEREST_POS
                                    || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_NETCHANGE_POS)
                                {
                                    // Down-tick change columns repeat the same layering with
                                    // m_ObjDownTickBrush under the stripe.
                                    e.Graphics.FillRectangle(m_ObjDownTickBrush, e.Bounds);
                                    if (e.ItemIndex % 2 == 0)
                                        e.Graphics.FillRectangle(m_objOddRowBrush, e.Bounds);
                                    else
                                        e.Graphics.FillRectangle(m_objEvenRowBrush, e.Bounds);
                                }
                                else
                                {
                                    if (TickColorForBackGround)
                                        e.Graphics.FillRectangle(m_ObjDownTickBrush, e.Bounds);
                                    else if (e.ItemIndex % 2 == 0)
                                        e.Graphics.FillRectangle(m_objOddRowBrush, e.Bounds);
                                    else
                                        e.Graphics.FillRectangle(m_objEvenRowBrush, e.Bounds);
                                }
                            }
                            else if (e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN1_POS
                                || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN2_POS
                                || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN3_POS
                                || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN4_POS
                                || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN5_POS)
                                e.Graphics.FillRectangle(m_objSeperatorBrush, e.Bounds);
                            else if (e.ItemIndex % 2 == 0)
                                e.Graphics.FillRectangle(m_objOddRowBrush, e.Bounds);
                            else
                                e.Graphics.FillRectangle(m_objEvenRowBrush, e.Bounds);

                            // All text on this path is drawn in the list view's own font.
                            StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
                            try
                            {
                                switch (e.Header.TextAlign)
                                {
                                    case HorizontalAlignment.Center:
                                        format.Alignment = StringAlignment.Center;
                                        break;

                                    case HorizontalAlignment.Right:
                                        format.Alignment = StringAlignment.Far;
                                        break;

                                    default:
                                        format.Alignment = StringAlignment.Near;
                                        break;
                                }

                                // Here only symbolColor 0 to 4 choose distinct brushes; 5, 6 and
                                // any other value use m_objSymbolForeBrush, whereas the switch-on
                                // unselected path has brushes for 5 and 6.
                                if (e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_INFO_POS
                                    || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SHORT_SYMBOL_POS
                                    || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_POS)
                                {
                                    if (nSymbolColor == 0)
                                    {
                                        e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_objSymbolForeBrush, e.Bounds, format);
                                    }
                                    else if (nSymbolColor == 1)
                                    {
                                        e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_objSymbolForeBrush1, e.Bounds, format);
                                    }
                                    else if (nSymbolColor == 2)
                                    {
                                        e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_objSymbolForeBrush2, e.Bounds, format);
                                    }
                                    else if (nSymbolColor == 3)
                                    {
                                        e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_objSymbolForeBrush3, e.Bounds, format);
                                    }
                                    else if (nSymbolColor == 4)
                                    {
                                        e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_objSymbolForeBrush4, e.Bounds, format);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_objSymbolForeBrush, e.Bounds, format);
                                    }
                                }
                                else if (e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENTAGECHANGE_POS
                                    || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENT_CHANGE_OPEN_INTEREST_POS)
                                {
                                    // Percent change: tick-coloured text over the full cell width
                                    // with no arrow; empty or null text draws nothing.
                                    if (strOriginalText != "" && strOriginalText != null)
                                    {
                                        if (nTickColor == -1)
                                            e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjDownTickBrush, e.Bounds, format);
                                        else if (nTickColor == 1)
                                            e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjUpTickBrush, e.Bounds, format);
                                        else
                                            e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjForeColorBrush, e.Bounds, format);
                                    }
                                }
                                else if (e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_NETCHANGE_POS)
                                {
                                    // Only NETCHANGE is special-cased; the open-interest net
                                    // change column follows the general rules below.
                                    if (strOriginalText != "" && strOriginalText != null)
                                    {
                                        if (nTickColor == -1)
                                            e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjDownTickBrush, e.Bounds, format);
                                        else if (nTickColor == 1)
                                            e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjUpTickBrush, e.Bounds, format);
                                        else
                                            e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjForeColorBrush, e.Bounds, format);
                                    }
                                }
                                else
                                {
                                    if (TickColorForBackGround)
                                    {
                                        if (e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_PRICE_POS)
                                        {
                                            // With m_bLTPChange set, a value of 0 and m_nLTPChange
                                            // 1, the price is drawn in the up-tick brush over the
                                            // row stripe; with m_bLTPChange cleared it always uses
                                            // the fore brush.
                                            if (!m_bLTPChange)
                                                e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjForeColorBrush, e.Bounds, format);
                                            else if (nTickColor == -1)
                                                e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjForeColorBrush, e.Bounds, format);
                                            else if (nTickColor == 1)
                                                e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjForeColorBrush, e.Bounds, format);
                                            else if (m_nLTPChange == 1)
                                                e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjUpTickBrush, e.Bounds, format);
                                            else if (m_nLTPChange == -1)
                                                e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjDownTickBrush, e.Bounds, format);
                                            else
                                                e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjForeColorBrush, e.Bounds, format);
                                        }
                                        else
                                            e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjForeColorBrush, e.Bounds, format);
                                    }
                                    else
                                    {
                                        // The tick value colours the text directly; -1 is tested
                                        // before 1 here, which gives the same result as the other
                                        // paths since a value cannot be both.
                                        if (nTickColor == -1)
                                            e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjDownTickBrush, e.Bounds, format);
                                        else if (nTickColor == 1)
                                            e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjUpTickBrush, e.Bounds, format);
                                        else
                                            e.Graphics.DrawString(strOriginalText, e.Item.ListView.Font, m_ObjForeColorBrush, e.Bounds, format);
                                    }
                                }
                            }
                            finally
                            {
                                if (format != null)
                                {
                                    ((IDisposable)format).Dispose();
                                }
                            }

                        }
                    }
                }
                // Runs after every path that found a record, including column 0 after DrawDefault
                // was set. The grid pen is built per cell from the configured m_objGridColor and
                // disposed by the using statement.
                if (m_stLocalMarketWatchProperties.m_bGridAllowed)
                {
                    using (Pen objGridPen = new Pen(m_stLocalMarketWatchProperties.m_objGridColor)) e.Graphics.DrawRectangle(objGridPen, e.Bounds);
                }
                // Selected rows get the grey whole-row outline here for every column; on the
                // switch-on selected path the non-zero columns have already drawn it once.
                if (e.Item.Selected)
                {
                    e.Graphics.DrawRectangle(SystemPens.GrayText, e.Item.Bounds.X, e.Item.Bounds.Y,
                                             e.Item.Bounds.Width - 1, e.Item.Bounds.Height - 1);
                }
                // Returning keeps the record-less painting below from running over a cell that has
                // just been drawn.
                return;
            }


            // Rows with no record: no text is drawn here and DrawDefault is left unset. A selected
            // row under transparent selection gets no fill at all; every other cell gets the
            // separator or stripe fill first.
            if (!e.Item.Selected || !m_bTransparentSelection)
            {
                // The five separator positions take m_objSeperatorBrush; all other columns are
                // striped by item index as above.
                if (e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN1_POS
                    || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN2_POS
                    || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN3_POS
                    || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN4_POS
                    || e.ColumnIndex == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN5_POS)
                    e.Graphics.FillRectangle(m_objSeperatorBrush, e.Bounds);
                else if (e.ItemIndex % 2 == 0)
                    e.Graphics.FillRectangle(m_objOddRowBrush, e.Bounds);
                else
                    e.Graphics.FillRectangle(m_objEvenRowBrush, e.Bounds);
                // A selected row without transparent selection gets m_objSelectionBackBrush over
                // the stripe, which shows through only where that brush is not opaque.
                if (e.Item.Selected)
                    e.Graphics.FillRectangle(m_objSelectionBackBrush, e.Bounds);
            }

            if (m_stLocalMarketWatchProperties.m_bGridAllowed)
            {
                // This grid border uses CUIFunctions.GridcolorVS, not the m_objGridColor used for
                // rows that have a record, even though both are switched by the same
                // m_bGridAllowed flag.
                using (Pen objGridPen = new Pen(CUIFunctions.GridcolorVS)) e.Graphics.DrawRectangle(objGridPen, e.Bounds);
            }
            if (e.Item.Selected)
            {
                // Same one-pixel-inset GrayText outline of the whole selected row as on the record
                // path.
                e.Graphics.DrawRectangle(SystemPens.GrayText, e.Item.Bounds.X, e.Item.Bounds.Y, e.Item.Bounds.Width - 1,
                                         e.Item.Bounds.Height - 1);
            }
        }
    }
}
