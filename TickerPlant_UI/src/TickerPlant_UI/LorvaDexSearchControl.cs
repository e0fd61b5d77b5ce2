/*
 * Search bar that checks the typed symbol and, when it is valid, raises the static
 * m_objEventSearchCorpInfo event with the symbol bytes and the check box state. Pressing Enter in
 * the text box runs the same path as the Go button.
 */
using System;
using System.Windows.Forms;
using System.Text;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class LorvaDexSearchControl : UserControl
    {
        #region Delegate
        public delegate void m_objDelegateSearchCorpInfo(CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo);
        /// <summary>
        /// The event is static, so handlers receive searches from every instance of this control,
        /// not just one.
        /// </summary>
        public static event m_objDelegateSearchCorpInfo m_objEventSearchCorpInfo;
        #endregion

        #region Constructor
        public LorvaDexSearchControl()
        {
            InitializeComponent();

            m_TextBoxSrchSymbol.Focus();
            m_TextBoxSrchSymbol.SelectAll();
        }
        #endregion

        #region Events
        private void m_BtnGO_Click(object sender, EventArgs e)
        {
            CTickerPlantPortFolioInfo objCLorvaDexPortFolioInfo = new CTickerPlantPortFolioInfo();
            String strSymbol = "";

            // The placeholder caption counts as no input. This test uses the untrimmed text, so
            // input made only of spaces gets past it and is caught by the length check below.
            if ((m_TextBoxSrchSymbol.Text == "") || (m_TextBoxSrchSymbol.Text == "SEARCH COMPANY"))
            {
                CTopMostMessageBox.Show("Please Enter Symbol", "Corporate Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_TextBoxSrchSymbol.Focus();
                return;
            }
            // For example, " A " trims to "A", which is one character long and is rejected.
            if (m_TextBoxSrchSymbol.Text.Trim().Length < 2)
            {
                CTopMostMessageBox.Show("Symbol Length Can Not be Less Than 2 Characters", "Corporate Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_TextBoxSrchSymbol.Focus();
                return;
            }
            Boolean blnStartWith = false;
            blnStartWith = m_ChkBoxFilteration.Checked;
            // With no subscriber, a valid search does nothing and shows no message.
            if (m_objEventSearchCorpInfo != null)
            {
                strSymbol = m_TextBoxSrchSymbol.Text.Trim();
                // Encoding.ASCII turns any character outside ASCII into '?'.
                objCLorvaDexPortFolioInfo.m_btCodeSymbol = Encoding.ASCII.GetBytes(strSymbol);
                objCLorvaDexPortFolioInfo.m_bStartWith = blnStartWith;
                m_objEventSearchCorpInfo(objCLorvaDexPortFolioInfo);
            }
        }

        private void m_TextBoxSrchSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // A null sender and null arguments are passed, and the Go handler reads neither.
                m_BtnGO_Click(null, null);
            }
        }
        #endregion

    }
}
