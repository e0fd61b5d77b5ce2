/*
 * Feeds three touchlines of one scrip into a Time & Sales window opened with an "On Tick Volume"
 * of 400, ends its history load and reads the grid. The traded volumes 1000, 1500 and 1800 give
 * rises of 0, 500 and 300, so only the 500 tick reaches 400 and becomes the grid's single row.
 */
using System;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.TimeSales
{
    // Time & Sales with "On Tick Volume" 400: the grid keeps the ticks whose volume reaches it (the oldest tick, having
    // none below it, counts 0).
    public class TimeSalesTickVolumeTests
    {
        [Fact]
        public void TickVolumeFilterKeepsTheLargerTicks()
        {
            const int nTime = 1449223200;
            using (CFrmTimeSales objForm = new CFrmTimeSales(" ", 1, " ", 1, 400))
            {
                objForm.Show();
                Application.DoEvents();
                string strKey = "";
                TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey(4, 1, 2885, Encoding.ASCII.GetBytes("EQ"), (byte)'N', ref strKey);
                // The key is set before any touchline arrives, so the window takes these
                // touchlines as its own scrip's.
                objForm.KeyInfo = strKey;
                objForm.ProcessMessage(TimeSalesWindowTests.Reliance(2885, nTime, 251000, 1000), 1);
                objForm.ProcessMessage(TimeSalesWindowTests.Reliance(2885, nTime + 5, 251500, 1500), 1);
                objForm.ProcessMessage(TimeSalesWindowTests.Reliance(2885, nTime + 9, 250500, 1800), 1);
                objForm.CallBackOnMainThread();
                DataGridView objGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                Assert.Equal(1, objGrid.Rows.Count);
                // The surviving row holds the rise 1500 - 1000, not the cumulative volume.
                Assert.Equal(500.0, Convert.ToDouble(objGrid.Rows[0].Cells[frmUIBase.TERMINAL_COLUMN_NDIFF_IN_VOLUME].Value));
            }
        }
    }
}
