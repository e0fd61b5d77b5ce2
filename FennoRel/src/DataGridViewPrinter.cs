using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using TickerPlant_Common;
using System.Reflection;
using System.Collections.Generic;

namespace FennoRel
{
    /// <summary>
    /// Prints a DataGridView page by page; call DrawDataGridView from each PrintPage event and pass
    /// its result on as HasMorePages.
    /// </summary>
    public class DataGridViewPrinter
    {
        private const string INFOFEED_MARKETVIEW_LOGO_FILE_NAME = "Market_View.gif";

        private DataGridView m_objDataGridView;             // The DataGridView Control which will be printed
        private PrintDocument m_objPrintDocument;           // The PrintDocument to be used for printing
        private bool m_bIsCenterOnPage;                     // Determine if the report will be printed in the Top-Center of the page
        private bool m_bIsTitleCenter;
        private bool m_bIsWithTitle;                        // Determine if the page contain title text
        private string m_strTitleText;                      // The title text to be printed in each page (null for no title text)
        private Font m_strTitleFont;                        // The font to be used with title text (null for the same DataGridView font)
        private Color m_strTitleColor;                      // The color to be used with title text
        private bool m_bIsWithPaging;                       // Determine if paging is used

        /// <summary>
        /// Shared by every instance of this class; each constructor resets it to 0.
        /// </summary>
        private static int CurrentRow;                      // A static parameter that keep track on which Row (in the DataGridView control) that should be printed
        // this is a static parameter since it's used in the pages cycle, (in the PrintDocument PrintPage event)
        // so through the other pages, it will keep its last value.

        private int PageNumber;                             // The page number (for paging)
        private int PageWidth;                              // The page width (to know how to arrange the DataGridView columns/rows)
        private int PageHeight;                             // The page height
        private int LeftMargin;                             // Page left margin
        private int TopMargin;                              // Page top margin
        private int RightMargin;                            // Page right margin
        private int BottomMargin;                           // Page bottom margin
        private float CurrentY;                             // A parameter to keep Y value of the current position in the page (since we are talking about one page in the PrintPage event)
        private float RowHeaderHeight;                            // The height of the Row Header, since the row headers are large as their font.
        private List<float> RowsHeight;                    // The height of each row, in the current page
        private List<float> ColumnsWidth;                  // The width of each column, in the current page
        private float m_objDataGridViewWidth;                     // Calculated width of the DataGridView control

        private Font m_objHeaderFont;                       // This take the font of the columns header since column header has its font


        //print horizontal cells on a sheet
        private List<int[]> mColumnPoints;                 // array with 2 elements(start and end columns - column points), for each page
        /// <summary>
        /// Matches mColumnPoints entry for entry; used to size the shaded row band and to centre
        /// the slice.
        /// </summary>
        private List<float> mColumnPointsWidth;            // Width of columns for each page (since each page has different columns than the others)
        /// <summary>
        /// Index of the slice now printing; all rows of one slice are printed before moving to the
        /// next, so pages run down first, then across.
        /// </summary>
        private int mColumnPoint;                          // The column point we are working on, actually it keep track on which circle that little different code runs.

        private string m_strFooterText = "";
        private bool m_bIsCalculated;



