/*
 * Paints the static news grid by hand. Header cells of the Status and Attachment columns show an
 * icon instead of their caption. Every data cell gets background, text and icons chosen from three
 * things: the row's sNewsType value, whether the row is selected, and the flash-highlight flags.
 * The handler reads form state: the flash counter and timer, the read-key hashtable, the row color
 * properties, AllowWrap and GridLine. Each colored branch fills the brush fields
 * m_objNochangeTickBrush and m_objForeColorBrush with new brushes and disposes them before
 * returning. When painting image cells it also writes back to the grid, storing read/unread or
 * attachment icons or clearing the Attachment value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_BSE;
using TickerPlant_Common;
using TickerPlant_Global;
using NorviNor.Properties;
using TickerPlant_UI;
using FennoRel;

namespace NorviNor
{
    public partial class CFrmFilteredNewsBuzz : frmUIBaseAsync
    {
        /// <summary>
        /// Runs for every cell the grid paints, including header cells, where RowIndex is -1.
        /// Setting e.Handled stops the grid's own painting of that cell. So for any handled cell,
        /// whatever this method leaves undrawn is not drawn at all.
        /// </summary>
        private void m_DataGridViewStaticNews_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // The empty catch below ends painting of this one cell silently when any step throws,
            // for example a missing column name or a non-numeric sNewsType. The cell keeps
            // whatever was drawn before the failure.
            try
            {
                //Condition to draw the mailheader image on the status column header
                if (m_DataGridViewStaticNews.Columns.Contains("Status") && e.ColumnIndex == m_DataGridViewStaticNews.Columns["Status"].Index && e.RowIndex == -1)
                {
                    // Only the background is painted here, with no selection look because the flag
                    // is false. The header's caption text is never drawn; the icon takes its
                    // place.
                    e.PaintBackground(e.ClipBounds, false);
                    Point pt = e.CellBounds.Location;  // Position of image.
                    // Moves the icon right by half of the width less 10, and 3 pixels down from
                    // the top edge. For a 30-pixel-wide header, (30 - 10) / 2 = 10, so the icon
                    // starts 10 pixels in from the left.
                    int offset = ((e.CellBounds.Width - 10) / 2);
                    pt.X += offset;
                    pt.Y += 3;
                    // DrawImageUnscaled draws the resource at its own size, so a narrow header
                    // does not shrink the icon; it overlaps the cell edge instead.
                    e.Graphics.DrawImageUnscaled(Resources.mailheader, pt);
                    // Marks this header cell as done so the grid does not paint the caption over
                    // the icon.
                    e.Handled = true;
                }
                if (m_DataGridViewStaticNews.Columns.Contains("Attachment") && e.ColumnIndex == m_DataGridViewStaticNews.Columns["Attachment"].Index && e.RowIndex == -1)
                {
                    // The Attachment header gets the same treatment as the Status header:
                    // background only, then an icon in place of the caption.
                    e.PaintBackground(e.ClipBounds, false);
                    Point pt = e.CellBounds.Location;  // Position of image.
                    // Unlike the Status header, no 10 is subtracted here. A 30-pixel cell gives 30
                    // / 2 = 15, so the icon's left edge sits at the horizontal midpoint of the
                    // cell.
                    int offset = ((e.CellBounds.Width) / 2);
                    pt.X += offset;
                    pt.Y += 3;
                    e.Graphics.DrawImageUnscaled(Resources.AttachmentHeader, pt);
                    e.Handled = true;
                }
                // Header cells stop here. Header cells of all other columns were never marked
                // handled, so the grid paints them with its normal caption.
                if (e.RowIndex < 0)
                {
                    return;
                }
                // Every data cell is marked handled before any check below. So if the row, the
                // sNewsType cell or its value is missing, nothing at all is painted for that cell,
                // not even a background.
                e.Handled = true;
                // The row count check keeps RowIndex inside the Rows collection, and a null
                // sNewsType value skips all painting for the cell. Looking up a column name that
                // the grid lacks throws, and the catch absorbs it.
                if (m_DataGridViewStaticNews.Rows.Count > (e.RowIndex) && m_DataGridViewStaticNews.Rows[e.RowIndex].Cells["sNewsType"] != null && m_DataGridViewStaticNews.Rows[e.RowIndex].Cells["sNewsType"].Value != null)
                {
                    // sNewsType is read through its string form, so a stored number 2 and a stored
                    // string "2" give the same result. Text that is not an integer throws into the
                    // catch. The values 1, 2 and 3 pick the colored branches below, but selected
                    // rows are handled first, whatever their type.
                    int newsType = Convert.ToInt32(m_DataGridViewStaticNews.Rows[e.RowIndex].Cells["sNewsType"].Value.ToString());
                    // One StringFormat serves every text draw in this call. It is disposed at each
                    // of the three places where the method finishes a painted cell.
                    StringFormat stringFormat = new StringFormat();
                    // An AllowWrap of 0 keeps text on one line and cuts it with an ellipsis at the
                    // cell edge. Any other value leaves wrapping on, and FitBlackBox lets parts of
                    // glyphs overhang the layout rectangle.
                    if (this.AllowWrap == 0)
                    {
                        stringFormat.FormatFlags = StringFormatFlags.NoWrap;
                        stringFormat.Trimming = StringTrimming.EllipsisCharacter;
                    }
                    else
                    {
                        stringFormat.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    // Selected rows are painted inside this block and always return from it. So
                    // the type-specific colors and the grid line further down apply only to
                    // unselected rows.
                    if (m_DataGridViewStaticNews.Rows[e.RowIndex].Selected)
                    {
                        // A selected row still blinks when all four hold: it is the top row (index
                        // 0), its type is 2, and both m_bIsLiveFlashNews and
                        // m_bIsHighlightFlashNews are set. Every other selected row falls through
                        // to the system highlight colors.
                        if (m_bIsLiveFlashNews && newsType == 2 && e.RowIndex == 0 && m_bIsHighlightFlashNews)
                        {
                            // The highlight pair is set to fixed colors on every paint of such a
                            // cell, overwriting whatever the two fields held before.
                            m_objHighlightFlashNewsBackColor = Color.Pink;
                            m_objHighlightFlashNewsForeColor = Color.DarkRed;

                            // The counter's parity swaps the pair. Even values give a pink cell
                            // with dark red text; odd values give a dark red cell with pink text.
                            // Each change of m_nFlashNewsCounter between repaints therefore flips
                            // the cell.
                            if (m_nFlashNewsCounter % 2 == 0)
                            {
                                m_objNochangeTickBrush = new SolidBrush(m_objHighlightFlashNewsBackColor);
                                m_objForeColorBrush = new SolidBrush(m_objHighlightFlashNewsForeColor);
                            }
                            else
                            {
                                m_objNochangeTickBrush = new SolidBrush(m_objHighlightFlashNewsForeColor);
                                m_objForeColorBrush = new SolidBrush(m_objHighlightFlashNewsBackColor);
                            }

                            // The flash timer is started only while the counter is still 0. Once
                            // the counter has moved on, painting no longer starts it.
                            if (m_nFlashNewsCounter == 0)
                            {
                                m_objFlashNewsTimer.Start();
                            }
                            // The brush chosen by parity fills the whole cell first; text or icons
                            // are drawn on top of it.
                            e.Graphics.FillRectangle(m_objNochangeTickBrush, e.CellBounds);
                            // A cell that already has a value draws it. A cell without one may
                            // have an icon stored into it in the else branch below.
                            if (e.Value != null)
                            {
                                // Cell kinds are told apart by exact type name. A column whose
                                // cell type has any other name gets only the background fill.
                                if (m_DataGridViewStaticNews.Columns[e.ColumnIndex].CellType.Name == "DataGridViewTextBoxCell")
                                {
                                    // The text is laid out in the full cell bounds with no
                                    // padding, using the cell style's font and the foreground
                                    // brush picked by parity.
                                    e.Graphics.DrawString(e.Value.ToString(), e.CellStyle.Font, m_objForeColorBrush, e.CellBounds, stringFormat);
                                }
                                else if (m_DataGridViewStaticNews.Columns[e.ColumnIndex].CellType.Name == "DataGridViewImageCell")
                                {
                                    // The Status cell already holds its icon, so it is drawn at
                                    // the same offset used for the header. A 40-pixel cell gives
                                    // (40 - 10) / 2 = 15 pixels in and 3 down.
                                    if (m_DataGridViewStaticNews.Columns.Contains("Status") && e.ColumnIndex == m_DataGridViewStaticNews["Status", e.RowIndex].ColumnIndex)
                                    {
                                        Point pt = e.CellBounds.Location;  // Position of image.
                                        int offset = ((e.CellBounds.Width - 10) / 2);
                                        pt.X += offset;
                                        pt.Y += 3;
                                        e.Graphics.DrawImageUnscaled((Image)e.FormattedValue, pt);
                                    }
                                    // The attachment icon is drawn only when nNoOfAttachment
                                    // converts to a number above zero. A null, blank, zero or
                                    // negative count clears the Attachment cell's value instead,
                                    // so later paints of this cell take the no-value path.
                                    if (m_DataGridViewStaticNews.Columns.Contains("Attachment") && e.ColumnIndex == m_DataGridViewStaticNews["Attachment", e.RowIndex].ColumnIndex)
                                    {
                                        if (m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value != null)
                                        {
                                            // Trim makes a value of only spaces count as blank,
                                            // which clears the icon rather than reaching the
                                            // number conversion.
                                            if (m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value.ToString().Trim() != "")
                                            {
                                                // Convert.ToInt32 accepts a number or a numeric
                                                // string. "2" draws the icon, "0" clears the cell,
                                                // and non-numeric text throws into the catch.
                                                if (Convert.ToInt32(m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value) > 0)
                                                {
                                                    Point pt = e.CellBounds.Location;  // Position of image.
                                                    int offset = ((e.CellBounds.Width - 10) / 2);
                                                    pt.X += offset;
                                                    pt.Y += 3;
                                                    e.Graphics.DrawImageUnscaled((Image)e.FormattedValue, pt);
                                                }
                                                else
                                                {
                                                    // A count of zero or less removes any icon stored in
                                                    // the Attachment cell.
                                                    m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                                }
                                            }
                                            else
                                            {
                                                m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                            }
                                        }
                                        else
                                        {
                                            m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The cell has no value yet. Image cells are filled in from row
                                // data and then drawn; text cells without a value show only the
                                // background.
                                if (m_DataGridViewStaticNews.Columns[e.ColumnIndex].CellType.Name == "DataGridViewImageCell")
                                {
                                    if (m_DataGridViewStaticNews.Columns.Contains("Status") && e.ColumnIndex == m_DataGridViewStaticNews["Status", e.RowIndex].ColumnIndex)
                                    {
                                        // sKey names the row's news item. It is looked up in
                                        // m_objHashTableNewsStatus to choose the icon.
                                        string key = Convert.ToString(m_DataGridViewStaticNews.Rows[e.RowIndex].Cells["sKey"].Value);
                                        // A key present in the hashtable gets the read icon, and
                                        // any other key gets the unread icon. The icon is stored
                                        // in the cell itself, so later paints of this row take the
                                        // has-value path.
                                        if (m_objHashTableNewsStatus.Contains(key))
                                        {
                                            m_DataGridViewStaticNews["Status", e.RowIndex].Value = Resources._3read;
                                        }
                                        else
                                        {
                                            m_DataGridViewStaticNews["Status", e.RowIndex].Value = Resources._3unread;
                                        }

                                        // Placement matches the Status header: (width - 10) / 2 to
                                        // the right and 3 pixels down.
                                        Point pt = e.CellBounds.Location;  // Position of image.
                                        int offset = ((e.CellBounds.Width - 10) / 2);
                                        pt.X += offset;
                                        pt.Y += 3;
                                        e.Graphics.DrawImageUnscaled((Image)e.FormattedValue, pt);
                                    }
                                    // Same count rule as above. In this no-value path, though, a
                                    // positive count also stores the attachment icon in the cell.
                                    if (m_DataGridViewStaticNews.Columns.Contains("Attachment") && e.ColumnIndex == m_DataGridViewStaticNews["Attachment", e.RowIndex].ColumnIndex)
                                    {
                                        if (m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value != null)
                                        {
                                            if (m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value.ToString().Trim() != "")
                                            {
                                                // Only a count above zero leads to storing and
                                                // drawing the icon; "0", blank or null clears the
                                                // cell.
                                                if (Convert.ToInt32(m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value) > 0)
                                                {
                                                    // Storing the icon in the cell means that from the
                                                    // next paint on, this cell takes the has-value path.
                                                    m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = Resources.attachment;
                                                    Point pt = e.CellBounds.Location;  // Position of image.
                                                    int offset = ((e.CellBounds.Width - 10) / 2);
                                                    pt.X += offset;
                                                    pt.Y += 3;
                                                    e.Graphics.DrawImageUnscaled((Image)e.FormattedValue, pt);
                                                }
                                                else
                                                {
                                                    m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                                }
                                            }
                                            else
                                            {
                                                m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                            }
                                        }
                                        else
                                        {
                                            m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                        }
                                    }
                                }
                            }
                            // Selected blinking cells end here. The format and both brushes are
                            // released, and the grid-line step at the end is skipped.
                            stringFormat.Dispose();
                            m_objNochangeTickBrush.Dispose();
                            m_objForeColorBrush.Dispose();
                            return;
                        }
                        // The remaining selected rows get a hand cursor over the grid and the
                        // system highlight colors for fill and text.
                        m_DataGridViewStaticNews.Cursor = Cursors.Hand;
                        m_objNochangeTickBrush = new SolidBrush(SystemColors.Highlight);
                        m_objForeColorBrush = new SolidBrush(SystemColors.HighlightText);
                        // The highlight fill covers the whole cell before text or icons are drawn
                        // over it.
                        e.Graphics.FillRectangle(m_objNochangeTickBrush, e.CellBounds);
                        if (e.Value != null)
                        {
                            if (m_DataGridViewStaticNews.Columns[e.ColumnIndex].CellType.Name == "DataGridViewTextBoxCell")
                            {
                                // Selected text is drawn in HighlightText over the highlight fill,
                                // with the same wrap settings chosen earlier.
                                e.Graphics.DrawString(e.Value.ToString(), e.CellStyle.Font, m_objForeColorBrush, e.CellBounds, stringFormat);
                            }
                            else if (m_DataGridViewStaticNews.Columns[e.ColumnIndex].CellType.Name == "DataGridViewImageCell")
                            {
                                // The stored Status icon is drawn as it is; the read state is not
                                // looked up again while the cell already has a value.
                                if (m_DataGridViewStaticNews.Columns.Contains("Status") && e.ColumnIndex == m_DataGridViewStaticNews["Status", e.RowIndex].ColumnIndex)
                                {
                                    string key = Convert.ToString(m_DataGridViewStaticNews.Rows[e.RowIndex].Cells["sKey"].Value);
                                    Point pt = e.CellBounds.Location;  // Position of image.
                                    int offset = ((e.CellBounds.Width - 10) / 2);
                                    pt.X += offset;
                                    pt.Y += 3;
                                    e.Graphics.DrawImageUnscaled((Image)e.FormattedValue, pt);
                                }
                                // Same attachment count rule as in the blinking path: only a
                                // positive count draws, and anything else clears the cell.
                                if (m_DataGridViewStaticNews.Columns.Contains("Attachment") && e.ColumnIndex == m_DataGridViewStaticNews["Attachment", e.RowIndex].ColumnIndex)
                                {
                                    if (m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value != null)
                                    {
                                        if (m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value.ToString().Trim() != "")
                                        {
                                            // A count above zero draws the stored icon; zero or
                                            // less clears it.
                                            if (Convert.ToInt32(m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value) > 0)
                                            {
                                                Point pt = e.CellBounds.Location;  // Position of image.
                                                int offset = ((e.CellBounds.Width - 10) / 2);
                                                pt.X += offset;
                                                pt.Y += 3;
                                                e.Graphics.DrawImageUnscaled((Image)e.FormattedValue, pt);
                                            }
                                            else
                                            {
                                                m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                            }
                                        }
                                        else
                                        {
                                            m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                        }
                                    }
                                    else
                                    {
                                        m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A selected cell with no value fills in its icons in the same way as
                            // the blinking path, so selection does not keep icons from appearing.
                            if (m_DataGridViewStaticNews.Columns[e.ColumnIndex].CellType.Name == "DataGridViewImageCell")
                            {
                                if (m_DataGridViewStaticNews.Columns.Contains("Status") && e.ColumnIndex == m_DataGridViewStaticNews["Status", e.RowIndex].ColumnIndex)
                                {
                                    string key = Convert.ToString(m_DataGridViewStaticNews.Rows[e.RowIndex].Cells["sKey"].Value);
                                    // Read or unread is again decided by whether sKey is in
                                    // m_objHashTableNewsStatus.
                                    if (m_objHashTableNewsStatus.Contains(key))
                                    {
                                        m_DataGridViewStaticNews["Status", e.RowIndex].Value = Resources._3read;
                                    }
                                    else
                                    {
                                        m_DataGridViewStaticNews["Status", e.RowIndex].Value = Resources._3unread;
                                    }
                                    Point pt = e.CellBounds.Location;  // Position of image.
                                    int offset = ((e.CellBounds.Width - 10) / 2);
                                    pt.X += offset;
                                    pt.Y += 3;
                                    e.Graphics.DrawImageUnscaled((Image)e.FormattedValue, pt);
                                }
                                // A positive count stores and draws the attachment icon. A null,
                                // blank or non-positive count clears it.
                                if (m_DataGridViewStaticNews.Columns.Contains("Attachment") && e.ColumnIndex == m_DataGridViewStaticNews["Attachment", e.RowIndex].ColumnIndex)
                                {
                                    if (m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value != null)
                                    {
                                        if (m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value.ToString().Trim() != "")
                                        {
                                            if (Convert.ToInt32(m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value) > 0)
                                            {
                                                // The stored icon is reused on the next paint of
                                                // this cell through the has-value path.
                                                m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = Resources.attachment;
                                                Point pt = e.CellBounds.Location;  // Position of image.
                                                int offset = ((e.CellBounds.Width - 10) / 2);
                                                pt.X += offset;
                                                pt.Y += 3;
                                                e.Graphics.DrawImageUnscaled((Image)e.FormattedValue, pt);
                                            }
                                            else
                                            {
                                                m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                            }
                                        }
                                        else
                                        {
                                            m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                        }
                                    }
                                    else
                                    {
                                        m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                    }
                                }
                            }
                        }
                        // Selected cells always finish here: resources are released and no grid
                        // line is drawn on them.
                        stringFormat.Dispose();
                        m_objNochangeTickBrush.Dispose();
                        m_objForeColorBrush.Dispose();
                        return;
                    }
                    // Unselected type 2 rows start from the configured flash colors. These brushes
                    // are made before the blink test and replaced if the test passes.
                    if (newsType == 2)
                    {
                        m_objNochangeTickBrush = new SolidBrush(this.FlashNewsBackColor);
                        m_objForeColorBrush = new SolidBrush(this.FlashNewsForeColor);
                        // The top-row blink also applies to unselected rows, under the same
                        // conditions; the type is already known to be 2 here.
                        if (m_bIsLiveFlashNews && e.RowIndex == 0 && m_bIsHighlightFlashNews)
                        {
                            // The flash brushes made just above are disposed before the fields
                            // point to the highlight brushes, so the first pair is released.
                            m_objNochangeTickBrush.Dispose();
                            m_objForeColorBrush.Dispose();
                            m_objHighlightFlashNewsBackColor = Color.Pink;
                            m_objHighlightFlashNewsForeColor = Color.DarkRed;
                            // Even counter values give pink on dark red text; odd values swap the
                            // two colors.
                            if (m_nFlashNewsCounter % 2 == 0)
                            {
                                m_objNochangeTickBrush = new SolidBrush(m_objHighlightFlashNewsBackColor);
                                m_objForeColorBrush = new SolidBrush(m_objHighlightFlashNewsForeColor);
                            }
                            else
                            {
                                m_objNochangeTickBrush = new SolidBrush(m_objHighlightFlashNewsForeColor);
                                m_objForeColorBrush = new SolidBrush(m_objHighlightFlashNewsBackColor);
                            }
                            // As in the selected path, the timer is started only while the counter
                            // is 0.
                            if (m_nFlashNewsCounter == 0)
                            {
                                m_objFlashNewsTimer.Start();
                            }
                            // The blink color fills the cell before any content is drawn.
                            e.Graphics.FillRectangle(m_objNochangeTickBrush, e.CellBounds);
                            if (e.Value != null)
                            {
                                if (m_DataGridViewStaticNews.Columns[e.ColumnIndex].CellType.Name == "DataGridViewTextBoxCell")
                                {
                                    // The text color comes from the parity choice, so it always
                                    // contrasts with the fill drawn just above.
                                    e.Graphics.DrawString(e.Value.ToString(), e.CellStyle.Font, m_objForeColorBrush, e.CellBounds, stringFormat);
                                }
                                else if (m_DataGridViewStaticNews.Columns[e.ColumnIndex].CellType.Name == "DataGridViewImageCell")
                                {
                                    // The Status cell keeps its stored icon here; only its
                                    // position is worked out.
                                    if (m_DataGridViewStaticNews.Columns.Contains("Status") && e.ColumnIndex == m_DataGridViewStaticNews["Status", e.RowIndex].ColumnIndex)
                                    {
                                        Point pt = e.CellBounds.Location;  // Position of image.
                                        int offset = ((e.CellBounds.Width - 10) / 2);
                                        pt.X += offset;
                                        pt.Y += 3;
                                        e.Graphics.DrawImageUnscaled((Image)e.FormattedValue, pt);
                                    }
                                    // The count rule decides whether the attachment icon shows or
                                    // the cell is cleared.
                                    if (m_DataGridViewStaticNews.Columns.Contains("Attachment") && e.ColumnIndex == m_DataGridViewStaticNews["Attachment", e.RowIndex].ColumnIndex)
                                    {
                                        if (m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value != null)
                                        {
                                            if (m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value.ToString().Trim() != "")
                                            {
                                                if (Convert.ToInt32(m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value) > 0)
                                                {
                                                    Point pt = e.CellBounds.Location;  // Position of image.
                                                    int offset = ((e.CellBounds.Width - 10) / 2);
                                                    pt.X += offset;
                                                    pt.Y += 3;
                                                    e.Graphics.DrawImageUnscaled((Image)e.FormattedValue, pt);
                                                }
                                                else
                                                {
                                                    m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                                }
                                            }
                                            else
                                            {
                                                m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                            }
                                        }
                                        else
                                        {
                                            m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // With no value yet, the Status and Attachment icons are chosen
                                // from row data before drawing.
                                if (m_DataGridViewStaticNews.Columns[e.ColumnIndex].CellType.Name == "DataGridViewImageCell")
                                {
                                    if (m_DataGridViewStaticNews.Columns.Contains("Status") && e.ColumnIndex == m_DataGridViewStaticNews["Status", e.RowIndex].ColumnIndex)
                                    {
                                        string key = Convert.ToString(m_DataGridViewStaticNews.Rows[e.RowIndex].Cells["sKey"].Value);
                                        // Being in the read-status hashtable selects the read
                                        // icon; being absent selects the unread icon.
                                        if (m_objHashTableNewsStatus.Contains(key))
                                        {
                                            m_DataGridViewStaticNews["Status", e.RowIndex].Value = Resources._3read;
                                        }
                                        else
                                        {
                                            m_DataGridViewStaticNews["Status", e.RowIndex].Value = Resources._3unread;
                                        }
                                        Point pt = e.CellBounds.Location;  // Position of image.
                                        int offset = ((e.CellBounds.Width - 10) / 2);
                                        pt.X += offset;
                                        pt.Y += 3;
                                        e.Graphics.DrawImageUnscaled((Image)e.FormattedValue, pt);
                                    }
                                    if (m_DataGridViewStaticNews.Columns.Contains("Attachment") && e.ColumnIndex == m_DataGridViewStaticNews["Attachment", e.RowIndex].ColumnIndex)
                                    {
                                        // A missing count clears the Attachment cell just as a
                                        // zero does.
                                        if (m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value != null)
                                        {
                                            if (m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value.ToString().Trim() != "")
                                            {
                                                if (Convert.ToInt32(m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value) > 0)
                                                {
                                                    // Storing the icon here lets later paints draw it
                                                    // straight from the cell's value.
                                                    m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = Resources.attachment;
                                                    Point pt = e.CellBounds.Location;  // Position of image.
                                                    int offset = ((e.CellBounds.Width - 10) / 2);
                                                    pt.X += offset;
                                                    pt.Y += 3;
                                                    e.Graphics.DrawImageUnscaled((Image)e.FormattedValue, pt);
                                                }
                                                else
                                                {
                                                    m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                                }
                                            }
                                            else
                                            {
                                                m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                            }
                                        }
                                        else
                                        {
                                            m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Without the blink, the cell uses the brushes made from
                            // FlashNewsBackColor and FlashNewsForeColor.
                            e.Graphics.FillRectangle(m_objNochangeTickBrush, e.CellBounds);
                            if (e.Value != null)
                            {
                                if (m_DataGridViewStaticNews.Columns[e.ColumnIndex].CellType.Name == "DataGridViewTextBoxCell")
                                {
                                    // Flash text is drawn in FlashNewsForeColor over the flash
                                    // background.
                                    e.Graphics.DrawString(e.Value.ToString(), e.CellStyle.Font, m_objForeColorBrush, e.CellBounds, stringFormat);
                                }
                                else if (m_DataGridViewStaticNews.Columns[e.ColumnIndex].CellType.Name == "DataGridViewImageCell")
                                {
                                    // Status and Attachment icons follow the same placement as
                                    // everywhere else in this handler.
                                    if (m_DataGridViewStaticNews.Columns.Contains("Status") && e.ColumnIndex == m_DataGridViewStaticNews["Status", e.RowIndex].ColumnIndex)
                                    {
                                        Point pt = e.CellBounds.Location;  // Position of image.
                                        int offset = ((e.CellBounds.Width - 10) / 2);
                                        pt.X += offset;
                                        pt.Y += 3;
                                        e.Graphics.DrawImageUnscaled((Image)e.FormattedValue, pt);
                                    }
                                    // The same count check runs here: above zero draws the icon,
                                    // and anything else clears the cell.
                                    if (m_DataGridViewStaticNews.Columns.Contains("Attachment") && e.ColumnIndex == m_DataGridViewStaticNews["Attachment", e.RowIndex].ColumnIndex)
                                    {
                                        if (m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value != null)
                                        {
                                            if (m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value.ToString().Trim() != "")
                                            {
                                                if (Convert.ToInt32(m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value) > 0)
                                                {
                                                    Point pt = e.CellBounds.Location;  // Position of image.
                                                    int offset = ((e.CellBounds.Width - 10) / 2);
                                                    pt.X += offset;
                                                    pt.Y += 3;
                                                    e.Graphics.DrawImageUnscaled((Image)e.FormattedValue, pt);
                                                }
                                                else
                                                {
                                                    m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                                }
                                            }
                                            else
                                            {
                                                m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                            }
                                        }
                                        else
                                        {
                                            m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // An image cell without a value gets its icons from the row before
                                // drawing, as in the other branches.
                                if (m_DataGridViewStaticNews.Columns[e.ColumnIndex].CellType.Name == "DataGridViewImageCell")
                                {
                                    if (m_DataGridViewStaticNews.Columns.Contains("Status") && e.ColumnIndex == m_DataGridViewStaticNews["Status", e.RowIndex].ColumnIndex)
                                    {
                                        string key = Convert.ToString(m_DataGridViewStaticNews.Rows[e.RowIndex].Cells["sKey"].Value);
                                        if (m_objHashTableNewsStatus.Contains(key))
                                        {
                                            m_DataGridViewStaticNews["Status", e.RowIndex].Value = Resources._3read;
                                        }
                                        else
                                        {
                                            m_DataGridViewStaticNews["Status", e.RowIndex].Value = Resources._3unread;
                                        }
                                        Point pt = e.CellBounds.Location;  // Position of image.
                                        int offset = ((e.CellBounds.Width - 10) / 2);
                                        pt.X += offset;
                                        pt.Y += 3;
                                        e.Graphics.DrawImageUnscaled((Image)e.FormattedValue, pt);
                                    }
                                    if (m_DataGridViewStaticNews.Columns.Contains("Attachment") && e.ColumnIndex == m_DataGridViewStaticNews["Attachment", e.RowIndex].ColumnIndex)
                                    {
                                        // Null, blank and non-positive counts all lead to a
                                        // cleared Attachment cell.
                                        if (m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value != null)
                                        {
                                            if (m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value.ToString().Trim() != "")
                                            {
                                                if (Convert.ToInt32(m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value) > 0)
                                                {
                                                    m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = Resources.attachment;
                                                    Point pt = e.CellBounds.Location;  // Position of image.
                                                    int offset = ((e.CellBounds.Width - 10) / 2);
                                                    pt.X += offset;
                                                    pt.Y += 3;
                                                    e.Graphics.DrawImageUnscaled((Image)e.FormattedValue, pt);
                                                }
                                                else
                                                {
                                                    m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                                }
                                            }
                                            else
                                            {
                                                m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                            }
                                        }
                                        else
                                        {
                                            m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                        }
                                    }
                                }
                            }
                        }

                    }
                    else if (newsType == 3)
                    {
                        // Type 3 rows use the special news background and text colors, with no
                        // blinking and no row alternation.
                        m_objNochangeTickBrush = new SolidBrush(this.SpecialNewsBackColor);
                        m_objForeColorBrush = new SolidBrush(this.SpecialNewsForeColor);
                        e.Graphics.FillRectangle(m_objNochangeTickBrush, e.CellBounds);
                        if (e.Value != null)
                        {
                            if (m_DataGridViewStaticNews.Columns[e.ColumnIndex].CellType.Name == "DataGridViewTextBoxCell")
                            {
                                // Special news text is drawn in SpecialNewsForeColor over the
                                // special background.
                                e.Graphics.DrawString(e.Value.ToString(), e.CellStyle.Font, m_objForeColorBrush, e.CellBounds, stringFormat);
                            }
                            else if (m_DataGridViewStaticNews.Columns[e.ColumnIndex].CellType.Name == "DataGridViewImageCell")
                            {
                                // The stored Status icon is drawn at the shared offset of (width -
                                // 10) / 2 and 3 pixels down.
                                if (m_DataGridViewStaticNews.Columns.Contains("Status") && e.ColumnIndex == m_DataGridViewStaticNews["Status", e.RowIndex].ColumnIndex)
                                {
                                    Point pt = e.CellBounds.Location;  // Position of image.
                                    int offset = ((e.CellBounds.Width - 10) / 2);
                                    pt.X += offset;
                                    pt.Y += 3;
                                    e.Graphics.DrawImageUnscaled((Image)e.FormattedValue, pt);
                                }
                                if (m_DataGridViewStaticNews.Columns.Contains("Attachment") && e.ColumnIndex == m_DataGridViewStaticNews["Attachment", e.RowIndex].ColumnIndex)
                                {
                                    // The count rule for the attachment icon is the same as in the
                                    // flash branches.
                                    if (m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value != null)
                                    {
                                        if (m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value.ToString().Trim() != "")
                                        {
                                            if (Convert.ToInt32(m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value) > 0)
                                            {
                                                Point pt = e.CellBounds.Location;  // Position of image.
                                                int offset = ((e.CellBounds.Width - 10) / 2);
                                                pt.X += offset;
                                                pt.Y += 3;
                                                e.Graphics.DrawImageUnscaled((Image)e.FormattedValue, pt);
                                            }
                                            else
                                            {
                                                m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                            }
                                        }
                                        else
                                        {
                                            m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                        }
                                    }
                                    else
                                    {
                                        m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Without a value, the read state and attachment icon are worked out
                            // from sKey and nNoOfAttachment.
                            if (m_DataGridViewStaticNews.Columns[e.ColumnIndex].CellType.Name == "DataGridViewImageCell")
                            {
                                if (m_DataGridViewStaticNews.Columns.Contains("Status") && e.ColumnIndex == m_DataGridViewStaticNews["Status", e.RowIndex].ColumnIndex)
                                {
                                    string key = Convert.ToString(m_DataGridViewStaticNews.Rows[e.RowIndex].Cells["sKey"].Value);
                                    if (m_objHashTableNewsStatus.Contains(key))
                                    {
                                        m_DataGridViewStaticNews["Status", e.RowIndex].Value = Resources._3read;
                                    }
                                    else
                                    {
                                        m_DataGridViewStaticNews["Status", e.RowIndex].Value = Resources._3unread;
                                    }
                                    Point pt = e.CellBounds.Location;  // Position of image.
                                    int offset = ((e.CellBounds.Width - 10) / 2);
                                    pt.X += offset;
                                    pt.Y += 3;
                                    e.Graphics.DrawImageUnscaled((Image)e.FormattedValue, pt);
                                }
                                if (m_DataGridViewStaticNews.Columns.Contains("Attachment") && e.ColumnIndex == m_DataGridViewStaticNews["Attachment", e.RowIndex].ColumnIndex)
                                {
                                    // A positive count stores the attachment icon; otherwise the
                                    // cell is cleared.
                                    if (m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value != null)
                                    {
                                        if (m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value.ToString().Trim() != "")
                                        {
                                            if (Convert.ToInt32(m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value) > 0)
                                            {
                                                m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = Resources.attachment;
                                                Point pt = e.CellBounds.Location;  // Position of image.
                                                int offset = ((e.CellBounds.Width - 10) / 2);
                                                pt.X += offset;
                                                pt.Y += 3;
                                                e.Graphics.DrawImageUnscaled((Image)e.FormattedValue, pt);
                                            }
                                            else
                                            {
                                                m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                            }
                                        }
                                        else
                                        {
                                            m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                        }
                                    }
                                    else
                                    {
                                        m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                    }
                                }
                            }
                        }

                    }
                    else if (newsType == 1)
                    {
                        // Type 1 rows alternate colors by index. RowIndex 0 takes the OddRow
                        // colors and RowIndex 1 takes the EvenRow colors, so rows are counted from
                        // one. Row 4 gives 4 % 2 = 0, so it gets the odd colors.
                        if (e.RowIndex % 2 == 0)
                        {
                            m_objNochangeTickBrush = new SolidBrush(OddRowBackColor);
                            m_objForeColorBrush = new SolidBrush(OddRowForeColor);
                        }
                        else
                        {
                            m_objNochangeTickBrush = new SolidBrush(EvenRowBackColor);
                            m_objForeColorBrush = new SolidBrush(EvenRowForeColor);
                        }
                        // The alternating background fills the cell before text or icons are
                        // drawn.
                        e.Graphics.FillRectangle(m_objNochangeTickBrush, e.CellBounds);
                        if (e.Value != null)
                        {
                            if (m_DataGridViewStaticNews.Columns[e.ColumnIndex].CellType.Name == "DataGridViewTextBoxCell")
                            {
                                // Text uses the alternating foreground brush, so type 1 text color
                                // changes from row to row.
                                e.Graphics.DrawString(e.Value.ToString(), e.CellStyle.Font, m_objForeColorBrush, e.CellBounds, stringFormat);
                            }
                            else if (m_DataGridViewStaticNews.Columns[e.ColumnIndex].CellType.Name == "DataGridViewImageCell")
                            {
                                // The stored Status icon is drawn without looking up the read
                                // state again.
                                if (m_DataGridViewStaticNews.Columns.Contains("Status") && e.ColumnIndex == m_DataGridViewStaticNews["Status", e.RowIndex].ColumnIndex)
                                {
                                    Point pt = e.CellBounds.Location;  // Position of image.
                                    int offset = ((e.CellBounds.Width - 10) / 2);
                                    pt.X += offset;
                                    pt.Y += 3;
                                    e.Graphics.DrawImageUnscaled((Image)e.FormattedValue, pt);
                                }
                                if (m_DataGridViewStaticNews.Columns.Contains("Attachment") && e.ColumnIndex == m_DataGridViewStaticNews["Attachment", e.RowIndex].ColumnIndex)
                                {
                                    // The attachment icon follows the same positive-count rule.
                                    if (m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value != null)
                                    {
                                        if (m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value.ToString().Trim() != "")
                                        {
                                            if (Convert.ToInt32(m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value) > 0)
                                            {
                                                Point pt = e.CellBounds.Location;  // Position of image.
                                                int offset = ((e.CellBounds.Width - 10) / 2);
                                                pt.X += offset;
                                                pt.Y += 3;
                                                e.Graphics.DrawImageUnscaled((Image)e.FormattedValue, pt);
                                            }
                                            else
                                            {
                                                m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                            }
                                        }
                                        else
                                        {
                                            m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                        }
                                    }
                                    else
                                    {
                                        m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // An empty image cell in a type 1 row gets its icons from row data
                            // before drawing.
                            if (m_DataGridViewStaticNews.Columns[e.ColumnIndex].CellType.Name == "DataGridViewImageCell")
                            {
                                if (m_DataGridViewStaticNews.Columns.Contains("Status") && e.ColumnIndex == m_DataGridViewStaticNews["Status", e.RowIndex].ColumnIndex)
                                {
                                    string key = Convert.ToString(m_DataGridViewStaticNews.Rows[e.RowIndex].Cells["sKey"].Value);
                                    // sKey membership in m_objHashTableNewsStatus picks read over
                                    // unread.
                                    if (m_objHashTableNewsStatus.Contains(key))
                                    {
                                        m_DataGridViewStaticNews["Status", e.RowIndex].Value = Resources._3read;
                                    }
                                    else
                                    {
                                        m_DataGridViewStaticNews["Status", e.RowIndex].Value = Resources._3unread;
                                    }
                                    Point pt = e.CellBounds.Location;  // Position of image.
                                    int offset = ((e.CellBounds.Width - 10) / 2);
                                    pt.X += offset;
                                    pt.Y += 3;
                                    e.Graphics.DrawImageUnscaled((Image)e.FormattedValue, pt);
                                }
                                if (m_DataGridViewStaticNews.Columns.Contains("Attachment") && e.ColumnIndex == m_DataGridViewStaticNews["Attachment", e.RowIndex].ColumnIndex)
                                {
                                    // A null, blank or non-positive count clears the Attachment
                                    // cell rather than drawing the icon.
                                    if (m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value != null)
                                    {
                                        if (m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value.ToString().Trim() != "")
                                        {
                                            if (Convert.ToInt32(m_DataGridViewStaticNews["nNoOfAttachment", e.RowIndex].Value) > 0)
                                            {
                                                // A positive count stores the attachment icon so
                                                // later paints reuse it.
                                                m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = Resources.attachment;
                                                Point pt = e.CellBounds.Location;  // Position of image.
                                                int offset = ((e.CellBounds.Width - 10) / 2);
                                                pt.X += offset;
                                                pt.Y += 3;
                                                e.Graphics.DrawImageUnscaled((Image)e.FormattedValue, pt);
                                            }
                                            else
                                            {
                                                m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                            }
                                        }
                                        else
                                        {
                                            m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                        }
                                    }
                                    else
                                    {
                                        m_DataGridViewStaticNews["Attachment", e.RowIndex].Value = null;
                                    }
                                }
                            }
                        }
                    }
                    // All unselected branches meet here. For a newsType other than 1, 2 or 3, no
                    // fill, text or icon was drawn for the cell above.
                    stringFormat.Dispose();
                    // Only the foreground brush field is tested for null, but both brush fields
                    // are disposed when it is set.
                    if (m_objForeColorBrush != null)
                    {
                        m_objNochangeTickBrush.Dispose();
                        m_objForeColorBrush.Dispose();
                    }
                    // A GridLine value of 1 outlines each unselected data cell in
                    // EvenRowForeColor. The m_objNochangeTickBrush field is reused to build the
                    // pen, and both the pen and the brush are disposed right after the outline is
                    // drawn.
                    if (GridLine == 1)
                    {
                        m_objNochangeTickBrush = new SolidBrush(this.EvenRowForeColor);
                        m_objPenGridline = new Pen(m_objNochangeTickBrush);
                        // The outline follows the cell bounds exactly, so neighboring cells share
                        // edges where their rectangles meet.
                        e.Graphics.DrawRectangle(m_objPenGridline, e.CellBounds);
                        m_objPenGridline.Dispose();
                        m_objNochangeTickBrush.Dispose();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
