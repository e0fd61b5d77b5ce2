using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_UI.Properties;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;
using TickerPlant_DerivativePricer;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_MCX;
using System.Linq;
using System.Collections.Concurrent;
using System.Runtime.Remoting.Messaging;

namespace TickerPlant_UI
{
    /// <summary>
    /// This class is to handle the visual settings
    /// of the fonts, colors, background colors for 
    /// the Market Depth Window
    /// </summary>
    public partial class CFrmMarketDepth : Form,IGeneralUIWindow
    {
        #region visual settings event
        /// <summary>
        /// To Launch Visual Settings Form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                CFrmMarketDepthVisualSettings ObjCFrmMarketDepthVisualSetting = new CFrmMarketDepthVisualSettings(this);
                ObjCFrmMarketDepthVisualSetting.StartPosition = FormStartPosition.CenterParent;
                ObjCFrmMarketDepthVisualSetting.TopMost = true;
                ObjCFrmMarketDepthVisualSetting.ShowDialog();
                ObjCFrmMarketDepthVisualSetting.Dispose();
                // Scrolling is turned on only while fonts and column widths are applied, then
                // turned off again below. Outside this handler the depth lists show no scrollbars.
                m_ListViewBid.Scrollable = true;
                m_ListViewAsk.Scrollable = true;
                m_SingleListViewBid.Scrollable = true;
                m_SingleListViewAsk.Scrollable = true;