        /// <summary>
        /// Reads page size and margins once, so changes to DefaultPageSettings after construction
        /// are not seen.
        /// </summary>
        public DataGridViewPrinter(DataGridView aDataGridView, PrintDocument aPrintDocument,
            bool CenterOnPage, bool WithTitle, string aTitleText, Font aTitleFont,
            Color aTitleColor, Boolean aTitleCenter, bool WithPaging)
        {
            try
            {
                m_objDataGridView = aDataGridView;
                m_objPrintDocument = aPrintDocument;
                m_bIsCenterOnPage = CenterOnPage;
                m_bIsWithTitle = WithTitle;
                m_strTitleText = aTitleText;
                m_strTitleFont = aTitleFont;
                m_strTitleColor = aTitleColor;
                m_bIsWithPaging = WithPaging;
                m_bIsTitleCenter = aTitleCenter;


                PageNumber = 0;
                RowsHeight = new List<float>();
                ColumnsWidth = new List<float>();
                mColumnPoints = new List<int[]>();
                mColumnPointsWidth = new List<float>();


                //make default as landscape for all prints.
                m_objPrintDocument.DefaultPageSettings.Landscape = true;

                if (m_objPrintDocument.DefaultPageSettings.Landscape == false)
                {
                    PageWidth = m_objPrintDocument.DefaultPageSettings.PaperSize.Width;
                    PageHeight = m_objPrintDocument.DefaultPageSettings.PaperSize.Height;
                }
                else
                {
                    // Landscape is forced above, so width and height swap: a PaperSize of 850 by
                    // 1100 gives PageWidth 1100 and PageHeight 850.
                    PageHeight = m_objPrintDocument.DefaultPageSettings.PaperSize.Width;
                    PageWidth = m_objPrintDocument.DefaultPageSettings.PaperSize.Height;
                }

                LeftMargin = m_objPrintDocument.DefaultPageSettings.Margins.Left;
                TopMargin = m_objPrintDocument.DefaultPageSettings.Margins.Top;
                RightMargin = m_objPrintDocument.DefaultPageSettings.Margins.Right;
                BottomMargin = m_objPrintDocument.DefaultPageSettings.Margins.Bottom;

                //Since DataGridView save its current row and column, so these parameters should be reset
                CurrentRow = 0;
            }
            catch (Exception m_objException)
            {
            }
        }

