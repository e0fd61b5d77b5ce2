/*
 * Sets up the arbitrage configuration window for one watch type (1, 2 or 3, shown as the equity,
 * commodity or currency panel). The constructor keeps the caller's pairing text, column info and
 * type. Load first runs CheckUserPrivileges, then shows the type's panel and checks the button
 * whose text matches the saved pairing. CheckUserPrivileges asks
 * CUIFunctions.IsUserPrivilegesAllowed about each segment the type's pairings use; a 0 reply hides
 * the buttons involving that segment, moves the rest, clears a privilege flag and picks a fallback
 * button. A second pass reads those flags to settle m_radioBtnDefaultSelected, which Load checks
 * when the saved text matches no known pairing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using System.Drawing.Drawing2D;

namespace TickerPlant_UI
{
    public partial class CFrmArbitrageWatchConfiguration : Form
    {
        /// <summary>
        /// Privilege flags, true until CheckUserPrivileges gets a 0 reply for the matching segment;
        /// only that method's second pass reads them, to choose the default pairing.
        /// </summary>
        private bool m_bBSEEquityPrivilege = true;
        private bool m_bNSEEquityPrivilege = true;
        private bool m_bNSEFAOPrivilege = true;
        private bool m_bMCXFAOPrivilege = true;
        private bool m_bNCDEXFAOPrivilege = true;
        private bool m_bMCXSEFAOPrivilege = true;
        private bool m_bNSECURFAOPrivilege = true;
        /// <summary>
        /// Cleared only when both (17, 2) and (17, 1) are refused, so either one being allowed
        /// keeps the FWD ME pairings.
        /// </summary>
        private bool m_bUSDINRCOMPPrivilege = true;

        // another form of the delegate of TickerPlant_UI/CFrmArbitrageWatchConfiguration.CancelAndCommodityRadioButtons.cs, the one 046 subscribes with: public delegate void m_objConfigurationFieldsProcess(string[] f_arrNewConfiguration, CColumnInfo m_objColumnInfo);
        private m_objConfigurationFieldsProcess m_ConfigurationFieldsProcessHandler;
        /// <summary>
        /// The explicit add and remove route subscriptions into
        /// m_ConfigurationFieldsProcessHandler, so the form raises the event through that field.
        /// Adding the same handler twice makes it run twice, and removing one never added changes
        /// nothing.
        /// </summary>
        public event m_objConfigurationFieldsProcess m_eventConfigurationFieldsProcess
        {
            add
            {
                m_ConfigurationFieldsProcessHandler += value;
            }
            remove
            {
                m_ConfigurationFieldsProcessHandler -= value;
            }
        }

        /// <summary>
        /// f_nArbitrageWatchType picks the panel and the privilege checks (1, 2 or 3).
        /// f_strSelectedConfiguration is pairing text such as "NSE/BSE", which Load maps back to a
        /// button.
        /// </summary>
        public CFrmArbitrageWatchConfiguration(CArbitrageWatchAttribute f_objArbitrageWatchAttribute, string f_strSelectedConfiguration, CColumnInfo f_objColumnInfo, short f_nArbitrageWatchType)
        {
            InitializeComponent();
            m_objColumnInfo = new CColumnInfo();
            // From here the form holds the caller's own CColumnInfo object, so changes made
            // through m_objColumnInfo are seen by the caller.
            m_objColumnInfo = f_objColumnInfo;
            m_objArbitrageWatchAttribute = f_objArbitrageWatchAttribute;
            m_strSelectedConfiguration = f_strSelectedConfiguration;
            m_nArbitrageWatchType = f_nArbitrageWatchType;
        }

        /// <summary>
        /// Form load event of Arbitrage Watch Configuration window.
        /// Initialize the UI parameters according to Arbitrage Configuration Type.
        /// </summary>
        private void CFrmArbitrageWatchConfiguration_Load(object sender, EventArgs e)
        {
            // Runs outside the try and before any button is checked, so hidden buttons and
            // m_radioBtnDefaultSelected are settled first; an exception thrown here is not caught
            // by this method.
            CheckUserPrivileges();
            try
            {
                // Only the type's panel stays visible; a type outside 1 to 3 leaves the panels as
                // they were.
                if (m_nArbitrageWatchType == 1)
                {
                    m_PanelEQ.Visible = true;
                    m_PanelCOMDTY.Visible = false;
                    m_panelFX.Visible = false;
                    m_PanelEQ.BringToFront();
                }
                else if (m_nArbitrageWatchType == 2)
                {
                    m_PanelEQ.Visible = false;
                    m_panelFX.Visible = false;
                    m_PanelCOMDTY.Visible = true;
                    m_PanelCOMDTY.BringToFront();
                }
                else if (m_nArbitrageWatchType == 3)
                { 
                    m_PanelEQ.Visible = false;
                    m_PanelCOMDTY.Visible = false;
                    m_panelFX.Visible = true;
                    m_panelFX.BringToFront();
                }
                // These strings are the ones GetCheckedConfiguration returns, so a pairing saved
                // from this window comes back to the same button.
                if (m_strSelectedConfiguration == "BSE/NSE")
                {
                    m_radioBtnBSEVsNSE.Checked = true;
                }
                else if (m_strSelectedConfiguration == "BSE/NSE FAO")
                {
                    m_radioBtnBSEVsNSEFAO.Checked = true;
                }
                else if (m_strSelectedConfiguration == "NSE FAO/BSE")
                {
                    m_radioBtnNSEFAOVsBSE.Checked = true;
                }
                else if (m_strSelectedConfiguration == "NSE FAO/NSE")
                {
                    m_radioBtnNSEFAOVsNSE.Checked = true;
                }
                else if (m_strSelectedConfiguration == "NSE FAO/NSE FAO")
                {
                    m_radioBtnNSEFAOVsNSEFAO.Checked = true;
                }
                else if (m_strSelectedConfiguration == "NSE/NSE FAO")
                {
                    m_radioBtnNSEVsNSEFAO.Checked = true;
                }
                else if (m_strSelectedConfiguration == "NSE/BSE")
                {
                    m_radioBtnNSEVsBSE.Checked = true;
                }
                else if (m_strSelectedConfiguration == "MCX FAO/MCX FAO")
                {
                    m_RBtnMCXFAOVsMCXFAO.Checked = true;
                }
                else if (m_strSelectedConfiguration == "NCDEX FAO/NCDEX FAO")
                {
                    m_RBtnNCDEXFAOVsNCDEXFAO.Checked = true;
                }
                else if (m_strSelectedConfiguration == "MCX FAO/NCDEX FAO")
                {
                    m_RBtnMCXFAOVsNCDEXFAO.Checked = true;
                }
                else if (m_strSelectedConfiguration == "NCDEX FAO/MCX FAO")
                {
                    m_RBtnNCDEXFAOVsMCXFAO.Checked = true;
                }
                else if (m_strSelectedConfiguration == "FWD ME/MCX-SX")
                {
                    m_RadioBtnUSDINRCOMPVsMCX_SX.Checked = true;
                }
                else if (m_strSelectedConfiguration == "FWD ME/NSE-CUR")
                {
                    m_RadioBtnUSDINRCOMPVsNSE_CUR.Checked = true;
                }
                else if (m_strSelectedConfiguration == "MCX-SX/FWD ME")
                {
                    m_RadioBtnMCX_SXCDSVsUSDINRCOMP.Checked = true;
                }
                else if (m_strSelectedConfiguration == "NSE-CUR/FWD ME")
                {
                    m_RadioBtnNSE_CURVsUSDINRCOMP.Checked = true;
                }
                else if (m_strSelectedConfiguration == "NSE-CUR/MCX-SX")
                {
                    m_RadioBtnNSE_CURVsMCX_SX.Checked = true;
                }
                else if (m_strSelectedConfiguration == "MCX-SX/NSE-CUR")
                {
                    m_RadioBtnMCXSXCDSVsNSE_CUR.Checked = true;
                }
                else
                {
                    // Any text not listed, empty included, falls to the button CheckUserPrivileges
                    // chose, e.g. MCX FAO/NCDEX FAO for a commodity user with both MCX and NCDEX
                    // rights.
                    m_radioBtnDefaultSelected.Checked = true;
                }
            }
            catch (Exception)
            {

            }
            // Reached even when the block above throws, since the empty catch drops the exception.
            Location = new Point(218, 215);
        }

        /// <summary>
        /// Check for user privileges for the selected arbitrage configuration type and initialize the UI parameters with the user rights.
        /// </summary>
        private void CheckUserPrivileges()
        {
            // Equity pairings, judged by the buttons each refusal hides: (3, 1) gates the BSE
            // ones, (4, 1) the NSE cash ones and (4, 2) the NSE FAO ones. Each refusal overwrites
            // m_radioBtnDefaultSelected, so when several are refused the last one's pick stands
            // until the pass below.
            if (m_nArbitrageWatchType == 1)
            {
                if (CUIFunctions.IsUserPrivilegesAllowed(3, 1) == 0)
                {
                    m_radioBtnNSEVsBSE.Visible = false;
                    m_radioBtnBSEVsNSE.Visible = false;
                    m_radioBtnBSEVsNSEFAO.Visible = false;
                    m_radioBtnNSEFAOVsBSE.Visible = false;
                    // The remaining buttons shift to the row's left so no gap is left where hidden
                    // ones were.
                    m_radioBtnNSEVsNSEFAO.Location = new System.Drawing.Point(10, 19);
                    m_radioBtnNSEFAOVsNSE.Location = new System.Drawing.Point(105, 19);
                    m_radioBtnNSEFAOVsNSEFAO.Location = new System.Drawing.Point(200, 19);
                    m_bBSEEquityPrivilege = false;
                    m_radioBtnDefaultSelected = m_radioBtnNSEVsNSEFAO;
                }
                if (CUIFunctions.IsUserPrivilegesAllowed(4, 1) == 0)
                {
                    m_radioBtnNSEVsBSE.Visible = false;
                    m_radioBtnBSEVsNSE.Visible = false;
                    m_radioBtnNSEVsNSEFAO.Visible = false;
                    m_radioBtnNSEFAOVsNSE.Visible = false;
                    m_radioBtnNSEFAOVsBSE.Location = new System.Drawing.Point(10, 19);
                    m_radioBtnNSEFAOVsNSEFAO.Location = new System.Drawing.Point(105, 19);
                    m_radioBtnBSEVsNSEFAO.Location = new System.Drawing.Point(225, 19);
                    m_bNSEEquityPrivilege = false;
                    m_radioBtnDefaultSelected = m_radioBtnNSEFAOVsBSE;
                }
                if (CUIFunctions.IsUserPrivilegesAllowed(4, 2) == 0) 
                {
                    m_radioBtnNSEVsNSEFAO.Visible = false;
                    m_radioBtnNSEFAOVsNSE.Visible = false;
                    m_radioBtnNSEFAOVsBSE.Visible = false;
                    m_radioBtnNSEFAOVsNSEFAO.Visible = false;
                    m_radioBtnBSEVsNSEFAO.Visible = false; 
                    m_radioBtnBSEVsNSE.Location = new System.Drawing.Point(82, 19);
                    m_bNSEFAOPrivilege = false;
                    m_radioBtnDefaultSelected = m_radioBtnNSEVsBSE;
                }
            } 
            // Commodity: the panels are set here and set again in Load. (2, 1) gates the MCX
            // pairings and (9, 1) the NCDEX ones.
            if (m_nArbitrageWatchType == 2)
            {
                m_PanelCOMDTY.Visible = true;
                m_PanelEQ.Visible = false;
                m_panelFX.Visible = false;
                m_panelFX.SendToBack();
                m_PanelEQ.SendToBack();
                m_PanelCOMDTY.BringToFront();
                if (CUIFunctions.IsUserPrivilegesAllowed(2, 1) == 0)
                {
                    m_RBtnMCXFAOVsMCXFAO.Visible = false;
                    m_RBtnMCXFAOVsNCDEXFAO.Visible = false;
                    m_RBtnNCDEXFAOVsMCXFAO.Visible = false;
                    m_RBtnNCDEXFAOVsNCDEXFAO.Location = new Point(25, 7);
                    m_bMCXFAOPrivilege = false;
                    m_radioBtnDefaultSelected = m_RBtnNCDEXFAOVsNCDEXFAO;
                }
                if (CUIFunctions.IsUserPrivilegesAllowed(9, 1) == 0)
                {
                    m_RBtnNCDEXFAOVsNCDEXFAO.Visible = false;
                    m_RBtnMCXFAOVsNCDEXFAO.Visible = false;
                    m_RBtnNCDEXFAOVsMCXFAO.Visible = false;
                    m_RBtnMCXFAOVsMCXFAO.Location = new Point(25, 7);
                    m_bNCDEXFAOPrivilege = false;
                    m_radioBtnDefaultSelected = m_RBtnMCXFAOVsMCXFAO;
                }
            }
            if (m_nArbitrageWatchType == 3)
            {
                m_PanelCOMDTY.Visible = false;
                m_PanelEQ.Visible = false;
                m_panelFX.Visible = true;
                m_PanelEQ.SendToBack();
                m_PanelCOMDTY.SendToBack();
                // Currency: (34, 1) gates the MCX-SX pairings and (35, 1) the NSE-CUR ones.
                if (CUIFunctions.IsUserPrivilegesAllowed(34, 1) == 0)
                {
                    m_RadioBtnNSE_CURVsMCX_SX.Visible = false;
                    m_RadioBtnMCXSXCDSVsNSE_CUR.Visible = false;
                    m_RadioBtnMCX_SXCDSVsUSDINRCOMP.Visible = false;
                    m_RadioBtnUSDINRCOMPVsMCX_SX.Visible = false;
                    m_RadioBtnNSE_CURVsUSDINRCOMP.Location = new System.Drawing.Point(7, 7);
                    m_bMCXSEFAOPrivilege = false;
                    m_radioBtnDefaultSelected = m_RadioBtnNSE_CURVsUSDINRCOMP;
                }        
                if (CUIFunctions.IsUserPrivilegesAllowed(35, 1) == 0)
                {
                    m_RadioBtnNSE_CURVsUSDINRCOMP.Visible = false;
                    m_RadioBtnNSE_CURVsMCX_SX.Visible = false;
                    m_RadioBtnUSDINRCOMPVsNSE_CUR.Visible = false;
                    m_RadioBtnMCXSXCDSVsNSE_CUR.Visible = false;
                    m_RadioBtnMCX_SXCDSVsUSDINRCOMP.Location = new System.Drawing.Point(110, 8);
                    m_bNSECURFAOPrivilege = false;
                    m_radioBtnDefaultSelected = m_RadioBtnUSDINRCOMPVsMCX_SX;
                }
                // FWD ME counts as refused only when instrument types 2 and 1 of segment 17 are
                // both refused.
                if (CUIFunctions.IsUserPrivilegesAllowed(17, 2) == 0 &&
                    CUIFunctions.IsUserPrivilegesAllowed(17, 1) == 0)
                {
                    m_RadioBtnNSE_CURVsUSDINRCOMP.Visible = false;
                    m_RadioBtnUSDINRCOMPVsNSE_CUR.Visible = false;
                    m_RadioBtnMCX_SXCDSVsUSDINRCOMP.Visible = false;
                    m_RadioBtnUSDINRCOMPVsMCX_SX.Visible = false;                    
                    m_RadioBtnMCXSXCDSVsNSE_CUR.Location = new System.Drawing.Point(7, 7);
                    m_RadioBtnNSE_CURVsMCX_SX.Location = new System.Drawing.Point(124, 8);
                    m_radioBtnDefaultSelected = m_RadioBtnMCXSXCDSVsNSE_CUR;
                    m_bUSDINRCOMPPrivilege = false;
                }
            }
            // The second pass replaces the fallback when the flags form a known combination; any
            // other mix keeps the first pass's button. Example: BSE allowed, NSE equity refused
            // and FAO allowed matches no branch here, so NSE FAO/BSE from the (4, 1) block stays.
            if (m_nArbitrageWatchType == 1)
            {
                if (m_bBSEEquityPrivilege && m_bNSEEquityPrivilege)
                {
                    m_radioBtnDefaultSelected = m_radioBtnNSEVsBSE;
                }
                else if (m_bBSEEquityPrivilege == false && m_bNSEEquityPrivilege == false
                    && m_bNSEFAOPrivilege == true)
                {
                    m_radioBtnNSEFAOVsNSEFAO.Location = new System.Drawing.Point(10, 19);
                    m_radioBtnDefaultSelected = m_radioBtnNSEFAOVsNSEFAO;
                }
                else if (m_bBSEEquityPrivilege == false && m_bNSEEquityPrivilege == true && m_bNSEFAOPrivilege == true)
                {
                    // The NSE/NSE FAO button moves to the front of the row, yet the default is NSE
                    // FAO/NSE, which the (3, 1) block placed at (105, 19).
                    m_radioBtnNSEVsNSEFAO.Location = new System.Drawing.Point(10, 19);
                    m_radioBtnDefaultSelected = m_radioBtnNSEFAOVsNSE;
                }
            }
            // These are three separate ifs, so the last true one wins. With all three allowed the
            // default ends as FWD ME/MCX-SX; without FWD ME it is MCX-SX/NSE-CUR; with only
            // NSE-CUR and FWD ME it is FWD ME/NSE-CUR.
            if (m_nArbitrageWatchType == 3)
            {
                if (m_bNSECURFAOPrivilege && m_bUSDINRCOMPPrivilege)
                {
                    m_radioBtnDefaultSelected = m_RadioBtnUSDINRCOMPVsNSE_CUR;
                }

                if (m_bMCXSEFAOPrivilege && m_bNSECURFAOPrivilege)
                {
                    m_radioBtnDefaultSelected = m_RadioBtnMCXSXCDSVsNSE_CUR;
                }
                if (m_bMCXSEFAOPrivilege && m_bUSDINRCOMPPrivilege)
                {
                    m_radioBtnDefaultSelected = m_RadioBtnUSDINRCOMPVsMCX_SX;
                }
            }
            if (m_nArbitrageWatchType == 2)
            {
                if (m_bMCXFAOPrivilege && m_bNCDEXFAOPrivilege)
                {
                    m_radioBtnDefaultSelected = m_RBtnMCXFAOVsNCDEXFAO;
                }
                // This else-if chain follows an independent if. With both allowed neither branch
                // here fires, so MCX FAO/NCDEX FAO stays. With both refused none fires either, and
                // the first pass's last pick, MCX FAO/MCX FAO, remains.
                if (m_bMCXFAOPrivilege == false && m_bNCDEXFAOPrivilege)
                {
                    m_radioBtnDefaultSelected = m_RBtnNCDEXFAOVsNCDEXFAO;
                }
                else if (m_bMCXFAOPrivilege && m_bNCDEXFAOPrivilege == false) 
                {
                    m_radioBtnDefaultSelected = m_RBtnMCXFAOVsMCXFAO;
                }
            }
            // Per-type fallback for when nothing above set a button; a type outside 1 to 3 matches
            // none of these, so the field stays as it was.
            if (m_radioBtnDefaultSelected == null)
            {
                if (m_nArbitrageWatchType == 1)
                {
                    m_radioBtnDefaultSelected = m_radioBtnNSEVsBSE;
                }
                else if (m_nArbitrageWatchType == 2)
                {
                    m_radioBtnDefaultSelected = m_RBtnMCXFAOVsNCDEXFAO;
                }
                else if (m_nArbitrageWatchType == 3)
                { 
                    m_radioBtnDefaultSelected = m_RadioBtnUSDINRCOMPVsMCX_SX;
                }
            }
        }
    }
}
