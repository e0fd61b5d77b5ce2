using System;
using System.Windows.Forms;
using System.Drawing;
using Graphics = System.Drawing.Graphics;//done to avoid conflict with zedgraph dll

namespace TickerPlant_UI
{
    /// <summary>
    /// A text cell that draws its numeric value as a red bar scaled against the column maximum,
    /// followed by a percent label.
    /// </summary>
    public class DataGridViewBarGraphCell : DataGridViewTextBoxCell
    {
        #region Constant declaration

        //Declare whitespace to the left of the cell, to position
        //the percent string
        const int HORIZONTALOFFSET = 1;
        //Declare whitespace to the right of the bar
        const int SPACER = 4;

        #endregion Constant declaration

        #region To be overriden methods

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            try
            {
                // The base cell is painted with empty formatted text, so only the background and
                // borders come from it and the label is drawn here.
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState,
                        value, "", errorText, cellStyle,
                        advancedBorderStyle, paintParts);
                decimal actualValue = 0;

                //Assign the value if it is null.
                if (Convert.IsDBNull(value) == true)
                {
                    actualValue = 0;
                }
                else
                {
                    actualValue = Convert.ToDecimal(value);
                }

                DataGridViewBarGraphColumn a_objOwnerColumn = (DataGridViewBarGraphColumn)OwningColumn;
                // The maximum is reset and recalculated on every cell paint, so each bar always
                // scales to the current column data.
                a_objOwnerColumn.MaxValue = 0;
                a_objOwnerColumn.CalcMaxValue();

                long maxValue = a_objOwnerColumn.MaxValue;

                Font BarFont = cellStyle.Font;

                // Declare the width of the percent label
                SizeF sizeW = graphics.MeasureString(maxValue + "% ", BarFont);

                // The bar width leaves room for the widest label plus the spacing. For example, a
                // 100 pixel cell with a 30 pixel label gives 100 - 30 - 4 - 1 = 65 pixels.
                float newWidth = cellBounds.Width - sizeW.Width - SPACER - HORIZONTALOFFSET;
                // A maximum of zero gives a non-finite value here, and the conversion to decimal
                // then throws. That exception, like every other, is swallowed below, so the cell
                // shows only its base paint.
                actualValue = Convert.ToDecimal((Convert.ToDouble(actualValue) / maxValue) * newWidth);
                //Create a rectangle using the passed in value.
                RectangleF barBounds = new RectangleF(cellBounds.X + HORIZONTALOFFSET,
                    cellBounds.Y + 4,
                    Convert.ToSingle(actualValue),
                    (float)cellBounds.Height - 8);
                //Fill the rectangle with red.               
                graphics.FillRectangle(Brushes.Red, barBounds);
                //displays the value in percentage with 0 as blank
                string strTemp;
                // A zero value shows no label.
                if (Convert.ToDecimal(formattedValue) == 0)
                {
                    strTemp = "";
                }
                else
                {
                    strTemp = formattedValue.ToString() + "%";
                }

                SizeF sizeP = graphics.MeasureString(strTemp, BarFont);

                // The label starts just past the end of the bar. Its Y offset is relative to the
                // cell, which keeps it vertically centred.
                PointF percentLoc = new PointF(Convert.ToSingle(actualValue + 1 + SPACER),
                      (float)(cellBounds.Height - sizeP.Height) / 2);
                //set the color style for selected cell.
                Color Selectioncolor = Color.Red;
                // Selected cells draw the label in the column selection fore colour.
                if (((cellState & DataGridViewElementStates.Selected) ==
                        DataGridViewElementStates.Selected))
                {
                    Selectioncolor = cellStyle.SelectionForeColor;
                }
                //Draw the percent label.
                using (SolidBrush b = new SolidBrush(Selectioncolor)) 
                {
                    graphics.DrawString(strTemp, BarFont, b,
                        cellBounds.X + percentLoc.X, cellBounds.Y + percentLoc.Y);
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion To be overriden methods
    }
}
