/*
 * Fills the symbol drop-down with the names of spread (.sp) and custom index (.idx) files kept in
 * per-user folders under the terminal's startup path. Index names get an "IDX:" prefix, and at
 * most 50 names are listed in total. An event handler from the spread configuration form calls the
 * refill again, but only while the exchange box reads "TICKER".
 */
using System;
using System.Collections;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Timers;

using System.IO;
using System.Configuration.Install;

//Terminal Common Classes
using TickerPlant_Common;
using TickerPlant_Global;

//Terminal NCX View
using TickerPlant_NCX;

//Terminal DowJones News
using TickerPlant_DowJonesNews;

//Terminal Tickerplant News
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;

//Terminal Chart View
using VelviNor;

//Terminal FOREX
using TickerPlant_INTL_FOREX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_LME;

//Terminal NSECOM
using TickerPlant_NSECOM;

//Terminal BSECOM
using TickerPlant_BSECOM;

using TickerPlant_NCDEX;  //Terminal NCDEXView

using TickerPlant_MCX_SE;

using TickerPlant_MutualFund;   //Terminal UIMutualFundInfo
using TickerPlant_CMOTSNews;

//Terminal CBOT
using TickerPlant_CBOT;

using TickerPlant_GBOT;
using TickerPlant_CME;
using TickerPlant_SMX;
using TickerPlant_NSEL;

using TorveZo;
using TordaVia;

//Terminal Bursa Malaysia
using TickerPlant_BURSAMALAYSIA;

using SelveLor;

//Terminal UIFIMM
using DalvaRix;
using TickerPlant_Insurance;
using System.IO.Compression;
namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        private void FillSpreadSymbol()
        {
            try
            {

                // The user id has trailing null characters stripped before it becomes part of the
                // folder path.
                string strSpreadPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + @"\Spread";
                string strCustomIndexPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + @"\Custom Index";
                // If the spread folder is missing, it is created and the method returns at once.
                // On that call the custom index folder is not checked and the drop-down is left
                // unchanged.
                if (!System.IO.Directory.Exists(strSpreadPath))
                {
                    System.IO.Directory.CreateDirectory(strSpreadPath);
                    return;
                }
                if (!System.IO.Directory.Exists(strCustomIndexPath))
                {
                    System.IO.Directory.CreateDirectory(strCustomIndexPath);
                    return;
                }

                string[] strSpreadFiles = System.IO.Directory.GetFiles(strSpreadPath, "*.sp");
                string[] strIndexFiles = System.IO.Directory.GetFiles(strCustomIndexPath, "*.idx");
                ArrayList strSpreadSymbols = new ArrayList();
                foreach (string strSpreadPathName in strSpreadFiles)
                {
                    // The name is taken after the last backslash, then cut at the last dot, so
                    // "...\Spread\ABC.sp" gives "ABC".
                    string strSpreadFileName = strSpreadPathName.Substring(strSpreadPathName.LastIndexOf('\\') + 1);
                    string strSymbol = strSpreadFileName.Remove(strSpreadFileName.LastIndexOf('.'));
                    // Empty names and duplicates are skipped. The limit of 50 counts spread and
                    // index entries together.
                    if (strSymbol != "" && !strSpreadSymbols.Contains(strSymbol) && strSpreadSymbols.Count < 50)
                        strSpreadSymbols.Add(strSymbol);
                }

                foreach (string strIndexPathName in strIndexFiles)
                {
                    string strIndexFileName = strIndexPathName.Substring(strIndexPathName.LastIndexOf('\\') + 1);
                    string strSymbol = strIndexFileName.Remove(strIndexFileName.LastIndexOf('.'));

                    // Index files are read after spreads, so with 48 spread names only 2 "IDX:"
                    // entries can be added.
                    if (strSymbol != "" && !strSpreadSymbols.Contains("IDX:" + strSymbol) && strSpreadSymbols.Count < 50)
                        strSpreadSymbols.Add("IDX:" + strSymbol);
                }
                m_ComboBoxSymbol.Items.Clear();
                // Index 0 is always the " -SELECT- " placeholder, and it is selected after every
                // refill.
                m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                if (strSpreadSymbols.Count > 0)
                    m_ComboBoxSymbol.Items.AddRange(strSpreadSymbols.ToArray());

                m_ComboBoxSymbol.SelectedIndex = 0;
            }
            catch (Exception err)
            {
                // Any exception is logged and not rethrown, so the drop-down may be left partly
                // filled.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "FillSpreadSymbol()", err.Message, ENUM_ERROR_LOG_LEVEL.NORMAL);
            }
        }
        
        void m_objFrmSpreadConfig_m_eventFillSpreadSymbol(string f_strSpreadSymbol)
        {
            // The symbol list is reloaded only while the exchange box shows "TICKER".
            if (m_ComboBoxExchange.Text == "TICKER")
                FillSpreadSymbol();
        }
    }
}
