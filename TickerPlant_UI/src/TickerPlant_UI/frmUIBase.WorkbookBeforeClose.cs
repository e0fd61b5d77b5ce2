/*
 * Runs when an Excel workbook is about to close: if a rule version is loaded it asks whether to
 * save it, then clears the rule version and the saved flag. If a client connection exists, it
 * re-enables link message sending, disconnects the client, drops the reference and disposes the
 * shared object collection. Cancel is never set, so the close always goes ahead.
 */
using System;
using System.Data;
using System.Windows.Forms;

using FennoRel;
using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;
using TickerPlant_CCIL;
using ZedGraph;
using TickerPlant_LME;
using TickerPlant_DerivativePricer;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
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
using Tickerplant_SpreadSymbol;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
using ZALVORIX;
using TorveZo;
namespace TickerPlant_UI
{
    /// <summary>
    /// This Form class is the base class for all the UI module based forms. It has most of the memebers needed by
    /// all its deriving classes such as RecordManagers for all the record types and Popup Windows lists etc.
    /// </summary>
    public partial class frmUIBase : System.Windows.Forms.Form
    {
        /// <summary>
        /// Static handler in the shape of Excel's workbook-before-close event; it reads and changes
        /// only static UISystem and UIGlobal state, not any form instance.
        /// </summary>
        private static void  m_objExcelApplication_WorkbookBeforeClose(Excel.Workbook Wb, ref bool Cancel)
        {
            DialogResult dr;
            // A null or empty rule version skips the prompt and the rule-state reset entirely.
            if (UISystem.m_RuleVersion != null && UISystem.m_RuleVersion != "")
            {
                dr = MessageBox.Show("Do You Want To Save The Current Rule Version(" + UISystem.m_RuleVersion + ")?", "Question", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    // Only a Yes answer saves; No discards changes without saving.
                    UISystem.m_objIndexRulesSheet.fnSave(true);
                }
                // Cleared whatever the answer, so a later close finds an empty version and does
                // not prompt again.
                UISystem.m_RuleVersion = "";
                UISystem.m_blnDataSaved = false;
            }
            // With no client, neither the disconnect nor the disposal of m_htblObjects happens.
            if (UISystem.m_client != null)
            {
                UISystem.m_mainMenuSheet.m_blnDisableLinkMessageSending = false;
                UISystem.m_client.Disconnect("A");
                // Nulling the client makes a repeated close skip this teardown block.
                UISystem.m_client = null;
                UIGlobal.fnDisposeCollection(ref UISystem.m_htblObjects);
            }
            
        }

    }

}
