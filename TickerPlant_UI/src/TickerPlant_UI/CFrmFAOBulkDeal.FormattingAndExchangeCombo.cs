/*
 * Handles the bulk-deal form's display toggles and its exchange selection. The three
 * CheckedChanged handlers float or dock the window, show or hide the title bar and show or hide
 * the header panel, recording each choice in a member flag. The exchange handler maps the combo
 * text to a segment id, instrument sub-type and default value threshold. It then drops the
 * broadcast subscription for the previous segment, sends a web request carrying a pipe-delimited
 * filter string, and subscribes to the new segment's broadcast. m_nSegmentID and m_nInstrumentType
 * carry the current subscription between calls, so the old pair is unsubscribed before they are
 * overwritten.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using System.Xml;
using System.Web.Services;
using FennoRel;
using Microsoft.Win32;
using System.Text;

namespace TickerPlant_UI
{
    public partial class CFrmFAOBulkDeal : TickerPlant_UI.frmUIBaseAsync
    {

        #region Formatting Options 

        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {

            if (m_ToolStripMenuItemFloat.Checked == true)
            {
                // Saved so that unchecking Float can put the window back where it was.
                m_objLocationBeforeFloat = Location;
                MdiParent = null;
                m_bIsFloatWindow = true;
                FloatChildWindow(true);
            }
            else
            {
                Location = m_objLocationBeforeFloat;
                m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }

        }


        /// <summary>
        /// The title text is read from Tag, so Tag must be non-null when this item is checked.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemTitle.Checked == true)
            {
                ControlBox = true;
                this.Text = this.Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else
            {
                this.Text = "";
                ControlBox = false;
                m_bIsTitileVisible = false;
            }
            // The saved size is restored in both branches.
            Size = m_objSavedWindowSize;
        }

        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemHeader.Checked == true)
            {
                // The panel's visibility and m_bIsHeaderVisible are always set together.
                m_PanelHeader.Visible = true;
                m_bIsHeaderVisible = true;
            }
            else
            {
                m_PanelHeader.Visible = false;
                m_bIsHeaderVisible = false;

            }
        }
		#endregion


        #region Base Window Function
        private short FillVolumeCombo()
        {
            return 0;
        }

        private short FillValueCombo()
        {
            return 0;
        }


        /// <summary>
        /// Exchange Combo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ComboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any exception is logged under the form name and swallowed, so fields already changed
            // before the throw keep their new values.
            try
            {
                // Filters are reset only when not loading a workspace, so criteria loaded from a
                // workspace are kept.
                if (!CheckWorkSpaceLoad)
                {
                    ResetFilterCriteria();
                }
                string strSelectedSegment = m_TPComboBoxExchange.Text;
                // Every entry containing "MCX-SX" is stored in the filter criteria as plain
                // "MCX-SX".
                if (m_TPComboBoxExchange.Text.Contains("MCX-SX"))
                {
                    strSelectedSegment = "MCX-SX";
                }
                m_stFilterCriteria.m_strSegmentName = strSelectedSegment;
                m_objKeyArrayList.Clear();
                string strRequestCriteria = "", strSegmentName = "";
                int nSegmentId = -1;
                int nInstrumentSubType = 0;
                long lValue = 0;
                // Both MCX-SX entries resolve to the same segment name; every other entry is
                // looked up by its text unchanged.
                if (m_TPComboBoxExchange.Text == "MCX-SX CDS")
                {
                    strSegmentName = "MCX-SX";

                }
                else if (m_TPComboBoxExchange.Text == "MCX-SX F&O")
                {
                    strSegmentName = "MCX-SX";
                }
                else
                {
                    strSegmentName = m_TPComboBoxExchange.Text;
                }

                // If the id matches the current segment, a non-MCX-SX selection returns with no
                // new request. MCX-SX entries always re-request, because they share a segment name
                // and differ only by sub-type.
                nSegmentId = CUIFunctions.GetSegmentIdForString(strSegmentName);
                //if valid segment id and present return

                if ((!m_TPComboBoxExchange.Text.Contains("MCX-SX")) && (m_nSegmentID == nSegmentId))
                    return;

                // This picks the sub-type and default value threshold, 5000000 or 4000000
                // depending on the segment. An id with no case keeps sub-type 0 and value 0.
                switch (nSegmentId)
                {
                    case (int)TickerPlant_Common.CCommonConstants.TICKERPLANT_SEGMENT_IDS.SEGMENT_ID_MCXSXFO:
                        nInstrumentSubType = (int)TickerPlant_Common.CCommonConstants.TICKERPLANT_INST_SUB_TYPES.INST_FEED_OPTION;
                        lValue = 5000000;
                        break;
                    case (int)TickerPlant_Common.CCommonConstants.TICKERPLANT_SEGMENT_IDS.SEGMENT_ID_NSEFO:
                        nInstrumentSubType = (int)TickerPlant_Common.CCommonConstants.TICKERPLANT_INST_SUB_TYPES.INST_FEED_FUTURE;
                        lValue = 5000000;
                        break;
                    case (int)TickerPlant_Common.CCommonConstants.TICKERPLANT_SEGMENT_IDS.SEGMENT_ID_MCXSXCURFO:
                        nInstrumentSubType = (int)TickerPlant_Common.CCommonConstants.TICKERPLANT_INST_SUB_TYPES.INST_FEED_FUTURE;
                        lValue = 5000000;
                        break;
                    case (int)TickerPlant_Common.CCommonConstants.TICKERPLANT_SEGMENT_IDS.SEGMENT_ID_NCXFO:
                        nInstrumentSubType = (int)TickerPlant_Common.CCommonConstants.TICKERPLANT_INST_SUB_TYPES.INST_FEED_FUTURE;
                        lValue = 4000000;
                        break;

                    case (int)TickerPlant_Common.CCommonConstants.TICKERPLANT_SEGMENT_IDS.SEGMENT_ID_ICEXFO:
                        nInstrumentSubType = (int)TickerPlant_Common.CCommonConstants.TICKERPLANT_INST_SUB_TYPES.INST_FEED_FUTURE;
                        lValue = 4000000;
                        break;
                }



                // The MCX-SX entries override the sub-type by their text: CDS uses future and F&O
                // uses future-option.
                if (((m_TPComboBoxExchange.Text == "MCX-SX CDS")))
                {
                    nInstrumentSubType = (int)TickerPlant_Common.CCommonConstants.TICKERPLANT_INST_SUB_TYPES.INST_FEED_FUTURE;
                }
                else if (((m_TPComboBoxExchange.Text == "MCX-SX F&O")))
                {
                    nInstrumentSubType = (int)TickerPlant_Common.CCommonConstants.TICKERPLANT_INST_SUB_TYPES.INST_FEED_FUTURE_OPTION;
                }
                // A fresh selection resets volume to 1 and value to the segment default. After a
                // workspace load, the value box is kept and parsed instead; non-numeric text
                // throws and is caught below.
                if (!m_bIsComingFromWorkSpace)
                {
                    m_TPTextBoxVolume.Text = Convert.ToString(1);
                    m_TPTextBoxValue.Text = Convert.ToString(lValue);
                }
                else
                {
                    lValue = Convert.ToInt32(m_TPTextBoxValue.Text);
                }
                // The workspace flag applies to a single selection only.
                m_bIsComingFromWorkSpace = false;
                m_stFilterCriteria.m_strVolume = m_TPTextBoxVolume.Text;
                m_stFilterCriteria.m_strValue = m_TPTextBoxValue.Text;
                // A segment id of zero means nothing is subscribed yet. Otherwise the previous
                // segment and instrument, still held in the fields, are unregistered.
                if (m_nSegmentID != 0)
                {
                    if (SendEventDelBCastRequestEvnt != null)
                    {
                        //here we are sending the previous segment and instrument for the request of data
                        //to unregister to those snapshot to live token
                        SendEventDelBCastRequestEvnt(m_nSegmentID, m_nInstrumentType, 1);
                    }
                }

                // These fields are updated only after the old pair has been unsubscribed.
                m_nSegmentID = nSegmentId;
                m_nInstrumentType = nInstrumentSubType;
                m_strComboExchangeName = m_TPComboBoxExchange.Text;
                m_stRequestStructure = new tagInfoFeedRequestStructure();

                // Don't want below object info in the cmw xml file
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;

                m_stRequestStructure.l_nMsgCode =
                                     Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_FAO_INTRADAY_BULK_DEALS);
                m_stRequestStructure.l_nSegmentId = m_nSegmentID;
                m_stRequestStructure.l_nInstrumentType = m_nInstrumentType;

                /// Fill only filtercriteria.
                FillFilterCriteria(ref strRequestCriteria);


                // This reassigns the whole string, replacing anything FillFilterCriteria wrote.
                // Only volume, value and the time zone offset vary. For example, volume 1 and
                // value 5000000 give
                // "|1021=20000|1023=1|1032=10000000|1033=5000000|1038=15|1003=25|1040=2|1221=<offset>|".
                strRequestCriteria =
                                   "|" + 1021 + "=" + 20000 + "|" + 1023 + "=" +
                                           Convert.ToInt32(m_TPTextBoxVolume.Text) + "|" + 1032 + "=" +
                                           10000000 + "|" + 1033 + "="
                                           + lValue + "|" + 1038 + "=" + 15 + "|" + 1003 + "=" + 25 + "|" + 1040 + "="
                                           + 2 + "|" + 1221 + "=" + TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET + '|'.ToString();

                // The criteria travel as ASCII bytes.
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strRequestCriteria);

                // The data request is sent before subscribing to the new segment's broadcast.
                ProcessWebRequest(this, m_stRequestStructure);
                SendEventBCastRequestEvnt(m_nSegmentID, m_nInstrumentType, 1);

            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ComboExchange_SelectedIndexChanged()"
                                                            , Convert.ToString(ex.Message), (short)TickerPlant_Common.CErrorLog.Levels.m_LEV_ERROR);
            }

        }
        #endregion Base Window Function

    }
}
