/*
 * Declares two callback signatures that hand back a chart title for a symbol through a ref string,
 * and a private enum with two view modes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_Common;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyBenchMarkRates : frmUIBaseAsync
    { 
        public delegate void GetChartTitle(string f_strSymbol, ref string f_strSymbolInfo);
        public delegate void GetFIMMDASpreadChartTitle(string f_strSymbol, ref string f_strSymbolInfo);
        /// <summary>
        /// Members start at 1, so an unassigned value of this type is 0, which matches neither
        /// member.
        /// </summary>
        private enum ViewLIBOR { LIBOR_NORMAL = 1, LIBOR_MATRIX = 2 };
    }
}