        // Constructor with a footer text printed after the last row
        public DataGridViewPrinter(DataGridView aDataGridView, PrintDocument aPrintDocument,
            bool CenterOnPage, bool WithTitle, string aTitleText, Font aTitleFont,
            Color aTitleColor, Boolean aTitleCenter, bool WithPaging, string f_strFooterText)
        {
            try
            {
                m_objDataGridView = aDataGridView;
                m_objPrintDocument = aPrintDocument;
                m_bIsCenterOnPage = CenterOnPage;
                m_bIsWithTitle = WithTitle;
                m_strTitleText = aTitleText;
                m_strTitleFont = aTitleFont;
                m_strTitleColor = aTitleColor;
                m_bIsWithPaging = WithPaging;
                m_strFooterText = f_strFooterText;
                m_bIsTitleCenter = aTitleCenter;


                PageNumber = 0;
                RowsHeight = new List<float>();
                ColumnsWidth = new List<float>();
                mColumnPoints = new List<int[]>();
                mColumnPointsWidth = new List<float>();


                //make default as landscape for all prints.
                m_objPrintDocument.DefaultPageSettings.Landscape = true;

                if (m_objPrintDocument.DefaultPageSettings.Landscape == false)
                {
                    PageWidth = m_objPrintDocument.DefaultPageSettings.PaperSize.Width;
                    PageHeight = m_objPrintDocument.DefaultPageSettings.PaperSize.Height;
                }
                else
                {
                    PageHeight = m_objPrintDocument.DefaultPageSettings.PaperSize.Width;
                    PageWidth = m_objPrintDocument.DefaultPageSettings.PaperSize.Height;
                }

                LeftMargin = m_objPrintDocument.DefaultPageSettings.Margins.Left;
                TopMargin = m_objPrintDocument.DefaultPageSettings.Margins.Top;
                RightMargin = m_objPrintDocument.DefaultPageSettings.Margins.Right;
                BottomMargin = m_objPrintDocument.DefaultPageSettings.Margins.Bottom;

                //Since DataGridView save its current row and column, so these parameters should be reset
                CurrentRow = 0;
            }
            catch (Exception m_objException)
            {
            }
        }
        /// <summary>
        /// Runs once per instance, on the first page, because m_bIsCalculated is never reset.
        /// </summary>
        private void Calculate(Graphics g)
        {
            if (!m_bIsCalculated) // Only before the first page is printed (we are in the printing preparation)
            {                  // in this case, we should detect the all DataGridView Columns Widths and Rows Heights, and according to it
                               // Determine how many pages needed to print all DataGridView data.
                               // Determine what columns should be printed in each page (according to its X point and Y point) (for horizontal papers)

                SizeF objPageSize = new SizeF();

                m_objDataGridViewWidth = 0;
                // Calculating Total DataGridView control width
                for (int intPosColumnPosition = 0; intPosColumnPosition < m_objDataGridView.Columns.Count; intPosColumnPosition++)
                {
                    // Widths are measured with an 8 point font of the header family, the same size
                    // DrawHeader and DrawRows print with, so the measured widths fit the printed
                    // text.
                    Font objIndexFont = new Font(m_objDataGridView.ColumnHeadersDefaultCellStyle.Font.FontFamily, 8);
                    objPageSize = g.MeasureString(m_objDataGridView.Columns[intPosColumnPosition].HeaderText, objIndexFont);
                    g.MeasureString(m_objDataGridView.Columns[intPosColumnPosition].Width.ToString(), objIndexFont);
                    float fltCurrentColumnWidth = objPageSize.Width;

                    RowHeaderHeight = objPageSize.Height;
                    //Getting the height of each row
                    for (int j = 0; j < m_objDataGridView.Rows.Count; j++)
                    {
                        // Adds 5 pixels of padding to each grid row; this runs once per column, so
                        // the list repeats the row heights per column, and DrawRows reads only the
                        // first Rows.Count entries.
                        RowsHeight.Add(m_objDataGridView.Rows[j].Height + 5);
                        objPageSize = g.MeasureString(m_objDataGridView.Rows[j].Cells[intPosColumnPosition].EditedFormattedValue.ToString(), objIndexFont);

                        if (objPageSize.Width > fltCurrentColumnWidth)
                        {
                            fltCurrentColumnWidth = objPageSize.Width;
                        }
                    }
                    // Hidden columns are measured too, so ColumnsWidth stays indexed like Columns;
                    // only visible ones count towards the total width.
                    ColumnsWidth.Add(fltCurrentColumnWidth);
                    objIndexFont.Dispose();
                    if (m_objDataGridView.Columns[intPosColumnPosition].Visible == true)
                    {
                        m_objDataGridViewWidth += fltCurrentColumnWidth;
                    }
                }


                // Determining the x, y points
                int intFirstColumnCount = 0;

                // Start of the first slice: the first visible column, or 0 when none is visible.
                for (int i = 0; i < m_objDataGridView.Columns.Count; i++)
                {
                    if (m_objDataGridView.Columns[i].Visible == true)
                    {
                        intFirstColumnCount = i; break;
                    }
                }
                int intLastColumnCount = m_objDataGridView.Columns.Count;

                // One past the last visible column; stays Columns.Count when none is visible.
                for (int i = m_objDataGridView.Columns.Count - 1; i >= 0; i--)
                {
                    if (m_objDataGridView.Columns[i].Visible == true)
                    {
                        intLastColumnCount = i + 1;
                        break;
                    }
                }



                float f = m_objDataGridViewWidth;
                // Calculating the page parameters
                float RowHeaderBudget = m_objDataGridView.RowHeadersVisible ? ColumnsWidth[0] : 0;
                float CustomPaperWidth = (float)PageWidth - (float)LeftMargin - (float)RightMargin - RowHeaderBudget;

                // Greedy split into slices: when a column would overflow the usable width, the
                // slice closes before it and a new one starts with it. With a width of 900 and
                // visible widths 400, 300, 350, 200 the slices are [0,2) at 700 and [2,4) at 550.
                if (m_objDataGridViewWidth > CustomPaperWidth)
                {
                    // In this loop we determine how many pages needed for horizontal printing, and what columns to be printed on each page
                    f = 0;
                    for (int i = 0; i < m_objDataGridView.Columns.Count; i++)
                    {
                        if (m_objDataGridView.Columns[i].Visible == true)
                        {
                            f += ColumnsWidth[i];
                            if (f > CustomPaperWidth && f > ColumnsWidth[i])
                            {
                                f = f - ColumnsWidth[i];
                                mColumnPoints.Add(new int[2] { intFirstColumnCount, intLastColumnCount });
                                mColumnPointsWidth.Add(f + RowHeaderBudget);
                                intFirstColumnCount = i;
                                // A single column wider than the page still gets a slice of its
                                // own and prints past the margin.
                                f = ColumnsWidth[i];
                            }
                        }
                        intLastColumnCount = i + 1;
                    }
                }
                // Always adds the final slice, so there is at least one entry, covering all
                // columns when the grid fits on one page.
                mColumnPoints.Add(new int[2] { intFirstColumnCount, intLastColumnCount });
                mColumnPointsWidth.Add(f + RowHeaderBudget);
                mColumnPoint = 0;
                m_bIsCalculated = true;

            }
        }
        /// <summary>
        /// Starts every page at the top margin, then stacks the page number, title and column
        /// headers, advancing CurrentY after each.
        /// </summary>
        private void DrawHeader(Graphics g)
        {
            // Setting the start printing position of X point and Y point
            CurrentY = TopMargin;

            if (m_bIsWithPaging)
            {
                // Counts only pages drawn while paging is on.
                PageNumber++;
                string PageNum = "Page " + PageNumber.ToString();

                StringFormat m_sfString = new StringFormat();
                m_sfString.Trimming = StringTrimming.Word;
                m_sfString.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                m_sfString.Alignment = StringAlignment.Far;

                Font strPageNumberFont = new Font("Tahoma", 8, FontStyle.Regular, GraphicsUnit.Point);
                RectangleF rectWhole = new RectangleF(LeftMargin, CurrentY, (float)PageWidth - (float)RightMargin - LeftMargin, g.MeasureString(PageNum, strPageNumberFont).Height);

                using (SolidBrush objPageNumberBrush = new SolidBrush(Color.Black))
                {
                    g.DrawString(PageNum, strPageNumberFont, objPageNumberBrush, rectWhole, m_sfString);
                }
                CurrentY += g.MeasureString(PageNum, strPageNumberFont).Height;
                strPageNumberFont.Dispose();
            }

            // Printing Title
            if (m_bIsWithTitle)
            {
                StringFormat strFormat = new StringFormat();
                strFormat.Trimming = StringTrimming.Word;
                strFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;

                if (m_bIsTitleCenter)
                {
                    strFormat.Alignment = StringAlignment.Center;
                }
                else
                {
                    strFormat.Alignment = StringAlignment.Near;
                }

                RectangleF rectWhole = new RectangleF(LeftMargin, CurrentY, (float)PageWidth - (float)RightMargin - LeftMargin, g.MeasureString(m_strTitleText, m_strTitleFont).Height);

                using (SolidBrush objTitleBrush = new SolidBrush(m_strTitleColor))
                {
                    g.DrawString(m_strTitleText, m_strTitleFont, objTitleBrush, rectWhole, strFormat);
                }
                CurrentY += g.MeasureString(m_strTitleText, m_strTitleFont).Height;
            }

            // Holds the X position despite its name; centring adds half the spare width, e.g.
            // PageWidth 1100, margins 100 each, slice 700 gives 100 + (900 - 700) / 2 = 200.
            float CustomPaperWidth = LeftMargin;
            if (m_bIsCenterOnPage)  // Only if the user select CenterOnPage is true, we need to print the page in the center, otherwise the normal left Margin used
            {
                CustomPaperWidth += (float)(PageWidth - RightMargin - LeftMargin - mColumnPointsWidth[mColumnPoint]) / 2;
            }

            //Print Column Headers
            Color objColumnHeaderTextColor = m_objDataGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            // Empty header colours fall back to the grid's default cell style.
            if (objColumnHeaderTextColor.IsEmpty)
            {
                objColumnHeaderTextColor = m_objDataGridView.DefaultCellStyle.ForeColor;
            }

            SolidBrush objSolidBrushColumnTextColor = new SolidBrush(objColumnHeaderTextColor);

            Color objColumnHeaderBackColor = m_objDataGridView.ColumnHeadersDefaultCellStyle.BackColor;
            if (objColumnHeaderBackColor.IsEmpty)
            {
                objColumnHeaderBackColor = m_objDataGridView.DefaultCellStyle.BackColor;
            }
            SolidBrush objSolidBrushColumnBackColor = new SolidBrush(objColumnHeaderBackColor);

            Pen objPen = new Pen(m_objDataGridView.GridColor, 1);

            m_objHeaderFont = new Font(m_objDataGridView.ColumnHeadersDefaultCellStyle.Font.FontFamily, 8); ;
            if (m_objHeaderFont == null)       // In case the developer forget to set the HeaderFont, we should set it to default.
            {
                m_objHeaderFont = new Font(m_objDataGridView.ColumnHeadersDefaultCellStyle.Font.FontFamily, 8);
            }

            // Fixed at 20, replacing the height measured in Calculate.
            RowHeaderHeight = 20;

            RectangleF objRectangleHeaderCell = new RectangleF(CustomPaperWidth, CurrentY, mColumnPointsWidth[mColumnPoint], RowHeaderHeight);
            g.FillRectangle(objSolidBrushColumnBackColor, objRectangleHeaderCell);

            StringFormat objStringFormatHeaderCell = new StringFormat();
            objStringFormatHeaderCell.Trimming = StringTrimming.Word;
            objStringFormatHeaderCell.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;

            // Printing Column Headers
            if (m_objDataGridView.RowHeadersVisible)       // if true, this mean the DataGridView has a column contain the row numbers, so print it in addition of the other columns
            {                                           // NOTE: This value is same as the DataGridView.RowHeadersVisible
                // The row header column takes the width measured for column 0.
                float RowHeaderWidth = ColumnsWidth[0];
                objStringFormatHeaderCell.Alignment = StringAlignment.Center;

                RectangleF objRectangleHeaderDataGridViewCell = new RectangleF(CustomPaperWidth, CurrentY, RowHeaderWidth, RowHeaderHeight);
                g.DrawString("", m_objHeaderFont, objSolidBrushColumnTextColor, objRectangleHeaderDataGridViewCell, objStringFormatHeaderCell);

                if (m_objDataGridView.RowHeadersBorderStyle != DataGridViewHeaderBorderStyle.None)
                {
                    g.DrawRectangle(objPen, CustomPaperWidth, CurrentY, RowHeaderWidth, RowHeaderHeight);
                }

                CustomPaperWidth += RowHeaderWidth;
            }

            for (int j = (int)mColumnPoints[mColumnPoint].GetValue(0); j < (int)mColumnPoints[mColumnPoint].GetValue(1); j++)
            {
                if (m_objDataGridView.Columns[j].Visible == true)
                {
                    float ColumnWidth = ColumnsWidth[j];


                    // Maps the alignment enum by name, so TopRight, MiddleRight and BottomRight
                    // all print right-aligned, and every Left value falls to Near.
                    objStringFormatHeaderCell.Alignment = m_objDataGridView.Columns[j].DefaultCellStyle.Alignment.ToString().Contains("Right") ? StringAlignment.Far :
                            m_objDataGridView.Columns[j].DefaultCellStyle.Alignment.ToString().Contains("Center") ? StringAlignment.Center : StringAlignment.Near;

                    string strColumnHeaderText = m_objDataGridView.Columns[j].HeaderText;
                    RectangleF objRectangleColumnHeaderDataGridView = new RectangleF(CustomPaperWidth, CurrentY, ColumnWidth, RowHeaderHeight);
                    g.DrawString(strColumnHeaderText, m_objHeaderFont, objSolidBrushColumnTextColor, objRectangleColumnHeaderDataGridView, objStringFormatHeaderCell);
                    // Header borders follow RowHeadersBorderStyle, while cell borders below follow
                    // CellBorderStyle.
                    if (m_objDataGridView.RowHeadersBorderStyle != DataGridViewHeaderBorderStyle.None)
                    {
                        g.DrawRectangle(objPen, CustomPaperWidth, CurrentY, ColumnWidth, RowHeaderHeight);
                    }

                    CustomPaperWidth += ColumnWidth;
                }
            }
            CurrentY += RowHeaderHeight;
            objSolidBrushColumnTextColor.Dispose();
            objSolidBrushColumnBackColor.Dispose();
            objPen.Dispose();
            m_objHeaderFont.Dispose();
        }
        /// <summary>
        /// Draws rows from CurrentRow until the page is full. Returns true while more rows or
        /// slices remain and false after the last row of the last slice.
        /// </summary>
        private bool DrawRows(Graphics g)
        {
            Pen objPen = new Pen(m_objDataGridView.GridColor, 1);

            StringFormat objStringFormatRow = new StringFormat();
            while (CurrentRow < m_objDataGridView.Rows.Count)
            {
                // Hidden rows are skipped without using any vertical space.
                if (m_objDataGridView.Rows[CurrentRow].Visible == true)
                {
                    Font objRowsFont = new Font(m_objDataGridView.ColumnHeadersDefaultCellStyle.Font.FontFamily, 8);
                    if (objRowsFont == null)
                    {
                        objRowsFont = m_objDataGridView.DefaultCellStyle.Font;
                    }

                    Color objRowForeColor = Color.Black;

                    if (objRowForeColor.IsEmpty)
                    {
                        objRowForeColor = Color.Black;
                    }

                    SolidBrush objSolidBrushRowForeColor = new SolidBrush(objRowForeColor);
                    Color objRowBackColor = m_objDataGridView.Rows[CurrentRow].DefaultCellStyle.BackColor;
                    SolidBrush objSolidBrushWhite;
                    SolidBrush objSolidBrushLightGreen1;
                    if (objRowBackColor.IsEmpty)
                    {
                        objSolidBrushWhite = new SolidBrush(Color.White);
                        objSolidBrushLightGreen1 = new SolidBrush(Color.LightGray);
                    }
                    else
                    {
                        objSolidBrushWhite = new SolidBrush(Color.White);
                        objSolidBrushLightGreen1 = new SolidBrush(Color.LightGray);
                    }

                    float intCustomPaperWidth = LeftMargin;
                    if (m_bIsCenterOnPage)
                    {
                        intCustomPaperWidth += (float)(PageWidth - RightMargin - LeftMargin - mColumnPointsWidth[mColumnPoint]) / 2;
                    }

                    RectangleF objRectangleCellsColor = new RectangleF(intCustomPaperWidth, CurrentY, mColumnPointsWidth[mColumnPoint], RowsHeight[CurrentRow]);
                    // Shading follows the grid row index, including hidden rows, so two printed
                    // rows next to each other can share a shade.
                    if (CurrentRow % 2 == 0)
                    {

                        g.FillRectangle(objSolidBrushWhite, objRectangleCellsColor);
                    }
                    else
                    {
                        g.FillRectangle(objSolidBrushLightGreen1, objRectangleCellsColor);
                    }

                    // Printing Cells
                    if (m_objDataGridView.RowHeadersVisible)    // if true, this mean the DataGridView has a column contain the row numbers, so print it in addition of the other columns
                    {                                         // NOTE: This value is same as the DataGridView.RowHeadersVisible
                        float RowHeaderWidth = ColumnsWidth[0];
                        RectangleF DataGridRowRectangle = new RectangleF(intCustomPaperWidth, CurrentY, RowHeaderWidth, RowsHeight[CurrentRow]);

                        string DataGridRowValue;

                        {
                            // Print the row header as shown in the grid
                            DataGridRowValue = m_objDataGridView.Rows.SharedRow(CurrentRow).HeaderCell.FormattedValue.ToString();

                            objStringFormatRow.Alignment = StringAlignment.Center;
                            g.DrawString(DataGridRowValue, objRowsFont, objSolidBrushRowForeColor, DataGridRowRectangle, objStringFormatRow);

                            if (m_objDataGridView.CellBorderStyle != DataGridViewCellBorderStyle.None)
                            {
                                g.DrawRectangle(objPen, intCustomPaperWidth, CurrentY, RowHeaderWidth, RowsHeight[CurrentRow]);
                            }

                            intCustomPaperWidth += RowHeaderWidth;
                        }
                    }


                    for (int j = (int)mColumnPoints[mColumnPoint].GetValue(0); j < (int)mColumnPoints[mColumnPoint].GetValue(1); j++)
                    {
                        if (m_objDataGridView.Columns[j].Visible == true)
                        {
                            objStringFormatRow.Alignment = m_objDataGridView.Columns[j].DefaultCellStyle.Alignment.ToString().Contains("Right") ? StringAlignment.Far :
                                m_objDataGridView.Columns[j].DefaultCellStyle.Alignment.ToString().Contains("Center") ? StringAlignment.Center : StringAlignment.Near;

                            float ColumnWidth = ColumnsWidth[j];

                            RectangleF objDataGridViewCellRectangle = new RectangleF(intCustomPaperWidth, CurrentY, ColumnWidth, RowsHeight[CurrentRow]);

                            string strDataGridViewCellValue = m_objDataGridView.Rows[CurrentRow].Cells[j].EditedFormattedValue.ToString().Replace('\r', '\n');

                            // Wrap long lines every 100 letters, preferably at a space
                            string[] strArray = strDataGridViewCellValue.Split(new char[] { '\n' });
                            for (int cnt = 0; cnt < strArray.Length; cnt++)
                            {
                                int strLength = strArray[cnt].Length;
                                if (strLength > 100)
                                {
                                    // Breaks every 100 characters at a space among the 10 before
                                    // the mark, otherwise with a hyphen at the mark. A space at
                                    // index 95 breaks there, and the next check is at 195.
                                    for (int len = 100; len < strLength; len += 100)
                                    {
                                        if (strArray[cnt].IndexOf(' ', len - 10, 10) != -1)
                                        {
                                            len = strArray[cnt].IndexOf(' ', len - 10, 10);
                                            strArray[cnt] = strArray[cnt].Insert(len, "\n");
                                        }
                                        else
                                        {
                                            strArray[cnt] = strArray[cnt].Insert(len, "-\n");
                                        }
                                    }
                                }
                                strDataGridViewCellValue = cnt == 0 ? strArray[cnt] : strDataGridViewCellValue + "\n" + strArray[cnt];
                            }

                            g.DrawString(strDataGridViewCellValue, objRowsFont, objSolidBrushRowForeColor, objDataGridViewCellRectangle, objStringFormatRow);

                            if (m_objDataGridView.CellBorderStyle != DataGridViewCellBorderStyle.None)
                            {
                                g.DrawRectangle(objPen, intCustomPaperWidth, CurrentY, ColumnWidth, RowsHeight[CurrentRow]);
                            }

                            intCustomPaperWidth += ColumnWidth;
                        }
                    }


                    // Incrementing CurrentY parameter by the current row height,
                    // so we always save the next row in that position
                    CurrentY += RowsHeight[CurrentRow];
                    objSolidBrushRowForeColor.Dispose();
                    objSolidBrushWhite.Dispose();
                    objSolidBrushLightGreen1.Dispose();
                    objRowsFont.Dispose();

                    // Checking if over the current page:
                    // This mean that no space to the next row, so go outside heights loop. (go to new page)
                    if ((int)CurrentY > (int)(PageHeight - TopMargin - BottomMargin - 40) && CurrentRow < m_objDataGridView.Rows.Count - 1)
                    {
                        CurrentRow++;
                        objPen.Dispose();
                        return true;
                    }
                }
                CurrentRow++;
            }

            // The entire DataGridView control has been printed (or has been previewed):
            // Need to clear the CurrentRow
            CurrentRow = 0;
            objPen.Dispose();
            // Rows for this slice are done, so CurrentRow restarts at 0 for the next slice.
            mColumnPoint++;


            // After the last slice the index returns to 0, so a later print run starts from the
            // first slice.
            if (mColumnPoint == mColumnPoints.Count)
            {
                mColumnPoint = 0;
                return false;
            }
            else
            {
                return true;
            }
            // Repeating the Paging circle for the horizontal pages
        }

