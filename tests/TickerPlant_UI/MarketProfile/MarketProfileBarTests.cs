/*
 * Checks that the volume profile paints a red bar in its percentage column. It logs on, answers
 * the window's data request with the shared two-range reply and pumps messages until both ranges
 * are shown. It then renders the grid to a bitmap and counts pure red pixels inside the first
 * range's percentage cell.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using Tests.SolveLia.EquityReports;
using Xunit;

namespace Tests.SolveLia.MarketProfile
{
    // The volume profile's % column: each range's share of the volume is drawn as a red bar
    // (DataGridViewBarGraphCell) with its percentage beside it.
    public class MarketProfileBarTests
    {
        [Fact]
        public void VolumePercentageColumnDrawsItsBars()
        {
            // Entitles the user to segment 4, instrument 1, so the scrip key started below is not
            // refused.
            EquityReportsTestData.LogOnWith(4, 1);
            bool bAnswered = false;
            using (CFrmMarketProfile objForm = new CFrmMarketProfile(1))
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    f_objDataSet = MarketProfileWindowTests.Reply(new DateTime(2026, 12, 11, 15, 30, 0));
                    bAnswered = true;
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                objForm.StartProcessing(4, 1, 1, "4|1|2885|EQ|N");
                DateTime dtEnd = DateTime.Now.AddSeconds(10);
                // Stops once the reply has been given and both ranges are in the grid, or after 10
                // s; on a timeout the row-count assert fails.
                while (!(bAnswered && dgvGrid.Rows.Count == 2) && DateTime.Now < dtEnd)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                Assert.Equal(2, dgvGrid.Rows.Count);

                // the first range's bar cell (60 %), drawn as the grid draws it
                Rectangle rcCell = dgvGrid.GetCellDisplayRectangle(dgvGrid.Columns[frmUIBase.TERMINAL_COLUMN_VOLUME_PERCENTAGE].Index, 0, false);
                // A zero-width rectangle would leave the pixel scan with nothing to count.
                Assert.True(rcCell.Width > 0);
                using (Bitmap bmpGrid = new Bitmap(dgvGrid.Width, dgvGrid.Height))
                {
                    dgvGrid.DrawToBitmap(bmpGrid, new Rectangle(Point.Empty, dgvGrid.Size));
                    int nRed = 0;
                    // Only exact ARGB matches count, so blended edge pixels are ignored; one pure
                    // red pixel is enough.
                    for (int x = rcCell.Left; x < rcCell.Right; x++)
                        for (int y = rcCell.Top; y < rcCell.Bottom; y++)
                            if (bmpGrid.GetPixel(x, y).ToArgb() == Color.Red.ToArgb())
                                nRed++;
                    Assert.True(nRed > 0, "no bar drawn in the cell " + rcCell);
                }
            }
        }
    }
}
