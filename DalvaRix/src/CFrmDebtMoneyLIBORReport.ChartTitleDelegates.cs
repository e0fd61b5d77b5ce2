/*
 * Declares two public delegate types that take a symbol and a ref string the handler may set, plus
 * a private two-value view enum numbered from 1.
 */
#region Using Directives

using System.Windows.Forms;

using TickerPlant_UI;
using FennoRel;

using TickerPlant_CCIL;
using TickerPlant_FIMMDA;

using TickerPlant_NSE;
using TickerPlant_GeneralFeed;
using TickerPlant_BSE;

using TickerPlant_Common;
using TickerPlant_Global;


#endregion

namespace DalvaRix
{
    public partial class CFrmDebtMoneyLIBORReport : frmUIBaseAsync
    {


        #region PUBLIC DELEGATES

        public delegate void GetChartTitle(string f_strSymbol, ref string f_strSymbolInfo);

        /// <summary>
        /// Its signature matches the delegate above, but C# still treats the two as distinct types
        /// that don't convert implicitly.
        /// </summary>
        public delegate void GetFIMMDASpreadChartTitle(string f_strSymbol, ref string f_strSymbolInfo);
        
        #endregion PUBLIC DELEGATES

        #region FORM CONTROLS

        /// <summary>
        /// Members start at 1, so an unassigned ViewLIBOR field defaults to 0, which matches
        /// neither member.
        /// </summary>
        private enum ViewLIBOR
        {
            LIBOR_NORMAL = 1,
            LIBOR_MATRIX = 2
        }

        #endregion
    }
}
