using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Global;
using FennoRel;
using System.Data.OleDb;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_DerivativePricer;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_Common;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_CCIL;
using TickerPlant_LME;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICE;
using TickerPlant_ICEX;
using TickerPlant_ACE;
using TickerPlant_SMX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_DowJonesNews;


namespace TickerPlant_UI
{
    /// <summary>
    /// This class will be used to select/unselect fields to be displayed
    /// in the marketwatch
    /// </summary>
    public partial class CFrmSelectFields : Form, IGeneralUIWindow
    {
        /// <summary>
        /// Raised with the window that changed its picture (the main program's z-order handlers take
        /// it as an object).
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
            // Activation and closing both hand the form to the main program's z-order handlers.
            if (OnUIPictureChangeEvent != null)
                OnUIPictureChangeEvent(this);
        }

        private void CFrmSelectFields_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MDIChildrenZOrderChangeEvent != null)
                MDIChildrenZOrderChangeEvent(this);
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
