using System;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;

namespace DalvaRix
{
    /// <summary>
    /// Debt Money - BPLR (the main program opens it from the debt money menu beside the base
    /// rate window, FrmDebtMoneyBASERATE). It asks the data web service for the banks' prime lending rates
    /// (TERMINAL_DEBT_MONEY_BPLR_REPORT_INFO, on the BPLR board the base rate window asks on) with the base rate
    /// window's rate enquiry filter for every sector, bank and rate (-1, as its "ALL" sends), through
    /// GetWebServiceDataEvent, shows the reply's first table in the grid, keeps the reply's foot notes (a table with
    /// sFootNotes) for the Excel export as the base rate window does, and asks again each refresh period
    /// (CFrmWebServiceAsyncGridReport).
    /// </summary>
    public partial class CFrmDebtMoneyBPLR : CFrmWebServiceAsyncGridReport
    {
        public CFrmDebtMoneyBPLR()
            : base(GetDebtMoneyBPLRString(), "BPLR of Banks", true)
        {
        }

        public static string GetDebtMoneyBPLRString()
        {
            return CTerminalConstants.TERMINAL_DEBT_MONEY_BPLR_STRING;
        }

        /// <summary>
        /// The BPLR request ("|1=2|2=-1|3=-1|4=-1|": the rate enquiry for every sector, bank and rate).
        /// </summary>
        protected override string FillRequest(ref tagInfoFeedRequestStructure f_stRequest)
        {
            f_stRequest.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_DEBT_MONEY_BPLR_REPORT_INFO);
            f_stRequest.l_nSegmentId = (int)CCDLConstants.PTP_BOARD_TYPES.WEB_BPLR;
            f_stRequest.l_nInstrumentType = (int)CCDLConstants.PTP_BOARD_TYPES.WEB_BPLR;
            return "|" + (int)CCDLConstants.PTP_BPLR_ENQUIRY_FILTERS.SECTOR_CODE + "=" + (int)CCDLConstants.PTP_BPLR_ENQUIRY_FILTER_VALUES.FA_NPA_ENQUIRY
                + "|" + (int)CCDLConstants.PTP_BPLR_ENQUIRY_FILTERS.BPLR_SECTMSGCODE + "=-1"
                + "|" + (int)CCDLConstants.PTP_BPLR_ENQUIRY_FILTERS.BPLR_COMPANYCODE + "=-1"
                + "|" + (int)CCDLConstants.PTP_BPLR_ENQUIRY_FILTERS.BPLR + "=-1|";
        }

        /// <summary>
        /// Keeps the reply's foot notes (a table with sFootNotes) for the Excel export, as the base rate window does.
        /// </summary>
        protected override void OnReplyShown(DataSet f_objDataSet)
        {
            foreach (DataTable l_objTable in f_objDataSet.Tables)
            {
                if (l_objTable.Columns.Contains("sFootNotes") && l_objTable.Rows.Count > 0)
                {
                    frmUIBase.m_strDebtMoneyBPLRFootNotes = Convert.ToString(l_objTable.Rows[0]["sFootNotes"]);
                }
            }
        }

        public void CFrmDebtMoneyBPLR_FormClosed(object sender, FormClosedEventArgs e)
        {
            CFrmWebServiceAsyncGridReport_FormClosed(sender, e);
        }
    }
}