                // Fonts are rebuilt only when both a size and a name are stored. A zero size would
                // make the Font constructor throw and skip every later step.
                if (m_stMarketDepthVisualSetting.m_nFontSize != 0 && m_stMarketDepthVisualSetting.m_strFontName != null)
                {
                    m_ListViewAsk.Font = new Font(m_stMarketDepthVisualSetting.m_strFontName, m_stMarketDepthVisualSetting.m_nFontSize, m_stMarketDepthVisualSetting.m_nFontStyle);
                    m_ListViewBid.Font = new Font(m_stMarketDepthVisualSetting.m_strFontName, m_stMarketDepthVisualSetting.m_nFontSize, m_stMarketDepthVisualSetting.m_nFontStyle);
                    // This bold font is overwritten by the bid/ask block below when that block
                    // also has a font, so the bid/ask font wins.
                    m_objBigFont = new Font(m_stMarketDepthVisualSetting.m_strFontName, m_stMarketDepthVisualSetting.m_nFontSize, FontStyle.Bold);
                    if (m_nSegmentId != 0)
                    {
                        // Segments 5 and 8 can show an order column when IsShowOrder is set, so
                        // each list gets three columns. A panel 301 pixels wide gives three
                        // columns of 100, and 1 pixel is left over.
                        if (m_nSegmentId == 5 || m_nSegmentId == 8)
                        {
                            if (IsShowOrder)
                            {
                                if (m_ListViewBid.Columns.Count > 2)
                                {
                                    m_ListViewBid.Columns[0].Width = m_PanelBid.Width / 3;
                                    m_ListViewBid.Columns[1].Width = m_PanelBid.Width / 3;
                                    m_ListViewBid.Columns[2].Width = m_PanelBid.Width / 3;
                                }
                                if (m_ListViewAsk.Columns.Count > 2)
                                {
                                    m_ListViewAsk.Columns[0].Width = m_PanelASK.Width / 3;
                                    m_ListViewAsk.Columns[1].Width = m_PanelASK.Width / 3;
                                    m_ListViewAsk.Columns[2].Width = m_PanelASK.Width / 3;
                                }
                            }
                            else
                            {
                                // Other segments, and 5 or 8 without orders, split the panel in
                                // two. A panel 301 pixels wide gives two columns of 150.
                                if (m_ListViewBid.Columns.Count != 0)
                                {
                                    m_ListViewBid.Columns[0].Width = m_PanelBid.Width / 2;
                                    m_ListViewBid.Columns[1].Width = m_PanelBid.Width / 2;
                                }
                                if (m_ListViewAsk.Columns.Count != 0)
                                {
                                    m_ListViewAsk.Columns[0].Width = m_PanelASK.Width / 2;
                                    m_ListViewAsk.Columns[1].Width = m_PanelASK.Width / 2;
                                }
                            }
                        }
                        else
                        {
                            if (m_ListViewBid.Columns.Count != 0)
                            {
                                m_ListViewBid.Columns[0].Width = m_PanelBid.Width / 2;
                                m_ListViewBid.Columns[1].Width = m_PanelBid.Width / 2;
                            }
                            if (m_ListViewAsk.Columns.Count != 0)
                            {
                                m_ListViewAsk.Columns[0].Width = m_PanelASK.Width / 2;
                                m_ListViewAsk.Columns[1].Width = m_PanelASK.Width / 2;
                            }
                        }
                    }
                }
                // The single-row bid/ask lists have their own font settings. They are sized by the
                // same segment rules as the depth lists.
                if (m_stMarketDepthVisualSetting.m_nBidAskFontSize !=0f && m_stMarketDepthVisualSetting.m_strBidAskFontName!=null)
                {
                    m_SingleListViewAsk.Font = new Font(m_stMarketDepthVisualSetting.m_strBidAskFontName, m_stMarketDepthVisualSetting.m_nBidAskFontSize, m_stMarketDepthVisualSetting.m_nBidAskFontStyle);
                    m_SingleListViewBid.Font = new Font(m_stMarketDepthVisualSetting.m_strBidAskFontName, m_stMarketDepthVisualSetting.m_nBidAskFontSize, m_stMarketDepthVisualSetting.m_nBidAskFontStyle);
                    m_objBigFont = new Font(m_stMarketDepthVisualSetting.m_strBidAskFontName, m_stMarketDepthVisualSetting.m_nBidAskFontSize, FontStyle.Bold);
                    if (m_nSegmentId != 0)
                    {
                        if (m_nSegmentId == 5 || m_nSegmentId == 8)
                        {
                            if (IsShowOrder)
                            {
                                if (m_SingleListViewBid.Columns.Count > 2)
                                {
                                    m_SingleListViewBid.Columns[0].Width = m_PanelBid.Width / 3;
                                    m_SingleListViewBid.Columns[1].Width = m_PanelBid.Width / 3;
                                    m_SingleListViewBid.Columns[2].Width = m_PanelBid.Width / 3;
                                }
                                if (m_SingleListViewAsk.Columns.Count > 2)
                                {
                                    m_SingleListViewAsk.Columns[0].Width = m_PanelASK.Width / 3;
                                    m_SingleListViewAsk.Columns[1].Width = m_PanelASK.Width / 3;
                                    m_SingleListViewAsk.Columns[2].Width = m_PanelASK.Width / 3;
                                }
                            }
                            else
                            {
                                if (m_SingleListViewBid.Columns.Count != 0)
                                {
                                    m_SingleListViewBid.Columns[0].Width = m_PanelBid.Width / 2;
                                    m_SingleListViewBid.Columns[1].Width = m_PanelBid.Width / 2;
                                }
                                if (m_SingleListViewAsk.Columns.Count != 0)
                                {
                                    m_SingleListViewAsk.Columns[0].Width = m_PanelASK.Width / 2;
                                    m_SingleListViewAsk.Columns[1].Width = m_PanelASK.Width / 2;
                                }
                            }
                        }
                        else
                        {
                            if (m_SingleListViewBid.Columns.Count != 0)
                            {
                                m_SingleListViewBid.Columns[0].Width = m_PanelBid.Width / 2;
                                m_SingleListViewBid.Columns[1].Width = m_PanelBid.Width / 2;
                            }
                            if (m_SingleListViewAsk.Columns.Count != 0)
                            {
                                m_SingleListViewAsk.Columns[0].Width = m_PanelASK.Width / 2;
                                m_SingleListViewAsk.Columns[1].Width = m_PanelASK.Width / 2;
                            }
                        }
                    }
                }
                // An empty colour or an ARGB value of 0 means no colour was chosen, and the
                // current colours stay.
                if (!m_stMarketDepthVisualSetting.m_objBidAskBackColor.IsEmpty && m_stMarketDepthVisualSetting.m_objBidAskBackColor.ToArgb() != 0)
                {
                    m_SingleListViewAsk.BackColor = m_stMarketDepthVisualSetting.m_objBidAskBackColor;
                    m_SingleListViewBid.BackColor = m_stMarketDepthVisualSetting.m_objBidAskBackColor;
                }
                if (!m_stMarketDepthVisualSetting.m_objBidAskForeColor.IsEmpty && m_stMarketDepthVisualSetting.m_objBidAskForeColor.ToArgb() != 0)
                {
                    m_SingleListViewAsk.ForeColor = m_stMarketDepthVisualSetting.m_objBidAskForeColor;
                    for (int nLoopIndex = 0; nLoopIndex < m_SingleListViewAsk.Items.Count; nLoopIndex++)
                    {
                        ListViewItem listViewItem = m_SingleListViewAsk.Items[nLoopIndex];
                        // Without this flag the item's own style overrides the sub-item colours
                        // set below, and they would not show.
                        listViewItem.UseItemStyleForSubItems = false;
                        for (int nLoopIndexSubItem = 0; nLoopIndexSubItem < m_SingleListViewAsk.Items[nLoopIndex].SubItems.Count; nLoopIndexSubItem++)
                        {
                            listViewItem.SubItems[nLoopIndexSubItem].ForeColor = m_stMarketDepthVisualSetting.m_objBidAskForeColor;
                        }
                        m_SingleListViewAsk.Invalidate();
                    }
                    m_SingleListViewBid.ForeColor = m_stMarketDepthVisualSetting.m_objBidAskForeColor;
                    for (int nLoopIndex = 0; nLoopIndex < m_SingleListViewBid.Items.Count; nLoopIndex++)
                    {
                        ListViewItem listViewItem = m_SingleListViewBid.Items[nLoopIndex];
                        listViewItem.UseItemStyleForSubItems = false;
                        for (int nLoopIndexSubItem = 0; nLoopIndexSubItem < m_SingleListViewBid.Items[nLoopIndex].SubItems.Count; nLoopIndexSubItem++)
                        {
                            listViewItem.SubItems[nLoopIndexSubItem].ForeColor = m_stMarketDepthVisualSetting.m_objBidAskForeColor;
                        }
                        m_SingleListViewBid.Invalidate();
                    }
                }
                m_ListViewBid.Scrollable = false;
                m_ListViewAsk.Scrollable = false;
                m_SingleListViewBid.Scrollable = false;
                m_SingleListViewAsk.Scrollable = false;

