/*
 * Checks the terms window twice under a temporary log-on: once closed without agreeing, and once
 * agreed and confirmed, recording every data web service request it raises. The earlier privileges
 * are read first and put back in the finally block, so later tests see the log-on they had.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia
{
    // The terms the user must accept after logging on (046 opens CFrmTermsAndConditions with its
    // GetMessageFromWebServiceInterface on GetWebServiceDataEvent): OK stays off until "I agree" is ticked; then OK
    // sends the acceptance for the logged-on user to the data web service and the window records the agreement.
    public class TermsAndConditionsTests
    {
        [Fact]
        public void ShowsTheTermsAndSendsTheAcceptanceOnlyOnceAgreed()
        {
            tagInfoFeedUserLogOnResponse stBefore = new tagInfoFeedUserLogOnResponse();
            CUIFunctions.GetPrivileges(ref stBefore);
            tagInfoFeedUserLogOnResponse stLogOn = new tagInfoFeedUserLogOnResponse();
            // The id is padded with NUL bytes, yet the request's id must decode to exactly tc02,
            // so the window sends it without the padding.
            stLogOn.UserId = Encoding.ASCII.GetBytes("tc02\0\0");
            CUIFunctions.SetPrivileges(stLogOn);
            try
            {
                List<TickerPlant_UI.tagInfoFeedRequestStructure> arrRequests = new List<TickerPlant_UI.tagInfoFeedRequestStructure>();

                // Closed without agreeing: nothing is sent, no agreement.
                using (CFrmTermsAndConditions objTerms = new CFrmTermsAndConditions())
                {
                    // The handler only records the request and leaves the reply DataSet unset.
                    objTerms.GetWebServiceDataEvent += (object f_objWindow, TickerPlant_UI.tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet) => arrRequests.Add(f_stRequest);
                    objTerms.Show();
                    Assert.False(FormFields.Get<Button>(objTerms, "m_btnOk").Enabled);
                    objTerms.Close();
                    Assert.False(objTerms.IsAgree);
                }
                // The first window raised no request at all, not even on opening.
                Assert.Empty(arrRequests);

                using (CFrmTermsAndConditions objTerms = new CFrmTermsAndConditions())
                {
                    objTerms.GetWebServiceDataEvent += (object f_objWindow, TickerPlant_UI.tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet) => arrRequests.Add(f_stRequest);
                    objTerms.Show();
                    // The terms are already present before any request is sent, so they come with
                    // the window rather than from the service.
                    string strTerms = FormFields.Get<RichTextBox>(objTerms, "m_richTextBoxTermsAndConditions").Text;
                    Assert.Contains("Terms and conditions for usage of Services", strTerms);
                    Assert.Contains("21. Notices", strTerms);

                    FormFields.Get<CheckBox>(objTerms, "m_CheckBoxIAgree").Checked = true;
                    Button objOk = FormFields.Get<Button>(objTerms, "m_btnOk");
                    Assert.True(objOk.Enabled);
                    // The handler is called directly, with the button as sender.
                    FormFields.Call(objTerms, "m_btnOk_Click", objOk, EventArgs.Empty);
                    Assert.True(objTerms.IsAgree);
                }
                // Single across both windows: only the agreed OK sent anything, and its filter is
                // 0.
                Assert.Single(arrRequests);
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_TERMS_AND_CONDITIONS, arrRequests[0].l_nMsgCode);
                Assert.Equal("tc02", Encoding.ASCII.GetString(arrRequests[0].l_btUserId));
                Assert.Equal("0", Encoding.ASCII.GetString(arrRequests[0].l_btFilterCriteria));
            }
            finally
            {
                CUIFunctions.SetPrivileges(stBefore);
            }
        }
    }
}
