namespace DalvaRix
{
    // A field this window's code uses and its file does not declare (its parent CFrmBankDepositRateMCLR declares the same).
    public partial class FrmBankDepositRateMCLRChild
    {
        private System.Drawing.Size m_objWindowTitleSize;
    }
}
