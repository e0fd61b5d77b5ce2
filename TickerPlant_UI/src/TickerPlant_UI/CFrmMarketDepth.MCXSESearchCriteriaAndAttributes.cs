/*
 * Sets up the market depth window's labels for a chosen segment and instrument type, tidies up
 * when the window closes, and applies the stored visual settings to its menus, heading and list
 * views. All three methods work on the shared label, menu and flag fields of the partial form.
 * Label captions change only for segment ID 34, and closing raises the unlinked event last, after
 * the depth data is released.
 */
using System;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    /// <summary>
    /// Window to display Market Depth Information
    /// </summary>
    public partial class CFrmMarketDepth : Form, IGeneralUIWindow
    {
        #region Instance Methods
        #region Methods IGeneralUIWindow
        #region Enable SearchCriteria
        /// <summary>
        /// Every value label is blanked first, so figures from the previously shown instrument
        /// never stay on screen under the new captions. The WAY pair is made visible by default and
        /// hidden again only by the instrument type 3 branch. For any segment other than 34, the
        /// captions are left as they were.
        /// </summary>
        public void EnableSearchCriteriaForMCXSE(int f_nSegmentID, int f_nInstrumentType)
        {
            m_LabelOpenPrice.Text = "";
            m_LabelHighPrice.Text = "";
            m_LabelLowPrice.Text = "";
            m_LabelClosePrice.Text = "";
            m_LabelLTAValue.Text = "";
            m_LabelPercentageChange.Text = "";
            m_LabelNetChange.Text = "";
            m_LabelVolumeValue.Text = "";
            m_Label52WHValue.Text = "";
            m_LabelATPOrWARVal.Text = "";
            m_LabelLTPPrice.Text = "";
            m_LabelTradedValueOrLTY.Text = "";
            m_LabelNoOfTrades.Text = "";
            m_Label52WeekLowValue.Text = "";
            m_LabelWAYValue.Text = "";
            m_LabelTrendOrOIVal.Text = "";
            m_LabelDPROrNetChgOIVal.Text = "";
            m_LabelWAPOrPerChgInOIVal.Text = "";
            m_LabelWAYText.Visible = true;
            m_LabelWAYValue.Visible = true;
            if (f_nSegmentID == 34)
            {
                switch (f_nInstrumentType)
                {
                    // Instrument type 3 hides the WAY pair and the LTA caption, shows the ATP/WAR
                    // pair captioned "LTQ  :", and uses the DPR, Trend and WAP captions.
                    case 3:
                        m_LabelLTA.Enabled = false;
                        m_LabelLTA.Visible = false;
                        m_LabelLTA.Text = "LTQ  :";
                        m_LabelLTAValue.Enabled = true;
                        m_LabelLTAValue.Visible = true;
                        m_LabelATPOrWARText.Enabled = true;
                        m_LabelATPOrWARText.Visible = true;
                        m_LabelATPOrWARText.Text = "LTQ  :";
                        m_LabelATPOrWARVal.Enabled = true;
                        m_LabelATPOrWARVal.Visible = true;
                        m_LabelDPROrNetChgOIText.Text = TERMINAL_LABEL_DPR;
                        m_LabelTrendOrOIText.Text = TERMINAL_LABEL_Trend;
                        m_LabelVolume.Text = TERMINAL_LABEL_Volume;
                        m_LabelWAPOrPerChgInOI.Text = TERMINAL_LABEL_WAP;
                        m_LabelTradedValueOrLTYText.Text = "Value(Crs.):";
                        m_LabelWAYValue.Visible = false;
                        m_LabelWAYText.Visible = false;
                        m_LabelTrendOrOIVal.Visible = true;
                        break;
                    // Every other instrument type keeps the WAY pair, captioned "LTQ :", shows the
                    // ATP caption, and switches the three shared captions to open-interest
                    // wording: OI, net change in OI and percentage change in OI.
                    default :
                        m_LabelTrendOrOIVal.Visible = true;
                        m_LabelVolume.Text = TERMINAL_LABEL_Volume;
                        m_LabelATPOrWARVal.Visible = true;
                        m_LabelATPOrWARText.Visible = true;
                        m_LabelATPOrWARText.Text = TERMINAL_LABEL_ATP;
                        m_LabelLTA.Visible = false;
                        m_LabelLTAValue.Visible = true;
                        m_LabelLTA.Enabled = false;
                        m_LabelLTA.Text = "LTQ :";
                        m_LabelWAYText.Visible = true;
                        m_LabelWAYText.Text = "LTQ :";
                        m_LabelWAYValue.Visible = true;
                        m_LabelLTP.Text = "LTP";
                        m_LabelTradedValueOrLTYText.Text = "Value(Crs.):";
                        m_LabelTrendOrOIText.Text = TERMINAL_LABEL_OI;
                        m_LabelDPROrNetChgOIText.Text = TERMINAL_LABEL_NetChgInOI;
                        m_LabelWAPOrPerChgInOI.Text = TERMINAL_LABEL_PerChgInOI;
                        m_LabelTrendOrOIVal.Visible = true;
                        break;
                }
            }
        }
        #endregion

        #region CFrmMarketDepth_FormClosing
        /// <summary>
        /// The z-order change is reported before DeInitializeMarketDepth runs, and the instance
        /// count drops by one on every close.
        /// </summary>
        public void CFrmMarketDepth_FormClosing(object sender, FormClosingEventArgs e)
        {
            MDIChildrenZOrderChangeEvent(this);
            DeInitializeMarketDepth();
            m_nInstanceCount--;
            // The null check skips raising the event when nothing has subscribed, so a close with
            // no listeners does not throw.
            if (m_eventUnlinked != null)
            {
                m_eventUnlinked(this);
            }
        }

        #endregion

        #region Set Attribute

        /// <summary>
        /// The four list views are made scrollable only while the settings are read and applied,
        /// and they end up non-scrollable.
        /// </summary>
        public void SetAttribute()
        {
            m_ListViewBid.Scrollable = true;
            m_ListViewAsk.Scrollable = true;
            m_SingleListViewBid.Scrollable = true;
            m_SingleListViewAsk.Scrollable = true;
            ReadVisualSetting();
            // The heading panel is sized to fit the heading text box exactly.
            m_PanelHeading.Height = m_TxtBoxHeading.Height;
            // Each menu check mark mirrors its flag's value as it stands after ReadVisualSetting.
            m_MenuItemTitleBar.Checked = m_bIsTitleBarVisible;
            m_MenuItemHeader.Checked = m_bIsHeaderVisible;
            m_MenuItemFooter.Checked = m_bIsFooterVisible;
            m_MenuItemFloat.Checked = m_bIsFloat;
            m_MenuItemLabel.Checked = m_bIsLabelVisible;
            m_MenuItemBidAskLabel.Checked = m_bIsMarketDepthHighlightBidAsk;
            m_TxtBoxHeading.Text = m_strHeading;
            m_MenuItemZoomRowBuy.Checked=ZoomSelectedRowBuy;
            // The default caption is applied only when KeyInfo is empty. If the title bar is
            // hidden, only Tag is set and the window Text is left unchanged. A non-empty KeyInfo
            // leaves both Text and Tag untouched.
            if (this.KeyInfo == "")
            {
                if (m_bIsTitleBarVisible)
                {
                    this.Text = "Market Depth";
                    this.Tag = "Market Depth";
                }
                else
                    this.Tag = "Market Depth";
            }            
            m_ListViewBid.Scrollable = false;
            m_ListViewAsk.Scrollable = false;
            m_SingleListViewBid.Scrollable = false;
            m_SingleListViewAsk.Scrollable = false;
        }
        #endregion
        #endregion // end of region implementation for IGeneralUIWindow
        #endregion // end of instance methods region
    }
}
