/*
 * Keeps one shared corporate bonds detail window for the main terminal form and dismisses it when
 * either of two debt and money windows starts closing. Both handlers close the window if one
 * exists, then clear the reference.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using VelviNor;
using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_UI;
using SelveLor;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_CBOT;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CCIL;
using TickerPlant_BSEINX;
using TordaVia;
using TickerPlant_FIMMDA;
using TickerPlant_GlobalIndices;
using TickerPlant_CME;
using TickerPlant_ICEX;
using TickerPlant_NSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_GeneralFeed;
using TickerPlant_CMOTSNews;
using TickerPlant_NMCE;
using TickerPlant_DGCX;
using TickerPlant_ICE;
using TickerPlant_LME;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_MCX;
using TickerPlant_Tullett;
using TickerPlant_BSECOM;
using System.IO.IsolatedStorage;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_INTL_FOREX;
using TickerPlant_GBOT;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_SMX;
using TickerPlant_LIFFE;
using TickerPlant_FBIL;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;

namespace BriroDor
{
    /// <summary>
    /// Summary description for CMDITerminalApp.
    /// </summary>
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds at most one detail window. Null means none is tracked, and both handlers test for
        /// that before acting.
        /// </summary>
        private DalvaRix.CFrmDebtAndMoneyCorporateBondsDetail m_objfrmDebtAndMoneyCorporateBondsDetail = null;
        
        private void l_objFrmDebtMoneyMostActive_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The null check turns a repeated closing event, or one raised when no detail window
            // was opened, into a no-op.
            if (m_objfrmDebtAndMoneyCorporateBondsDetail != null)
            {
                m_objfrmDebtAndMoneyCorporateBondsDetail.Close();
                // Clearing the field after Close stops the other handler from closing the same
                // window again and lets a new detail window be assigned later.
                m_objfrmDebtAndMoneyCorporateBondsDetail = null;
            }
        }

        /// <summary>
        /// Repeats the handler above, so whichever of the two windows closes first dismisses the
        /// shared detail window.
        /// </summary>
        private void l_objFrmDebtMoneyMarketStastics_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_objfrmDebtAndMoneyCorporateBondsDetail != null)
            {
                m_objfrmDebtAndMoneyCorporateBondsDetail.Close();
                m_objfrmDebtAndMoneyCorporateBondsDetail = null;
            }
        }
    }
}
