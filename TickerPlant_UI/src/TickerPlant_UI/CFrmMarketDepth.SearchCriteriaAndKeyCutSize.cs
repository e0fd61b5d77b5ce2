/*
 * Resets the market depth window's quote labels and then lays them out for the segment (exchange)
 * of the selected instrument. EnableSearchCriteria first blanks every value label and puts the
 * lifetime high/low and WAY labels into a default state. A switch on the segment id then sets
 * captions, visibility and the two extra panels for each group of segments. For the NSECDX segment
 * it also reads a cut size from the instrument's key string (TempKeyInfo, or m_strKeyInfo when
 * that is empty) and passes it to setPannelProperties before showing the panels. Captions a case
 * does not touch keep whatever an earlier call set.
 */
using System;
using System.Runtime.Remoting.Contexts;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using System.Security.Policy;
using System.Xml.Schema;
using System.Drawing.Text;
using System.Drawing.Imaging;

using System.Drawing;

using TickerPlant_Common;
using FennoRel;
using ZedGraph;
using Excel = Microsoft.Office.Interop.Excel;



namespace TickerPlant_UI
{
    public partial class CFrmMarketDepth : Form, IGeneralUIWindow
    {
        #region Fields
        // Segment ids the depth window's labels switch on: the exchanges the feed numbers (CCommonConstants.TerminalMessageSegment)
        // keep those ids; the ones no file numbers get ids from 101 up, one each, so each case stays apart.
        private enum enumSegmentNames { MCX = 2, COMEX = 5, DJINDICES = 6, LMEOTC = 7, NYMEX = 8, NCDEX = 9, INTLFOREX = 12, NMCE = 15, GLOBAL_INDICES = 42, SGX = 45, ICEU = 46, CBOT = 48, CME = 49, LIFFE = 54, GBOT = 55, DCE = 57,
            /// <summary>
            /// The switch below casts these members to int for its case labels, so two members
            /// sharing a value would give duplicate case labels, which the compiler rejects.
            /// </summary>
            MCXCOM = 101, MCXBFX = 102, MCXIRD = 103, MCXALU = 104, MCXCPR = 105, MCXENE = 106, NSECDX = 107, KCBT = 108, CBOE = 109, GLOBECOM = 110, DJFOREX = 111, CMOTS = 112, BURSAMALAYSIA = 113 }
        #endregion

        #region Methods

