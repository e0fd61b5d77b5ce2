/*
 * Turns a pipe-delimited search key into two integers, hands them to GetQuickWatch, and reports
 * that call's outcome as 0 or -1, logging when it fails.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Media;

using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_NCX;
using TickerPlant_ICEX;
using TickerPlant_LME;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_INTL_FOREX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_TPContributors;
using TickerPlant_CCIL;
using TickerPlant_MCX_SE;
using TickerPlant_Global;
using VelviNor;
using SelveLor;
using NorviNor;
using TordaVia;
using TorveZo;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CSE;
using TickerPlant_ACE;
using DalvaRix;

namespace BriroDor
{
    public partial class CMDITerminalApp:System.Windows.Forms.Form
    {
    #region "Search Key and Price CallBacks"

        /// <summary>
        /// Expects a key shaped like "12|34", which becomes GetQuickWatch(12, 34); any tokens after
        /// the second are ignored.
        /// </summary>
        public short SearchKey(string f_strSearchKey)
        {
            string m = f_strSearchKey;
            char[] chrDelimiter = { '|' };
            String[] sbTwoToken;
            // A key without a pipe yields one token, so reading the second index throws instead of
            // returning -1.
            sbTwoToken = m.Split(chrDelimiter);
            // Convert.ToInt32 throws on non-numeric text. Only an exact -1 from GetQuickWatch
            // counts as failure; any other result falls through to success.
            if (-1 == GetQuickWatch(Convert.ToInt32(sbTwoToken[0]), Convert.ToInt32(sbTwoToken[1])))
            {
                // The failure is logged under the quick-watch file name before returning.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SearchKey()", "GetQuickWatch() Failed .", (short)CErrorLog.enmErrorInformation.ERROR_STOP);
                return -1;
            }
            return 0;
        }
    #endregion "Search Key and Price CallBacks"

    }
}