                m_ListViewBid.ForeColor = m_stMarketDepthVisualSetting.m_objBuyForeColor;
                {
                    int nLoopCount = 0;
                    // When bid/ask highlighting is on, the last row is left out and keeps its
                    // highlight colour. With highlighting on and an empty list the count is -1, so
                    // the loop does not run.
                    if (!m_bIsMarketDepthHighlightBidAsk)
                        nLoopCount = m_ListViewBid.Items.Count;
                    else
                        nLoopCount = m_ListViewBid.Items.Count - 1;
                    for (int nLoopIndex = 0; nLoopIndex < nLoopCount; nLoopIndex++)
                    {
                        // Rows come from the virtual-mode cache by index. They are written back so
                        // the list redraws with the new colour.
                        ListViewItem listViewItem = (ListViewItem)m_objMarketDepthBidHashforVirtualMode[nLoopIndex];
                        listViewItem.UseItemStyleForSubItems = false;
                        for (int nLoopIndexSubItem = 0; nLoopIndexSubItem < m_ListViewBid.Items[nLoopIndex].SubItems.Count; nLoopIndexSubItem++)
                        {
                            listViewItem.SubItems[nLoopIndexSubItem].ForeColor = m_stMarketDepthVisualSetting.m_objBuyForeColor;
                        }
                        m_objMarketDepthBidHashforVirtualMode[nLoopIndex] = listViewItem;
                        m_ListViewBid.Invalidate();
                    }
                    m_LabelTBQ.ForeColor = m_stMarketDepthVisualSetting.m_objBuyForeColor;
                    m_ListViewAsk.ForeColor = m_stMarketDepthVisualSetting.m_objSellForeColor;
                    {
                        int nAskLoopCount = 0;
                        if (!m_bIsMarketDepthHighlightBidAsk)
                            nAskLoopCount = m_ListViewAsk.Items.Count;
                        else
                            nAskLoopCount = m_ListViewAsk.Items.Count - 1;
                        for (int nLoopIndex = 0; nLoopIndex < nAskLoopCount; nLoopIndex++)
                        {
                            // The ask side follows the same rule as the bid side: the last row is
                            // skipped while highlighting is on.
                            ListViewItem listViewItem = (ListViewItem)m_objMarketDepthAskHashforVirtualMode[nLoopIndex];
                            listViewItem.UseItemStyleForSubItems = false;
                            for (int nLoopIndexSubItem = 0; nLoopIndexSubItem < m_ListViewAsk.Items[nLoopIndex].SubItems.Count; nLoopIndexSubItem++)
                            {
                                listViewItem.SubItems[nLoopIndexSubItem].ForeColor = m_stMarketDepthVisualSetting.m_objSellForeColor;
                            }
                            m_objMarketDepthAskHashforVirtualMode[nLoopIndex] = listViewItem;
                            m_ListViewAsk.Invalidate();
                        }
                        m_LabelTAQ.ForeColor = m_stMarketDepthVisualSetting.m_objSellForeColor;
                        if (m_stMarketDepthVisualSetting.m_nLblFontSize != 0 && m_stMarketDepthVisualSetting.m_strLblFontName != null)
                        {
                            m_TxtBoxHeading.Font = new Font(m_stMarketDepthVisualSetting.m_strLblFontName, m_stMarketDepthVisualSetting.m_nLblFontSize, m_stMarketDepthVisualSetting.m_nLblFontStyle);
                            // The heading panel follows the text box height so a larger heading
                            // font is not clipped.
                            m_PanelHeading.Height = m_TxtBoxHeading.Height;
                        }
                        m_TxtBoxHeading.ForeColor = m_stMarketDepthVisualSetting.m_objLblForeColor;
                        m_TxtBoxHeading.BackColor = m_stMarketDepthVisualSetting.m_objLblBackColor;
                        m_ListViewAsk.BackColor = m_stMarketDepthVisualSetting.m_objListViewBackColor;
                        m_ListViewBid.BackColor = m_stMarketDepthVisualSetting.m_objListViewBackColor;
                        this.BackColor = m_stMarketDepthVisualSetting.m_objListViewBackColor;
                        foreach (Control control in m_PanelPrices.Controls)
                        {
                            // Only controls whose names begin with "m_Label" are recoloured. Other
                            // controls in these panels keep their colours.
                            if (control.Name.StartsWith("m_Label"))
                            {
                                control.BackColor = m_stMarketDepthVisualSetting.m_objListViewBackColor;
                            }
                        }
                        foreach (Control control in m_PanelTBQTAQ.Controls)
                        {
                            if (control.Name.StartsWith("m_Label"))
                            {
                                control.BackColor = m_stMarketDepthVisualSetting.m_objListViewBackColor;
                            }
                        }
                        foreach (Control control in m_PanelVolumeLTP.Controls)
                        {
                            if (control.Name.StartsWith("m_Label"))
                            {
                                control.BackColor = m_stMarketDepthVisualSetting.m_objListViewBackColor;
                            }
                        }
                        // These labels are also set explicitly so they change even if they sit
                        // outside the three panels looped above.
                        m_LabelTBQText.BackColor = m_LabelTBQ.BackColor = m_LabelTAQText.BackColor = m_LabelTAQ.BackColor = m_LabelLTP.BackColor = m_LabelLTPPrice.BackColor = m_LabelVolume.BackColor = m_LabelVolumeValue.BackColor = m_LabelTBQ20Text.BackColor = m_LabelTBQ20.BackColor = m_LabelTAQ20Text.BackColor = m_LabelTAQ20.BackColor = m_LabelWABP.BackColor = m_LabelWABPValue.BackColor = m_LabelWASP.BackColor = m_LabelWASPValue.BackColor = m_stMarketDepthVisualSetting.m_objListViewBackColor;
                        foreach (Control control in m_PanelPrices.Controls)
                        {
                            if (control.Name.StartsWith("m_Label"))
                            {
                                control.ForeColor = m_stMarketDepthVisualSetting.m_objFontBackColor;
                            }
                        }
                        foreach (Control control in m_PanelTBQTAQ.Controls)
                        {
                            if (control.Name.StartsWith("m_Label"))
                            {
                                control.ForeColor = m_stMarketDepthVisualSetting.m_objFontBackColor;
                            }
                        }
                        foreach (Control control in m_PanelVolumeLTP.Controls)
                        {
                            if (control.Name.StartsWith("m_Label"))
                            {
                                control.ForeColor = m_stMarketDepthVisualSetting.m_objFontBackColor;
                            }
                        }
                        m_LabelTBQText.ForeColor = m_LabelTAQText.ForeColor = m_LabelLTP.ForeColor = m_LabelLTPPrice.ForeColor = m_LabelVolume.ForeColor = m_LabelVolumeValue.ForeColor = m_LabelDPROrNetChgOIText.ForeColor = m_LabelATPOrWARVal.ForeColor = m_LabelATPOrWARText.ForeColor = m_LabelTBQ20Text.ForeColor = m_LabelTAQ20Text.ForeColor = m_LabelWABP.ForeColor = m_LabelWASP.ForeColor = m_stMarketDepthVisualSetting.m_objFontBackColor;

                        m_ObjDownTickBrush = new SolidBrush(m_stMarketDepthVisualSetting.m_objDownTick);
                        m_ObjUpTickBrush = new SolidBrush(m_stMarketDepthVisualSetting.m_objUpTick);

                        if (m_LabelNetChange.Text != "" && m_LabelPercentageChange.Text != "")
                        {

                            double nNetChange = Convert.ToDouble(m_LabelNetChange.Text);
                            double nPercentageChange = Convert.ToDouble(m_LabelPercentageChange.Text);
                            // Only both values above zero count as up. Zero or mixed signs get the
                            // down colour.
                            if (nNetChange > 0 && nPercentageChange > 0)
                            {
                                m_LabelNetChange.ForeColor = m_stMarketDepthVisualSetting.m_objUpTick;
                                m_LabelPercentageChange.ForeColor = m_stMarketDepthVisualSetting.m_objUpTick;
                            }
                            else
                            {
                                m_LabelPercentageChange.ForeColor = m_stMarketDepthVisualSetting.m_objDownTick;
                                m_LabelNetChange.ForeColor = m_stMarketDepthVisualSetting.m_objDownTick;
                            }
                        }
                        {
                            // Segments 3 and 4 are left out of the up/down colouring of these two
                            // labels.
                            if (m_nSegmentId != 3 && m_nSegmentId != 4 && m_LabelDPROrNetChgOIVal.Text != "" && m_LabelWAPOrPerChgInOIVal.Text != "")
                            {

                                double nDPROrNetChgOI = Convert.ToDouble(m_LabelDPROrNetChgOIVal.Text);
                                double nWAPOrPerChgInOI = Convert.ToDouble(m_LabelWAPOrPerChgInOIVal.Text);
                                if (nDPROrNetChgOI > 0 && nWAPOrPerChgInOI > 0)
                                {
                                    m_LabelDPROrNetChgOIVal.ForeColor = m_stMarketDepthVisualSetting.m_objUpTick;
                                    m_LabelWAPOrPerChgInOIVal.ForeColor = m_stMarketDepthVisualSetting.m_objUpTick;
                                }
                                else
                                {
                                    m_LabelWAPOrPerChgInOIVal.ForeColor = m_stMarketDepthVisualSetting.m_objDownTick;
                                    m_LabelDPROrNetChgOIVal.ForeColor = m_stMarketDepthVisualSetting.m_objDownTick;
                                }
                            }
                        }
                        // The settings are passed on to be saved only when the dialog marked them
                        // for saving.
                        if (m_stMarketDepthVisualSetting.m_bIsSaveTrue)
                        {
                            m_eventMarketDepthVisualSettingsProcess(m_stMarketDepthVisualSetting);
                        }
                        if (!m_bIsMarketDepthHighlightBidAsk && m_SingleListViewBid.Height == m_stMarketDepthVisualSetting.m_nFontSize)
                        {
                            m_SingleListViewBid.Height = m_SingleListViewBid.Font.Height;
                            m_SingleListViewAsk.Height = m_SingleListViewAsk.Font.Height;
                        }
                        else
                        {
                            m_SingleListViewBid.Height = m_SingleListViewBid.Font.Height;
                            m_SingleListViewAsk.Height = m_SingleListViewAsk.Font.Height;
                        }
                        m_ListViewBid.Scrollable = false;
                        m_ListViewAsk.Scrollable = false;
                        m_SingleListViewBid.Scrollable = false;
                        m_SingleListViewAsk.Scrollable = false;
                    }
                }
                    }
            catch (Exception objException)
            {
                // Any failure is logged, and the colours applied up to that point stay in place.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_DEPTH, "m_MenuItemVisualSettings_Click()", objException.Message.ToString(), 3);
            }
        }
        #endregion visual settings event

        #region MenuItemLabel,MenuItemHeader,MenuItemFooter,MenuItemFloat and MenuItemZoomSelectedRow Events
        /// <summary>
        /// This method is called, when the Label is checked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (m_MenuItemLabel.Checked)
            {
                m_PanelHeading.Visible = true;
                m_bIsLabelVisible = true;
                // The symbol search panel is given the heading height so it can offset itself. The
                // height is 0 while the heading is hidden.
                m_objLorvaDexPanelSymblSearch.LabelHeight_ParentForm = m_PanelHeading.Height;
            }
            else
            {
                m_PanelHeading.Visible = false;
                m_bIsLabelVisible = false;
                m_objLorvaDexPanelSymblSearch.LabelHeight_ParentForm = 0;

            }
        }

        /// <summary>
        /// This method is called, when the Header is checked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            if (m_MenuItemHeader.Checked)
            {
                m_PanelFilter.Visible = true;
                m_bIsHeaderVisible = true;
            }
            else
            {
                m_PanelFilter.Visible = false;
                m_bIsHeaderVisible = false;
            }
        }

        /// <summary>
        /// This method is called, when the Footer is checked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemFooter_CheckedChanged(object sender, EventArgs e)
        {
            if (m_MenuItemFooter.Checked)
            {
                // The form grows or shrinks by the footer height so the depth lists keep their
                // size when the footer is toggled.
                this.Height = this.Height + m_PanelPrices.Height;
                m_PanelPrices.Visible = true;
                m_bIsFooterVisible = true;
            }
            else
            {
                this.Height = this.Height - m_PanelPrices.Height;
                m_PanelPrices.Visible = false;
                m_bIsFooterVisible = false;
            }
        }

        /// <summary>
        /// This method is called, 
        /// when the enext to float menu item is checked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            if (m_MenuItemFloat.Checked)
            {
                // The docked size and location are kept so they can be restored when the window is
                // docked again.
                m_objDockSize = this.Size;
                m_objDockLocation = this.Location;
                this.MdiParent = null;
                m_bIsFloat = true;
                m_eventFloatWindow(this);

            }
            else
            {
                // The location is set both before and after the redock event, because re-parenting
                // can move the window.
                this.Location = m_objDockLocation;
                m_bIsFloat = false;
                if (m_eventUnFloatWindow != null)
                    m_eventUnFloatWindow(this);
                this.Location = m_objDockLocation;
                this.Size = m_objDockSize;
            }
        }

        /// <summary>
        /// This method is called,
        /// when the Zoom Selected Row Buy menu item is checked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemZoomRowBuy_CheckedChanged(object sender, EventArgs e)
        {
            if (m_MenuItemZoomRowBuy.Checked)
            {
                ZoomSelectedRowBuy = true;
                // Zoom uses a bold version of the depth list font. Turning zoom off falls back to
                // the bid list font itself.
                m_objBigFont = new Font(m_stMarketDepthVisualSetting.m_strFontName, m_stMarketDepthVisualSetting.m_nFontSize, FontStyle.Bold);
            }
            else
            {
                ZoomSelectedRowBuy = false;
                m_objBigFont = m_ListViewBid.Font;
            }
        }
        #endregion MenuItemLabel,MenuItemHeader,MenuItemFooter,MenuItemFloat and MenuItemZoomSelectedRow Events

        #region TxtBoxHeading events
        /// <summary>
        /// This Method gets Fired when Heading is Changed in the 
        /// Market Depth Window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxHeading_TextChanged(object sender, EventArgs e)
        {
            // The heading is kept in a field whenever the text changes, not only when editing
            // ends.
            m_strHeading = m_TxtBoxHeading.Text;
        }

        /// <summary>
        /// This method fires when a key get's pressed in the heading
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxHeading_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // This is to set the focus to the bid ask panel 
                // When a user selects the enter key
                if (e.KeyData == Keys.Return)
                {
                    m_PanelBidAsk.Focus();
                }
                else
                {
                    //This is to clear the default messsage in Heading Text Box
                    if (m_TxtBoxHeading.Text == "ENTER HEADING HERE")
                    {
                        m_TxtBoxHeading.Text = "";
                    }
                }
            }
            catch (Exception objException)
            {
                //Write Error log
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_DEPTH, "m_TxtBoxHeading_KeyDown()", objException.Message.ToString(), 3);
            }
        }


        /// <summary>
        /// This Method sets the backcolor and fore color of the Heading Text Box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxHeading_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // The placeholder text is selected so the first keystroke replaces it.
                if (m_TxtBoxHeading.Text.Trim() == "ENTER HEADING HERE")
                {
                    m_TxtBoxHeading.SelectAll();
                }
                // Menu colours are shown while editing. LostFocus restores the saved label
                // colours.
                m_TxtBoxHeading.BackColor = System.Drawing.SystemColors.Menu;
                m_TxtBoxHeading.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch (Exception objException)
            {
                //Write error log
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_DEPTH, "m_TxtBoxHeading_MouseDown()", objException.Message.ToString(), 3);
            }
        }


        /// <summary>
        /// This Method sets the backcolor and fore color of the Heading Text Box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void m_TxtBoxHeading_LostFocus(object sender, EventArgs e)
        {
            try
            {
                //Setting the Heading Text Box Back color and fore color to the state
                //saved in the State File
                m_TxtBoxHeading.BackColor = m_stMarketDepthVisualSetting.m_objLblBackColor;
                m_TxtBoxHeading.ForeColor = m_stMarketDepthVisualSetting.m_objLblForeColor;
            }
            catch (Exception objException)
            {
                //Write error Log
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_DEPTH, "m_TxtBoxHeading_LostFocus()", objException.Message.ToString(), 3);

            }
        }

        #endregion TxtBoxHeading

        #region Bid List View Events
        /// <summary>
        /// This method is used to Draw Sub Item done on the BID Side
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ListViewBid_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            try
            {
                // The system draws every sub-item, so the colours set on sub-items are what
                // appear.
                e.DrawDefault = true;
            }
            catch (Exception objException)
            {
                //Write Error Log
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_DEPTH, "m_ListViewBid_DrawSubItem()", objException.Message.ToString(), 3);
            }
        }
        #endregion Bid List View Events

        #region Panel / List View Events

        #region BID and ASK List View Events

        /// <summary>
        /// This Events fires when the Size of the Pannel Bid Ask is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_PanelBidAsk_SizeChanged(object sender, EventArgs e)
        {
            // Setting the width of the BID and ASK Panels to Half
            // When width of the BidAsk Panel is changed
            m_PanelASK.Width = m_PanelBidAsk.Width / 2;
            // Both halves use integer division, so an odd width loses one pixel. A width of 301
            // gives two panels of 150.
            m_PanelBid.Width = m_PanelBidAsk.Width / 2;
        }

        /// <summary>
        /// This Event is Fired when the Size of the TBQ TAQ Panel is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_PanelTBQTAQ_SizeChanged(object sender, EventArgs e)
        {
            // Setting the width of the TBQ and TAQ Panels to Half
            // When width of the TBQTAQ Panel is changed
            m_PanelTAQ.Width = m_PanelTBQTAQ.Width / 2;
            // The same halving applies here: an odd width leaves one pixel unused.
            m_PanelTBQ.Width = m_PanelTBQTAQ.Width / 2;
        }

        /// <summary>
        /// This Event is Fired when the Size of the TAQ Panel is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_PanelTAQ_SizeChanged(object sender, EventArgs e)
        {
            // Setting the width of the TAQ text and val  Panels to Half
            // When width of the TAQ Panel is changed
            m_PanelTAQText.Width = m_PanelTAQ.Width / 2;
            m_PanelTAQVal.Width = m_PanelTAQ.Width / 2;
        }

        /// <summary>
        /// This Event is Fired when the Size of the TBQ Panel is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_PanelTBQ_SizeChanged(object sender, EventArgs e)
        {
            // Setting the width of the TBQ Text and val Panels to Half
            // When width of the TBQ Panel is changed
            m_PanelTBQText.Width = m_PanelTBQ.Width / 2;
            m_PanelTBQVal.Width = m_PanelTBQ.Width / 2;
        }
        #endregion BID and ASK List View Events

        #region ASK List View Event
        /// <summary>
        /// This method is used to Draw Sub Item done on the ASK Side
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ListViewAsk_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            try
            {
                e.DrawDefault = true;
            }
            catch (Exception objException)
            {
                //Write Error Log
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_DEPTH, "m_ListViewAsk_DrawSubItem()", objException.Message.ToString(), 3);
            }
        }
        #endregion ASK List View Event
        #region Volume LTP List View Event

        /// <summary>
        /// This Event is Fired when the Size of the Volume LTP Panel is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_PanelVolumeLTP_SizeChanged(object sender, EventArgs e)
        {
            // Setting the width of the Volume and LTP Panels to Half
            // When width of the LTP Volume Panel is changed
            m_PanelVolume.Width = m_PanelVolumeLTP.Width / 2;
            m_PanelLTP.Width = m_PanelVolumeLTP.Width / 2;
        }

        /// <summary>
        /// This Event is Fired when the Size of the Volume Panel is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_PanelVolume_SizeChanged(object sender, EventArgs e)
        {
            // Setting the width of the Volume text and val Panels to Half
            // When width of the Volume Panel is changed
            m_PanelVolumeText.Width = m_PanelVolume.Width / 2;
            m_PanelVolumeVal.Width = m_PanelVolume.Width / 2;
        }

        /// <summary>
        /// This Event is Fired when the Size of the LTP Panel is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_PanelLTP_SizeChanged(object sender, EventArgs e)
        {
            // Setting the width of the LTP text and val Panels to Half
            // When width of the LTP Panel is changed
            m_PanelLTPText.Width = m_PanelLTP.Width / 2;
            m_PanelLTPVal.Width = m_PanelLTP.Width / 2;
        }
        #endregion Volume LTP List View Event
        #endregion Panel List View Events
        #region On User Interaction Start
        #region Implementation of Copy Cut and Paste On right Click in the Market depth Window
        /// <summary>
        /// This event is fired when we want to copy the screen from
        /// MarketDepth window
        /// </summary>        
        /// <param name="f_objWindow">This is the Windows Reference</param>
        public void fireEventCopyObject(object f_objWindow)
        {
            if (m_eventCopyObject != null)
                m_eventCopyObject(f_objWindow);
        }

        /// <summary>
        /// This event is fired when we want to cut the screen from
        /// MarketDepth window
        /// </summary>        
        /// <param name="f_objWindow">This is the Windows Reference</param>
        public void fireEventCutObject(object f_objWindow)
        {
            if (m_eventCutObject != null)
                m_eventCutObject(f_objWindow);
        }

        /// <summary>
        /// This show the menu option when we fire the copy object event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception f_objException)
            {
                //Writing error log
                CErrorLog.WriteLog("CFrmMarketDepth", "m_ToolStripMenuItemCopyObject_Click()", f_objException.Message, 1);
            }
        }

        /// <summary>
        /// This show the menu option when we fire the cut object event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception f_objException)
            {
                //Writing error log
                CErrorLog.WriteLog("CFrmMarketDepth", "m_ToolStripMenuItemCutObject_Click()", f_objException.Message, 1);
            }
        }
        #endregion Implementation of Copy Cut and Paste on right Click
        #region Implementation of Tooltip on Market Depth
        /// <summary>
        /// This Function sets the size of the Tooltip for the
        /// bid and ask list views on pop up event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolTipMarketDepth_Popup(object sender, PopupEventArgs e)
        {
            if (e.AssociatedControl == m_ListViewBid || e.AssociatedControl == m_ListViewAsk)
            {
                // The font is disposed after measuring. The size is measured at 9 points, and the
                // text is drawn at 8.25 below, so it fits.
                using (Font tooltipFont = new Font("Tahoma", 9.0f))
                {
                    e.ToolTipSize = TextRenderer.MeasureText(m_ToolTipMarketDepth.GetToolTip(e.AssociatedControl), tooltipFont);
                }
            }
        }

        /// <summary>
        /// This function draws the background of the tooltip
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolTipMarketDepth_Draw(object sender, DrawToolTipEventArgs e)
        {

            // New event arguments are built so the tooltip is drawn in its own colours with an
            // 8.25-point font instead of the default font.
            DrawToolTipEventArgs objDrawToolTipArgs = new DrawToolTipEventArgs(e.Graphics, e.AssociatedWindow, e.AssociatedControl, e.Bounds, e.ToolTipText, m_ToolTipMarketDepth.BackColor, m_ToolTipMarketDepth.ForeColor, new Font(e.Font.Name, 8.25F));
            objDrawToolTipArgs.DrawBackground();
            objDrawToolTipArgs.DrawBorder();
            objDrawToolTipArgs.DrawText();

        }
        #endregion Implementation of Tooltip on Market Depth

        #region MarketDepth Link Unlink Functionality
        /// <summary>
        /// This function is the event handler of menu Link Unlink, which invokes
        /// the events relevant to link and unlink
        /// </summary>
        /// <param name="sender">Not Used</param>
        /// <param name="e">Not Used</param>
        private void m_ToolStripMenuItemLinkUnlink_Click(object sender, EventArgs e)
        {
            // The menu item shares the button's toggle logic. sender and e are not used there.
            m_ButtonLinkUnlink_Click(null, null);

        }

        /// <summary>
        /// This function is the event handler of m_ButtonLinkUnlink, 
        /// which invokes the events relevant to link, unlink
        /// </summary>
        /// <param name="sender">Not Used</param>
        /// <param name="e">Not Used</param>
        public void m_ButtonLinkUnlink_Click(object sender, EventArgs e)
        {
            // Each click flips the link state and raises the matching event. The button image and
            // tooltip then show the action the next click will take.
            if (!IsLinkMktDepth)
            {
                IsLinkMktDepth = true;
                if (m_eventLinked != null)
                    m_eventLinked(this);
                m_ButtonLinkUnlink.BackgroundImage = Resources.Unlink;
                m_ButtonLinkUnlink.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;

                m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");

            }
            else if (IsLinkMktDepth)
            {
                IsLinkMktDepth = false;
                if (m_eventUnlinked != null)
                    m_eventUnlinked(this);

                m_ButtonLinkUnlink.BackgroundImage = Resources.Link;
                m_ButtonLinkUnlink.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
            }
        }
        #endregion MarketDepth Link Unlink Functionality

        #region MarketDepth DragDrop Functionality
        /// <summary>
        /// This Function Sets the EventArgs.Effect if you are draging the symbol
        /// </summary>
        /// <param name="sender">Not Used</param>
        /// <param name="e">Not Used</param>
        private void CFrmMarketDepth_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Any drag over the window is accepted as a move. What it carries is checked only on
            // drop.
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// This Function Sets the EventArgs.Effect if you are draging the symbol
        /// </summary>
        /// <param name="sender">Not Used</param>
        /// <param name="e">Not Used</param>
        private void m_PanelBidAsk_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// This function is the event handler of dragdrop event.
        /// </summary>
        /// <param name="sender">Not Used</param>
        /// <param name="e">Not Used</param>
        private void CFrmMarketDepth_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // A drop on the form is handled the same way as a drop on the bid/ask panel.
            m_PanelBidAsk_DragDrop(sender, e);
        }

        /// <summary>
        /// This function is the event handler of DragDrop, 
        /// which initializes the window with the dropped symbol
        /// </summary>
        /// <param name="sender">Not Used</param>
        /// <param name="e">Drag data</param>
        private void m_PanelBidAsk_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                // The symbol is read from the shared drag data of the list control, not from
                // e.Data. The key has the form "template|segment|..." and the tag has the form
                // "token:...". An empty key ends the drop with no change.
                string strHdDragItemKey = ((ListViewItem)CListViewControl.m_objDragItemData.DragItems[0]).Name;
                if (strHdDragItemKey == null || strHdDragItemKey == "")
                    return;
                string strHdDragItemTag = ((ListViewItem)CListViewControl.m_objDragItemData.DragItems[0]).Tag.ToString();
                string[] strHdDragItemKeySplit = strHdDragItemKey.Split('|');
                int symbolToken = Convert.ToInt32(strHdDragItemTag.Split(':')[0].ToString());
                int nSymbolTemplate = Convert.ToInt32(strHdDragItemKeySplit[0].ToString());
                int nexchangeSeg = Convert.ToInt32(strHdDragItemKeySplit[1].ToString());
                // Template 4 reconfigures the panels for the dropped segment before the symbol is
                // loaded.
                if (nSymbolTemplate == 4)
                {
                    setPannelProperties(nexchangeSeg);
                }
                // The dropped string must split into at least four parts on ';'. Otherwise an
                // exception is thrown, logged below, and the drop is ignored.
                string strHdDragItemSource = (string)e.Data.GetData(typeof(String).ToString());
                string[] strHdDragItemSourceSplit = strHdDragItemSource.Split(';');
                string strToken = strHdDragItemSourceSplit[3];
                if (m_EvntProcessMktDepthOnDragDrop != null)
                    m_EvntProcessMktDepthOnDragDrop(this, (strHdDragItemKey), (strHdDragItemTag));
                // The window is brought to the front so the newly loaded symbol is in view.
                this.BringToFront();
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmMarketDepth", "m_PanelBidAsk_DragDrop()", f_objException.Message, 1);
            }
        }
        #endregion MarketDepth DragDrop Functionality

        #endregion On User Interaction End       
    }
}
