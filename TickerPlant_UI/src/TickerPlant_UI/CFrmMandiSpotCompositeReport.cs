using System;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_MCX;

namespace TickerPlant_UI
{
    /// <summary>
    /// Commodities - Mandi Spot Composite Report (the main program opens it from the
    /// commodities menu beside the mandi spot market report). It asks the data web service for the composite mandi
    /// report (TERMINAL_COMPOSITE_MANDI_REPORT, on the segment and instrument type the mandi spot market report asks
    /// on) through GetWebServiceDataEvent, narrowed to the commodity and variety typed (the composite report's filter
    /// fields TERMINAL_COMPOSITE_COMMODITY / TERMINAL_COMPOSITE_VARIETY; an empty box is not sent), shows the reply's
    /// first table in the grid and asks again each refresh period (CFrmWebServiceAsyncGridReport).
    /// </summary>
    public partial class CFrmMandiSpotCompositeReport : CFrmWebServiceAsyncGridReport
    {
        private TextBox m_TextBoxCommodity;
        private TextBox m_TextBoxVariety;

        public CFrmMandiSpotCompositeReport()
            : base(GetMandiSpotCompositeReportString(), "Mandi Spot Composite Report", true)
        {
            AddToHeader(new Label(), 0, "Commodity");
            m_TextBoxCommodity = AddToHeader(new TextBox { Name = "m_TextBoxCommodity" }, 120, null);
            AddToHeader(new Label(), 0, "Variety");
            m_TextBoxVariety = AddToHeader(new TextBox { Name = "m_TextBoxVariety" }, 120, null);
            AddToHeader(new Button(), 40, "Go").Click += delegate { FormAndProcessRequest(); };
        }

        public static string GetMandiSpotCompositeReportString()
        {
            return CTerminalConstants.TERMINAL_MANDI_COMPOSITE_REPORT_STRING;
        }

        /// <summary>
        /// The composite report request ("|10056=commodity|10057=variety|", each only when typed).
        /// </summary>
        protected override string FillRequest(ref tagInfoFeedRequestStructure f_stRequest)
        {
            f_stRequest.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_COMPOSITE_MANDI_REPORT);
            f_stRequest.l_nSegmentId = Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.MCX);
            f_stRequest.l_nInstrumentType = Convert.ToInt32(CMCXConstants.InfoFeedMCXInstrumentTypes.COMMODITY);
            string l_strFilter = "|";
            if (m_TextBoxCommodity.Text.Trim() != "")
            {
                l_strFilter += ((int)WebServiceConstant.FilterCriteria.TERMINAL_COMPOSITE_COMMODITY).ToString() + "=" + m_TextBoxCommodity.Text.Trim() + "|";
            }
            if (m_TextBoxVariety.Text.Trim() != "")
            {
                l_strFilter += ((int)WebServiceConstant.FilterCriteria.TERMINAL_COMPOSITE_VARIETY).ToString() + "=" + m_TextBoxVariety.Text.Trim() + "|";
            }
            return l_strFilter;
        }
    }
}
