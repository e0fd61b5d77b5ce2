/*
 * Manages saved portfolio profiles for the search form. Each profile is a ".pf" XML file in the
 * portfolio folder, and its name is listed in m_ComboProfile after a fixed "NEW" entry. Loading a
 * profile fills m_ListViewCreatePortfolio through m_objEventGetProfileData, and saving writes the
 * list's item keys back to the file. Removing a profile deletes its file and resets references to
 * it in Preferences.dat. m_strPortFolioFolderPath must end with a backslash before file paths are
 * built from it. m_nPortfolioCheck acts as a changed flag: edits and removals set it to 1, and
 * loads and saves reset it to 0, which decides whether Save and Close actually write.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using FennoRel;
using System.Xml;
using System.IO;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CfrmPortfolioSearch : Form, IGeneralUIWindow
    {
        private short FillProfileCombo()
        {
            const string FUNCTION_NAME = "FillProfileCombo()";
            int nIndex = 0;
            string[] arrPath = null;
            string strPath = "";

            // Clearing first makes each call a full replace, and it keeps "NEW" at index 0.
            // m_BtnProfileRemove_Click relies on that index when it resets SelectedIndex to 0.
            m_ComboProfile.Items.Clear();
            m_ComboProfile.Items.Add("NEW");
            foreach (string strFileName in Directory.GetFiles(Path.GetDirectoryName(m_strPortFolioFolderPath.TrimEnd('\\')), Path.GetFileName(m_strPortFolioFolderPath.TrimEnd('\\')) + "\\*"))
            {
                string[] arrProfileName = null;
                string strProfileName = "";
                // Only the last path segment is kept and then cut at the first dot. For example,
                // "...\Portfolio\Tech.pf" gives "Tech.pf" and then "Tech", while "A.b.pf" would
                // give "A".
                arrPath = strFileName.Split("\\".ToCharArray());
                strPath = arrPath[arrPath.Length - 1];
                arrProfileName = strPath.Split(".".ToCharArray());
                strProfileName = arrProfileName[0];
                m_ComboProfile.Items.Add(strProfileName);
                nIndex = nIndex + 1;
            }
            return CUIReturnValues.SUCCESS;
        }
        /// <summary>
        /// Checks that the user's folder exists under the application startup path; if it does not,
        /// it logs and fails. It creates the portfolio folder if needed and appends a trailing
        /// backslash so that name + ".pf" lands inside it. Finally it rejects names shorter than
        /// two characters. The folder creation and the backslash change happen even when the name
        /// check then fails.
        /// </summary>
        private short ValidateProfileEntry(string f_strProfileName)
        {
            string FUNCTION_NAME = "ValidateProfileEntry()";
            string strUserFolderPath;
            strUserFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId;
            if (!Directory.Exists(strUserFolderPath))
            {
                CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, FUNCTION_NAME,
                    "Directory does not exist.", (Int16)CSocketErrors.UI_ERROR);
                return CUIReturnValues.FAILURE;
            }
            if ((m_strPortFolioFolderPath != null) && (!Directory.Exists(m_strPortFolioFolderPath)))
            {
                Directory.CreateDirectory(m_strPortFolioFolderPath);
            }
            if (!m_strPortFolioFolderPath.EndsWith("\\"))
            {
                m_strPortFolioFolderPath = m_strPortFolioFolderPath + "\\";
            }
            // Length counts every character, spaces included. "A" is rejected and "AB" passes.
            if (f_strProfileName.Length < 2)
            {
                CTopMostMessageBox.Show(
                    "Profile Name Can Not be Less Than 2 Characters",
                    CUIConstants.STR_PORTFOLIO, MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                return CUIReturnValues.FAILURE;
            }
            return CUIReturnValues.SUCCESS;

        }

        /// <summary>
        /// A double-click in the search results adds a row through AddSelectedRow, passing index 0,
        /// so the row choice is left to that method. Afterwards Remove All is enabled if the
        /// created list has any rows, and Add is disabled. On failure it only logs, and the buttons
        /// stay as they were.
        /// </summary>
        private void m_ListViewPortfolio_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            const string FUNCTION_NAME = "m_ListViewPortfolio_MouseDoubleClick()";
            short nSelectedRowIndex = 0;
            if (CUIReturnValues.FAILURE == AddSelectedRow(nSelectedRowIndex))
            {
                CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, FUNCTION_NAME,
                    "AddSelectedRow() Failed.",
                    (Int16)CSocketErrors.UI_ERROR);
                return;
            }
            if (m_ListViewCreatePortfolio.Items.Count > 0)
            {
                m_BtnRemoveAll.Enabled = true;
            }
            m_BtnAdd.Enabled = false;
        }
        /// <summary>
        /// With a selection in the search results, Add and Save are enabled. With no selection,
        /// only Add is disabled, so Save keeps its earlier state. Remove always goes off because
        /// the created list is no longer the active side.
        /// </summary>
        private void m_ListViewPortfolio_MouseClick(object sender, MouseEventArgs e)
        {
            if (m_ListViewPortfolio.SelectedItems.Count > 0)
            {
                m_BtnAdd.Enabled = true;
                m_BtnSave.Enabled = true;
            }
            else
            {
                m_BtnAdd.Enabled = false;
            }
            m_BtnRemove.Enabled = false;
        }
        /// <summary>
        /// A selection in the created list enables Remove and Save, and no selection disables both.
        /// Add is always turned off here, so the two lists never have Add and Remove enabled from
        /// the same click.
        /// </summary>
        private void m_ListViewCreatePortfolio_MouseClick(object sender, MouseEventArgs e)
        {
            if (m_ListViewCreatePortfolio.SelectedItems.Count > 0)
            {
                m_BtnRemove.Enabled = true;
                m_BtnSave.Enabled = true;
            }
            else
            {
                m_BtnRemove.Enabled = false;
                m_BtnSave.Enabled = false;
            }
            m_BtnAdd.Enabled = false;
        }

        /// <summary>
        /// Reads "&lt;folder&gt;&lt;name&gt;.pf" as XML. It collects the distinct DATA texts found
        /// under the element whose tag equals the profile name and reads the ColumnProfile's
        /// ProfileName into m_strDefaultColumnProfile. The collected list is then handed to
        /// m_objEventGetProfileData. A missing file, or a current selection of "NEW", returns
        /// FAILURE. Any exception is treated as a corrupted profile: the file is deleted and the
        /// combo falls back to "NEW".
        /// </summary>
        private short LoadProfileData(string f_strSelectedProfile)
        {
            string FUNCTION_NAME = "LoadProfileData()";
            // Resetting m_strDefaultColumnProfile means a profile without a ColumnProfile element
            // ends up with an empty value instead of the previous profile's. The save paths write
            // this field back into the file.
            m_nBlankRowCount = 0;
            string strFilePath = "";
            m_strDefaultColumnProfile = "";
            try
            {
                XmlDocument objXmlDocument = new XmlDocument();
                // With no resolver, external DTDs or entities referenced by the file are not
                // fetched while loading.
                objXmlDocument.XmlResolver = null;
                string strSelectedProfile = "";
                strSelectedProfile = m_ComboProfile.Text;
                Hashtable aList = new Hashtable();
                if (m_strProfileType == "Alerts")
                {
                    strSelectedProfile = m_TxtBoxProfileName.Text;
                }
                // With no logged-in user id nothing is read, and the method returns SUCCESS.
                if (m_strUserId != "")
                {
                    // This relies on the folder path already ending in a backslash, which both
                    // callers ensure first; "Tech" then maps to "...\Portfolio\Tech.pf". A missing
                    // file other than "NEW" is also removed from the combo so it can't be picked
                    // again.
                    strFilePath = m_strPortFolioFolderPath + f_strSelectedProfile + ".pf";
                    if (!File.Exists(strFilePath))
                    {
                        if (f_strSelectedProfile != "NEW")
                        {
                            m_ComboProfile.Items.Remove(f_strSelectedProfile);
                            m_ComboProfile.Text = "NEW";
                        }
                        return CUIReturnValues.FAILURE;
                    }

                    // Unreadable or malformed content throws here and lands in the catch, which
                    // deletes the file.
                    objXmlDocument.LoadXml(File.ReadAllText(strFilePath));
                    ArrayList arlData = new ArrayList();


                    // The "NEW" test uses the combo text, or the profile-name textbox for Alerts,
                    // not the parameter. After a save, the two hold the same name.
                    if (strSelectedProfile != "NEW")
                    {
                        m_ListViewCreatePortfolio.Items.Clear();
                        if (objXmlDocument.HasChildNodes)
                        {
                            // The element tag must equal the profile name, so Tech.pf needs a
                            // <Tech> element. Zero matches, or more than one, leave the list empty
                            // while the method still returns SUCCESS.
                            XmlNodeList nLWorkSpace = objXmlDocument.GetElementsByTagName(f_strSelectedProfile);
                            if (nLWorkSpace.Count == 1)
                            {
                                XmlNode n1 = nLWorkSpace[0];
                                for (int k = 0; k < n1.ChildNodes.Count; k++)
                                {
                                    if (n1.ChildNodes[k].Name == "DATA")
                                    {
                                        // Repeated DATA texts are kept once; ArrayList.Contains
                                        // compares strings exactly. This check also keeps
                                        // Hashtable.Add below from ever seeing the same key twice,
                                        // which would throw.
                                        if (!arlData.Contains(n1.ChildNodes[k].InnerText))
                                        {
                                            arlData.Add(n1.ChildNodes[k].InnerText);
                                            if (m_strProfileType == "Alerts")
                                            {
                                                // For Alerts, the first attribute of each DATA
                                                // element is compared with STR_YES. A DATA element
                                                // with no attributes makes this throw, which sends
                                                // the method to the catch and deletes the file.
                                                if (n1.ChildNodes[k].Attributes[0].Value == CUIConstants.STR_YES)
                                                {
                                                    aList.Add(n1.ChildNodes[k].InnerText, true);
                                                }
                                                else
                                                {
                                                    aList.Add(n1.ChildNodes[k].InnerText, false);
                                                }
                                            }
                                        }
                                    }
                                    else if (n1.ChildNodes[k].Name == "ColumnProfile")
                                    {
                                        // A ColumnProfile element without a ProfileName attribute
                                        // makes the indexer return null, so .Value throws and the
                                        // file is deleted. If several ColumnProfile elements
                                        // exist, the last one wins.
                                        m_strDefaultColumnProfile = n1.ChildNodes[k].Attributes["ProfileName"].Value;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Reaching this branch means the current selection is "NEW". The list is
                        // emptied and FAILURE returned, so callers skip their post-load steps,
                        // such as clearing m_nPortfolioCheck.
                        m_ListViewCreatePortfolio.Items.Clear();
                        return CUIReturnValues.FAILURE;
                    }
                    // ViewType switches to the create view whenever a subscriber exists. The event
                    // itself is raised only when at least one DATA text was collected.
                    if (m_objEventGetProfileData != null)
                    {
                        ViewType = CUIConstants.VIEW_TYPE_CREATE;
                        if (arlData.Count > 0)
                        {
                            m_objEventGetProfileData(arlData);
                        }
                    }
                }
            }
            catch (Exception eException)
            {
                // Any exception in the try, whether from file access, XML parsing or missing
                // attributes, ends here. The combo entry removed is the one matching the combo's
                // current text, not necessarily the parameter.
                CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, FUNCTION_NAME,
                    eException.Message, (Int16)CSocketErrors.UI_ERROR);
                File.Delete(strFilePath);
                CTopMostMessageBox.Show("The Profile is corrupted and it is been Deleted !", CUIConstants.STR_PORTFOLIO,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                m_ComboProfile.Items.Remove(m_ComboProfile.Text);
                m_ComboProfile.Text = "NEW";
                return CUIReturnValues.FAILURE;
            }
            return CUIReturnValues.SUCCESS;
        }

        /// <summary>
        /// Only acts for a logged-in user. Choosing "NEW" clears the form through ClearControl.
        /// Choosing any other name first makes sure the folder exists and ends in a backslash, so
        /// LoadProfileData builds a valid path. Only a successful load clears the changed flag.
        /// </summary>
        private void m_ComboProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            const string FUNCTION_NAME = "m_ComboProfile_SelectedIndexChanged()";
            if (m_strUserId != "")
            {
                string strSelectedProfile = "";
                strSelectedProfile = m_ComboProfile.Text;
                if (m_ComboProfile.Text == CUIConstants.STR_NEW)
                {
                    if (CUIReturnValues.FAILURE == ClearControl())
                    {
                        CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, FUNCTION_NAME,
                            "ClearControl() Failed.", (Int16)CSocketErrors.UI_ERROR);
                        return;
                    }
                    return;
                }
                if (m_ComboProfile.Text != CUIConstants.STR_NEW)
                {
                    if ((m_strPortFolioFolderPath != null)
                        && (!Directory.Exists(m_strPortFolioFolderPath)))
                    {
                        Directory.CreateDirectory(m_strPortFolioFolderPath);
                    }
                    if (!m_strPortFolioFolderPath.EndsWith("\\"))
                    {
                        m_strPortFolioFolderPath = m_strPortFolioFolderPath + "\\";
                    }
                    if (CUIReturnValues.FAILURE == LoadProfileData(strSelectedProfile))
                        return;
                    // The list now mirrors the saved file, so no unsaved change remains; a failed
                    // load leaves the flag as it was.
                    m_nPortfolioCheck = 0;
                }
            }
        }
        /// <summary>
        /// TextUpdate is raised by user edits to the combo text, not by code setting Text. Typing a
        /// name therefore marks the profile as changed, which lets m_BtnSave_Click get past its
        /// m_nPortfolioCheck == 0 guard.
        /// </summary>
        private void m_ComboProfile_TextUpdate(object sender, EventArgs e)
        {
            m_nPortfolioCheck = 1;
        }
        /// <summary>
        /// For text of two or more characters, a leading character outside both letter ranges is
        /// dropped. Setting Text raises this handler again, so the stripping repeats until a letter
        /// leads or one character is left. With x and y outside the ranges and L inside, "xyL"
        /// loses x, then y, and stops at "L", while "xy" stops at "y".
        /// </summary>
        private void m_ComboProfile_TextChanged(object sender, EventArgs e)
        {
            if (m_ComboProfile.Text != "" && m_ComboProfile.Text.Length > 1)
            {
                string pass = m_ComboProfile.Text;
                char ch = Convert.ToChar(pass.Substring(0, 1));
                int asciiValue = (int)ch;
                if ((asciiValue >= CUIConstants.VAL_ASCII_a) && (asciiValue <= CUIConstants.VAL_ASCII_z)
                    || ((asciiValue >= CUIConstants.VAL_ASCII_A) && (asciiValue <= CUIConstants.VAL_ASCII_Z)))
                {
                    return;
                }
                 
                pass = pass.Remove(0, 1);
                m_ComboProfile.Text = pass;
            }  
            

        }

        /// <summary>
        /// Space and point keys are always rejected. When typing would replace the text from its
        /// start, either through a selection starting at 0 or because the box is empty, a
        /// non-control key must also fall in the letter ranges. Control characters such as
        /// backspace pass through. A caret at 0 with no selection in a non-empty box isn't checked
        /// here; TextChanged strips such a leading character instead.
        /// </summary>
        private void m_ComboProfile_KeyPress(object sender, KeyPressEventArgs e)
        {
            int asciiValue = Convert.ToInt32(e.KeyChar);
            if ((asciiValue == CUIConstants.VAL_ASCII_Space) || (asciiValue == CUIConstants.VAL_ASCII_Point))
            {
                e.Handled = true;
                return;
            }
            if (((m_ComboProfile.SelectionLength > 0 && m_ComboProfile.SelectionStart == 0)
                || m_ComboProfile.Text.Length == 0) && !char.IsControl(e.KeyChar))
            {
                if ((asciiValue >= CUIConstants.VAL_ASCII_a) && (asciiValue <= CUIConstants.VAL_ASCII_z)
                    || ((asciiValue >= CUIConstants.VAL_ASCII_A) && (asciiValue <= CUIConstants.VAL_ASCII_Z)))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Validates the search criteria, fills a CTickerPlantPortFolioInfo through
        /// FillPortfolioInfo and raises m_eventProfileSearch with it. With the symbol combo hidden,
        /// the checks depend on which filter is active. With it visible, only the exchanges listed
        /// below are searched, and any other exchange makes the click do nothing. Each rejection
        /// clears the results list before returning.
        /// </summary>
        private void m_BtnPortFolioSearch_Click(object sender, EventArgs e)
        {
            const string FUNCTION_NAME = "m_BtnPortFolioSearch_Click()";
            CTickerPlantPortFolioInfo objTPPRequ = new CTickerPlantPortFolioInfo();
            if (!m_ComboSymbol.Visible)
            {
                m_ComboSymbol.Items.Clear();
                if (m_ComboIndex.Text != CUIConstants.VIEW_ALL
                    && m_ComboIndex.Enabled == true)
                {
                    // A symbol is optional when an index is chosen, but a given one must have at
                    // least two characters once trimmed. For example, " A" (length 1) and "  "
                    // (length 0) are rejected, and "" passes.
                    if (m_TxtBoxSymbol.Text != "" && m_TxtBoxSymbol.Text.Trim().Length < 2)
                    {
                        m_ListViewPortfolio.Items.Clear();
                        CTopMostMessageBox.Show(
                            "Symbol Length Can Not be Less Than 2 Characters",
                            CUIConstants.STR_PORTFOLIO, MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                        m_TxtBoxSymbol.Focus();
                        return;
                    }

                }
                else if (m_ComboSector.Text != CUIConstants.VIEW_ALL && m_ComboSector.Enabled == true)
                {
                    if (m_TxtBoxSymbol.Text != "" && m_TxtBoxSymbol.Text.Trim().Length < 2)
                    {
                        m_ListViewPortfolio.Items.Clear();
                        CTopMostMessageBox.Show(
                            "Symbol Length Can Not be Less Than 2 Characters",
                            CUIConstants.STR_PORTFOLIO, MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                        m_TxtBoxSymbol.Focus();
                        return;
                    }
                }
                else if (m_ComboExchange.Text == CUIConstants.ExchangeNames.BSECM
                    && (m_TxtBoxGroupSeries.Text != "") && (m_TxtBoxGroupSeries.Enabled == true))
                {
                }
                else if ((m_ComboExchange.Text != "INSURANCE")
                    && (m_ComboExchange.Text != CUIConstants.ExchangeNames.MF)
                    && (m_ComboExchange.Text != CUIConstants.ExchangeNames.ECOIND)
                    && (m_ChkBoxContractType.Checked == false))
                {
                    // Outside the insurance, MF and ECOIND exchanges, and with the contract-type
                    // box unchecked, a symbol is required from either the textbox or the combo. An
                    // empty exchange also matches this branch, so with both empty the user sees
                    // "Please Enter Symbol" before "Please Select Exchange".
                    if (m_TxtBoxSymbol.Text == "" && m_ComboSymbol.Text == "")
                    {
                        m_ListViewPortfolio.Items.Clear();
                        CTopMostMessageBox.Show(
                            "Please Enter Symbol",
                            CUIConstants.STR_PORTFOLIO, MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                        m_TxtBoxSymbol.Focus();
                        return;
                    }
                    // It fails only when both sources are short. Textbox "A" with an empty combo
                    // is rejected, while textbox "A" with combo "XY" passes.
                    if (m_TxtBoxSymbol.Text.Trim().Length < 2 && m_ComboSymbol.Text.Length < 2)
                    {
                        m_ListViewPortfolio.Items.Clear();
                        CTopMostMessageBox.Show(
                            "Symbol Length Can Not be Less Than 2 Characters",
                            CUIConstants.STR_PORTFOLIO, MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                        m_TxtBoxSymbol.Focus();
                        return;
                    }
                }
                if (m_ComboExchange.Text == "")
                {
                    m_ListViewPortfolio.Items.Clear();
                    CTopMostMessageBox.Show(
                        "Please Select Exchange",
                        CUIConstants.STR_PORTFOLIO, MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    return;
                }
                // On failure the results are cleared and only a log entry is written. The event is
                // not raised.
                if (CUIReturnValues.FAILURE == FillPortfolioInfo(objTPPRequ))
                {
                    m_ListViewPortfolio.Items.Clear();
                    CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, FUNCTION_NAME,
                        "FillPortfolioInfo() Failed .", (Int16)CSocketErrors.UI_ERROR);
                    return;
                }
                // ViewType changes to the search view only when a subscriber exists.
                if (m_eventProfileSearch != null)
                {
                    ViewType = CUIConstants.VIEW_TYPE_SEARCH;
                    m_eventProfileSearch(objTPPRequ, e);
                }
            }
            else
            {
                // With the symbol combo visible, these exchanges go straight to the request
                // without the symbol checks above.
                if (m_ComboExchange.Text == CUIConstants.MONEYMKT || m_ComboExchange.Text == CUIConstants.STR_CCIL || m_ComboExchange.Text == CUIConstants.STR_TULLETT || m_ComboExchange.Text == CUIConstants.STR_FIMMDA || m_ComboExchange.Text == CUIConstants.STR_FBIL || m_ComboExchange.Text == CUIConstants.GLOBAL_INDICES)
                {
                    if (CUIReturnValues.FAILURE == FillPortfolioInfo(objTPPRequ))
                    {
                        m_ListViewPortfolio.Items.Clear();
                        CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, FUNCTION_NAME,
                            "FillPortfolioInfo() Failed .", (Int16)CSocketErrors.UI_ERROR);
                        return;
                    }
                    if (m_eventProfileSearch != null)
                    {
                        ViewType = CUIConstants.VIEW_TYPE_SEARCH;
                        m_eventProfileSearch(objTPPRequ, e);
                    }
                }
                else if (m_ComboExchange.Text == "INSURANCE" || m_ComboExchange.Text == CUIConstants.ExchangeNames.MF || m_ComboExchange.Text == CUIConstants.ExchangeNames.ECOIND)
                {
                    if (CUIReturnValues.FAILURE == FillPortfolioInfo(objTPPRequ))
                    {
                        m_ListViewPortfolio.Items.Clear();
                        CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, FUNCTION_NAME,
                            "FillPortfolioInfo() Failed .", (Int16)CSocketErrors.UI_ERROR);
                        return;
                    }
                    if (m_eventProfileSearch != null)
                    {
                        ViewType = CUIConstants.VIEW_TYPE_SEARCH;
                        m_eventProfileSearch(objTPPRequ, e);
                    }
                }
            }
        }

        /// <summary>
        /// For a logged-in user with a real profile selected, it asks for confirmation and deletes
        /// the .pf file. It then resets every Preferences.dat attribute that names this profile to
        /// NONE. The combo entry is removed only when the file existed, but the combo goes back to
        /// "NEW" and the created list is emptied either way.
        /// </summary>
        private void m_BtnProfileRemove_Click(object sender, EventArgs e)
        {
            if (m_strUserId != "")
            {
                if (m_ComboProfile.Text == "NEW" || m_ComboProfile.Text == "")
                {
                    CTopMostMessageBox.Show("Please Select Profile To Delete",
                        CUIConstants.STR_PORTFOLIO, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                string strSelectedProfile = m_ComboProfile.Text;
                string strFilePath = m_strPortFolioFolderPath + strSelectedProfile + ".pf";
                DialogResult ds = CTopMostMessageBox.Show(
                    "Are You Sure,You Want To Remove Portfolio  "+CUIConstants.CHAR_HYPHEN+ " " + strSelectedProfile + " ?",
                    CUIConstants.STR_PORTFOLIO, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (ds == DialogResult.Yes)
                {
                    if (File.Exists(strFilePath))
                    {
                        File.Delete(strFilePath);
                        XmlDocument objXmlDoc = new XmlDocument();
                        objXmlDoc.XmlResolver = null;
                        // This path uses the user id from the logon response, passed through
                        // RemoveTrailingNullChar, while the portfolio folder elsewhere is built
                        // from m_strUserId.
                        string strPreferencePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\"
                            + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedLogOnResponse.UserId)
                            + "\\Preferences.dat";
                        // By this point the .pf file is already gone, and an exception from
                        // reading or parsing Preferences.dat is not caught in this method.
                        objXmlDoc.LoadXml(File.ReadAllText(strPreferencePath));
                        if (objXmlDoc.HasChildNodes)
                        {
                            XmlNodeList nList = objXmlDoc.ChildNodes;
                            if (nList.Count > 0)
                            {
                                // Scans the children of the document's first child node for the
                                // first element named Portfolio. Both the break for a childless
                                // Portfolio and the break after the inner loop end the scan, so
                                // later Portfolio elements are never visited.
                                foreach (XmlNode n in nList.Item(0))
                                {
                                    if (n.Name == "Portfolio")
                                    {
                                        if (!n.HasChildNodes)
                                            break;
                                        for (int k = 0; k < n.ChildNodes.Count; k++)
                                        {
                                            // Each child must carry both the market-watch and
                                            // ticker attributes, or the lookup throws. Every
                                            // matching attribute in every child is reset.
                                            if (n.ChildNodes.Item(k).Attributes[CUIConstants.MARKET_WATCH].Value == strSelectedProfile)
                                            {
                                                n.ChildNodes.Item(k).Attributes[CUIConstants.MARKET_WATCH].Value = CCommonConstants.NONE; // Set the Value to NONE.
                                                // The file is saved after each reset, so two
                                                // children that each name the profile in both
                                                // attributes cause four saves.
                                                objXmlDoc.Save(strPreferencePath);
                                            }
                                            if (n.ChildNodes.Item(k).Attributes[CUIConstants.TICKER].Value == strSelectedProfile)
                                            {
                                                n.ChildNodes.Item(k).Attributes[CUIConstants.TICKER].Value = CCommonConstants.NONE; // Set the Value to NONE.
                                                objXmlDoc.Save(strPreferencePath);
                                            }
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                        // This removes the selected item rather than the text, which is why the
                        // text and the selection must refer to the same profile here.
                        m_ComboProfile.Items.Remove((string)m_ComboProfile.SelectedItem);
                    }
                    // Going back to index 0 ("NEW") fires SelectedIndexChanged, which clears the
                    // controls.
                    m_ComboProfile.SelectedIndex = 0;
                    m_ListViewCreatePortfolio.Items.Clear();
                }
            }
            else
            {
                CTopMostMessageBox.Show(CUIConstants.STR_PLEASE_LOGIN,
                    CUIConstants.STR_PORTFOLIO, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Acts only when the search results have rows and at least one is selected; otherwise it
        /// returns without changing any button. After AddSelectedRow succeeds, Add is disabled, and
        /// Remove All is enabled once the created list has rows.
        /// </summary>
        private void m_BtnAdd_Click(object sender, EventArgs e)
        {
            const string FUNCTION_NAME = "m_BtnAdd_Click()";
            if (m_ListViewPortfolio.Items.Count > 0)
            {
                if (m_ListViewPortfolio.SelectedItems.Count > 0)
                {
                    short nSelectedRowIndex = 0;
                    if (CUIReturnValues.FAILURE == AddSelectedRow(nSelectedRowIndex))
                    {
                        CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, FUNCTION_NAME,
                            "AddSelectedRow() Failed.",
                            (Int16)CSocketErrors.UI_ERROR);
                        return;
                    }
                    m_BtnAdd.Enabled = false;
                }
                else
                    return;
            }
            else
                return;
            if (m_ListViewCreatePortfolio.Items.Count > 0)
            {
                m_BtnRemoveAll.Enabled = true;
            }
        }
        /// <summary>
        /// Removes every selected row of the created list by its Name key and then reselects a
        /// neighbour. The index of the first selected row is found first, and all selected names
        /// are copied before any removal, because removing items changes SelectedItems. The removal
        /// marks the profile as changed.
        /// </summary>
        private void m_BtnRemove_Click(object sender, EventArgs e)
        {
            if (m_ListViewCreatePortfolio.Items.Count > 0)
            {
                if (m_ListViewCreatePortfolio.SelectedItems.Count > 0)
                {
                    int cnt = -1;
                    int nCount = m_ListViewCreatePortfolio.SelectedItems.Count;
                    ArrayList list = new ArrayList();
                    for (int i = 0; i < m_ListViewCreatePortfolio.Items.Count; i++)
                    {
                        if (m_ListViewCreatePortfolio.SelectedItems[0].Name == m_ListViewCreatePortfolio.Items[i].Name)
                        {
                            cnt = i; break;
                        }
                    }

                    for (int j = 0; j < nCount; j++)
                    {
                        list.Add(m_ListViewCreatePortfolio.SelectedItems[j].Name);
                    }
                    // RemoveByKey removes an item whose key matches the name, so rows sharing a
                    // Name need not lose the exact row that was selected.
                    for (int j = list.Count, i = 0; i < j; i++)
                    {
                        m_ListViewCreatePortfolio.Items.RemoveByKey((list[i]).ToString());
                    }
                    if (m_ListViewCreatePortfolio.Items.Count > 0)
                    {
                        // The selection stays at the first removed position, or moves to the last
                        // row if that position is now past the end. With rows A,B,C,D and B,C
                        // selected, cnt=1 and D is selected. With only D selected, cnt=3, the
                        // count drops to 3, cnt becomes 2, and C is selected.
                        if (m_ListViewCreatePortfolio.Items.Count == cnt) cnt--;
                        if (m_ListViewCreatePortfolio.Items[cnt].Name != null)
                        {
                            m_ListViewCreatePortfolio.Items[cnt].Selected = true;
                        }
                        else
                        {
                            m_ListViewCreatePortfolio.Items[cnt].Selected = true;
                        }
                    }
                    m_nPortfolioCheck = 1;
                }
                else
                {
                    CTopMostMessageBox.Show(CUIConstants.STR_NO_DATA_TO_REMOVE,
                        CUIConstants.STR_PORTFOLIO, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // Remove is turned off and then back on only when rows remain, and Save follows
                // the same rule. For Alerts, Save stays enabled even with an empty list, and the
                // embedded controls are removed once the list is empty.
                m_BtnRemove.Enabled = false;
                if (m_ListViewCreatePortfolio.Items.Count == 0)
                {
                    m_BtnSave.Enabled = false;
                }
                else
                {
                    m_BtnRemove.Enabled = true;
                    m_BtnSave.Enabled = true;
                }

                if (m_strProfileType == "Alerts")
                {
                    m_BtnSave.Enabled = true;
                    m_nPortfolioCheck = 1;
                    if (m_ListViewCreatePortfolio.Items.Count == 0)
                    {
                        m_ListViewCreatePortfolio.RemoveAllEmbeddedControl();
                    }
                }
            }
        }
        /// <summary>
        /// Saves the created list under the combo name, or under the profile-name textbox for
        /// Alerts, which also forces the changed flag. It does nothing when nothing changed, the
        /// name is "NEW" or empty, the list is empty (except for Alerts), or ValidateProfileEntry
        /// fails. Otherwise it asks to overwrite or save depending on whether the name is already
        /// listed, writes the file, refreshes the combo and reloads the profile from disk.
        /// </summary>
        private void m_BtnSave_Click(object sender, EventArgs e)
        {
            const string FUNCTION_NAME = "m_BtnSave_Click()";
            short nCreateNewProfile = 0;
            int iListCount = m_ListViewCreatePortfolio.Items.Count;
            ArrayList arrItemList = new ArrayList();
            string strProfileName = m_ComboProfile.Text;
            string strCompare = CUIConstants.STR_NEW;

            if (m_strProfileType == "Alerts")
            {
                m_nPortfolioCheck = 1;
                strProfileName = m_TxtBoxProfileName.Text;
            }


            // An unchanged profile is never rewritten. Only a missing name gets a message;
            // otherwise the method returns silently.
            if (m_nPortfolioCheck == 0)
            {
                if (strProfileName == "NEW" || strProfileName == "")
                {
                    CTopMostMessageBox.Show(CUIConstants.STR_PLEASE_ENTER_PROFILE_NAME,CUIConstants.STR_PORTFOLIO);
                    m_ComboProfile.Focus();
                    return;
                }
                if (strProfileName != "NEW" || strProfileName == "")
                {
                    m_nPortfolioCheck = 0;
                }
                return;
            }

            // An existing name, including anything already in the combo, switches the confirmation
            // to the overwrite wording. Nothing else depends on this value later.
            for (int i = 0; i < m_ComboProfile.Items.Count; i++)
            {
                if (strProfileName == m_ComboProfile.Items[i].ToString())
                {
                    nCreateNewProfile = 1;
                    break;
                }
            }
            if (strCompare == strProfileName || strProfileName == "")
            {
                CTopMostMessageBox.Show(
                    "Please Enter Profile Name",
                    CUIConstants.STR_PORTFOLIO, MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                m_ComboProfile.Focus();
                return;
            }
            if (m_strProfileType != "Alerts")
            {
                if (iListCount == 0)
                {
                    return;
                }
            }
            if (CUIReturnValues.FAILURE == ValidateProfileEntry(strProfileName))
            {
                CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, FUNCTION_NAME,
                    "ValidateProfileEntry() Failed.", (Int16)CSocketErrors.UI_ERROR);
                return;
            }
            DialogResult ds;
            if (nCreateNewProfile == 1)
            {
                nCreateNewProfile = 0;
                ds = CTopMostMessageBox.Show(
                    "Do You Want To Over Write Portfolio ?",
                    CUIConstants.STR_PORTFOLIO, MessageBoxButtons.YesNo);
                
            }
            else
            {
                nCreateNewProfile = 1;
                ds = CTopMostMessageBox.Show(
                   "Do You Want To Save Portfolio ?",
                    CUIConstants.STR_PORTFOLIO, MessageBoxButtons.YesNo);
                
            }
            if (ds == DialogResult.Yes)
            {
                // The flag is cleared as soon as the user agrees, before writing, so a failed
                // write still leaves the profile marked unchanged.
                m_nPortfolioCheck = 0;
                for (int i = 0; i < iListCount; i++)
                {
                    ListViewItem item = m_ListViewCreatePortfolio.Items[i];
                    string Key = "";
                    // Each row's Tag must be null or numeric text, because Convert.ToInt32 throws
                    // otherwise. A positive Tag prefixes the key: Tag "3" on row "N" gives "3" +
                    // STR_DELIMITER + "N", while Tag "0" or null gives just "N".
                    if (item.Tag != null && Convert.ToInt32(item.Tag.ToString()) > 0 )
                    {
                        Key = item.Tag.ToString()  + CUIConstants.STR_DELIMITER + item.Name;
                    }
                    else
                    {
                        Key = item.Name;
                    }                    
                    arrItemList.Add(Key);
                }
                if (m_nPortfolioCheck == 1)
                {
                    m_nPortfolioCheck = 0;
                }
                // ValidateProfileEntry has just ensured the trailing backslash this concatenation
                // needs.
                string strPortFolioPath = m_strPortFolioFolderPath + strProfileName + ".pf";
                if (m_strProfileType == "Alerts")
                {
                    if (CUIReturnValues.FAILURE
                    == SaveProfileData(strPortFolioPath))
                    {
                        CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, FUNCTION_NAME,
                        "SaveProfileData() Failed.", (Int16)CSocketErrors.UI_ERROR);
                    }
                }
                else
                {
                    if (CUIReturnValues.FAILURE
                        == CUIFunctions.SaveProfileData(
                             strProfileName, strPortFolioPath
                             , m_strDefaultColumnProfile, arrItemList))
                    {
                        CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, FUNCTION_NAME,
                        "SaveProfileData() Failed.", (Int16)CSocketErrors.UI_ERROR);
                    }
                    // The refill makes a newly saved name appear in the combo. Selecting it
                    // afterwards can raise SelectedIndexChanged, which loads the profile too; the
                    // explicit load below runs regardless.
                    if (CUIReturnValues.FAILURE == FillProfileCombo())
                    {
                        CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, FUNCTION_NAME,
                                   "FillProfileCombo() Failed.", (Int16)CSocketErrors.UI_ERROR);
                        return;
                    }
                    m_ComboProfile.SelectedItem = strProfileName;
                }
                // Reloading rebuilds the created list from the saved file and rereads
                // m_strDefaultColumnProfile. For Alerts, the load's "NEW" test uses the
                // profile-name textbox.
                if (CUIReturnValues.FAILURE == LoadProfileData(strProfileName))
                    return;
                m_ComboProfile.Focus();
            }
        }

        /// <summary>
        /// Closes the form, first offering to save when the created list has rows and the changed
        /// flag is set. The flag is cleared before asking, so any return that leaves the form open
        /// after a failed check means the next Close click closes without asking. The one exception
        /// is a missing name, which restores the flag. With an empty list, only Alerts asks, and it
        /// reuses m_BtnSave_Click for the write.
        /// </summary>
        private void m_BtnClose_Click(object sender, EventArgs e)
        {
            const string FUNCTION_NAME = "m_BtnClose_Click()";
            short nCreateNewProfile = 0;
            int iListCount = m_ListViewCreatePortfolio.Items.Count;
            ArrayList arrItemList = new ArrayList();

            string strCompare = CUIConstants.STR_NEW;

            if (m_ListViewCreatePortfolio.Items.Count > 0)
            {
                if (m_nPortfolioCheck == 1)
                {
                    m_nPortfolioCheck = 0;
                    DialogResult iResult = CTopMostMessageBox.Show("Portfolio is Changed. Do You Want to Save Changes?", 
                        "Portfolio", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (iResult == DialogResult.Yes)
                    {
                        string strProfileName = m_ComboProfile.Text;

                        if (m_strProfileType == "Alerts")
                        {
                            strProfileName = m_TxtBoxProfileName.Text;
                        }

                        if (strProfileName == "NEW" || strProfileName == "")
                        {
                            CTopMostMessageBox.Show(CUIConstants.STR_PLEASE_ENTER_PROFILE_NAME, 
                                CUIConstants.STR_PORTFOLIO);
                            m_ComboProfile.Focus();
                            m_nPortfolioCheck = 1;
                            return;
                        }
                        // An extra backslash is inserted here, unlike in m_BtnSave_Click, in front
                        // of the name.
                        string strPortFolioPath = m_strPortFolioFolderPath + "\\" + strProfileName + ".pf";
                        if (m_strProfileType == "Alerts")
                        {
                            if (CUIReturnValues.FAILURE
                            == SaveProfileData(strPortFolioPath))
                            {
                                CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, FUNCTION_NAME,
                                    "SaveProfileData() Failed.", (Int16)CSocketErrors.UI_ERROR);
                            }
                            Close();
                            return;
                        }
                        for (int i = 0; i < m_ComboProfile.Items.Count; i++)
                        {
                            if (m_ComboProfile.Text == m_ComboProfile.Items[i].ToString())
                            {
                                nCreateNewProfile = 1;
                                break;
                            }
                        }
                        // This tests the combo text rather than strProfileName, so for a
                        // non-Alerts profile both refer to the same name.
                        if (strCompare == m_ComboProfile.Text || strProfileName == "")
                        {
                            m_ComboProfile.Focus();
                            return;
                        }
                        if (iListCount == 0)
                        {
                            return;
                        }
                        if (CUIReturnValues.FAILURE == ValidateProfileEntry(strProfileName))
                        {
                            CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, FUNCTION_NAME,
                            "ValidateProfileEntry() Failed.", (Int16)CSocketErrors.UI_ERROR);
                            return;
                        }
                        if (nCreateNewProfile == 1)
                        {
                            nCreateNewProfile = 0;
                        }
                        else
                        {
                            nCreateNewProfile = 1;
                        }

                        // Builds the keys in the same Tag/Name format as m_BtnSave_Click, with the
                        // same rule that a Tag must be null or numeric.
                        for (int i = 0; i < iListCount; i++)
                        {
                            ListViewItem item = m_ListViewCreatePortfolio.Items[i];
                            string val = "";
                            if (item.Tag != null && Convert.ToInt32(item.Tag.ToString()) > 0)
                            {
                                val = Convert.ToString(item.Tag) + CUIConstants.STR_DELIMITER + item.Name;
                            }
                            else
                            {
                                val = item.Name;
                            }                           
                            arrItemList.Add(val);
                        }
                        if (CUIReturnValues.FAILURE
                            == CUIFunctions.SaveProfileData(
                                strProfileName, strPortFolioPath
                                , m_strDefaultColumnProfile, arrItemList))
                        {
                            
                            CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, FUNCTION_NAME,
                            "SaveProfileData() Failed.", (Int16)CSocketErrors.UI_ERROR);
                        }
                    }
                    Close();
                    return;
                }
               m_nPortfolioCheck = 0;
                Close();
                return;
            }
            if (m_strProfileType == "Alerts")
            {
                if (m_nPortfolioCheck == 1)
                {
                    DialogResult iResult = CTopMostMessageBox.Show("Portfolio is Changed. Do You Want to Save Changes?",
                        "Portfolio", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (iResult == DialogResult.Yes)
                    {
                        // Passing nulls works because m_BtnSave_Click ignores its arguments. It
                        // still shows its own save or overwrite prompt, so the user answers twice.
                        m_BtnSave_Click(null, null);
                    }
                    m_nPortfolioCheck = 0;
                }                
            }
            m_nPortfolioCheck = 0;
           Close();
        }

        /// <summary>
        /// Requires a real profile name and a non-empty created list. It then runs the save logic,
        /// which may prompt or write nothing, and raises one of two events with the name captured
        /// before saving. If m_nCheck is 1, m_eventPortfolioProcess is raised and the form closes.
        /// Otherwise m_eventApplyProcess is raised only if subscribed, and without a subscriber the
        /// form stays open. The event fires even if the user declined the save.
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            string strProfileName = m_ComboProfile.Text;
            if (m_ComboProfile.Text == CUIConstants.STR_NEW ||
                m_ComboProfile.Text == CUIConstants.STR_BLANK)
            {
                CTopMostMessageBox.Show(CUIConstants.STR_PLEASE_ENTER_PROFILE_NAME, CUIConstants.STR_PORTFOLIO);
                m_ComboProfile.Focus();
                return;
            }
            if (m_ListViewCreatePortfolio.Items.Count == 0)
            {
                return;
            }
            m_BtnSave_Click(null, null);
            if (m_nCheck == 1)
            {
                m_eventPortfolioProcess(this, strProfileName, e, m_strProfileType);
                Close();
            }
            else
            {
                if (m_eventApplyProcess != null)
                {
                    m_eventApplyProcess(strProfileName, e, m_strProfileType);
                    Close();
                }
            }
        }
            
    }
}
