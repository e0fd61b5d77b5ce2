using System;

using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmDownloadPopUp : Form
    {
        public CFrmDownloadPopUp()
        {
            InitializeComponent();
            ModifyColor.SetState(m_ProgressBarDownloadStatus, ModifyColor.STATE.GREEN);               
        }

        private void FrmDownloadPopUp_Load(object sender, EventArgs e)
        {
          
        }

        private void m_BtnCancel_Click(object sender, EventArgs e)
        {
            // Only sets the shared flag; the dialog stays open.
            CCommonFunctions.CancelDownload = true;
        }

        private void m_ProgressBarDownloadStatus_Click(object sender, EventArgs e)
        {
        }

        public void PerformStepForProgressBar()
        {
            // The download's worker thread calls this: under Mono a control's drawing state is not safe across threads
            // (a step taken there while the window painted crashed in GDI+), so the step is taken on the window's thread.
            if (InvokeRequired && IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(PerformStepForProgressBar));
                return;
            }
            // Default Step 10 and Maximum 100: ten calls fill the bar, later calls stay full.
            m_ProgressBarDownloadStatus.PerformStep();
        }
    }
}
