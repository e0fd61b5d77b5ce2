using System;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;

namespace TordaVia
{
    /// <summary>
    /// Insurance - Compare Policies (the main program opens it from the insurance menu beside
    /// the other insurance windows of this part). Compare asks the data web service for the comparison
    /// (TERMINAL_INSURANCE_COMPARE_POLICIES, on the insurance segment and instrument the first-year premium window asks
    /// on) of up to five policies typed as the insurance portfolio names them ("FTCode~PolicyCode"), one in each of the
    /// five policy keys TERMINAL_INSURANCE_POLICY_CODE1..5, with the compare operation in
    /// TERMINAL_INSURANCE_COMPARE_POLICIES_OPERATION_CODE, through GetWebServiceDataEvent, and shows the reply's first
    /// table in the grid (CFrmWebServiceAsyncGridReport).
    /// </summary>
    public partial class CFrmInsuranceComparePolicies : CFrmWebServiceAsyncGridReport
    {
        // The compare operation of TERMINAL_INSURANCE_COMPARE_POLICIES_OPERATION_CODE: no file gives its values; 1 chosen.
        private const int COMPARE_POLICIES_OPERATION = 1;
        // At most five policies: the request has five policy keys.
        private const int MAX_POLICIES = 5;

        private TextBox m_TextBoxPolicyCodes;

        public CFrmInsuranceComparePolicies()
            : base(GetInsuranceComparePoliciesString(), "Insurance - Compare Policies", false)
        {
            AddToHeader(new Label(), 0, "Policies");
            m_TextBoxPolicyCodes = AddToHeader(new TextBox { Name = "m_TextBoxPolicyCodes" }, 300, null);
            AddToHeader(new Button(), 64, "Compare").Click += delegate { FormAndProcessRequest(); };
        }

        public static string GetInsuranceComparePoliciesString()
        {
            return CTerminalConstants.TERMINAL_INSURANCE_COMPARE_POLICIES_STRING;
        }

        /// <summary>
        /// The comparison request for the policies typed (separated by commas or spaces; the first five). Nothing is
        /// asked without a policy.
        /// </summary>
        protected override string FillRequest(ref tagInfoFeedRequestStructure f_stRequest)
        {
            string[] l_strPolicies = m_TextBoxPolicyCodes.Text.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (l_strPolicies.Length == 0)
            {
                return null;
            }
            f_stRequest.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_INSURANCE_COMPARE_POLICIES);
            f_stRequest.l_nSegmentId = (int)ENUM_TICKERPLANT_SEGMENT_ID.INSURANCE;
            f_stRequest.l_nInstrumentType = 1;
            string l_strFilter = "|" + ((int)WebServiceConstant.FilterCriteria.TERMINAL_INSURANCE_COMPARE_POLICIES_OPERATION_CODE).ToString() + "=" + COMPARE_POLICIES_OPERATION + "|";
            for (int l_nIndex = 0; l_nIndex < l_strPolicies.Length && l_nIndex < MAX_POLICIES; l_nIndex++)
            {
                l_strFilter += ((int)WebServiceConstant.FilterCriteria.TERMINAL_INSURANCE_POLICY_CODE1 + l_nIndex).ToString() + "=" + l_strPolicies[l_nIndex].Trim() + "|";
            }
            return l_strFilter;
        }
    }
}