        public bool DrawDataGridView(Graphics g)
        {
            try
            {
                // Order matters: Calculate fills the slice lists that DrawHeader and DrawRows
                // index.
                Calculate(g);
                DrawHeader(g);

                // Return value will determine if this is the last page (so no need any other pages) or we need to print another pages for the left columns
                bool more = DrawRows(g);

                // Footer text and footer are drawn only on the final page, below the last row of
                // the last slice.
                if (!more)          //This is the last page statement
                {
                    DrawFooterText(g);

                    DrawFooter(g);
                }


                return more;        // More = true if we need to print more pages
            }
            catch (Exception m_objException)
            {
                // Any error is shown to the user and ends the print job by reporting no more
                // pages.
                CTopMostMessageBox.Show("Operation failed: " + m_objException.Message.ToString(), Application.ProductName + " - Error"
                , MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }


        /// <summary>
        /// Prints the footer text right after the last row, using the title font, colour and
        /// alignment; an empty string prints nothing.
        /// </summary>
        private void DrawFooterText(Graphics g)
        {
            if (m_strFooterText != "")
            {
                StringFormat objStringFormat = new StringFormat();
                objStringFormat.Trimming = StringTrimming.Word;
                objStringFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;

                // The footer text is laid out centered or on the left side, as the title
                if (m_bIsTitleCenter)
                {
                    objStringFormat.Alignment = StringAlignment.Center;
                }
                else
                {
                    objStringFormat.Alignment = StringAlignment.Near;
                }

                string m_strTitleTextqq = m_strFooterText.Replace('\r', '\n');

                string strTokenStr = m_strTitleTextqq;
                string[] strArray = strTokenStr.Split(new char[] { '\n' });
                for (int cnt = 0; cnt < strArray.Length; cnt++)
                {
                    int strLength = strArray[cnt].Length;

                    // Same wrapping as the cells, but every 110 characters.
                    if (strLength > 110)
                    {
                        for (int len = 110; len < strLength; len += 110)
                        {
                            if (strArray[cnt].IndexOf(' ', len - 10, 10) != -1)
                            {
                                len = strArray[cnt].IndexOf(' ', len - 10, 10);
                                strArray[cnt] = strArray[cnt].Insert(len, "\n");
                            }
                            else
                            {
                                strArray[cnt] = strArray[cnt].Insert(len, "-\n");
                            }
                        }
                    }

                    m_strTitleTextqq = cnt == 0 ? strArray[cnt] : m_strTitleTextqq + "\n" + strArray[cnt];
                }


                // Create the footer text display area
                RectangleF objRectangleTitle = new RectangleF(LeftMargin, CurrentY, (float)PageWidth - (float)RightMargin - LeftMargin, g.MeasureString(m_strTitleTextqq, m_strTitleFont).Height);

                // Draw the footer text
                using (SolidBrush objFooterTextBrush = new SolidBrush(m_strTitleColor))
                {
                    g.DrawString(m_strTitleTextqq, m_strTitleFont, objFooterTextBrush, objRectangleTitle, objStringFormat);
                }
                CurrentY = CurrentY + g.MeasureString(m_strTitleTextqq, m_strTitleFont).Height;
            }
        }
        private void DrawFooter(Graphics g)
        {
            // Placed from the bottom of the page, not from the last row, so it can overlap a long
            // footer text.
            CurrentY = PageHeight - BottomMargin - TopMargin - 20;
            string assemblyName;
            assemblyName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            // The logo is read from an embedded resource named after the assembly, such as
            // "Name.Market_View.gif". If that resource is absent the Bitmap constructor throws,
            // and DrawDataGridView reports the error.
            using (System.IO.Stream logoStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(assemblyName + "." + INFOFEED_MARKETVIEW_LOGO_FILE_NAME))
            using (Bitmap logo = new Bitmap(logoStream))
            {
                g.DrawImage(logo, LeftMargin, CurrentY, 120, 40);
            }
            Font objFont;
            StringFormat objString;
            string strVersionTxt = "Terminal Version  9.0.1.0";

            objString = new StringFormat();
            objString.Trimming = StringTrimming.Word;
            objString.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            objString.Alignment = StringAlignment.Far;

            objFont = new Font("Tahoma", 8, FontStyle.Bold, GraphicsUnit.Point);
            RectangleF rect;

            rect = new RectangleF(LeftMargin, CurrentY, (float)PageWidth - (float)RightMargin - LeftMargin, g.MeasureString(strVersionTxt, objFont).Height);

            using (SolidBrush objVersionBrush = new SolidBrush(Color.Black))
            {
                g.DrawString(strVersionTxt, objFont, objVersionBrush, rect, objString);
            }
            CurrentY += g.MeasureString(strVersionTxt, objFont).Height;
            objFont.Dispose();

            string strVersionTxt1 = "LorvaDex Ltd";

            objString = new StringFormat();
            objString.Trimming = StringTrimming.Word;
            // Unlike the version line, this one may wrap.
            objString.FormatFlags = StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            objString.Alignment = StringAlignment.Far;

            objFont = new Font("Tahoma", 8, FontStyle.Bold, GraphicsUnit.Point);

            rect = new RectangleF(LeftMargin, CurrentY, (float)PageWidth - (float)RightMargin - LeftMargin, g.MeasureString(strVersionTxt1, objFont).Height);

            using (SolidBrush objCompanyBrush = new SolidBrush(Color.Black))
            {
                g.DrawString(strVersionTxt1, objFont, objCompanyBrush, rect, objString);
            }
            CurrentY += g.MeasureString(strVersionTxt1, objFont).Height;
            objFont.Dispose();


        }
    }
}
