/*
 * Turns the market watch form's context-menu and link-button actions into delegate calls for the
 * selected row. The futures, options, pivot and bond actions read the first selected list item.
 * They use its Name as the key into m_objMarketPictureHash and parse a numeric code from the text
 * before the first colon of its Tag. Each then invokes its delegate only when one is assigned, and
 * does nothing when no row is selected. The link button toggles IsLinkMktWatch and notifies
 * subscribers, and the menu item reuses that handler.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    // Menu handlers that the designer (CfrmMarketWatch.InitializeComponent.cs) wires. Each follows its sibling:
    // the futures ones m_ToolStripMenuItemNearMonth_Click (raising m_eventAddFAOScrip), the options ones
    // m_TtoolStripMenuItemPut/Call/All_Click (raising m_eventAddOptionsScrip), the link button the bulk deal
    // window's m_ButtonLinkUnlink_Click; the pivot and bond items raise the events 046 attaches for them.
    public partial class CfrmMarketWatch
    {
        private void m_ToolStripMenuItemNextMonth_Click(object sender, EventArgs e)
        {
            AddFutureScrip((int)CCommonConstants.ContractType.NEXT_MONTH);
        }

        private void m_ToolStripMenuItemFarMonth_Click(object sender, EventArgs e)
        {
            AddFutureScrip((int)CCommonConstants.ContractType.FAR_MONTH);
        }

        /// <summary>
        /// Calls AddFutureScrip three times, in near, next, far order, so the delegate is raised
        /// once per contract type rather than once for all.
        /// </summary>
        private void m_ToolStripMenuItemAllFutureScrips_Click(object sender, EventArgs e)
        {
            AddFutureScrip((int)CCommonConstants.ContractType.NEAR_MONTH);
            AddFutureScrip((int)CCommonConstants.ContractType.NEXT_MONTH);
            AddFutureScrip((int)CCommonConstants.ContractType.FAR_MONTH);
        }

        /// <summary>
        /// m_bAddingFutureScrip is true only while the delegate runs, which lets other code see
        /// that a future add is in progress. For a Tag of "12:1", fcode is 12, and a non-numeric
        /// prefix makes Convert.ToInt32 throw.
        /// </summary>
        private void AddFutureScrip(int f_nContractType)
        {
            if (m_ListViewControl.SelectedIndices.Count > 0)
            {
                m_bAddingFutureScrip = true;
                string strKey = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;
                int fcode = Convert.ToInt32(m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString().Split(':')[0].ToString());
                if (m_delAddFAOScrip != null)
                {
                    m_delAddFAOScrip(this, strKey, fcode, f_nContractType);
                }
                m_bAddingFutureScrip = false;
            }
        }

        private void m_ToolStripMenuItemNearPutoptions_Click(object sender, EventArgs e) { AddOptionScrip("PE", (int)CCommonConstants.ContractType.NEAR_MONTH); }
        private void m_ToolStripMenuItemNextPutoptions_Click(object sender, EventArgs e) { AddOptionScrip("PE", (int)CCommonConstants.ContractType.NEXT_MONTH); }
        private void m_ToolStripMenuItemFarPutoptions_Click(object sender, EventArgs e) { AddOptionScrip("PE", (int)CCommonConstants.ContractType.FAR_MONTH); }
        private void m_ToolStripMenuItemNearCalloptions_Click(object sender, EventArgs e) { AddOptionScrip("CE", (int)CCommonConstants.ContractType.NEAR_MONTH); }
        private void m_ToolStripMenuItemNextCalloptions_Click(object sender, EventArgs e) { AddOptionScrip("CE", (int)CCommonConstants.ContractType.NEXT_MONTH); }
        private void m_ToolStripMenuItemFarCalloptions_Click(object sender, EventArgs e) { AddOptionScrip("CE", (int)CCommonConstants.ContractType.FAR_MONTH); }
        private void m_ToolStripMenuItemNearAlloptions_Click(object sender, EventArgs e) { AddOptionScrip("ALLOPTIONS", (int)CCommonConstants.ContractType.NEAR_MONTH); }
        private void m_ToolStripMenuItemNextAlloptions_Click(object sender, EventArgs e) { AddOptionScrip("ALLOPTIONS", (int)CCommonConstants.ContractType.NEXT_MONTH); }
        private void m_ToolStripMenuItemFarAlloptions_Click(object sender, EventArgs e) { AddOptionScrip("ALLOPTIONS", (int)CCommonConstants.ContractType.FAR_MONTH); }

        /// <summary>
        /// The option type string ("PE", "CE" or "ALLOPTIONS") is passed through unchanged with the
        /// contract type. The row key must exist in m_objMarketPictureHash, because the symbol is
        /// read from its entry's m_btSymbol after trailing null characters are stripped.
        /// </summary>
        private void AddOptionScrip(string f_strOptionType, int f_nContractType)
        {
            if (m_ListViewControl.SelectedIndices.Count > 0)
            {
                string strKey = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;
                int nExchangeCode = Convert.ToInt32(m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString().Split(new char[] { ':' })[0].ToString());
                string strStockID = CCommonFunctions.RemoveTrailingNullChar(((CMarketWatchDataInfo)m_objMarketPictureHash[strKey]).m_btSymbol);
                if (this.m_delAddOptionsScrip != null)
                {
                    this.m_delAddOptionsScrip(strKey, nExchangeCode, f_nContractType, f_strOptionType, strStockID);
                }
            }
        }

        /// <summary>
        /// Any exception is written to the error log instead of propagating. If a subscriber
        /// throws, IsLinkMktWatch has already flipped but the button image and tooltip keep their
        /// old values.
        /// </summary>
        public void m_ButtonLinkUnlink_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsLinkMktWatch)
                {
                    // The flag is set before the delegate runs, so subscribers already see the new
                    // linked state.
                    IsLinkMktWatch = true;
                    if (m_delLinked != null)
                        m_delLinked(this);
                    // The button shows the action the next click will perform: the Unlink image
                    // and tooltip while linked, Link while unlinked.
                    m_ButtonLinkUnlink.BackgroundImage = TickerPlant_UI.Properties.Resources.Unlink;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_ToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");
                }
                else
                {
                    IsLinkMktWatch = false;
                    if (m_delUnlinked != null)
                        m_delUnlinked(this);
                    m_ButtonLinkUnlink.BackgroundImage = TickerPlant_UI.Properties.Resources.Link;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_ToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "m_ButtonLinkUnlink_Click()", ex.Message, CUIConstants.sERROR_FLAG_3);
            }
        }

        private void m_ToolStripMenuItemLinkUnlink_Click(object sender, EventArgs e)
        {
            // Passes null sender and args, which the handler never reads.
            m_ButtonLinkUnlink_Click(null, null);
        }

        private void m_ToolStripPivotCalculatorMenuItem_Click(object sender, EventArgs e)
        {
            // Runs only with exactly one selected row and an assigned delegate; the looked-up
            // entry is passed even if the hash holds none for the key.
            if (m_ListViewControl.SelectedIndices.Count == 1 && m_delPivotPointCalculator != null)
            {
                string strKey = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;
                string[] strTag = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString().Split(':');
                int nMsgType = Convert.ToInt32(strTag[0]);
                // A Tag of "7:2" gives message type 7 and contract type 2, while a Tag of "7" with
                // no colon gives contract type 0.
                int nContractType = strTag.Length > 1 ? Convert.ToInt32(strTag[1]) : 0;
                m_delPivotPointCalculator((CMarketWatchDataInfo)m_objMarketPictureHash[strKey], strKey, nMsgType, nContractType, this);
            }
        }

        private void m_ToolStripMenuItemBond_Click(object sender, EventArgs e)
        {
            if (m_ListViewControl.SelectedIndices.Count == 1 && m_delBond != null)
            {
                string strKey = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;
                CMarketWatchDataInfo objInfo = (CMarketWatchDataInfo)m_objMarketPictureHash[strKey];
                // A missing hash entry yields an empty symbol instead of a null dereference, and
                // the key is still passed through.
                m_delBond(strKey, objInfo == null ? "" : CCommonFunctions.RemoveTrailingNullChar(objInfo.m_btSymbol));
            }
        }
    }
}
