/*
 * Copies the preferences dialog's visual choices into the market watch properties, saves market
 * depth visual settings into a per-user VisualSetting.xml, and builds a toolbar whose label shows
 * a ticking clock. The preferences path only assigns fields in memory. The market depth path loads
 * the XML file, finds or creates a MarketDepthProperties element with a single Setting child,
 * writes every setting as an attribute, and saves; any failure deletes the file.
 * InitialiseTimeWatchToolBar must run before the toolbar is shown, because it creates the label
 * and wires the visibility and tick handlers. Visibility starts and stops the timer, and each tick
 * rewrites the label.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using TickerPlant_UI;
using System.Xml;
using TickerPlant_Common;
using TickerPlant_BSE;
using System.IO;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_CCIL;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_NSE;
using System.Security.Principal;
using System.Drawing;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TickerPlant_GeneralFeed;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;


namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        #region Visual Setting

        /// <summary>
        /// The argument is cast to CFrmPreferences again for each assignment, so any other type
        /// throws InvalidCastException on the first cast. That exception is caught and logged, and
        /// nothing is assigned; a later failure leaves the fields set before it changed.
        /// </summary>
        private void LoadVisualSettingsOnPreferencesChanged(object f_objFrmPreferencesSetting)
        {
            try
            {
                // bVisualStatus is set to false and never changed, so the block below always runs.
                bool bVisualStatus = false;
                String strXMLFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH
                                                                                + "\\" +
                                                                                m_strUserId + "\\" +
                                                                                "VisualSetting.xml";
                XmlDocument xmlDocument = new XmlDocument();
                if (bVisualStatus == false)
                {
                    //Market Watch
                    m_stMarketWatchProperties.m_ObjBackColor = ((CFrmPreferences)f_objFrmPreferencesSetting).EvenRowVS;
                    m_stMarketWatchProperties.m_ObjForeColor = ((CFrmPreferences)f_objFrmPreferencesSetting).ForecolorVS;
                    m_stMarketWatchProperties.m_ObjUpTickColor = ((CFrmPreferences)f_objFrmPreferencesSetting).UptickVS;
                    m_stMarketWatchProperties.m_ObjDownTickColor = ((CFrmPreferences)f_objFrmPreferencesSetting).DownTickVS;
                    m_stMarketWatchProperties.m_ObjFont = ((CFrmPreferences)f_objFrmPreferencesSetting).ButtonFontVS;
                    m_stMarketWatchProperties.m_ObjLblBackColor = ((CFrmPreferences)f_objFrmPreferencesSetting).LblBackcolorVS;
                    m_stMarketWatchProperties.m_ObjLblForeColor = ((CFrmPreferences)f_objFrmPreferencesSetting).LblForecolorVS;
                    m_stMarketWatchProperties.m_ObjLblFont = ((CFrmPreferences)f_objFrmPreferencesSetting).LblButtonFontVS;
                    m_stMarketWatchProperties.m_objEvenRowColor = ((CFrmPreferences)f_objFrmPreferencesSetting).OddRowVS;
                    m_stMarketWatchProperties.m_objOddRowColor = ((CFrmPreferences)f_objFrmPreferencesSetting).EvenRowVS;
                    m_stMarketWatchProperties.m_objSymbolForeColor = ((CFrmPreferences)f_objFrmPreferencesSetting).SymbolForeColor;
                    // Extra spacing is fixed at 1 and the grid is switched off here whatever the
                    // dialog holds, though the grid colour is still copied.
                    m_stMarketWatchProperties.m_nExtraSpace = Convert.ToInt32("1");
                    m_stMarketWatchProperties.m_bGridAllowed = false;
                    m_stMarketWatchProperties.m_objGridColor = ((CFrmPreferences)f_objFrmPreferencesSetting).GridcolorVS;

                    m_stMarketWatchProperties.m_objColumnBackColor = ((CFrmPreferences)f_objFrmPreferencesSetting).ColBackColor;
                    m_stMarketWatchProperties.m_objColumnForeColor = ((CFrmPreferences)f_objFrmPreferencesSetting).ColForeColor;
                }
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed, so the caller cannot tell that the properties
                // were not updated.
                CErrorLog.WriteLog(TERMINAL_VISUAL_SETTINGS_APP_FILENAME, "LoadVisualSettingsOnPreferencesChanged()", e.Message, Convert.ToInt16(TickerPlant_Common.LOG_TYPE.LOG_ERROR));

            }
        }

        /// <summary>
        /// Output goes to &lt;startup path&gt;\&lt;m_strUserId&gt;\VisualSetting.xml, the same path
        /// the preferences loader builds.
        /// </summary>
        private void WritrVisualSettingIntoXML(CFrmMarketDepth.tagMarketDepthVisualSetting f_stMarketDepthVisualSetting)
        {
            String strXMLFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH
                                                                            + "\\" +
                                                                            m_strUserId + "\\" +
                                                                            "VisualSetting.xml";
            // The load below needs the file to exist, so a missing file is created first.
            if (!File.Exists(strXMLFile))
            {
                CreateVisualSettingsFile();
            }
            XmlDocument xmlDocument = new XmlDocument();
            try
            {
                // A missing or malformed file throws here, and the catch block then deletes the
                // file.
                xmlDocument.LoadXml(File.ReadAllText(strXMLFile));
                XmlElement xmlRoot = xmlDocument.DocumentElement;

                XmlNode xmlMarketDepthPropertiesNode;

                // The XPath is relative to the root element, so only a direct child named
                // MarketDepthProperties is found.
                xmlMarketDepthPropertiesNode = xmlRoot.SelectSingleNode("MarketDepthProperties");

                if (xmlMarketDepthPropertiesNode == null)
                {
                    xmlMarketDepthPropertiesNode = xmlDocument.CreateNode(XmlNodeType.Element, "MarketDepthProperties", "");
                }

                XmlAttribute xmlAtt;

                // XmlNodeList's indexer returns null when the list is empty, which triggers
                // creation of a fresh Setting element. Only the first child is ever reused.
                XmlNode xmlChildNode = xmlMarketDepthPropertiesNode.ChildNodes[0];
                if (xmlChildNode == null)
                {
                    xmlChildNode = xmlDocument.CreateNode(XmlNodeType.Element, "Setting", "");
                }

                //BidForeColor
                xmlAtt = xmlDocument.CreateAttribute(WORKSPACE_XML_ATTRIBUTE_BUY_FORECOLOR);
                // Attributes.Append replaces an existing attribute of the same name, so saving
                // again overwrites values instead of duplicating them. ToArgb gives a signed int:
                // opaque red, 0xFFFF0000, is stored as "-65536".
                xmlAtt.Value = f_stMarketDepthVisualSetting.m_objBuyForeColor.ToArgb().ToString();
                xmlChildNode.Attributes.Append(xmlAtt);

                //OfferForeColor
                xmlAtt = xmlDocument.CreateAttribute(WORKSPACE_XML_ATTRIBUTE_SELL_FORECOLOR);
                xmlAtt.Value = f_stMarketDepthVisualSetting.m_objSellForeColor.ToArgb().ToString();
                xmlChildNode.Attributes.Append(xmlAtt);

                //UpTick
                xmlAtt = xmlDocument.CreateAttribute("UpTickColor");
                xmlAtt.Value = f_stMarketDepthVisualSetting.m_objUpTick.ToArgb().ToString();
                xmlChildNode.Attributes.Append(xmlAtt);

                //DownTick
                xmlAtt = xmlDocument.CreateAttribute("DownTIckColor");
                xmlAtt.Value = f_stMarketDepthVisualSetting.m_objDownTick.ToArgb().ToString();
                xmlChildNode.Attributes.Append(xmlAtt);

                xmlAtt = xmlDocument.CreateAttribute("TickColorsOnFont");
                // Boolean.GetHashCode returns 1 for true and 0 for false, so this flag is stored
                // as "1" or "0".
                xmlAtt.Value = f_stMarketDepthVisualSetting.m_bTickColorsOnFont.GetHashCode().ToString();
                xmlChildNode.Attributes.Append(xmlAtt);

                //ButtonFont
                xmlAtt = xmlDocument.CreateAttribute("FontName");
                xmlAtt.Value = f_stMarketDepthVisualSetting.m_strFontName;
                xmlChildNode.Attributes.Append(xmlAtt);

                xmlAtt = xmlDocument.CreateAttribute("FontSize");
                xmlAtt.Value = f_stMarketDepthVisualSetting.m_nFontSize.ToString();
                xmlChildNode.Attributes.Append(xmlAtt);

                //ButtonFont
                xmlAtt = xmlDocument.CreateAttribute("FontStyle");
                // For an int or an enum value, GetHashCode yields its numeric value, so the style
                // is stored as a number.
                xmlAtt.Value = f_stMarketDepthVisualSetting.m_nFontStyle.GetHashCode().ToString();
                xmlChildNode.Attributes.Append(xmlAtt);

                //LblBackColor
                xmlAtt = xmlDocument.CreateAttribute("LBLBackColor");
                xmlAtt.Value = f_stMarketDepthVisualSetting.m_objLblBackColor.ToArgb().ToString();
                xmlChildNode.Attributes.Append(xmlAtt);

                //LblForeColor
                xmlAtt = xmlDocument.CreateAttribute("LBLForeColor");
                xmlAtt.Value = f_stMarketDepthVisualSetting.m_objLblForeColor.ToArgb().ToString();
                xmlChildNode.Attributes.Append(xmlAtt);

                //LblButtonFont
                xmlAtt = xmlDocument.CreateAttribute("LblFontName");
                // LblFontName receives m_strFontName, the same value written to FontName above.
                xmlAtt.Value = f_stMarketDepthVisualSetting.m_strFontName;
                xmlChildNode.Attributes.Append(xmlAtt);

                xmlAtt = xmlDocument.CreateAttribute("LblFontSize");
                xmlAtt.Value = f_stMarketDepthVisualSetting.m_nLblFontSize.ToString();
                xmlChildNode.Attributes.Append(xmlAtt);

                //LblButtonFont
                xmlAtt = xmlDocument.CreateAttribute("LblFontStyle");
                xmlAtt.Value = f_stMarketDepthVisualSetting.m_nLblFontStyle.GetHashCode().ToString();
                xmlChildNode.Attributes.Append(xmlAtt);

                //BidAskBackColor
                xmlAtt = xmlDocument.CreateAttribute(WORKSPACE_XML_ATTRIBUTE_BIDASK_BACKCOLOR);
                xmlAtt.Value = f_stMarketDepthVisualSetting.m_objBidAskBackColor.ToArgb().ToString();
                xmlChildNode.Attributes.Append(xmlAtt);

                //BidAskForeColor
                xmlAtt = xmlDocument.CreateAttribute(WORKSPACE_XML_ATTRIBUTE_BIDASK_FORECOLOR);
                xmlAtt.Value = f_stMarketDepthVisualSetting.m_objBidAskForeColor.ToArgb().ToString();
                xmlChildNode.Attributes.Append(xmlAtt);

                //BidAskButtonFont
                xmlAtt = xmlDocument.CreateAttribute("BidAskFontName");
                xmlAtt.Value = f_stMarketDepthVisualSetting.m_strBidAskFontName;
                xmlChildNode.Attributes.Append(xmlAtt);

                xmlAtt = xmlDocument.CreateAttribute("BidAskFontSize");
                xmlAtt.Value = f_stMarketDepthVisualSetting.m_nBidAskFontSize.ToString();
                xmlChildNode.Attributes.Append(xmlAtt);

                //BidAskButtonFont
                xmlAtt = xmlDocument.CreateAttribute("BidAskFontStyle");
                xmlAtt.Value = f_stMarketDepthVisualSetting.m_nBidAskFontStyle.GetHashCode().ToString();
                xmlChildNode.Attributes.Append(xmlAtt);

                //BackColor
                xmlAtt = xmlDocument.CreateAttribute("BackColor");
                xmlAtt.Value = f_stMarketDepthVisualSetting.m_objListViewBackColor.ToArgb().ToString();
                xmlChildNode.Attributes.Append(xmlAtt);

                //ForeColor
                xmlAtt = xmlDocument.CreateAttribute(WORKSPACE_XML_ATTRIBUTE_FONT_FORECOLOR);
                // The ForeColor attribute is filled from m_objFontBackColor.
                xmlAtt.Value = f_stMarketDepthVisualSetting.m_objFontBackColor.ToArgb().ToString();
                xmlChildNode.Attributes.Append(xmlAtt);

                // AppendChild moves a node that is already in the tree instead of copying it, so a
                // reused Setting element is not duplicated.
                xmlMarketDepthPropertiesNode.AppendChild(xmlChildNode);

                // This appends to the document's first child rather than to DocumentElement. If an
                // XML declaration or comment comes first, the call throws and the file is deleted
                // in the catch block.
                xmlDocument.ChildNodes[0].AppendChild(xmlMarketDepthPropertiesNode);

                // The save overwrites the whole file with the updated document.
                xmlDocument.Save(strXMLFile);

            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_VISUAL_SETTINGS_APP_FILENAME, "WritrVisualSettingIntoXML():For Market Depth", e.Message, Convert.ToInt16(TickerPlant_Common.LOG_TYPE.LOG_WARNING));
                // Deleting the file discards every stored setting, not just the market depth ones.
                // The next call recreates the file through the missing-file branch.
                File.Delete(strXMLFile);
            }
        }
        #endregion

        #region TimeWatch TOOL BAR

        /// <summary>
        /// Always returns 0. It resets the form's scaling and size, then builds the toolbar and its
        /// clock label. It does not start the timer; that is left to the visibility handler.
        /// </summary>
        private short InitialiseTimeWatchToolBar()
        {
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(292, 266);
            Name = "CMDITerminalApp";
            ResumeLayout(false);

            this.m_ToolStripTimeWatch = new CLorvaDexToolStrip();
            // The handler is attached before the toolbar can become visible, so the timer runs
            // only while the toolbar is shown.
            m_ToolStripTimeWatch.VisibleChanged += new EventHandler(m_ToolStripTimeWatch_VisibleChanged);
            m_ToolStripTimeWatch.Font = new System.Drawing.Font("Tahoma", 8.25f);
            m_ToolStripTimeWatch.ForeColor = System.Drawing.SystemColors.WindowText;
            m_ToolStripTimeWatch.Padding = new Padding(1, 0, 0, 0);
            m_ToolStripLabelTimeWatch = new ToolStripLabel();
            m_ToolStripLabelTimeWatch.Size = new Size(80, 22);
            m_ToolStripLabelTimeWatch.BackColor = SystemColors.Control;
            // With AutoSize off, the label keeps the fixed 80 x 22 size set above, whatever text
            // the clock writes.
            m_ToolStripLabelTimeWatch.AutoSize = false;
            m_ToolStripLabelTimeWatch.Font = new System.Drawing.Font("Tahoma", 10.5f, System.Drawing.FontStyle.Bold);

            // A 1 ms interval asks the Windows Forms timer to fire as often as the message loop
            // allows, so the seconds field updates without visible lag.
            m_objWatchTimer.Interval = Convert.ToInt32(1);
            m_objWatchTimer.Tick += new System.EventHandler(l_objTimer_Tick);
            m_ToolStripTimeWatch.Items.Add(m_ToolStripLabelTimeWatch);

            // m_bUseLargeIcons picks 22 x 22 icons; otherwise 22 - 6 gives 16 x 16.
            if (true == m_bUseLargeIcons)
            {
                //22 x 22 large icons
                m_ToolStripTimeWatch.ImageScalingSize = new System.Drawing.Size(22, 22);
            }
            else
            {
                //16 x 16 small icons
                m_ToolStripTimeWatch.ImageScalingSize = new System.Drawing.Size(22 - 6, 22 - 6);
            }

            //If it is a FormLayout MDI then Each Form will be in a seperate Window. "this" will be child MDIform's handle.
            //Hence, User should operate MDI terminal properly.
            if ((true == m_bShowToolBarToolTips) && (null == m_ToolStripTimeWatch.DockingForm))
            {
                // Tooltips are shown only when the setting is on and the toolbar has no
                // DockingForm; otherwise they are switched off.
                m_ToolStripTimeWatch.ShowItemToolTips = true;
            }
            else
            {
                m_ToolStripTimeWatch.ShowItemToolTips = false;
            }
            return 0;
        }

        private void m_ToolStripTimeWatch_VisibleChanged(object sender, EventArgs e)
        {
            // Starting and stopping with visibility keeps the clock from ticking while the toolbar
            // is hidden.
            if (m_ToolStripTimeWatch.Visible == true)
                m_objWatchTimer.Start();
            else
                m_objWatchTimer.Stop();
        }

        private void l_objTimer_Tick(object sender, EventArgs e)
        {
            // Only the exact string "hh:mm:ss tt" selects 12-hour time; any other value falls back
            // to 24-hour with a trailing space. At 14:05:09 this gives "02:05:09 PM" (the
            // designator depends on culture) or "14:05:09 ".
            if (CUIFunctions.TimeFormat == "hh:mm:ss tt")
            {
                this.m_ToolStripLabelTimeWatch.Text = DateTime.Now.ToString("hh:mm:ss tt");
            }
            else
            {
                this.m_ToolStripLabelTimeWatch.Text = DateTime.Now.ToString("HH:mm:ss ");
            }
            return;
        }

        #endregion
    }
}
