using System;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    /// <summary>
    /// Names the pieces of the primary issuances window use that no file declared: the segment and
    /// instrument ids of the keys it builds for the chart and the market watch, the success code of its
    /// fill methods, and CheckVisibility, which lays the grid out after binding.
    /// </summary>
    public partial class CFrmPrimaryIssuances
    {
        /// <summary>
        /// Segment ids of the keys (CCommonConstants.TerminalMessageSegment): NSE 4, BSE 3, FIMMDA 26.
        /// </summary>
        private enum NSE_CONSTANTS { FAO = 4 }
        private CFrmUIVisualSettings m_objVisualSettings;
        private enum BSE_CONSTANTS { BSE_SES = 3 }
        private enum Txn_FIMMDA_MKTSEGID { BENCHMARK_INDEX = 26 }

        /// <summary>
        /// Instrument types of the keys: NSE futures 2 (the NSE F&amp;O stores' type), BSE equity 1,
        /// the FIMMDA sovereign benchmark 1, and the CCIL/RBI products numbered in the order the
        /// window lists them.
        /// </summary>
        private enum enumNSEInstrument { NSE_FUTURE_CONTRACT = 2 }
        private enum enumBSEEQMarketInstrType { CASH_EQUITY_BSE_PW_PNF = 1 }
        private enum enumFIMMDABondInstrType { FIMMDA_BENCHMARK_INDEX_SOVEREIGN = 1 }
        private enum enumCCILRBIInstrType
        {
            CCIL_NDSOM_FUTURE = 1,
            CCIL_NDSOM_OTCR_FUTURE = 2,
            CCIL_NDSCALLMONEY = 3,
            CCIL_TREP = 4,
            CCIL_REPO = 5,
            CCIL_CALL = 6,
            CCIL_CROMS = 7
        }

        /// <summary>
        /// BSE commodity scrip group of the primary debt issues, as the filter string carries it.
        /// </summary>
        private enum enumBSECOM_ScripGroup { BSE_PRIMARY_ISSUANCE_DEBT = 1 }

        private enum enumApiReturnCodes { FUNCTION_SUCCESS = 0 }

        /// <summary>
        /// Lays the grid out after BindGridView: the selected column profile (its columns, headers and
        /// widths) when the grid has no columns yet (SetAttributes lays them out when the window opens, and
        /// rebuilding them under bound rows would empty the cells), and the lookup columns (Key,
        /// SymbolForChart, SeriesForChart) kept hidden.
        /// </summary>
        private void CheckVisibility()
        {
            try
            {
                if (m_dgvGridView.Columns.Count == 0 && m_objColumnInfoSelected != null && m_objColumnInfoSelected.ColumnProperites.m_nNoOfSelectedColumns > 0)
                {
                    UpdateColumnProfileInGridView(m_objColumnInfoSelected);
                }
                foreach (string l_strColumn in new string[] { "Key", "SymbolForChart", "SeriesForChart" })
                {
                    if (m_dgvGridView.Columns.Contains(l_strColumn))
                    {
                        m_dgvGridView.Columns[l_strColumn].Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CheckVisibility()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Puts the window's built-in columns among the base's default profiles, under its Name, once.
        /// </summary>
        private void RegisterDefaultProfile()
        {
            lock (m_objDefaultColumnProfiles)
            {
                if (!m_objDefaultColumnProfiles.ContainsKey(Name))
                {
                    CUIColumnInfo l_objDefault = new CUIColumnInfo();
                    ReturnPrimaryIssuancesDefaultProfile(ref l_objDefault);
                    m_objDefaultColumnProfiles[Name] = l_objDefault;
                }
            }
        }
    }
}
