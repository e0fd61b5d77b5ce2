using System;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia
{
    // Tools/Download Masters: the main program steps the window's bar once a master file and checks, between
    // files, whether the user pressed Cancel.
    public class DownloadPopUpTests
    {
        [Fact]
        public void BarMovesAStepAFileAndCancelTellsTheMainProgramToStop()
        {
            CCommonFunctions.CancelDownload = false;
            using (CFrmDownloadPopUp objDownload = new CFrmDownloadPopUp())
            {
                objDownload.Show();
                ProgressBar objBar = FormFields.Get<ProgressBar>(objDownload, "m_ProgressBarDownloadStatus");
                objDownload.PerformStepForProgressBar();
                objDownload.PerformStepForProgressBar();
                objDownload.PerformStepForProgressBar();
                Assert.Equal(30, objBar.Value);
                // Ten files fill the bar; more leave it full.
                for (int i = 0; i < 9; i++)
                {
                    objDownload.PerformStepForProgressBar();
                }
                Assert.Equal(100, objBar.Value);

                Assert.False(CCommonFunctions.CancelDownload);
                FormFields.Get<Button>(objDownload, "m_BtnCancel").PerformClick();
                Assert.True(CCommonFunctions.CancelDownload);
                // The window stays until the main program closes it.
                Assert.True(objDownload.Visible);
            }
            CCommonFunctions.CancelDownload = false;
        }
    }
}
