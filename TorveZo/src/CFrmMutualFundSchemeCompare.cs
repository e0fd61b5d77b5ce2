using System;
using System.Collections;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;

namespace TorveZo
{
    /// <summary>
    /// Mutual Fund - Compare Funds (the main program opens it from the mutual fund menu
    /// beside the other mutual fund windows of this part). The benchmark list is the BSE and NSE index names, which the
    /// window asks the main program for through m_eventFillBSENSEIndexNameCombo (key "segment|1|FT code" to name).
    /// Compare asks the data web service for the comparison (TERMINAL_MUTUALFUND_COMPAREFUNDS, on the mutual fund
    /// segment as the NAV report asks) of the scheme codes typed, sent in TERMINAL_MF_SCHEME_CODE in the
    /// ''code''~''code'' form the profile based window sends, with the benchmark's name in TERMINAL_EQUITY_INDEX,
    /// through GetWebServiceDataEvent, and shows the reply's first table in the grid (CFrmWebServiceAsyncGridReport).
    /// </summary>
    public partial class CFrmMutualFundSchemeCompare : CFrmWebServiceAsyncGridReport
    {
        public delegate void m_DelFillBSENSEIndexNameCombo(ref Hashtable f_objHashTableGarnoTecNames, ref Hashtable f_objHashTableNSEIndexNames);
        public event m_DelFillBSENSEIndexNameCombo m_eventFillBSENSEIndexNameCombo;

        private TextBox m_TextBoxSchemeCodes;
        private ComboBox m_TPComboBoxBenchmark;

        public CFrmMutualFundSchemeCompare()
            : base(GetMutualFundSchemeCompareString(), "Mutual Fund - Compare Funds", false)
        {
            AddToHeader(new Label(), 0, "Scheme codes");
            m_TextBoxSchemeCodes = AddToHeader(new TextBox { Name = "m_TextBoxSchemeCodes" }, 180, null);
            m_TPComboBoxBenchmark = AddToHeader(new ComboBox { Name = "m_TPComboBoxBenchmark" }, 150, null);
            AddToHeader(new Button(), 64, "Compare").Click += delegate { FormAndProcessRequest(); };
        }

        public static string GetMutualFundSchemeCompareString()
        {
            return CTerminalConstants.TERMINAL_COMPARE_FUNDS_STRING;
        }

        /// <summary>
        /// Fills the benchmark combo with the index names the main program hands back, sorted, after "-NONE-".
        /// </summary>
        protected override void OnReportLoad()
        {
            Hashtable l_objBSEIndexNames = new Hashtable();
            Hashtable l_objNSEIndexNames = new Hashtable();
            if (m_eventFillBSENSEIndexNameCombo != null)
            {
                m_eventFillBSENSEIndexNameCombo(ref l_objBSEIndexNames, ref l_objNSEIndexNames);
            }
            ArrayList l_objNames = new ArrayList();
            foreach (Hashtable l_objTable in new Hashtable[] { l_objBSEIndexNames, l_objNSEIndexNames })
            {
                foreach (object l_objName in l_objTable.Values)
                {
                    string l_strName = Convert.ToString(l_objName).Trim();
                    if (l_strName != "" && !l_objNames.Contains(l_strName))
                    {
                        l_objNames.Add(l_strName);
                    }
                }
            }
            l_objNames.Sort();
            m_TPComboBoxBenchmark.Items.Clear();
            m_TPComboBoxBenchmark.Items.Add("-NONE-");
            m_TPComboBoxBenchmark.Items.AddRange(l_objNames.ToArray());
            m_TPComboBoxBenchmark.SelectedIndex = 0;
        }

        /// <summary>
        /// The comparison request for the scheme codes typed (separated by commas or spaces) and the benchmark picked.
        /// Nothing is asked without a code.
        /// </summary>
        protected override string FillRequest(ref tagInfoFeedRequestStructure f_stRequest)
        {
            string l_strSchemeCodes = "";
            foreach (string l_strCode in m_TextBoxSchemeCodes.Text.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                l_strSchemeCodes += (l_strSchemeCodes == "" ? "" : "''~''") + l_strCode.Trim();
            }
            if (l_strSchemeCodes == "")
            {
                return null;
            }
            f_stRequest.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_MUTUALFUND_COMPAREFUNDS);
            f_stRequest.l_nSegmentId = (int)CWebProtocolConstants.MarketSegment.MF;
            f_stRequest.l_nInstrumentType = (int)CWebProtocolConstants.InstrumentType.NONE;
            string l_strFilter = "|" + ((int)WebServiceConstant.FilterCriteria.TERMINAL_MF_SCHEME_CODE).ToString() + "=''" + l_strSchemeCodes + "''|";
            if (m_TPComboBoxBenchmark.SelectedIndex > 0)
            {
                l_strFilter += ((int)WebServiceConstant.FilterCriteria.TERMINAL_EQUITY_INDEX).ToString() + "=" + m_TPComboBoxBenchmark.Text + "|";
            }
            return l_strFilter;
        }
    }
}
