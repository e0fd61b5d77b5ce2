/*
 * Loads per-screen settings for frmUIBase-derived forms from two XML files: bulk-deal volume and
 * value thresholds from the column setting file, and grid and label colours and fonts from the
 * visual setting file. Both methods work the same way. Each takes the first element named after
 * the screen, splits the text of known child elements on '|', and writes the parsed values into
 * the caller's ref structure. When the file or the screen's section is absent, each method fills
 * fixed defaults instead; it swallows every exception and returns 0 on every path, so callers
 * cannot tell success from failure.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using TickerPlant_Global;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    /// <summary>
    /// This form serve as base form for. Forms which are included in the LaunchPad should derive from this form
    /// Form Name : frmUIBase
    /// </summary>
    public partial class frmUIBase : System.Windows.Forms.Form
    {
        #region Constants
        /// <summary>
        /// These are the child element names looked up under each screen's section. Renaming them
        /// breaks existing settings files.
        /// </summary>
        // TERMINAL_UIBASE_VISUAL_SETTINGS: declared once, in TickerPlant_UI/frmUIBase.SixGridViewExcelAndXml.cs (this piece repeated it)
        // TERMINAL_UIBASE_LABEL_VISUAL_SETTINGS: declared once, in TickerPlant_UI/frmUIBase.SixGridViewExcelAndXml.cs (this piece repeated it)
        public const string TERMINAL_UIBASE_BULK_DEAL = "BulkDeal";
        #endregion

        #region Protected Methods
        /// <summary>
        /// Fills f_objBulkDealConfig from the screen's BulkDeal entry. Each of the nine segments
        /// has a minimum volume and a minimum value. When nothing is read, volumes default to 1,
        /// and values to 500000 (BSE, NSE and MCXSX equity), 5000000 (NSE, MCX and NCDEX F&amp;O,
        /// and MCXSX derivatives) or 4000000 (MCXSX F&amp;O and NSE currency F&amp;O).
        /// </summary>
        protected short ReadBulkDealConfigSettings(string f_strName,ref CBulkDealConfig f_objBulkDealConfig)
        {
            try
            {
                // A missing file is not an error. Defaults are filled and 0 is returned before any
                // XML is parsed.
                if (!File.Exists(m_strColumSettingFilePath))
                {
                    f_objBulkDealConfig.m_nBSEEQVolume = 1;
                    f_objBulkDealConfig.m_dBSEEQValue = 500000.0;
                    f_objBulkDealConfig.m_nNSEEQVolume = 1;
                    f_objBulkDealConfig.m_dNSEEQValue = 500000.0;
                    f_objBulkDealConfig.m_nMCXSXEQVolume = 1;
                    f_objBulkDealConfig.m_dMCXSXEQValue = 500000.0;
                    f_objBulkDealConfig.m_nNSEFAOVolume = 1;
                    f_objBulkDealConfig.m_dNSEFAOValue = 5000000.0;
                    f_objBulkDealConfig.m_nMCXFAOVolume = 1;
                    f_objBulkDealConfig.m_dMCXFAOValue = 5000000.0;
                    f_objBulkDealConfig.m_nNCDEXFAOVolume = 1;
                    f_objBulkDealConfig.m_dNCDEXFAOValue = 5000000.0;
                    f_objBulkDealConfig.m_nMCXSXFAOVolume = 1;
                    f_objBulkDealConfig.m_dMCXSXFAOValue = 4000000.0;
                    f_objBulkDealConfig.m_nNSECURFAOVolume = 1;
                    f_objBulkDealConfig.m_dNSECURFAOValue = 4000000.0;
                    f_objBulkDealConfig.m_nMCXSXDERVolume = 1;
                    f_objBulkDealConfig.m_dMCXSXDERValue = 5000000.0;
                    return 0;
                }
                XmlDocument l_objDocument = new XmlDocument();
                // With a null resolver, the loader does not fetch external DTDs or entities named
                // in the file.
                l_objDocument.XmlResolver = null;
                // An empty or malformed file makes LoadXml throw. The catch below then leaves the
                // structure as the caller passed it.
                l_objDocument.LoadXml(File.ReadAllText(m_strColumSettingFilePath));
                if (l_objDocument.HasChildNodes)
                {
                    // GetElementsByTagName searches the whole document at any depth, so only the
                    // first element with the screen's name is used.
                    XmlNodeList l_objNodeList = l_objDocument.GetElementsByTagName(f_strName);
                    if (l_objNodeList.Count > 0)
                    {
                        XmlNode l_objNode = l_objNodeList[0];
                        // A section that exists but has no children sets nothing, and the caller's
                        // values stay unchanged.
                        if (l_objNode.HasChildNodes)
                        {
                            int l_nnx = 0;
                            foreach (XmlNode l_objChildNode in l_objNode.ChildNodes)
                            {
                                // Every BulkDeal child is parsed in turn, so when a section holds
                                // several of them, the last one's values remain.
                                if (l_objChildNode.Name == TERMINAL_UIBASE_BULK_DEAL)
                                {
                                    string l_stSettings = l_objChildNode.InnerText;
                                    // The stored order differs from the order of the defaults
                                    // above: BSE EQ, NSE EQ, NSE FAO, MCX FAO, NCDEX FAO, MCXSX
                                    // FAO, NSE CUR FAO, then MCXSX EQ and MCXSX DER, each as a
                                    // volume|value pair. For example, "2|750000|..." gives
                                    // m_nBSEEQVolume 2 and m_dBSEEQValue 750000.
                                    string[] l_stSetting = l_stSettings.Split(new char[] {'|'});


                                    // Convert parses with the current culture. A non-numeric
                                    // entry, or fewer than 14 entries, throws into the catch, and
                                    // pairs already assigned keep their new values.
                                    f_objBulkDealConfig.m_nBSEEQVolume = Convert.ToInt32(l_stSetting[0]);
                                    f_objBulkDealConfig.m_dBSEEQValue = Convert.ToDouble(l_stSetting[1]);

                                    f_objBulkDealConfig.m_nNSEEQVolume = Convert.ToInt32(l_stSetting[2]);
                                    f_objBulkDealConfig.m_dNSEEQValue = Convert.ToDouble(l_stSetting[3]);

                                    f_objBulkDealConfig.m_nNSEFAOVolume = Convert.ToInt32(l_stSetting[4]);
                                    f_objBulkDealConfig.m_dNSEFAOValue = Convert.ToDouble(l_stSetting[5]);

                                    f_objBulkDealConfig.m_nMCXFAOVolume = Convert.ToInt32(l_stSetting[6]);
                                    f_objBulkDealConfig.m_dMCXFAOValue = Convert.ToDouble(l_stSetting[7]);

                                    f_objBulkDealConfig.m_nNCDEXFAOVolume = Convert.ToInt32(l_stSetting[8]);
                                    f_objBulkDealConfig.m_dNCDEXFAOValue = Convert.ToDouble(l_stSetting[9]);

                                    f_objBulkDealConfig.m_nMCXSXFAOVolume = Convert.ToInt32(l_stSetting[10]);
                                    f_objBulkDealConfig.m_dMCXSXFAOValue = Convert.ToDouble(l_stSetting[11]);

                                    f_objBulkDealConfig.m_nNSECURFAOVolume = Convert.ToInt32(l_stSetting[12]);
                                    f_objBulkDealConfig.m_dNSECURFAOValue = Convert.ToDouble(l_stSetting[13]);
                                    // A 14-entry string lacks the MCXSX equity and derivative
                                    // pairs, so those two get their defaults. Longer strings must
                                    // carry all 18 entries.
                                    if (l_stSetting.Length > 14)
                                    {
                                        f_objBulkDealConfig.m_nMCXSXEQVolume = Convert.ToInt32(l_stSetting[14]); ;
                                        f_objBulkDealConfig.m_dMCXSXEQValue = Convert.ToDouble(l_stSetting[15]); ;

                                        f_objBulkDealConfig.m_nMCXSXDERVolume = Convert.ToInt32(l_stSetting[16]);
                                        f_objBulkDealConfig.m_dMCXSXDERValue = Convert.ToDouble(l_stSetting[17]);
                                    }
                                    else
                                    {
                                        f_objBulkDealConfig.m_nMCXSXEQVolume = 1;
                                        f_objBulkDealConfig.m_dMCXSXEQValue = 500000.0;
                                        f_objBulkDealConfig.m_nMCXSXDERVolume = 1;
                                        f_objBulkDealConfig.m_dMCXSXDERValue = 5000000.0;
                                    }
                                    l_nnx++;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A missing section gets the same defaults as a missing file.
                        f_objBulkDealConfig.m_nBSEEQVolume = 1;
                        f_objBulkDealConfig.m_dBSEEQValue = 500000.0;
                        f_objBulkDealConfig.m_nNSEEQVolume = 1;
                        f_objBulkDealConfig.m_dNSEEQValue = 500000.0;
                        f_objBulkDealConfig.m_nNSEFAOVolume = 1;
                        f_objBulkDealConfig.m_dNSEFAOValue = 5000000.0;
                        f_objBulkDealConfig.m_nMCXFAOVolume = 1;
                        f_objBulkDealConfig.m_dMCXFAOValue = 5000000.0;
                        f_objBulkDealConfig.m_nNCDEXFAOVolume = 1;
                        f_objBulkDealConfig.m_dNCDEXFAOValue = 5000000.0;
                        f_objBulkDealConfig.m_nMCXSXFAOVolume = 1;
                        f_objBulkDealConfig.m_dMCXSXFAOValue = 4000000.0;
                        f_objBulkDealConfig.m_nNSECURFAOVolume = 1;
                        f_objBulkDealConfig.m_dNSECURFAOValue = 4000000.0;
                        f_objBulkDealConfig.m_nMCXSXEQVolume = 1;
                        f_objBulkDealConfig.m_dMCXSXEQValue = 500000.0;
                        f_objBulkDealConfig.m_nMCXSXDERVolume = 1;
                        f_objBulkDealConfig.m_dMCXSXDERValue = 5000000.0;
                    }
                }
            }
            catch (Exception)
            {
            }

            // Every path returns 0, including after a swallowed exception.
            return 0;
        }

        /// <summary>
        /// Fills f_objVisualSetting for screen f_strName from the visual setting file. The grid
        /// entry supplies row, text and grid colours, the font and the border style. Extra entries
        /// hold up/down-tick and column-header colours, and a separate entry holds the label look.
        /// </summary>
        protected short ReadWebVisualSettings(string f_strName,ref CVisualSettingStructure f_objVisualSetting)
        {
            try
            {
                if (!File.Exists(m_strVisualSettingFilePath))
                {
                    // ReturnVisualDefaultSettings takes the screen name, so the defaults can
                    // differ by screen.
                    ReturnVisualDefaultSettings(ref f_objVisualSetting ,f_strName);
                    return 0;
                }
                XmlDocument l_objDocument = new XmlDocument();
                l_objDocument.XmlResolver = null;
                l_objDocument.LoadXml(File.ReadAllText(m_strVisualSettingFilePath));
                if (l_objDocument.HasChildNodes)
                {
                    // Only the first element with the screen's name, at any depth, is read.
                    XmlNodeList l_objNodeList = l_objDocument.GetElementsByTagName(f_strName);
                    if (l_objNodeList.Count > 0)
                    {
                        XmlNode l_objNode = l_objNodeList[0];
                        // A section that lacks a grid or label child leaves those fields as the
                        // caller passed them.
                        if (l_objNode.HasChildNodes)
                        {
                            XmlNodeList nodeList = l_objNode.ChildNodes;
                            foreach (XmlNode l_objChildNode in nodeList)
                            {
                                if (l_objChildNode.Name == TERMINAL_UIBASE_VISUAL_SETTINGS)
                                {
                                    string l_stSetting = l_objChildNode.InnerText;
                                    // Entries 0 to 7 are required: even-row, odd-row and text
                                    // colours, font name, font size, font style, cell border style
                                    // and grid colour. If there are fewer, the method throws into
                                    // the catch, and the fields assigned before the failure stay.
                                    string[] l_stSettings = l_stSetting.Split(new char[] { '|' });
                                    // Each colour is stored as a signed 32-bit ARGB integer. For
                                    // example, -16777216 (0xFF000000) is opaque black.
                                    f_objVisualSetting.m_stColorEvenColor = Color.FromArgb(Convert.ToInt32(l_stSettings[0]));
                                    f_objVisualSetting.m_stColorOddColor = Color.FromArgb(Convert.ToInt32(l_stSettings[1]));
                                    f_objVisualSetting.m_stColorForeColor = Color.FromArgb(Convert.ToInt32(l_stSettings[2]));
                                    f_objVisualSetting.m_strFontName = l_stSettings[3];
                                    f_objVisualSetting.m_nFontSize = Convert.ToSingle(l_stSettings[4]);
                                    // The integer casts into FontStyle and
                                    // DataGridViewCellBorderStyle do no range check, so any stored
                                    // number is accepted. FontStyle is a flags enum: 3 gives Bold
                                    // and Italic.
                                    f_objVisualSetting.m_nFontStyle = (FontStyle)Convert.ToInt32(l_stSettings[5]);
                                    f_objVisualSetting.m_DataGridViewCellBorderStyleGridLines = (DataGridViewCellBorderStyle)Convert.ToInt32(l_stSettings[6]);
                                    f_objVisualSetting.m_stGridColor = Color.FromArgb(Convert.ToInt32(l_stSettings[7]));
                                    // Only these screens read tick colours from entries 8 and 9.
                                    // For every other screen, those entries are skipped and the
                                    // tick colours are not set here.
                                    if (f_strName == "CFrmFWDRateCalculator" || f_strName == "CFrmCrossCurrencyMatrix" || f_strName == "CFrmParityCalculator" ||
                                        f_strName == "CFrmLMEReport" || f_strName == "CFrmLMEReport24HrsBrokersQuote" || f_strName == "CFrmLMEReport24HrsInterofficeComposite" ||
                                        f_strName == "CFrmLMEReportMorningEvaluation" || f_strName == "CFrmLMEReportEveningEvaluation" || f_strName == "CFrmLMEReportRing" ||
                                        f_strName == "CFrmIntradayBlockDeals" || f_strName == "CFrmFAOBulkDeal" 
                                        || f_strName == "CFrmEventTracker" || f_strName == "CFrmEventTrackerFAO" || f_strName == "CFrmEventTrackerEquityIndex"
                                        || f_strName == "CFrmCommodityWareHouseReport" || f_strName == "CFrmTimeSales" || f_strName == "CFrmGetQuotes" ||
                                        f_strName == "CFrmOnlineBulkDeal" || f_strName == "CFrmProfileBasedMarketEye" || f_strName == "CFrmWorldIndices" || f_strName=="CFrmKeyIndices")
                                    {
                                        // Strings of 8 entries predate the tick colours. In that
                                        // case, up-ticks fall back to green and down-ticks to red.
                                        if (l_stSettings.Length > 8)
                                        {
                                            f_objVisualSetting.m_stColorUpTick = Color.FromArgb(Convert.ToInt32(l_stSettings[8]));
                                        }
                                        else
                                        {
                                            f_objVisualSetting.m_stColorUpTick = Color.Green;
                                        }

                                        if (l_stSettings.Length > 9)
                                        {
                                            f_objVisualSetting.m_stColorDownTick = Color.FromArgb(Convert.ToInt32(l_stSettings[9]));
                                        }
                                        else
                                        {
                                            f_objVisualSetting.m_stColorDownTick = Color.Red;
                                        }

                                        // When the column-header colours at entries 10 and 11 are
                                        // absent, the shared CUIFunctions colours are used. A
                                        // string of exactly 11 entries throws while reading entry
                                        // 11, after the header fore colour has been set.
                                        if (l_stSettings.Length > 10)
                                        {
                                            f_objVisualSetting.m_objColumnForeColor = Color.FromArgb(Convert.ToInt32(l_stSettings[10]));
                                            f_objVisualSetting.m_objColumnBackColor = Color.FromArgb(Convert.ToInt32(l_stSettings[11]));
                                        }
                                        else
                                        {
                                            f_objVisualSetting.m_objColumnForeColor = CUIFunctions.ColForeColor;
                                            f_objVisualSetting.m_objColumnBackColor = CUIFunctions.ColBackColor;
                                        }
                                    }
                                    else if (l_stSettings.Length > 10)
                                    {
                                        // Other screens also keep their header colours at entries
                                        // 10 and 11. Entries 8 and 9 are still present in the
                                        // string but are ignored.
                                        f_objVisualSetting.m_objColumnForeColor = Color.FromArgb(Convert.ToInt32(l_stSettings[10]));
                                        f_objVisualSetting.m_objColumnBackColor = Color.FromArgb(Convert.ToInt32(l_stSettings[11]));
                                    }
                                    else
                                    {
                                        f_objVisualSetting.m_objColumnForeColor = CUIFunctions.ColForeColor;
                                        f_objVisualSetting.m_objColumnBackColor = CUIFunctions.ColBackColor;
                                    }
                                }
                                // The label entry holds five values: back colour, fore colour,
                                // font name, size and style. If there are fewer, the method throws
                                // into the catch, and the grid fields parsed above are kept.
                                if (l_objChildNode.Name == TERMINAL_UIBASE_LABEL_VISUAL_SETTINGS)
                                {
                                    string l_stSettings = l_objChildNode.InnerText;
                                    string[] l_stSetting = l_stSettings.Split(new char[] { '|' });
                                    f_objVisualSetting.m_stLblBackColor = Color.FromArgb(Convert.ToInt32(l_stSetting[0]));
                                    f_objVisualSetting.m_stLblForeColor = Color.FromArgb(Convert.ToInt32(l_stSetting[1]));
                                    f_objVisualSetting.m_strLblFontName = l_stSetting[2];
                                    f_objVisualSetting.m_nLblFontSize = Convert.ToSingle(l_stSetting[3]);
                                    f_objVisualSetting.m_nLblFontStyle = (FontStyle)Convert.ToInt32(l_stSetting[4]);

                                }
                            }
                        }
                    }
                    else
                    {
                        // A missing section gets the same defaults as a missing file.
                        ReturnVisualDefaultSettings(ref f_objVisualSetting, f_strName);
                        
                    }
                }
                return 0;
            }
            catch (Exception)
            {
                // Any parse, index or file error is swallowed and reported as 0, like success,
                // leaving a partly filled structure.
                return 0;
            }
        }
        #endregion
    }
}
