/*
 * Loads the preferences dialog's controls from the form's stored settings and from disk.
 * SetVisualSettingsOfComponents copies saved fonts, colours and flags into swatch buttons and
 * checkboxes. The Fill methods clear and rebuild combo boxes from folder listings or from the
 * segments that m_objLorvaDexSegmentAllowed reports as allowed. Each of them returns 0 on every
 * path, so callers cannot tell from the result whether a list was actually filled. Listing a
 * folder that does not exist throws, so FillCombo needs its folder to exist already, while
 * CreateFolder and FillColumnProfileComboBox create their folders before use.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Remoting;
using System.Web.Services;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using TickerPlant_Common;
using FennoRel;

#endregion Using Directives

namespace TickerPlant_UI
{
    /// <summary>
    ///   For Options = WorkSpace, Exchange.
    /// </summary>
    public partial class CFrmPreferences : Form
    {
        /// <summary>
        /// Pushes the current setting values into the dialog's controls so it opens showing them;
        /// it only writes controls and changes none of the settings themselves.
        /// </summary>
        private void SetVisualSettingsOfComponents()
        {
            // Font buttons show the chosen font's name as their caption rather than a colour.
            m_btnFontVS.Text = ButtonFontVS.Name;
            // Colour buttons get the same colour for ForeColor and BackColor, so each one appears
            // as a solid swatch of the setting with no visible caption.
            m_btnGridColorVS.BackColor = GridcolorVS;
            m_btnGridColorVS.ForeColor = GridcolorVS;
            m_btnForeColorVS.ForeColor = ForecolorVS;
            m_btnForeColorVS.BackColor = ForecolorVS;

            m_btnUpTickVS.ForeColor = UptickVS;
            m_btnUpTickVS.BackColor = UptickVS;
            m_btnDownTickVS.BackColor = DownTickVS;
            m_btnDownTickVS.ForeColor = DownTickVS;

            m_btnEvenRowVS.BackColor = EvenRowVS;
            m_btnEvenRowVS.ForeColor = EvenRowVS;
            m_btnOddRowVS.BackColor = OddRowVS;
            m_btnOddRowVS.ForeColor = OddRowVS;

            m_btnLabelfontVS.Text = LblButtonFontVS.Name;
            m_btnLabelBackColorVS.BackColor = LblBackcolorVS;
            m_btnLabelBackColorVS.ForeColor = LblBackcolorVS;
            m_btnLabelforeColorVS.ForeColor = LblForecolorVS;
            m_btnLabelforeColorVS.BackColor = LblForecolorVS;

            // The selection, column and symbol buttons set only BackColor, so their captions keep
            // the default text colour.
            m_BtnSelectionBackColor.BackColor = SelBackcolorVS;
            m_BtnSelectionForeColor.BackColor = SelForecolorVS;

            m_BtnColBackColor.BackColor = ColBackColor;
            m_BtnColForeColor.BackColor = ColForeColor;
            m_BtnSymbolColor.BackColor = SymbolForeColor;

            // The checkboxes are set straight from the matching boolean settings.
            m_ChkBoxTransparentSelection.Checked = TransparentSelection;

            m_checkBoxAllowColors.Checked = ChartColorAllowed;
            m_checkBoxSignalAllowed.Checked = ChartSignalAllowed;

            m_butChartSellColor.BackColor = ChartSellColor;
            m_butChartSellColor.ForeColor = ChartSellColor;
            m_butChartShortColor.BackColor = ChartShortColor;
            m_butChartShortColor.ForeColor = ChartShortColor;
            m_butChartExitShortColor.BackColor = ChartExitShortColor;
            m_butChartExitShortColor.ForeColor = ChartExitShortColor;
            m_butChartBuyColor.BackColor = ChartBuyColor;
            m_butChartBuyColor.ForeColor = ChartBuyColor;

            m_ButtonProfitStop.ForeColor = ChartProfitStopColor;
            m_ButtonProfitStop.BackColor = ChartProfitStopColor;
            m_ButtonStopLoss.ForeColor = ChartStopLossColor;
            m_ButtonStopLoss.BackColor = ChartStopLossColor;
            m_ButtonTrailingStop.ForeColor = ChartTrailingStopColor;
            m_ButtonTrailingStop.BackColor = ChartTrailingStopColor;
            m_ButtonInActivityStop.ForeColor = ChartInActivityStopColor;
            m_ButtonInActivityStop.BackColor = ChartInActivityStopColor;
            m_checkBoxBacktestAllow.Checked = LoadActiveWorksheet;
        }
        /// <summary>
        /// Rebuilds one combo from the entries in f_strFolderPath, picking how to list and label
        /// them by the combo's Name. In all three branches the extension is cut off at the first
        /// dot. It then selects index 0.
        /// </summary>
        private short FillCombo(ComboBox f_Combo , string f_strFolderPath)
        {
            string[] l_stringLines = null;
            string l_string = "";
            // NONE goes in first so index 0 always exists when SelectedIndex is set at the end.
            f_Combo.Items.Clear();
            f_Combo.Items.Add("NONE");

            // The branch depends on the control's designer Name string, so renaming the control
            // silently sends it to the generic file branch.
            if (f_Combo.Name == "m_ComboWorkSpace")
            {
                // The folder's leaf name plus a wildcard, searched under its parent, lists what
                // lies inside f_strFolderPath; the workspace combo lists subfolders, not files.
                foreach (string l_strFile in Directory.GetDirectories(Path.GetDirectoryName(f_strFolderPath), Path.GetFileName(f_strFolderPath) + "\\*"))
                {
                    // Only the last path segment is kept, e.g. C:\Data\WS\Trading gives Trading.
                    l_stringLines = l_strFile.Split('\\');
                    l_string = l_stringLines[l_stringLines.Length - 1];
                    f_Combo.Items.Add(l_string);
                }
            }
            else
                if (f_Combo.Name == "m_ComboMarketWatchPortfolio")
                {
                    // The portfolio combo drops the NONE just added and starts with " -SELECT- "
                    // instead.
                    f_Combo.Items.Clear();
                    f_Combo.Items.Add(" -SELECT- ");
                    foreach (string l_strFile in Directory.GetFiles(Path.GetDirectoryName(f_strFolderPath), Path.GetFileName(f_strFolderPath) + "\\*"))
                    {
                        string[] l_strarrlineNames = null;
                        string l_strName = "";
                        l_stringLines = l_strFile.Split('\\');
                        l_string = l_stringLines[l_stringLines.Length - 1];
                        // Splitting on '.' and keeping part 0 stops at the first dot, e.g.
                        // Gold.v2.txt gives Gold.
                        l_strarrlineNames = l_string.Split('.');
                        l_strName = l_strarrlineNames[0];
                        // The item's index is the count before it is added and its Tag is one
                        // more; for the first file, after " -SELECT- ", that is index 1 and Tag
                        // "2". This branch writes to the m_ComboMarketWatchPortfolio field rather
                        // than to f_Combo.
                        CTPCheckComboBoxItemMVT l_objCheckComboBoxItem = new CTPCheckComboBoxItemMVT(l_strName, m_ComboMarketWatchPortfolio.Items.Count);
                        l_objCheckComboBoxItem.Tag = (m_ComboMarketWatchPortfolio.Items.Count + 1).ToString();
                        m_ComboMarketWatchPortfolio.Items.Add(l_objCheckComboBoxItem);
                    }

                    // Makes the combo show each item's Name rather than its ToString text.
                    m_ComboMarketWatchPortfolio.DisplayMember = "Name";
                }
                else
                {
                    // Any other combo gets plain file names without extensions.
                    foreach (string l_strFile in Directory.GetFiles(Path.GetDirectoryName(f_strFolderPath), Path.GetFileName(f_strFolderPath) + "\\*"))
                    {
                        string[] l_stringLine = null;
                        string l_strname = "";
                        l_stringLines = l_strFile.Split('\\');
                        l_string = l_stringLines[l_stringLines.Length - 1];
                        l_stringLine = l_string.Split('.');
                        l_strname = l_stringLine[0];
                        f_Combo.Items.Add(l_strname);
                    }
                }
                // Index 0 is NONE for most combos but " -SELECT- " for the portfolio combo.
                f_Combo.SelectedIndex = 0;
                f_Combo.SelectedText = "NONE";
                return 0;
        }

        /// <summary>
        /// Lists the allowed segments whose names are in the switch below, sorted, after a leading
        /// NONE.
        /// </summary>
        private short FillPreferredExchangeCombo()
        {
            CLINKLIST l_objLinkList = new CLINKLIST();
            m_ComboPreferredExchange.Items.Clear();

            ArrayList arrExchanges = new ArrayList(); 

            // If the segment lookup returns -1, the combo is left fully empty, with no NONE entry,
            // and the method still returns 0.
            if (-1 == m_objLorvaDexSegmentAllowed.GetSegmentAllowed(l_objLinkList)) 
            {
                return 0;                
            }
            for (int i = 0; i < l_objLinkList.GetNoOfNodes(); i++)
            {
                // Each node is matched on its ToString text and kept only if its name appears
                // below; others are dropped. The node object itself is added, so the combo
                // displays its ToString text.
                switch (l_objLinkList.GetNode(i).ToString())
                {
                    case "BSE":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    case "ICEX":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break; 
                    case "CCIL":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    case "COMEX":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    case "DGCX":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    case "FOREX":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    case "LME":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    case "MCX":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    case "NCDEX":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    case "NSE":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    case "NYMEX":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    case "INTL.SPOT":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    case "MCX-SX":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    case "NSE-CUR":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    case "MoneyMkt":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    case "TULLETT":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    case "FIMMDA":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    case "Global IDX":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    case "NMCE":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break; 
                    case "CME":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    // DCE has no statements of its own and falls through, so it is kept just like
                    // BURSAMALAYSIA.
                    case "DCE":
                    case "BURSAMALAYSIA":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    case "SGX":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    case "ICE":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    case "CBOT":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    case "SMX":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    case "LIFFE":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    case "BFX":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    case "GBOT":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    case "Mutual Fund":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    case "INSURANCE":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    case "BSE-CUR":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    case "ECOIND":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    case "CMDTY":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    case "CSE":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    case "ACE":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                    case "NSEL":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break; 
                    case "BSE-INX":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;

                    case "BSECOM":
                        arrExchanges.Add(l_objLinkList.GetNode(i));
                        break;
                }
            }
            // NONE is inserted before the sorted range is appended, so it stays first however the
            // exchanges sort.
            m_ComboPreferredExchange.Items.Insert(0, "NONE");
            // ArrayList.Sort uses the default comparer on the node objects, so their order comes
            // from how those objects compare.
            arrExchanges.Sort();
            m_ComboPreferredExchange.Items.AddRange(arrExchanges.ToArray());
            return 0;
        }
        /// <summary>
        /// Fills the corporate-info exchange combo with only NSE and BSE from the allowed segments,
        /// then picks a default from user privileges. Unlike the other combos it gets no NONE
        /// entry.
        /// </summary>
        private short FillPreferredExchangeForCorpInfoCombo()
        {
            CLINKLIST l_objLinkList = new CLINKLIST();
            m_ComboPreferredExchangeForCorpInfo.Items.Clear();
            // When the lookup returns -1 the combo stays empty and no default is applied.
            if (-1 == m_objLorvaDexSegmentAllowed.GetSegmentAllowed(l_objLinkList))
            {
                return 0;
            }
            for (int i = 0; i < l_objLinkList.GetNoOfNodes(); i++)
            {
                switch (l_objLinkList.GetNode(i).ToString())
                {
                    case "NSE":
                        m_ComboPreferredExchangeForCorpInfo.Items.Add(l_objLinkList.GetNode(i));
                        break;
                    case "BSE":
                        m_ComboPreferredExchangeForCorpInfo.Items.Add(l_objLinkList.GetNode(i));
                        break;
                  
                }
            }
            // Sorted keeps the items alphabetical, so BSE comes before NSE when both are allowed.
            m_ComboPreferredExchangeForCorpInfo.Sorted = true;

            // The privilege check with 3 is tried first, so a user who passes both checks gets
            // BSE.
            if (1 == CUIFunctions.IsUserPrivilegesAllowed(3, 1))
            {
                m_ComboPreferredExchangeForCorpInfo.Text = "BSE";
            }
            else
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(4, 1))
                {
                    m_ComboPreferredExchangeForCorpInfo.Text = "NSE";
                }
                else
                {
                    // With neither privilege, no item is selected.
                    m_ComboPreferredExchangeForCorpInfo.SelectedIndex = -1;
                }

            return 0;
        }

        /// <summary>
        /// Rebuilds the column-profile and Excel-profile combos from the file names in the column
        /// profile folder. Each combo begins with NONE.
        /// </summary>
        private short FillColumnProfileComboBox()
        {
            string[] l_czarLines = null;
            string l_Values = "";
            m_ComboColumnProfile.Items.Clear();
            m_ComboExcelProfile.Items.Clear();
            // The folder is created first so the GetFiles call below cannot fail because it is
            // missing.
            if (!Directory.Exists(m_strColumnProfileFolderPath))
            {
                Directory.CreateDirectory(m_strColumnProfileFolderPath);
            }

            m_ComboColumnProfile.Items.Add("NONE");
            m_ComboExcelProfile.Items.Add("NONE");
            // Each file adds its name up to the first dot, e.g. Default.prf gives Default.
            foreach (string l_strFile in Directory.GetFiles(Path.GetDirectoryName(m_strColumnProfileFolderPath), Path.GetFileName(m_strColumnProfileFolderPath) + "\\*"))
            {
                string[] l_astrlineArray = null;
                string l_strName = "";
                l_czarLines = l_strFile.Split('\\');
                l_Values = l_czarLines[l_czarLines.Length - 1];
                l_astrlineArray = l_Values.Split('.');
                l_strName = l_astrlineArray[0];
                m_ComboColumnProfile.Items.Add(l_strName);
                // When UseTPExcelRTDUtil is false, the Excel combo keeps only NONE and is disabled
                // as soon as any profile file is found.
                if (CUIFunctions.UseTPExcelRTDUtil)
                {
                    m_ComboExcelProfile.Items.Add(l_strName);
                }
                else
                {
                    m_ComboExcelProfile.Enabled = false;
                }
            }

            // Index 0 is valid for both combos because NONE was added before the loop.
            m_ComboColumnProfile.SelectedIndex = 0;
            m_ComboExcelProfile.SelectedIndex = 0;

            return 0;
        }
       
        /// <summary>
        /// Makes sure the workspace folder exists so later listings of it do not throw; it does
        /// nothing if the folder is already there.
        /// </summary>
        private short CreateFolder()
        {
            // Directory.CreateDirectory also creates any missing parent folders on the path.
            if (!Directory.Exists(m_strWorkSpaceFolderPath))
            {
                Directory.CreateDirectory(m_strWorkSpaceFolderPath);
            }
            return 0;
        }
    }
}
