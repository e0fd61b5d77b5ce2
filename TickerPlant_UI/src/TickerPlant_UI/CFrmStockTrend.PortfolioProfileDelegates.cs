/*
 * Declares four delegate types nested in the stock-trend form, which code elsewhere can use to
 * pass portfolio and index-name handlers.
 */
using System.Collections;
using System.Drawing.Printing;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TickerPlant_BSE;
using TickerPlant_Common;
using TickerPlant_CCIL;
using TickerPlant_CME;
using TickerPlant_CSE;
using TickerPlant_DGCX;
using TickerPlant_DerivativePricer;
using TickerPlant_ECOIND;
using TickerPlant_FBIL;
using TickerPlant_FIMMDA;
using TickerPlant_Global;
using TickerPlant_LIFFE;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_NSE;
using TickerPlant_NSEL;
using TickerPlant_NYMEX;
using TickerPlant_TPContributors;
using TickerPlant_Tullett;
using FennoRel;
using TorveZo;

namespace TickerPlant_UI
{
    public partial class CFrmStockTrend : frmUIBaseAsync
    {
        /// <summary>
        /// The list is passed by ref, so a handler can replace the caller's ArrayList with a new
        /// instance instead of only changing its contents.
        /// </summary>
        public delegate void ApplyPortfolioProfile(CFrmStockTrend f_objFrmStockTrend, string f_strPortfolioName, ref ArrayList f_objKeyCollection);
        /// <summary>
        /// These three delegates return void, so a handler can only report its results by changing
        /// the ArrayList it is given.
        /// </summary>
        public delegate void m_objGetGarnoTecNames(ArrayList f_ArrayListBSEEQIndexMaster);
        public delegate void m_objGetMCXSEIndexNames(ArrayList f_ArrayListMCXSEEQIndexMaster);
        public delegate void m_objGetNSEIndexNames(ArrayList f_ArrayListNSEEQIndexMaster);
    }
}
