using System;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    /// <summary>
    /// Handlers the designer of the commodity overview wires and no piece wrote (the same as the mandi spot
    /// report's, whose code the overview's other pieces share), and the Apply button of its date range.
    /// </summary>
    public partial class CFrmCommodityOverViewReport
    {
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityOverViewReport", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, 3);
            }
        }

        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityOverViewReport", "m_ToolStripMenuItemCutObject_Click()", ex.Message, 3);
            }
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
            m_bMinimize = true;
            m_bMaximize = false;
        }

        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMinimize = false;
            m_bMaximize = true;
            Maximise(this);
        }

        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad == true)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
                {
                    m_bMinimize = false;
                    m_bMaximize = true;
                    Maximise(this);
                }
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// Asks again for the overview of the symbol shown, for the dates now chosen (FillFilterCriteria reads them), as
        /// the symbol was asked for (FormAndProcessRequest, a copy of the mandi report's, asks for the mandi report).
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            ShowInfoFromQuickWatch(Segment, Symbol, OptionType, StrikePrice, MessageCode, FTCode, Instrument,
                                   DisplayStrikePrice == 0 ? "" : DisplayStrikePrice.ToString(), SegmentId);
        }
    }

    /// <summary>
    /// The overview's filter tags (the data web service's tags of the same fields, WebServiceConstant.FilterCriteria):
    /// symbol, FT code, client (insurer) type, from and to date, instrument, security type (the contract type) and segment.
    /// </summary>
    public enum ENUM_RECORD_PARAMETERS
    {
        OW_SYMBOL = (int)WebServiceConstant.FilterCriteria.TERMINAL_COMMODITY_EXCHANGE_SYMBOL,
        FCODE = (int)WebServiceConstant.FilterCriteria.TERMINAL_FAO_FTCODE,
        OW_CLIENTTYPE = (int)WebServiceConstant.FilterCriteria.TERMINAL_INSURANCE_INSURER_TYPE_CODE,
        OW_FROM_DATE = (int)WebServiceConstant.FilterCriteria.TERMINAL_FROM_DATE,
        OW_TO_DATE = (int)WebServiceConstant.FilterCriteria.TERMINAL_TO_DATE,
        OW_INSTRUMENT = (int)WebServiceConstant.FilterCriteria.TERMINAL_GENERALFEED_INSTRUMENT,
        OW_SECURITY_TYPE = (int)WebServiceConstant.FilterCriteria.TERMINAL_CONTRACT_TYPE,
        SEGMENT = (int)WebServiceConstant.FilterCriteria.TERMINAL_SEGMENT_TYPE
    }

    /// <summary>
    /// The overview's export privilege (segment, instrument): the export feature and its Excel action
    /// (WebServiceConstant.Privilege); the check stays in force.
    /// </summary>
    public enum Keycode
    {
        UI_CHART_GRID = (int)WebServiceConstant.Privilege.EXPORT,
        FT_EXPORT_EXCEL = (int)WebServiceConstant.Privilege.EXPORT_EXCEL
    }

    /// <summary>
    /// The overview's message code: the data web service's commodity overview.
    /// </summary>
    public enum MessageCodes
    {
        INFOFEED_COMMODITY_OVER_VIEW_DETAILS = (int)WebServiceConstant.MsgCode.TERMINAL_COMMODITY_OVERVIEW
    }
}
