using System;
using System.Drawing;
using System.Windows.Forms;
using LorvaDex_Global;
using FennoRel;
using System.Data.OleDb;
using LorvaDex_BSE;
using LorvaDex_NSE;
using LorvaDex_DerivativePricer;
using LorvaDex_TPContributors;
using LorvaDex_GeneralFeed;
using LorvaDex_Common;
using LorvaDex_MCX;
using LorvaDex_MCX_SX;
using LorvaDex_NCDEX;
using LorvaDex_NCX;
using LorvaDex_CCIL;
using LorvaDex_LME;
using LorvaDex_NSECOM;
using LorvaDex_BSECOM;
using LorvaDex_ICE;
using LorvaDex_ICEX;
using LorvaDex_ACE;
using LorvaDex_SMX;
using LorvaDex_USE;
using LorvaDex_BSEINX;
using LorvaDex_DGCX;
using LorvaDex_GBOT;
using LorvaDex_BFX;
using LorvaDex_COMEX;
using LorvaDex_NYMEX;
using LorvaDex_CSE;
using LorvaDex_NSEL;
using LorvaDex_PreciousMetal;
using LorvaDex_INTL_FOREX;
using LorvaDex_MoneyMarket;
using LorvaDex_Tullett;
using LorvaDex_FIMMDA;
using LorvaDex_FBIL;
using LorvaDex_GlobalIndices;
using LorvaDex_SGX;
using LorvaDex_NMCE;
using LorvaDex_CBOT;
using LorvaDex_CME;
using LorvaDex_BURSAMALAYSIA;
using LorvaDex_LIFFE;
using LorvaDex_Insurance;
using LorvaDex_MutualFund;
using LorvaDex_ECOIND;
using LorvaDex_DCE;
using LorvaDex_DowJonesNews;


namespace SolveLia
{
    /// <summary>
    /// This class will be used to select/unselect fields to be displayed
    /// in the marketwatch
    /// </summary>
    public partial class CFrmSelectFields : Form, IGeneralUIWindow
    {
        /// <summary>
        /// Raised with the window that changed its picture; only the delegate type is declared in
        /// this file.
        /// </summary>
        public delegate void UIPictureChange(object f_objWindow);
        public delegate void MDIChildrenZOrderChange(object f_objWindow);

        /// <summary>
        /// Callback shape for passing the chosen columns back to a market watch, with its column
        /// info and attribute object.
        /// </summary>
        public delegate void m_objSelectFieldsProcess(object f_objMarketWatch, CColumnInfo f_objColumnInfo, CMarketWatchAttribute f_objMarketWatchAttribute);

        #region Methods
        //================================
        // Function : m_ChkBoxSelectFields_CheckedChanged
        // Purpose : This method will be called to check or uncheck all fields
        // according to the SelectAll checkbox
        //================================
        private void m_ChkBoxSelectFields_CheckedChanged(Object sender, EventArgs e)
        {
            int nCounter = 0;
            // Checking items one by one raises ItemChecked for each item, so m_bColumnsChanged is
            // also set once per item; with an empty list neither loop runs.
            if (m_ChkBoxSelectFields.Checked)
            {
                for (nCounter = 0; nCounter < m_ListViewControlSelectFields.Items.Count; nCounter++)
                {
                    m_ListViewControlSelectFields.Items[nCounter].Checked = true;
                }
            }
            else
            {
                for (nCounter = 0; nCounter < m_ListViewControlSelectFields.Items.Count; nCounter++)
                {
                    m_ListViewControlSelectFields.Items[nCounter].Checked = false;
                }
            }
            // Set even when the list is empty or nothing changes state, so ticking Select All
            // always marks the column settings as changed.
            m_objMarketWatchAttribute.ColumnSettingsChanged = true;
        }

        private void m_BtnCancel_Click(Object sender, EventArgs e)
        {
            Close();
        }
        //================================
        // Function : m_ListViewControlSelectFields_ItemChecked
        // Purpose : To check for the fields to be selected individually
        //================================
        private void m_ListViewControlSelectFields_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Any single tick or untick counts as a change; the flag is not cleared when an item
            // is ticked back to its earlier state.
            m_bColumnsChanged = true;
        }
        //================================
        // Function : CFrmSelectFields_KeyDown
        // Purpose : To close the dialog box from the escape keypress
        //================================
        private void CFrmSelectFields_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Escape closes the dialog; this fires only if the form receives key events
            // before its controls.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        //================================
        // Function : GetWindowName
        // Purpose : To return Window Name
        //================================
        public string GetWindowName()
        {
            // Fixed name that identifies this window type, not the particular instance.
            return "CFrmSelectFields";
        }

        //================================
        // Function : GetWindowRectangle
        // Purpose : To return Window Rectangle
        //================================
        public Rectangle GetWindowRectangle()
        {
            return this.Bounds;
        }

        //================================
        // Function : GetWindowState
        // Purpose : To return Window State
        //================================
        public FormWindowState GetWindowState()
        {
            return this.WindowState;
        }
        private void CFrmSelectFields_Activated(object sender, EventArgs e)
        {
            // Activation and closing both hand the form to mv and mw.
            mv(this);
        }

        private void CFrmSelectFields_FormClosing(object sender, FormClosingEventArgs e)
        {
            mw(this);
        }
        #endregion

        private void m_ListViewControlSelectFields_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void m_ListViewControlSelectFields_DragDrop(object sender, DragEventArgs e)
        {
            // Dropping an item counts as a column change, so a reorder is flagged the same way as
            // a tick.
            m_bColumnsChanged = true;
        }
    }
}
