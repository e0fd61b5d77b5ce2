using System;

namespace TickerPlant_UI
{
    /// <summary>
    /// Fields and names the F&amp;O pivot point report uses and no file declares (its siblings, the EQ, commodity and
    /// forex pivot windows and the other report windows, declare the same ones for themselves).
    /// </summary>
    public partial class CFrmFAOPivotPointReport
    {
        // The text of the formula label beside the formula combo (as the commodity and forex pivot windows give it).
        private const string TERMINAL_UIBASE_COLUMNINFO_FORMULA = "Formula";
        // The MCX-SX reply's optional underlying column (as the option chain and commodity windows name it).
        private const string TERMINAL_COLUIMN_UNDERLYING_UNIQUE_IDENTIFIER = "nUnderlyingUniqueIdentifier";

        // Load done, the exchange the last Apply asked for (printed and exported after the title), the preferred
        // exchange (none: the first one listed), and the visual settings dialog while it is open.
        private bool m_bIsFormLoad;
        private string m_strExchange = "";
        private string m_strPreferredExchange = "";
        private CFrmUIVisualSettings m_objVisualSettings;

        /// <summary>
        /// The ids of the two columns the report adds to a saved profile that lacks them (the base's ids of open
        /// interest and its change), and the position of the symbol column that the menus check the grid has
        /// columns beyond (the first column, the scrip's description).
        /// </summary>
        private enum CUITERMINAL_COLUMN_INFO
        {
            TERMINAL_COLUMN_SYMBOL = 0,
            TERMINAL_COLUMN_NOPEN_INTEREST = UIColumnId.TERMINAL_COLUMNID_NOPEN_INTEREST,
            TERMINAL_COLUMN_NPERCENT_CHG_OI = UIColumnId.TERMINAL_COLUMNID_NPERCENT_CHG_OI
        }

        /// <summary>
        /// The report's built-in columns go among the base's default profiles (under its Name) before the first window
        /// reads them in SetAttributes: no file gives its profile, so it shows the columns its reply handler fills:
        /// the contract (symbol and expiry), the three resistances, the pivot, the three supports, the close, the open
        /// interest and its change (the base's ids of those two), then the hidden key, chart and expiry columns. The
        /// other ids (1700 on) have no source.
        /// </summary>
        static CFrmFAOPivotPointReport()
        {
            lock (m_objDefaultColumnProfiles)
            {
                if (!m_objDefaultColumnProfiles.ContainsKey("CFrmFAOPivotPointReport"))
                {
                    string[] l_arrNames = { "sDescription", "R3", "R2", "R1", "PP", "S1", "S2", "S3", TERMINAL_COLUMN_CLOSE_PRICE,
                        "nOpenInterest", TERMINAL_COLUMN_NPERCENT_CHG_OI, "Key", "SymbolForChart", "SeriesForChart", TERMINAL_COLUMN_SEXPIRY_DATE_VALUE };
                    string[] l_arrDisplayNames = { "Contract", "R3", "R2", "R1", "PP", "S1", "S2", "S3", "Close",
                        "OI", TERMINAL_COLUMN_DISPLAY_NAME_PERCENT_CHG_OI, "Key", "SymbolForChart", "SeriesForChart", "Expiry" };
                    CUIColumnInfo l_objDefault = new CUIColumnInfo();
                    for (int nCnt = 0; nCnt < l_arrNames.Length; nCnt++)
                    {
                        l_objDefault.m_objColumnAttr[nCnt].m_btName = System.Text.Encoding.ASCII.GetBytes(l_arrNames[nCnt]);
                        l_objDefault.m_objColumnAttr[nCnt].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(l_arrDisplayNames[nCnt]);
                        l_objDefault.m_objColumnAttr[nCnt].m_nColoumnId = l_arrNames[nCnt] == "nOpenInterest" ? (int)CUITERMINAL_COLUMN_INFO.TERMINAL_COLUMN_NOPEN_INTEREST
                            : l_arrNames[nCnt] == TERMINAL_COLUMN_NPERCENT_CHG_OI ? (int)CUITERMINAL_COLUMN_INFO.TERMINAL_COLUMN_NPERCENT_CHG_OI : 1700 + nCnt;
                        l_objDefault.m_objColumnAttr[nCnt].m_Alignment = nCnt == 0 ? System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft : System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                        l_objDefault.m_objColumnAttr[nCnt].m_nWidth = nCnt == 0 ? 150 : 75;
                    }
                    l_objDefault.ColumnProperites.m_nNoOfColumns = l_arrNames.Length;
                    l_objDefault.ColumnProperites.m_nNoOfSelectedColumns = l_arrNames.Length;
                    l_objDefault.ColumnProperites.m_nNoOfMandatoryColumns = 1;
                    l_objDefault.ColumnProperites.m_nMinNoOfColumnsToSelect = 1;
                    m_objDefaultColumnProfiles["CFrmFAOPivotPointReport"] = l_objDefault;
                }
            }
        }

        // The log flags of its failures: the UI log (flag 3), as every window of TickerPlant_UI logs them.
        private enum FILESTREAMERROR : short { MW_PROFILE_XML_LOAD_FAILURE = 3, MW_LOAD_SCRIPS_FAILURE = 3 }
        private enum TERMINAL_MAIN_ERROR : short { FORM_FAILURE = 3, BSECM_EXPAND_COLLASPE_BUTTON_CLICK_FAILURE = 3 }
        private enum NET_EXCEPTIONS : short { GENERAL_EXCEPTION = 3 }
        private enum WINDOWMANAGEMENT_ERROR : short { MW_COMBO_SELECT_FAILURE = 3 }
    }

    public partial class CGlobalVariables
    {
        /// <summary>
        /// The logged-on user's folder name under the startup path (CUIFunctions.GetUserId), where the F&amp;O pivot
        /// point report reads the user's market watch portfolios.
        /// </summary>
        public static string g_strCUserId
        {
            get
            {
                string l_strUserId = "";
                CUIFunctions.GetUserId(ref l_strUserId);
                return l_strUserId;
            }
        }
    }
}