        /// <summary>
        /// Matches f_nSegmentID against the enum values above. An id with no case, such as 0 or 3,
        /// leaves only the reset state: all values blank, lifetime labels hidden, WAY caption and
        /// value visible. It also leaves captions and panel visibility as the last call set them.
        /// </summary>
        private void EnableSearchCriteria(int f_nSegmentID)
        {
            // Values are blanked before the switch because the cases only set captions and
            // visibility and never write a value. Without this, figures from the previously shown
            // instrument would stay on screen under the new segment's captions.
            m_LabelOpenPrice.Text               = "";
            m_LabelHighPrice.Text               = "";
            m_LabelLowPrice.Text                = "";
            m_LabelClosePrice.Text              = "";
            m_LabelLTAValue.Text                = "";
            m_LabelPercentageChange.Text        = "";
            m_LabelNetChange.Text               = "";
            m_LabelVolumeValue.Text             = "";
            m_Label52WHValue.Text               = "";
            m_LabelATPOrWARVal.Text             = "";
            m_LabelLTPPrice.Text                = "";
            m_LabelTradedValueOrLTY.Text        = "";
            m_LabelNoOfTrades.Text              = "";
            m_Label52WeekLowValue.Text          = "";
            m_LabelWAYValue.Text                = "";
            m_LabelTrendOrOIVal.Text            = "";
            m_LabelDPROrNetChgOIVal.Text        = "";
            m_LabelWAPOrPerChgInOIVal.Text      = "";
            // WAY caption and value default to visible. The MCX, NSECDX, NCDEX and LIFFE cases
            // hide them again.
            m_LabelWAYText.Visible              = true;
            m_LabelWAYValue.Visible             = true;
            m_LabelLifeTimeHighValue.Text       = "";
            m_LabelLifeTimeLowValue.Text        = "";
            // Lifetime high/low labels default to hidden, and only the MCX group below turns them
            // back on.
            m_LabelLifeTimeLow.Visible          = false;
            m_LabelLifeTimeHigh.Visible         = false;
            m_LabelLifeTimeLowValue.Visible     = false;
            m_LabelLifeTimeHighValue.Visible    = false;


            // Captions such as m_LabelLTA.Text, m_LabelVolume.Text and m_LabelTrendOrOIText.Text
            // are not reset above. A case that skips one, like DCE or the global group, shows the
            // caption left by the previously selected segment.
            switch (f_nSegmentID)
            {         
                // MCX family: hides the LTA caption but shows its value, and reuses the ATP/WAR
                // caption as "LTQ  :". It uses DPR, Trend, Volume and WAP captions instead of the
                // open-interest ones. This is the only group that shows the lifetime high/low
                // labels, and both extra panels are hidden.
                case (int)enumSegmentNames.MCX:
                case (int)enumSegmentNames.MCXCOM:
                case (int)enumSegmentNames.MCXBFX:
                case (int)enumSegmentNames.MCXIRD:
                case (int)enumSegmentNames.MCXALU:
                case (int)enumSegmentNames.MCXCPR:
                case (int)enumSegmentNames.MCXENE:
                    {
                        // The LTA caption text is set even though the caption is hidden, so a
                        // later case that makes it visible without setting text would show "LTQ
                        // :".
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
                        m_LabelTradedValueOrLTYText.Text = "Value:";                        
                        m_LabelWAYValue.Visible = false;
                        m_LabelWAYText.Visible = false;
                        m_LabelTrendOrOIVal.Visible = true;
                        m_LabelLifeTimeHigh.Visible = true;
                        m_LabelLifeTimeLow.Visible = true;
                        m_LabelLifeTimeHighValue.Visible = true;
                        m_LabelLifeTimeLowValue.Visible = true;
                        m_PanelWABPWASP.Visible = false;
                        m_PanelTBQ20TAQ20.Visible = false;

                        break;
                    }
                // NSECDX uses the same LTQ layout as MCX, minus the Trend, WAP and lifetime
                // captions. It is the only case that shows the WABP/WASP and TBQ20/TAQ20 panels,
                // after sizing them with a cut size taken from the key string.
                case (int)enumSegmentNames.NSECDX:
                    {
                        #region Get Cut Size of KeyInfo
                        // Defaults to 1 when the key has no second '|' field. When the field
                        // exists but is not an integer, TryParse writes 0 into cutSize. For
                        // example, "A|25|B" gives 25, "A" gives 1 and "A|" gives 0.
                        int cutSize = 1;
                        // TempKeyInfo wins over m_strKeyInfo, which is read only when TempKeyInfo
                        // is empty. Both are compared with "" and then split, so they must be
                        // non-null here, or Split throws NullReferenceException.
                        if (TempKeyInfo != "")
                        {
                            if (TempKeyInfo.Split('|').Length > 1)
                            {
                                // Index 1 is the second '|'-separated field, and the Length > 1
                                // check above keeps this index in range.
                                Int32.TryParse( TempKeyInfo.Split('|')[1], out cutSize);
                            }
                        }
                        else if (m_strKeyInfo != "")
                        {
                            if (m_strKeyInfo.Split('|').Length > 1)
                            {
                                Int32.TryParse(m_strKeyInfo.Split('|')[1], out cutSize);
                            }
                        }

                        #endregion
                        m_LabelLTA.Enabled                  = false;
                        m_LabelLTA.Visible                  = false;
                        m_LabelLTA.Text                     = "LTQ  :";
                        m_LabelLTAValue.Enabled             = true;
                        m_LabelLTAValue.Visible             = true;

                        m_LabelATPOrWARText.Enabled         = true;
                        m_LabelATPOrWARText.Visible         = true;
                        m_LabelATPOrWARText.Text            = "LTQ  :";
                        m_LabelATPOrWARVal.Enabled          = true;
                        m_LabelATPOrWARVal.Visible          = true;

                        // This case sets no Trend or WAP caption, so those labels keep the text
                        // from the previous segment.
                        m_LabelDPROrNetChgOIText.Text       = TERMINAL_LABEL_DPR;
                        m_LabelVolume.Text                  = TERMINAL_LABEL_Volume;
                        m_LabelTradedValueOrLTYText.Text    = "Value:";

                        m_LabelWAYValue.Visible             = false;
                        m_LabelWAYText.Visible              = false;

                        m_LabelTrendOrOIVal.Visible         = true;
                        
                        // cutSize goes to setPannelProperties before the two panels are made
                        // visible, so they appear already configured for this instrument.
                        setPannelProperties(cutSize);
                        m_PanelWABPWASP.Visible = true;
                        m_PanelTBQ20TAQ20.Visible = true;
                        break;
                    }
                // International futures group: open-interest captions (OI, net change in OI, %
                // change in OI) replace Trend/DPR/WAP. The ATP caption is shown, the value caption
                // is "Value(Crs.):", and the WAY caption is reused as "LTQ :" with its value
                // visible. The LTA caption stays hidden while its value shows, and both panels are
                // hidden.
                case (int)enumSegmentNames.NMCE:
                case (int)enumSegmentNames.NYMEX:
                case (int)enumSegmentNames.CBOT:
                case (int)enumSegmentNames.SGX:
                case (int)enumSegmentNames.COMEX:
                case (int)enumSegmentNames.INTLFOREX:
                case (int)enumSegmentNames.CME:
                    {
                        m_LabelTradedValueOrLTYText.Text            = "Value(Crs.):";

                        m_LabelLTA.Enabled                          = false;
                        m_LabelTrendOrOIText.Text                   = TERMINAL_LABEL_OI;
                        m_LabelDPROrNetChgOIText.Text               = TERMINAL_LABEL_NetChgInOI;
                        m_LabelWAPOrPerChgInOI.Text                 = TERMINAL_LABEL_PerChgInOI;

                        m_LabelATPOrWARVal.Visible                  = true;
                        m_LabelATPOrWARText.Visible                 = true;
                        m_LabelATPOrWARText.Text                    = TERMINAL_LABEL_ATP;

                        m_LabelLTA.Visible                          = false;
                        m_LabelLTAValue.Visible                     = true;
                        m_LabelVolume.Text                          = TERMINAL_LABEL_Volume;
                        m_LabelWAYText.Visible                      = true;
                        m_LabelWAYText.Text                         = "LTQ :";
                        m_LabelWAYValue.Visible                     = true;
                        m_LabelTrendOrOIVal.Visible                 = true;

                        m_PanelWABPWASP.Visible = false;
                        m_PanelTBQ20TAQ20.Visible = false;

                        break;
                    }

                // NCDEX: same open-interest captions as the international group, but WAY is
                // hidden. This is the only case that hides m_LabelLTAValue, and it explicitly
                // shows the volume caption and value.
                case (int)enumSegmentNames.NCDEX:
                    {
                        m_LabelTradedValueOrLTYText.Text            = "Value(Crs.):";
                        m_LabelTrendOrOIVal.Visible                 = true;
                        m_LabelWAYValue.Visible                     = false;
                        m_LabelWAYText.Visible                      = false;
                        m_LabelVolume.Visible                       = true;
                        m_LabelVolumeValue.Visible                  = true;
                        m_LabelVolume.Text                          = TERMINAL_LABEL_Volume;

                        m_LabelLTA.Enabled                          = false;
                        m_LabelLTA.Visible                          = false;
                        m_LabelLTAValue.Visible                     = false;
                        // The ATP/WAR pair is hidden here and made visible and enabled again
                        // further down, so its final state is visible with the caption "LTQ :".
                        m_LabelATPOrWARVal.Visible                  = false;
                        m_LabelATPOrWARText.Visible                 = false;

                        m_LabelTrendOrOIText.Text                   = TERMINAL_LABEL_OI;
                        m_LabelDPROrNetChgOIText.Text               = TERMINAL_LABEL_NetChgInOI;
                        m_LabelWAPOrPerChgInOI.Text                 = TERMINAL_LABEL_PerChgInOI;

                        m_LabelATPOrWARVal.Enabled                  = true;
                        m_LabelATPOrWARText.Enabled                 = true;
                        m_LabelATPOrWARVal.Visible                  = true;
                        m_LabelATPOrWARText.Visible                 = true;
                        m_LabelATPOrWARText.Text                    = "LTQ :";

                        m_PanelWABPWASP.Visible = false;
                        m_PanelTBQ20TAQ20.Visible = false;

                        break;
                    }

                // LIFFE: the only case that enables and shows the LTA caption, labelled "LTQ(Crs.)
                // :". The volume caption becomes TTA and the value caption "LTY :". The trend/OI
                // value and the WAY pair are hidden, though WAY's caption is still set to "WAY :".
                case (int)enumSegmentNames.LIFFE:
                    {
                        m_LabelLTA.Enabled                          = true;
                        m_LabelLTA.Text                             = "LTQ(Crs.) :";
                        m_LabelLTP.Text                             = "LTP";
                        m_LabelTradedValueOrLTYText.Text            = "LTY :";
                        m_LabelTrendOrOIText.Text                   = TERMINAL_LABEL_OI;
                        m_LabelDPROrNetChgOIText.Text               = TERMINAL_LABEL_NetChgInOI;
                        m_LabelWAPOrPerChgInOI.Text                 = TERMINAL_LABEL_PerChgInOI;
                        // The volume slot shows the TTA caption here, unlike every other case that
                        // sets it to Volume.
                        m_LabelVolume.Text                          = TERMINAL_LABEL_TTA;

                        m_LabelLTA.Visible                          = true;
                        m_LabelLTAValue.Visible                     = true;
                        m_LabelATPOrWARText.Visible                 = true;
                        m_LabelATPOrWARVal.Visible                  = true;

                        m_LabelATPOrWARText.Text                    = TERMINAL_LABEL_ATP;
                        m_LabelWAYText.Text                         = "WAY :";
                        m_LabelWAYText.Visible                      = false;
                        m_LabelWAYValue.Visible                     = false;
                        m_LabelTrendOrOIVal.Visible                 = false;

                        m_PanelWABPWASP.Visible = false;
                        m_PanelTBQ20TAQ20.Visible = false;
                        
                        break;
                    }

                // LMEOTC: the same end layout as the international group, plus an explicit "LTP"
                // caption. It also sets the hidden LTA caption to "LTQ :", so a later LIFFE-less
                // switch that shows it would read that text.
                case (int)enumSegmentNames.LMEOTC:
                    {
                        m_LabelTrendOrOIVal.Visible                 = true;
                        m_LabelVolume.Text                          = TERMINAL_LABEL_Volume;

                        m_LabelATPOrWARVal.Visible                  = true;
                        m_LabelATPOrWARText.Visible                 = true;
                        m_LabelATPOrWARText.Text                    = TERMINAL_LABEL_ATP;

                        m_LabelLTA.Visible                          = false;
                        m_LabelLTAValue.Visible                     = true;

                        m_LabelLTA.Enabled                          = false;
                        m_LabelLTA.Text                             = "LTQ :";
                        m_LabelWAYText.Visible                      = true;
                        m_LabelWAYText.Text                         = "LTQ :";
                        m_LabelWAYValue.Visible                     = true;

                        m_LabelLTP.Text                             = "LTP";
                        m_LabelTradedValueOrLTYText.Text            = "Value(Crs.):";
                        m_LabelTrendOrOIText.Text                   = TERMINAL_LABEL_OI;
                        m_LabelDPROrNetChgOIText.Text               = TERMINAL_LABEL_NetChgInOI;
                        m_LabelWAPOrPerChgInOI.Text                 = TERMINAL_LABEL_PerChgInOI;

                        // This repeats the assignment made at the top of this case, so the
                        // trend/OI value ends visible either way.
                        m_LabelTrendOrOIVal.Visible = true;
                        m_PanelWABPWASP.Visible = false;
                        m_PanelTBQ20TAQ20.Visible = false;

                        break;
                    }
                // CBOE, CMOTS, KCBT and ICEU get exactly the settings of the international group
                // above: OI captions, ATP, WAY reused as "LTQ :", and no panels.
                case (int)enumSegmentNames.CBOE:
                case (int)enumSegmentNames.CMOTS:
                case (int)enumSegmentNames.KCBT:
                case (int)enumSegmentNames.ICEU:
                    {
                        m_LabelTradedValueOrLTYText.Text            = "Value(Crs.):";

                        m_LabelLTA.Enabled                          = false;
                        m_LabelTrendOrOIText.Text                   = TERMINAL_LABEL_OI;
                        m_LabelDPROrNetChgOIText.Text               = TERMINAL_LABEL_NetChgInOI;
                        m_LabelWAPOrPerChgInOI.Text                 = TERMINAL_LABEL_PerChgInOI;

                        m_LabelATPOrWARVal.Visible                  = true;
                        m_LabelATPOrWARText.Visible                 = true;
                        m_LabelATPOrWARText.Text                    = TERMINAL_LABEL_ATP;

                        m_LabelLTA.Visible                          = false;
                        m_LabelLTAValue.Visible                     = true;
                        m_LabelVolume.Text                          = TERMINAL_LABEL_Volume;
                        m_LabelWAYText.Visible                      = true;
                        m_LabelWAYText.Text                         = "LTQ :";
                        m_LabelWAYValue.Visible                     = true;
                        m_LabelTrendOrOIVal.Visible                 = true;

                        m_PanelWABPWASP.Visible = false;
                        m_PanelTBQ20TAQ20.Visible = false;
                        break;
                    }
                // DCE sets only a handful of properties: it hides the LTA caption, labels the
                // value "Value(Crs.):", shows the trend/OI value and hides both panels. Every
                // other caption and visibility carries over from the previous segment.
                case (int)enumSegmentNames.DCE:
                    {
                        m_LabelLTA.Visible                          = false;
                        m_LabelTradedValueOrLTYText.Text            = "Value(Crs.):";
                        m_LabelTrendOrOIVal.Visible                 = true;

                        m_PanelWABPWASP.Visible = false;
                        m_PanelTBQ20TAQ20.Visible = false;
                        break;
                    }
                // These segments change nothing beyond the reset above, so panels and captions
                // stay as the last configured segment left them.
                case (int)enumSegmentNames.GLOBAL_INDICES:
                case (int)enumSegmentNames.DJFOREX:
                case (int)enumSegmentNames.BURSAMALAYSIA:
                case (int)enumSegmentNames.GBOT:
                case (int)enumSegmentNames.GLOBECOM:
                case (int)enumSegmentNames.DJINDICES:
                    {
                        break;
                    }
            }
        }

        #endregion
    }
}
