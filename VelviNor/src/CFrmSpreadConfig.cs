/*
 * Lets a user build, save, load and delete "spread symbols": up to five scrip entries plus up to
 * five column formulas, stored as one XML ".sp" file per symbol in a per-user Spread folder.
 * Scrips come in from outside through ProcessSpreadSymbolFromQuickWatch and are kept in a
 * Hashtable keyed by an upper-case chart title. That title is what the formulas refer to. Column
 * formulas are built in a modal CFrmConfiguration dialog and written back through its event.
 * Saving serialises the Hashtable and the formula boxes to XML, and selecting a symbol in the list
 * parses that file back into the same Hashtable and boxes. Owners learn of changes through four
 * events, and can veto a delete or rewrite the loaded keys.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using TickerPlant_Common;
using FennoRel;

using Tickerplant_SpreadSymbol;

namespace VelviNor
{
    /// <summary>
    /// Form for configuring spread symbols.
    /// </summary>
    public class CFrmSpreadConfig : Form
    {
        /// <summary>
        /// Shared by every instance and read when a scrip is added; 1 (the default) is labelled
        /// "LTP" in ProcessSpreadSymbolFromQuickWatch, and each KEY entry in a saved file records
        /// the value that was current when that scrip was added.
        /// </summary>
        public static int m_nTypeOfData = 1;
        #region "Public Members"

        // This is for terminalwide usage
        public const string TERMINAL_FILE_NAME_SPREAD_CONFIG = "SpreadConfig.cs";
        #endregion "Public Members"

        #region "Private Members"

        /// <summary>
        /// Created here rather than by the designer, so it is not in m_components and Dispose
        /// releases it separately.
        /// </summary>
        ToolTip m_objToolTip = new ToolTip();

        /// <summary>
        /// Scrips of the symbol being edited, keyed by chart title with CSpreadSymbolScripDetails
        /// values; the scrip list box shows the same titles, and the New Symbol, Delete and
        /// Save-failure paths clear both together.
        /// </summary>
        private Hashtable m_objScripDetailsHashTable = new Hashtable();
        /// <summary>
        /// Reused on every load and handed by ref to m_eventChangeKeys, so a subscriber can replace
        /// its formulas or its key table before they are shown.
        /// </summary>
        SpreadSymbolDetails m_objSpreadSymbolDetails = new SpreadSymbolDetails();
        /// <summary>
        /// Holds whichever column formula was last passed to the configuration dialog, not only
        /// column 1.
        /// </summary>
        public string m_strFormula1 = "";
        /// <summary>
        /// Set once in the constructor; every .sp path is this folder plus "\\" plus the symbol
        /// name plus ".sp".
        /// </summary>
        private string m_strSpreadDirectoryName = "";
        private string m_strUserID = "";
        /// <summary>
        /// Symbol to preselect on load; ignored when empty or not present among the files found.
        /// </summary>
        private string m_strSpreadSymbolName = "";

        #region "Delegates"

        /// <summary>
        /// Raised after an existing symbol file has been overwritten, with the symbol name.
        /// </summary>
        public delegate void m_objUpdateSpreadSymbol(string f_strSpreadSymbol);

        /// <summary>
        /// Veto hook: if a subscriber returns true for a symbol, deleting it is refused.
        /// </summary>
        public delegate bool m_objSpreadSymbolApplied(string f_strSpreadSymbol);

        /// <summary>
        /// Raised while loading a symbol that has at least one scrip with a contract type above
        /// zero, so the owner can adjust the details in place.
        /// </summary>
        public delegate void m_objChangeKeys(ref SpreadSymbolDetails f_objSpreadSymbolDetails);

        /// <summary>
        /// Raised with the symbol name after each successful save and before a deleted symbol is
        /// removed from the list.
        /// </summary>
        public delegate void m_objFillSpreadSymbol(string f_strSpreadSymbol);
        #endregion "Delegates"

        #endregion "Private Members"

        #region "Constructor"

        /// <summary>
        /// Only stores the user and the symbol name and builds the folder path; nothing is read
        /// from disk until the Load event.
        /// </summary>
        public CFrmSpreadConfig(string f_strUserID, string f_strSpreadSymbolName)
        {
            InitializeComponent();
            m_strUserID = f_strUserID;
            m_strSpreadSymbolName = f_strSpreadSymbolName;
            // For user "U1", for example, the folder is TERMINAL_APP_STARTUP_PATH + "\U1\Spread".
            m_strSpreadDirectoryName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserID + "\\Spread";
            Icon = CCommonFunctions.GetIcon();
        }

        /// <summary>
        /// Returns the same literal that is passed to CFrmDataChoser when a scrip is added.
        /// </summary>
        public static string GetSpreadConfigString()
        {
            return "CFrmSpreadConfig";
        }

        #endregion "Constructor"

        #region "Events"

        /// <summary>
        /// Only raised on an overwrite, never for a newly created symbol.
        /// </summary>
        public event m_objUpdateSpreadSymbol m_eventUpdateSpreadSymbol;

        /// <summary>
        /// With no subscriber, a symbol can always be deleted once the user confirms.
        /// </summary>
        public event m_objSpreadSymbolApplied m_eventSpreadSymbolApplied;

        public event m_objChangeKeys m_eventChangeKeys;

        public event m_objFillSpreadSymbol m_eventFillSpreadSymbol;
        #endregion "Events"

        #region "Event Handlers"
        /// <summary>
        /// Loads the Symbols available in Spread folder
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CFrmSpreadConfig_Load(object sender, EventArgs e)
        {
            // The list must be filled first, since preselection below only works for names that
            // are already items.
            FillSymbolInListBox();
            // Setting SelectedItem raises SelectedIndexChanged, which loads that symbol's file
            // into the scrip list and formula boxes.
            if (m_strSpreadSymbolName != "" && m_ListBoxSymbols.Items.Contains(m_strSpreadSymbolName))
            {
                m_ListBoxSymbols.SelectedItem = m_strSpreadSymbolName;
            }

            //Enable or disable the buttons as per the current state
            EnableDisableButtons();
            // Tool tips are attached after the buttons' enabled state is set; they do not depend
            // on it.
            m_objToolTip.SetToolTip(m_TxtBoxSymbolName, "New Symbol");
            m_objToolTip.SetToolTip(m_BtnSave, "Save");
            m_objToolTip.SetToolTip(m_BtnDeleteSymbol, "Delete Symbol");
            m_objToolTip.SetToolTip(m_BtnClose, "Close");
            m_objToolTip.SetToolTip(m_BtnClear, "Clear");
            m_objToolTip.SetToolTip(m_BtnCol1, "Column1");
            m_objToolTip.SetToolTip(m_BtnCol2, "Column2");
            m_objToolTip.SetToolTip(m_BtnCol3, "Column3");
            m_objToolTip.SetToolTip(m_BtnCol4, "Column4");
            m_objToolTip.SetToolTip(m_BtnCol5, "Column5");
        }

        /// <summary>
        /// Function to delete Scrips
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_ListBoxScrips_KeyDown(object sender, KeyEventArgs e)
        {
            // Deleting a scrip needs a selection and the Delete key; other keys are ignored.
            if (m_ListBoxScrips.SelectedIndex >= 0)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    // A plain substring test against all five formulas: a scrip titled "ABC LTP"
                    // is also treated as used when a formula contains "XABC LTP".
                    if (m_RichTxtBoxFormula1.Text.Contains((String)m_ListBoxScrips.SelectedItem) ||
                        m_RichTxtBoxFormula2.Text.Contains((String)m_ListBoxScrips.SelectedItem) ||
                        m_RichTxtBoxFormula3.Text.Contains((String)m_ListBoxScrips.SelectedItem) ||
                        m_RichTxtBoxFormula4.Text.Contains((String)m_ListBoxScrips.SelectedItem) ||
                        m_RichTxtBoxFormula5.Text.Contains((String)m_ListBoxScrips.SelectedItem))
                    {
                        CTopMostMessageBox.Show("The Scrip Can't be Deleted as it is Being Used in Formula.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // The list box and the Hashtable hold the same titles, so both are updated;
                    // the guard keeps Remove from running on a title the table lacks.
                    if (m_objScripDetailsHashTable.ContainsKey(((String)m_ListBoxScrips.SelectedItem)))
                    {
                        m_objScripDetailsHashTable.Remove(((String)m_ListBoxScrips.SelectedItem));
                    }

                    // Removing the item leaves nothing selected; EnableDisableButtons then
                    // disables the column buttons once the list is empty.
                    m_ListBoxScrips.Items.RemoveAt(m_ListBoxScrips.SelectedIndex);
                    EnableDisableButtons();
                }
            }
        }

        /// <summary>
        /// Opens the FrmConfiguration form and sends the col button clicked names as string
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CreateSpreadFormula(object sender, EventArgs e)
        {
            try
            {
                // The clicked button's Text ("Col1" to "Col5") picks which formula box seeds the
                // dialog; any other text leaves m_strFormula1 unchanged from the previous call.
                switch (((Button)sender).Text)
                {
                    case "Col1":
                        m_strFormula1 = m_RichTxtBoxFormula1.Text;
                        break;
                    case "Col2":
                        m_strFormula1 = m_RichTxtBoxFormula2.Text;
                        break;
                    case "Col3":
                        m_strFormula1 = m_RichTxtBoxFormula3.Text;
                        break;
                    case "Col4":
                        m_strFormula1 = m_RichTxtBoxFormula4.Text;
                        break;
                    case "Col5":
                        m_strFormula1 = m_RichTxtBoxFormula5.Text;
                        break;
                }

                // The dialog gets the live scrip table, the current formula and the column name;
                // the column name comes back with the finished formula so the callback knows which
                // box to fill.
                CFrmConfiguration l_objFrmConfig = new CFrmConfiguration(m_objScripDetailsHashTable, m_strFormula1,
                                                                ((Button)sender).Text);
                l_objFrmConfig.StartPosition = FormStartPosition.CenterParent;
                // The handler is attached before ShowDialog so a formula produced while the dialog
                // is open reaches this form.
                l_objFrmConfig.m_eventProcessSpreadFormula += l_objFrmConfig_m_eventProcessSpreadFormula;
                l_objFrmConfig.TopMost = true;
                l_objFrmConfig.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is released
                // here; the Save button state is then refreshed from the formula boxes.
                l_objFrmConfig.Dispose();
                EnableDisableButtons();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREAD_CONFIG, "CreateSpreadFormula()", ex.Message,
                                              45);
                CTopMostMessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clear all textboxes and List Boxes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_BtnNewSymbol_Click(object sender, EventArgs e)
        {
            // Resets the list box, the scrip table, the name and all five formulas; the Clear
            // button and a successful save both reuse this handler, since the button itself is
            // hidden.
            m_ListBoxScrips.Items.Clear();
            m_objScripDetailsHashTable.Clear();
            m_TxtBoxSymbolName.Text = "";
            m_RichTxtBoxFormula1.Text = "";
            m_RichTxtBoxFormula2.Text = "";
            m_RichTxtBoxFormula3.Text = "";
            m_RichTxtBoxFormula4.Text = "";
            m_RichTxtBoxFormula5.Text = "";
            // Deselecting raises SelectedIndexChanged, which does nothing for index -1, so no file
            // is loaded here.
            m_ListBoxSymbols.SelectedIndex = -1;

            EnableDisableButtons();
            m_TxtBoxSymbolName.Focus();
        }

        /// <summary>
        /// Clears the UI to its default state
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_BtnClear_Click(object sender, EventArgs e)
        {
            // Passes nulls because the handler ignores its arguments.
            m_BtnNewSymbol_Click(null, null);
        }

        /// <summary>
        /// Clears the UI to its default state
        /// </summary>
        void Clear()
        {
            // Unlike the New Symbol handler this leaves m_objScripDetailsHashTable untouched; the
            // delete and failed-save paths clear the table themselves before calling it.
            m_ListBoxScrips.Items.Clear();
            m_TxtBoxSymbolName.Text = "";
            m_RichTxtBoxFormula1.Text = "";
            m_RichTxtBoxFormula2.Text = "";
            m_RichTxtBoxFormula3.Text = "";
            m_RichTxtBoxFormula4.Text = "";
            m_RichTxtBoxFormula5.Text = "";

            EnableDisableButtons();
            m_ListBoxSymbols.SelectedIndex = -1;
            m_TxtBoxSymbolName.Focus();
        }

        /// <summary>
        /// If the message type for overview comes, the data to form the spread is taken from quickwatch scrips. So
        /// this method must be accessible from outside.
        /// Makes sure that the Max of 5 scrips can be opened in a Spread symbol. Shows the Selected Scrips in the List box
        /// </summary>
        public short ProcessSpreadSymbolFromQuickWatch(string f_strKeyInfo, string f_strChartKey,
                                                       string f_strChartTitle, int f_nSegmentId, int f_nContractType)
        {
            // Only segment ids 2, 3, 4, 5, 7, 8, 9, 10, 12, 13, 17, 34, 35, 46, 48, 49, 50 and 54
            // get past this filter; any other id returns 0 without showing anything.
            switch (f_nSegmentId)
            {
                case 5:
                case 8:
                    break;

                default:
                    switch (f_nSegmentId)
                    {
                        case 2:
                        case 9:
                        case 12:
                        case 17:
                            break;

                        default:
                            switch (f_nSegmentId)
                            {
                                case 13:
                                case 46:
                                case 54:
                                    break;

                                default:
                                    if (f_nSegmentId != 34 &&
                                        f_nSegmentId != 10 &&
                                        f_nSegmentId != 49 &&
                                        f_nSegmentId != 48 &&
                                        f_nSegmentId != 7 &&
                                        f_nSegmentId != 4 &&
                                        f_nSegmentId != 3 &&
                                        f_nSegmentId != 35 &&
                                        f_nSegmentId != 50)
                                    {
                                        return 0;
                                    }

                                    break;
                            }

                            break;
                    }

                    break;
            }

            // The key is '|'-separated; only segment 50 inspects it here.
            string[] l_strKeyArr = f_strKeyInfo.Split('|');
            // For segment 50 the second field must equal "1", so a key "X|1|..." passes and
            // "X|2|..." returns 0.
            if (f_nSegmentId == 50 && !(l_strKeyArr[1] == Convert.ToString(1)))
            {
                return 0;
            }

            // At most five scrips per symbol: with five already in the table, only a message is
            // shown.
            if (m_objScripDetailsHashTable.Count < 5)
            {
                // The data-type chooser is modal; the static m_nTypeOfData is read only after it
                // closes, so any value set while it was open is used for this scrip.
                CFrmDataChoser l_objFrmPopUp = new CFrmDataChoser("CFrmSpreadConfig");
                l_objFrmPopUp.StartPosition = FormStartPosition.CenterParent;
                l_objFrmPopUp.TopMost = true;
                // Cancelling the chooser adds nothing.
                DialogResult l_objPopUpResult = l_objFrmPopUp.ShowDialog();
                l_objFrmPopUp.Dispose();
                if (DialogResult.OK != l_objPopUpResult)
                {
                    return 0;
                }

                // Both the key with message type and the plain key are stored from the caller;
                // only the former is written to the file, and the plain key is rebuilt from it on
                // load.
                CSpreadSymbolScripDetails l_objScriptDetailsobj = new CSpreadSymbolScripDetails();

                l_objScriptDetailsobj.m_nContractType = f_nContractType;
                l_objScriptDetailsobj.m_nTypeOfData = m_nTypeOfData;
                l_objScriptDetailsobj.m_strKeyWithMsgType = f_strChartKey;
                l_objScriptDetailsobj.m_strKey = f_strKeyInfo;

                string l_strDataDesc = "";

                // Maps the data type to the suffix added to the title; a value outside 1 to 6
                // leaves it empty, so the title ends in a single trailing space.
                switch (m_nTypeOfData)
                {
                    case 1:
                        l_strDataDesc = "LTP";
                        break;
                    case 4: //AskPrice
                        l_strDataDesc = "ASK";
                        break;
                    case 3: //BidPrice
                        l_strDataDesc = "BID";
                        break;
                    case 2:
                        l_strDataDesc = "LTY";
                        break;
                    case 5: //BidYield
                        l_strDataDesc = "BID YIELD";
                        break;
                    case 6: //AskYield
                        l_strDataDesc = "ASK YIELD";
                        break;
                }

                // Strips these characters from the title, so "ABC-1 (X)" becomes "ABC1 X" before
                // upper-casing.
                f_strChartTitle = f_strChartTitle.Replace("-", "");
                f_strChartTitle = f_strChartTitle.Replace("+", "");
                f_strChartTitle = f_strChartTitle.Replace("*", "");
                f_strChartTitle = f_strChartTitle.Replace("/", "");
                f_strChartTitle = f_strChartTitle.Replace(".", "");
                f_strChartTitle = f_strChartTitle.Replace("%", "");
                f_strChartTitle = f_strChartTitle.Replace("^", "");
                f_strChartTitle = f_strChartTitle.Replace("&", "");
                f_strChartTitle = f_strChartTitle.Replace("|", "");
                f_strChartTitle = f_strChartTitle.Replace("~", "");
                f_strChartTitle = f_strChartTitle.Replace("(", "");
                f_strChartTitle = f_strChartTitle.Replace(")", "");
                // One pass only: two spaces become one, but three spaces become two.
                f_strChartTitle = f_strChartTitle.Replace("  ", " ");

                f_strChartTitle = f_strChartTitle.ToUpper();
                // Segment 50 titles get a fixed prefix, so "abc" with LTP becomes "BURSAMALAYSIA
                // ABC LTP".
                if (f_nSegmentId == 50)
                {
                    f_strChartTitle = "BURSAMALAYSIA " + f_strChartTitle;
                }
                // The title plus the data-type suffix is the Hashtable key and the list text, so
                // the same scrip with LTP and with BID gives two separate entries.
                l_objScriptDetailsobj.m_strChartTitle = f_strChartTitle + " " + l_strDataDesc;
                // A repeat title adds nothing; a positive contract type from the caller replaces
                // the stored one.
                if (m_objScripDetailsHashTable.Contains(l_objScriptDetailsobj.m_strChartTitle))
                {
                    if (f_nContractType > 0)
                    {
                        ((CSpreadSymbolScripDetails)m_objScripDetailsHashTable[l_objScriptDetailsobj.m_strChartTitle]).
                            m_nContractType = f_nContractType;
                    }

                    return 0;
                }

                // Always true at this point, since the duplicate case has already returned.
                if (!m_objScripDetailsHashTable.Contains(l_objScriptDetailsobj.m_strChartTitle))
                {
                    m_objScripDetailsHashTable.Add(l_objScriptDetailsobj.m_strChartTitle, l_objScriptDetailsobj);
                }
                // The title is already upper case apart from the suffix, which is also upper case,
                // so the list text matches the Hashtable key.
                m_ListBoxScrips.Items.Add(l_objScriptDetailsobj.m_strChartTitle.ToUpper());
                EnableDisableButtons();
            }
            else
            {
                // Reached only when five scrips are already held; the chooser is not shown.
                CTopMostMessageBox.Show("Maximum limit exceeded.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Every path returns 0, so callers cannot tell an added scrip from a rejected one by
            // the result.
            return 0;
        }

        /// <summary>
        /// Will be called during formula formation after selecting the static data
        /// </summary>
        /// <param name="f_strFormula"></param>
        /// <param name="f_strColName"></param>
        void l_objFrmConfig_m_eventProcessSpreadFormula(string f_strFormula, string f_strColName)
        {
            // An empty column name or one outside Col1 to Col5 leaves every formula box unchanged;
            // the formula is upper-cased to match the scrip titles it refers to.
            if (f_strColName != "")
            {
                switch (f_strColName)
                {
                    case "Col1":
                        m_RichTxtBoxFormula1.Text = f_strFormula.ToUpper();
                        break;
                    case "Col2":
                        m_RichTxtBoxFormula2.Text = f_strFormula.ToUpper();
                        break;
                    case "Col3":
                        m_RichTxtBoxFormula3.Text = f_strFormula.ToUpper();
                        break;
                    case "Col4":
                        m_RichTxtBoxFormula4.Text = f_strFormula.ToUpper();
                        break;
                    case "Col5":
                        m_RichTxtBoxFormula5.Text = f_strFormula.ToUpper();
                        break;
                }
            }
        }
        void m_ListBoxSymbols_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the Delete button is touched here; the other buttons keep their state.
            if (m_ListBoxSymbols.SelectedIndex >= 0)
            {
                m_BtnDeleteSymbol.Enabled = true;
            }
            else
            {
                m_BtnDeleteSymbol.Enabled = false;
            }
        }

        /// <summary>
        /// Check whether Symbol exists, if it does, pull its respective formulas
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_ListBoxSymbols_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Null and empty items are skipped so a blank entry never triggers a file load.
            if (m_ListBoxSymbols.SelectedIndex >= 0 && (string)m_ListBoxSymbols.SelectedItem != "" &&
                (string)m_ListBoxSymbols.SelectedItem != null)
            {
                //If atleast any one column has formula in it, enable Save and delete buttons
                if (FillSymbolDetails((string)m_ListBoxSymbols.SelectedItem) == -1)
                {
                    return;
                }
                // Reached only after a successful load; FillSymbolDetails has already cleared the
                // name box, so it is filled again here.
                m_TxtBoxSymbolName.Text = (string)m_ListBoxSymbols.SelectedItem;
                EnableDisableButtons();
            }
        }

        /// <summary>
        /// Delete if Delete key pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_ListBoxSymbols_KeyDown(object sender, KeyEventArgs e)
        {
            if (m_ListBoxSymbols.SelectedIndex >= 0)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    // The Delete key goes through the same checks and confirmation as the Delete
                    // button.
                    m_BtnDeleteSymbol_Click(null, null);
                }
            }
        }

        void m_ListBoxSymbols_MouseHover(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Deletes the existing file in the selected from the folder
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_BtnDeleteSymbol_Click(object sender, EventArgs e)
        {
            if (m_ListBoxSymbols.SelectedIndex >= 0)
            {
                // The path comes from the list text, so it only finds files whose names match the
                // list item exactly.
                string l_strFile = m_strSpreadDirectoryName + "\\" + m_ListBoxSymbols.SelectedItem + ".sp";
                if (File.Exists(l_strFile))
                {
                    // A subscriber returning true blocks deletion before the user is asked.
                    if (m_eventSpreadSymbolApplied != null &&
                        true == m_eventSpreadSymbolApplied(m_ListBoxSymbols.SelectedItem.ToString()))
                    {
                        CTopMostMessageBox.Show("Symbol can't be deleted as it is applied.", Text,
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    DialogResult l_objdlgResult =
                        CTopMostMessageBox.Show("Do you want to Delete Formula " + m_ListBoxSymbols.SelectedItem +
                                                " ?", Text,
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (l_objdlgResult == DialogResult.Yes)
                    {
                        File.Delete(l_strFile);

                        // The fill event is raised before Remove, because removing the item
                        // changes SelectedItem.
                        if (m_ListBoxSymbols.Items.Contains((String)m_ListBoxSymbols.SelectedItem))
                        {
                            if (m_eventFillSpreadSymbol != null)
                            {
                                m_eventFillSpreadSymbol((String) m_ListBoxSymbols.SelectedItem);
                            }
                            m_ListBoxSymbols.Items.Remove((String)m_ListBoxSymbols.SelectedItem);
                        }

                        // The table is cleared here because Clear() does not do it.
                        m_objScripDetailsHashTable.Clear();
                        Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Validates the inputs and checks whether file exists, and replaces it with new file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_BtnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string l_strSymName = "";
                // A blank or whitespace-only name is rejected; otherwise the trimmed name is used
                // as both file name and list text.
                if (m_TxtBoxSymbolName.Text.Trim() == "")
                {
                    CTopMostMessageBox.Show("Symbol Name Can't Be Blank.", Text, MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                    m_TxtBoxSymbolName.Focus();
                    return;
                }
                else
                {
                    l_strSymName = m_TxtBoxSymbolName.Text.Trim();
                }

                if (l_strSymName != "")
                {
                    // A -1 covers both a declined overwrite and a write error; either way the
                    // scrip table and the UI are wiped, so unsaved edits are lost.
                    if (WriteSpreadFileXML(l_strSymName) == -1)
                    {
                        m_objScripDetailsHashTable.Clear();
                        Clear();
                        return;
                    }
                    // On an overwrite WriteSpreadFileXML has already removed the old list item, so
                    // the name appears only once.
                    m_ListBoxSymbols.Items.Add(l_strSymName);
                }

                // The UI is cleared again after a save, and the name box is emptied.
                Clear();
                m_TxtBoxSymbolName.Text = "";
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREAD_CONFIG, "m_BtnSave_Click()", ex.Message,
                                              45);
                CTopMostMessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        short WriteSpreadFileXML(string f_strSymbolName)
        {
            // Built before the try so the error path can delete a partly written file.
            string l_strFile = m_strSpreadDirectoryName + "\\" + f_strSymbolName + ".sp";
            try
            {
                bool l_bSelfUpdate = false;
                if (!Directory.Exists(m_strSpreadDirectoryName))
                {
                    Directory.CreateDirectory(m_strSpreadDirectoryName);
                }

                // An existing file is removed only after the user agrees; declining returns -1 and
                // writes nothing.
                if (File.Exists(l_strFile))
                {
                    DialogResult l_objDlgResult = CTopMostMessageBox.Show("Do you want to update the formula " + f_strSymbolName + " ?", Text,
                                                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (l_objDlgResult == DialogResult.Yes)
                    {
                        File.Delete(l_strFile);
                        if (m_ListBoxSymbols.Items.Contains(f_strSymbolName))
                        {
                            m_ListBoxSymbols.Items.Remove(f_strSymbolName);
                        }

                        // Marks an overwrite, which skips the 50-symbol limit and later raises
                        // m_eventUpdateSpreadSymbol.
                        l_bSelfUpdate = true;
                    }
                    else
                    {
                        return -1;
                    }
                }

                // A new symbol is refused once the list holds 50 names; an overwrite has just
                // freed its own slot, so it is never refused here.
                if (!l_bSelfUpdate && m_ListBoxSymbols.Items.Count >= 50)
                {
                    CTopMostMessageBox.Show("Maximum Limit For Spread Symbols Exceeded.", Text,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Information);
                    return -1;
                }

                // Hashtable order is not insertion order, so KEY elements come out in no fixed
                // order.
                IDictionaryEnumerator l_objIterator = m_objScripDetailsHashTable.GetEnumerator();

                XmlDocument l_xmlDoc = new XmlDocument();
                XmlElement ELEMENT_FETCH;
                // The writer only creates the file with an empty root element named after the
                // symbol; it is closed and reloaded as an XmlDocument so the children can be
                // appended. The symbol name is encoded so that it always forms a valid XML element
                // name.
                XmlWriter xmlw = new XmlTextWriter(l_strFile, null);
                xmlw.WriteStartElement(XmlConvert.EncodeName(f_strSymbolName));

                xmlw.Close();
                l_xmlDoc.LoadXml(File.ReadAllText(l_strFile));
                ELEMENT_FETCH = l_xmlDoc.DocumentElement;

                // Each scrip becomes one KEY element, in the order the enumerator returns them.
                while (l_objIterator.MoveNext())
                {
                    CSpreadSymbolScripDetails l_objScriptDetails =
                        (CSpreadSymbolScripDetails)m_objScripDetailsHashTable[(string)l_objIterator.Key];
                    string l_strScriptInfo;

                    // Stored as "keyWithMsgType;title;contractType;typeOfData"; FillSymbolDetails
                    // reads the same four fields by position, so their order must not change.
                    l_strScriptInfo = l_objScriptDetails.m_strKeyWithMsgType + ";" +
                                      l_objIterator.Key.ToString() + ";" + l_objScriptDetails.m_nContractType + ";" +
                                      l_objScriptDetails.m_nTypeOfData;

                    XmlNode l_objNode = l_xmlDoc.CreateNode(XmlNodeType.Element, "KEY", "");
                    l_objNode.InnerText = l_strScriptInfo;
                    ELEMENT_FETCH.AppendChild(l_objNode);
                }

                // Only non-blank formulas are written, trimmed; a symbol with only C2 filled has
                // no C1 element.
                if (m_RichTxtBoxFormula1.Text.Trim() != "")
                {
                    XmlNode l_objNodeC1 = l_xmlDoc.CreateNode(XmlNodeType.Element, "C1", "");
                    l_objNodeC1.InnerText = m_RichTxtBoxFormula1.Text.Trim();
                    ELEMENT_FETCH.AppendChild(l_objNodeC1);
                }

                if (m_RichTxtBoxFormula2.Text.Trim() != "")
                {
                    XmlNode l_objNodeC2 = l_xmlDoc.CreateNode(XmlNodeType.Element, "C2", "");
                    l_objNodeC2.InnerText = m_RichTxtBoxFormula2.Text.Trim();
                    ELEMENT_FETCH.AppendChild(l_objNodeC2);
                }

                if (m_RichTxtBoxFormula3.Text.Trim() != "")
                {
                    XmlNode l_objNodeC3 = l_xmlDoc.CreateNode(XmlNodeType.Element, "C3", "");
                    l_objNodeC3.InnerText = m_RichTxtBoxFormula3.Text.Trim();
                    ELEMENT_FETCH.AppendChild(l_objNodeC3);
                }

                if (m_RichTxtBoxFormula4.Text.Trim() != "")
                {
                    XmlNode l_objNodeC4 = l_xmlDoc.CreateNode(XmlNodeType.Element, "C4", "");
                    l_objNodeC4.InnerText = m_RichTxtBoxFormula4.Text.Trim();
                    ELEMENT_FETCH.AppendChild(l_objNodeC4);
                }

                if (m_RichTxtBoxFormula5.Text.Trim() != "")
                {
                    XmlNode l_objNodeC5 = l_xmlDoc.CreateNode(XmlNodeType.Element, "C5", "");
                    l_objNodeC5.InnerText = m_RichTxtBoxFormula5.Text.Trim();
                    ELEMENT_FETCH.AppendChild(l_objNodeC5);
                }
                // Saving overwrites the file the writer created with the full document.
                l_xmlDoc.Save(l_strFile);
                // Clears the UI and the scrip table, so after a save the form holds no symbol.
                m_BtnNewSymbol_Click(null, null);
                if (m_eventUpdateSpreadSymbol != null)
                {
                    // Update is signalled only when an existing file was replaced; a new symbol
                    // gets only the fill event below.
                    if (l_bSelfUpdate)
                    {
                        m_eventUpdateSpreadSymbol(f_strSymbolName);
                    }
                }

                // Raised after every successful write, for new and replaced symbols alike.
                if (m_eventFillSpreadSymbol != null)
                {
                    m_eventFillSpreadSymbol(f_strSymbolName);
                }
                return 0;
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREAD_CONFIG, "WriteSpreadFileXML()", ex.Message,
                                              45);

                // Any exception removes the target file, so a failed overwrite leaves no file for
                // that symbol at all.
                if (File.Exists(l_strFile))
                    File.Delete(l_strFile);

                return -1;
            }
        }

        void FillSymbolInListBox()
        {
            try
            {
                if (!Directory.Exists(m_strSpreadDirectoryName))
                {
                    return;
                }
                // Only files ending in .sp are listed.
                string[] l_arrFilenames = Directory.GetFiles(m_strSpreadDirectoryName, "*.sp");
                foreach (string l_strFilename in l_arrFilenames)
                {
                    if (l_strFilename != null && l_strFilename != "")
                    {
                        // The name is taken after the last backslash of the full path.
                        string[] l_arrColFilenames = l_strFilename.Split('\\');
                        string l_strFileArr = l_arrColFilenames[l_arrColFilenames.Length - 1];
                        // The name is cut at the last '.', so a file named "A.B.sp" is listed as
                        // "A.B". Loading "A.B" then looks for "A.B.sp".
                        string l_strFileWithoutExt = l_strFileArr.Remove(l_strFileArr.LastIndexOf('.'));
                        // Duplicates are skipped and listing stops adding once 50 names are
                        // present, matching the save limit.
                        if (!m_ListBoxSymbols.Items.Contains(l_strFileWithoutExt) &&
                            m_ListBoxSymbols.Items.Count < 50)
                        {
                            m_ListBoxSymbols.Items.Add(l_strFileWithoutExt);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREAD_CONFIG, "ReadSpreadFilesXML()", exp.Message,
                                              45);
            }
        }

        short FillSymbolDetails(string f_strFileName)
        {
            // Counts loaded scrips whose contract type is above zero; only a non-zero count raises
            // m_eventChangeKeys.
            int l_nAttempts = 0;
            string l_strKeyDetailsPath = "";

            // When the folder does not exist the path stays empty, File.Exists is false, and the
            // method returns -1.
            if (Directory.Exists(m_strSpreadDirectoryName))
            {
                l_strKeyDetailsPath = m_strSpreadDirectoryName + "\\" + f_strFileName + ".sp";
            }
            try
            {
                // Reset first, so formulas from a previously loaded symbol never carry over into
                // this one.
                m_objSpreadSymbolDetails.Formula1 = "";
                m_objSpreadSymbolDetails.Formula2 = "";
                m_objSpreadSymbolDetails.Formula3 = "";
                m_objSpreadSymbolDetails.Formula4 = "";
                m_objSpreadSymbolDetails.Formula5 = "";

                // The UI is wiped before the file is even checked, so a missing file leaves the
                // form blank.
                m_TxtBoxSymbolName.Text = "";
                m_RichTxtBoxFormula1.Text = "";
                m_RichTxtBoxFormula2.Text = "";
                m_RichTxtBoxFormula3.Text = "";
                m_RichTxtBoxFormula4.Text = "";
                m_RichTxtBoxFormula5.Text = "";

                m_ListBoxScrips.Items.Clear();

                if (Directory.Exists(m_strSpreadDirectoryName))
                {
                    l_strKeyDetailsPath = m_strSpreadDirectoryName + "\\" + f_strFileName + ".sp";
                }

                XmlDocument xmlDoc;
                // A missing file returns -1 without touching the scrip table.
                if (File.Exists(l_strKeyDetailsPath))
                {
                    xmlDoc = new XmlDocument();
                    // Turns off resolution of external resources while parsing.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.LoadXml(File.ReadAllText(l_strKeyDetailsPath));
                }
                else
                {
                    return -1;
                }
                // A new table replaces the old one instead of clearing it, so earlier references
                // to the old table keep their contents.
                m_objScripDetailsHashTable = new Hashtable();
                
                XmlElement ELEMENT_FETCH = xmlDoc.DocumentElement;
                if (ELEMENT_FETCH != null)
                {
                    // The root element's name is not checked; only its children named C1 to C5 and
                    // KEY are read, others are skipped.
                    foreach (XmlNode l_xmlNode in ELEMENT_FETCH.ChildNodes)
                    {
                        switch (l_xmlNode.Name )
                        {
                            case "C1":
                                if ((l_xmlNode.InnerText != "" && l_xmlNode.InnerText != null))
                                {
                                    // Double spaces are collapsed once, as for titles when a scrip
                                    // is added.
                                    m_objSpreadSymbolDetails.Formula1 = l_xmlNode.InnerText.Replace("  ", " ");
                                }

                                continue;

                            case "C2":
                                if ((l_xmlNode.InnerText != "" && l_xmlNode.InnerText != null))
                                {
                                    m_objSpreadSymbolDetails.Formula2 = l_xmlNode.InnerText.Replace("  ", " ");
                                }
                                continue;

                            case "C3":
                                if ((l_xmlNode.InnerText != "" && l_xmlNode.InnerText != null))
                                {
                                    m_objSpreadSymbolDetails.Formula3 = l_xmlNode.InnerText.Replace("  ", " ");
                                }
                                continue;

                            case "C4":
                                if ((l_xmlNode.InnerText != "" && l_xmlNode.InnerText != null))
                                {
                                    m_objSpreadSymbolDetails.Formula4 = l_xmlNode.InnerText.Replace("  ", " ");
                                }
                                continue;

                            case "C5":
                                if ((l_xmlNode.InnerText != "" && l_xmlNode.InnerText != null))
                                {
                                    m_objSpreadSymbolDetails.Formula5 = l_xmlNode.InnerText.Replace("  ", " ");
                                }
                                continue;

                            case "KEY":
                                // A KEY entry without a ';' is ignored.
                                if ((l_xmlNode.InnerText != "") && l_xmlNode.InnerText.Contains(";"))
                                {
                                    string[] l_strStrKeyValueArr = l_xmlNode.InnerText.Split(';');

                                    #region "perform validation for scrip key and alias"

                                    // Needs at least key and title; a title already loaded is
                                    // skipped, so the first KEY for a title wins.
                                    if (l_strStrKeyValueArr.Length > 1 && !m_objScripDetailsHashTable.Contains(l_strStrKeyValueArr[1]))
                                    {
                                        int l_nContractType= 0;
                                        // Optional fields fall back to defaults: "K;T" gives
                                        // contract type 0 and data type 1, and "K;T;2;3" gives 2
                                        // and 3. A non-numeric field throws, which reaches the
                                        // catch below.
                                        if (l_strStrKeyValueArr.Length > 2)
                                        {
                                            l_nContractType = Convert.ToInt32(l_strStrKeyValueArr[2]);
                                        }

                                        // Defaults to 1, matching the default of the static
                                        // m_nTypeOfData.
                                        int l_nDataType = 1;
                                        if (l_strStrKeyValueArr.Length > 3)
                                        {
                                            l_nDataType = Convert.ToInt32(l_strStrKeyValueArr[3]);
                                        }

                                        string l_strKeyWithMsgType = l_strStrKeyValueArr[0];
                                        // Titles are upper-cased so they match the list text and
                                        // the upper-case formulas.
                                        string l_strChartTitle = l_strStrKeyValueArr[1].ToUpper();
                                        // The plain key is rebuilt by dropping the third '|' field
                                        // of the stored key.
                                        string l_strKey = GetKeyFromKeyWithMsgType(l_strKeyWithMsgType);

                                        CSpreadSymbolScripDetails l_objScriptDetailsobj = new CSpreadSymbolScripDetails();

                                        l_objScriptDetailsobj.m_strChartTitle = l_strChartTitle;
                                        l_objScriptDetailsobj.m_strKeyWithMsgType = l_strKeyWithMsgType;
                                        l_objScriptDetailsobj.m_strKey = l_strKey;
                                        l_objScriptDetailsobj.m_nContractType = l_nContractType;
                                        l_objScriptDetailsobj.m_nTypeOfData = l_nDataType;
                                        // Only entries with a positive contract type count towards
                                        // raising m_eventChangeKeys.
                                        if (l_nContractType > 0)
                                        {
                                            l_nAttempts++;
                                        }

                                        m_objScripDetailsHashTable.Add(l_strChartTitle, l_objScriptDetailsobj);
                                    }

                                    #endregion "perform validation for scrip key and alias"
                                }
                                continue;

                        }
                    }
                }
                // The details object now holds the parsed formulas and the new table, ready for
                // the change-keys subscriber.
                m_objSpreadSymbolDetails.KeyDetailshashtable = m_objScripDetailsHashTable;

                // Passed by ref, so a subscriber may replace the whole details object; everything
                // below reads back from it.
                if (m_eventChangeKeys != null && l_nAttempts > 0)
                {
                    m_eventChangeKeys(ref m_objSpreadSymbolDetails);
                }
                m_RichTxtBoxFormula1.Text = m_objSpreadSymbolDetails.Formula1.ToUpper();
                m_RichTxtBoxFormula2.Text = m_objSpreadSymbolDetails.Formula2.ToUpper();
                m_RichTxtBoxFormula3.Text = m_objSpreadSymbolDetails.Formula3.ToUpper();
                m_RichTxtBoxFormula4.Text = m_objSpreadSymbolDetails.Formula4.ToUpper();
                m_RichTxtBoxFormula5.Text = m_objSpreadSymbolDetails.Formula5.ToUpper();

                // The form adopts whatever table the details object holds after the event, which
                // may differ from the one just built.
                m_objScripDetailsHashTable = m_objSpreadSymbolDetails.KeyDetailshashtable;
                IDictionaryEnumerator l_objIterator = m_objScripDetailsHashTable.GetEnumerator();
                // The list is filled from the table's keys, so it follows Hashtable order, not
                // file order.
                while (l_objIterator.MoveNext())
                {
                    if (!m_ListBoxScrips.Items.Contains((string)l_objIterator.Key))
                    {
                        m_ListBoxScrips.Items.Add((string)l_objIterator.Key);
                    }
                }

                return 0;
            }

            catch (Exception exp)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREAD_CONFIG, "FillSymbolDetails()", exp.Message,
                                                                                                       45);

                // Any parse or conversion error deletes the symbol's file before returning -1.
                if (File.Exists(l_strKeyDetailsPath))
                    File.Delete(l_strKeyDetailsPath);

                return -1;
            }
        }

        public string GetKeyFromKeyWithMsgType(string f_strKeyWithMsgType)
        {
            string l_strKey = "";
            // For example "A|B|C|D|E" becomes "A|B|D|E": the first two fields are kept, the third
            // is dropped and the rest are appended in order.
            string[] strKeyStr = f_strKeyWithMsgType.Split('|');

            string l_strmarketSegment = "";
            string l_strToken = "";
            string l_strDummy = "";

            // With fewer than two fields the missing parts stay empty, so an empty input gives
            // "|".
            for (int i = 0; i < strKeyStr.Length; i++)
            {
                switch (i)
                {
                    case 0:
                        {
                            l_strmarketSegment = strKeyStr[i];
                            break;
                        }
                    case 1:
                        {
                            l_strToken = strKeyStr[i];
                            break;
                        }
                    case 2:
                        {
                            // The third field is deliberately skipped.
                            break;
                        }
                    default:
                        {
                            l_strDummy += "|" + strKeyStr[i];
                            break;
                        }
                }
            }
            // The first separator is always present, even when the token is empty.
            l_strKey = l_strmarketSegment + "|" + l_strToken + l_strDummy;
            return l_strKey;
        }

        /// <summary>
        /// Checks if any of the column textboxes has formula in it
        /// </summary>
        void EnableDisableButtons()
        {
            // Deselects the scrip list each time, so a Delete key press afterwards needs a fresh
            // selection.
            m_ListBoxScrips.SelectedIndex = -1;
            // Column buttons are usable only while at least one scrip is loaded, since formulas
            // are built from scrips.
            if (m_ListBoxScrips.Items.Count == 0)
            {
                m_BtnCol1.Enabled = false;
                m_BtnCol2.Enabled = false;
                m_BtnCol3.Enabled = false;
                m_BtnCol4.Enabled = false;
                m_BtnCol5.Enabled = false;
            }
            else
            {
                m_BtnCol1.Enabled = true;
                m_BtnCol2.Enabled = true;
                m_BtnCol3.Enabled = true;
                m_BtnCol4.Enabled = true;
                m_BtnCol5.Enabled = true;
            }

            // Save needs at least one formula; an untrimmed box counts as filled here, though Save
            // then writes only non-blank formulas.
            if (m_RichTxtBoxFormula1.Text == "" && m_RichTxtBoxFormula2.Text == "" && m_RichTxtBoxFormula3.Text == "" &&
                m_RichTxtBoxFormula4.Text == "" && m_RichTxtBoxFormula5.Text == "")
            {
                m_BtnSave.Enabled = false;
            }
            else
            {
                m_BtnSave.Enabled = true;
            }

            // Delete needs a selected saved symbol.
            if (m_ListBoxSymbols.Items.Count > 0 && m_ListBoxSymbols.SelectedIndex >= 0)
            {
                m_BtnDeleteSymbol.Enabled = true;
            }
            else
            {
                m_BtnDeleteSymbol.Enabled = false;
            }
        }

        void m_TxtBoxSymbolName_TextChanged(object sender, EventArgs e)
        {
            if (m_TxtBoxSymbolName.Text.Length > 0)
            {
                int l_nMin = 48;
                int l_nMax = 57;
                // Characters 48 to 57 are the ASCII digits '0' to '9', so a name cannot start with
                // a digit.
                int l_nChar = Convert.ToChar(m_TxtBoxSymbolName.Text[0]);
                if (l_nChar >= l_nMin && l_nChar <= l_nMax)
                {
                    // Setting Text raises TextChanged again, so every leading digit is stripped in
                    // turn: "12AB" becomes "2AB", then "AB".
                    m_TxtBoxSymbolName.Text = m_TxtBoxSymbolName.Text.Substring(1);
                }
            }
        }

        #endregion "Event Handlers"

        #region IDisposable implementation

        #region Windows Forms Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The tool tip is outside m_components, so it is released explicitly before the
                // container.
                m_objToolTip.Dispose();
                if (m_components != null)
                {
                    m_components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        void m_BtnClose_Click(object sender, EventArgs e)
        {
            // Closing does not save; unsaved scrips and formulas are discarded.
            Close();
        }

        /// <summary>
        /// Designer container for components; it may be null, which Dispose checks.
        /// </summary>
        private System.ComponentModel.IContainer m_components;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.GroupBox m_GrpBoxSpreadFormula;
        private CTickerPlantButton m_BtnNewSymbol;
        private CTickerPlantButton m_BtnClose;
        private System.Windows.Forms.GroupBox m_GrpBoxFormula;
        private CTickerPlantButton m_BtnCol5;
        private CTickerPlantRichTextBox m_RichTxtBoxFormula5;
        private CTickerPlantButton m_BtnCol4;
        private CTickerPlantRichTextBox m_RichTxtBoxFormula4;
        private CTickerPlantButton m_BtnCol3;
        private CTickerPlantRichTextBox m_RichTxtBoxFormula3;
        private CTickerPlantButton m_BtnCol2;
        private CTickerPlantRichTextBox m_RichTxtBoxFormula2;
        private CTickerPlantButton m_BtnCol1;
        private CTickerPlantRichTextBox m_RichTxtBoxFormula1;
        private System.Windows.Forms.GroupBox m_GrpBoxSymbols;
        private CLorvaDexListBox m_ListBoxSymbols;
        private CLorvaDexTextBoxCaps m_TxtBoxSymbolName;
        private CTickerPlantButton m_BtnDeleteSymbol;
        private System.Windows.Forms.GroupBox m_GrpBoxScrips;
        private CLorvaDexListBox m_ListBoxScrips;
        private CTickerPlantButton m_BtnClear;
        private CTickerPlantButton m_BtnSave;
        
        /// <summary>
        /// Designer layout: all five column buttons share CreateSpreadFormula and tell themselves
        /// apart by their Text, the formula boxes are read-only so only the configuration dialog
        /// fills them, the name box forces upper case with at most 25 characters, the New Symbol
        /// button is hidden, and Save and Delete start disabled.
        /// </summary>
        private void InitializeComponent()
        {   
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmSpreadConfig));
			this.m_PanelBody = new System.Windows.Forms.Panel();
			this.m_GrpBoxSpreadFormula = new System.Windows.Forms.GroupBox();
			this.m_BtnNewSymbol = new FennoRel.CTickerPlantButton();
			this.m_BtnClose = new FennoRel.CTickerPlantButton();
			this.m_GrpBoxFormula = new System.Windows.Forms.GroupBox();
			this.m_BtnCol5 = new FennoRel.CTickerPlantButton();
			this.m_RichTxtBoxFormula5 = new FennoRel.CTickerPlantRichTextBox();
			this.m_BtnCol4 = new FennoRel.CTickerPlantButton();
			this.m_RichTxtBoxFormula4 = new FennoRel.CTickerPlantRichTextBox();
			this.m_BtnCol3 = new FennoRel.CTickerPlantButton();
			this.m_RichTxtBoxFormula3 = new FennoRel.CTickerPlantRichTextBox();
			this.m_BtnCol2 = new FennoRel.CTickerPlantButton();
			this.m_RichTxtBoxFormula2 = new FennoRel.CTickerPlantRichTextBox();
			this.m_BtnCol1 = new FennoRel.CTickerPlantButton();
			this.m_RichTxtBoxFormula1 = new FennoRel.CTickerPlantRichTextBox();
			this.m_GrpBoxSymbols = new System.Windows.Forms.GroupBox();
			this.m_ListBoxSymbols = new FennoRel.CLorvaDexListBox();
			this.m_TxtBoxSymbolName = new FennoRel.CLorvaDexTextBoxCaps();
			this.m_BtnDeleteSymbol = new FennoRel.CTickerPlantButton();
			this.m_GrpBoxScrips = new System.Windows.Forms.GroupBox();
			this.m_ListBoxScrips = new FennoRel.CLorvaDexListBox();
			this.m_BtnClear = new FennoRel.CTickerPlantButton();
			this.m_BtnSave = new FennoRel.CTickerPlantButton();
			this.m_PanelBody.SuspendLayout();
			this.m_GrpBoxSpreadFormula.SuspendLayout();
			this.m_GrpBoxFormula.SuspendLayout();
			this.m_GrpBoxSymbols.SuspendLayout();
			this.m_GrpBoxScrips.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_PanelBody
			// 
			this.m_PanelBody.Controls.Add(this.m_GrpBoxSpreadFormula);
			this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_PanelBody.Location = new System.Drawing.Point(0, 0);
			this.m_PanelBody.Name = "m_PanelBody";
			this.m_PanelBody.Size = new System.Drawing.Size(555, 378);
			this.m_PanelBody.TabIndex = 2;
			// 
			// m_GrpBoxSpreadFormula
			// 
			this.m_GrpBoxSpreadFormula.Controls.Add(this.m_BtnNewSymbol);
			this.m_GrpBoxSpreadFormula.Controls.Add(this.m_BtnClose);
			this.m_GrpBoxSpreadFormula.Controls.Add(this.m_GrpBoxFormula);
			this.m_GrpBoxSpreadFormula.Controls.Add(this.m_GrpBoxSymbols);
			this.m_GrpBoxSpreadFormula.Controls.Add(this.m_BtnDeleteSymbol);
			this.m_GrpBoxSpreadFormula.Controls.Add(this.m_GrpBoxScrips);
			this.m_GrpBoxSpreadFormula.Controls.Add(this.m_BtnClear);
			this.m_GrpBoxSpreadFormula.Controls.Add(this.m_BtnSave);
			this.m_GrpBoxSpreadFormula.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_GrpBoxSpreadFormula.Location = new System.Drawing.Point(0, 0);
			this.m_GrpBoxSpreadFormula.Name = "m_GrpBoxSpreadFormula";
			this.m_GrpBoxSpreadFormula.Size = new System.Drawing.Size(555, 378);
			this.m_GrpBoxSpreadFormula.TabIndex = 14;
			this.m_GrpBoxSpreadFormula.TabStop = false;
			this.m_GrpBoxSpreadFormula.Text = "Spread Formula";
			// 
			// m_BtnNewSymbol
			// 
			this.m_BtnNewSymbol.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_BtnNewSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_BtnNewSymbol.Location = new System.Drawing.Point(3, 350);
			this.m_BtnNewSymbol.Name = "m_BtnNewSymbol";
			this.m_BtnNewSymbol.Size = new System.Drawing.Size(96, 25);
			this.m_BtnNewSymbol.TabIndex = 0;
			this.m_BtnNewSymbol.Text = "New Symbol";
			this.m_BtnNewSymbol.UseVisualStyleBackColor = true;
			this.m_BtnNewSymbol.Visible = false;
			this.m_BtnNewSymbol.Click += new System.EventHandler(this.m_BtnNewSymbol_Click);
			// 
			// m_BtnClose
			// 
			this.m_BtnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_BtnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_BtnClose.Location = new System.Drawing.Point(319, 351);
			this.m_BtnClose.Name = "m_BtnClose";
			this.m_BtnClose.Size = new System.Drawing.Size(65, 25);
			this.m_BtnClose.TabIndex = 10;
			this.m_BtnClose.Text = "Close";
			this.m_BtnClose.UseVisualStyleBackColor = true;
			this.m_BtnClose.Click += new System.EventHandler(this.m_BtnClose_Click);
			// 
			// m_GrpBoxFormula
			// 
			this.m_GrpBoxFormula.Controls.Add(this.m_BtnCol5);
			this.m_GrpBoxFormula.Controls.Add(this.m_RichTxtBoxFormula5);
			this.m_GrpBoxFormula.Controls.Add(this.m_BtnCol4);
			this.m_GrpBoxFormula.Controls.Add(this.m_RichTxtBoxFormula4);
			this.m_GrpBoxFormula.Controls.Add(this.m_BtnCol3);
			this.m_GrpBoxFormula.Controls.Add(this.m_RichTxtBoxFormula3);
			this.m_GrpBoxFormula.Controls.Add(this.m_BtnCol2);
			this.m_GrpBoxFormula.Controls.Add(this.m_RichTxtBoxFormula2);
			this.m_GrpBoxFormula.Controls.Add(this.m_BtnCol1);
			this.m_GrpBoxFormula.Controls.Add(this.m_RichTxtBoxFormula1);
			this.m_GrpBoxFormula.Location = new System.Drawing.Point(194, 103);
			this.m_GrpBoxFormula.Name = "m_GrpBoxFormula";
			this.m_GrpBoxFormula.Size = new System.Drawing.Size(356, 245);
			this.m_GrpBoxFormula.TabIndex = 13;
			this.m_GrpBoxFormula.TabStop = false;
			this.m_GrpBoxFormula.Text = "Configure Columns";
			// 
			// m_BtnCol5
			// 
			this.m_BtnCol5.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_BtnCol5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_BtnCol5.Location = new System.Drawing.Point(6, 202);
			this.m_BtnCol5.Name = "m_BtnCol5";
			this.m_BtnCol5.Size = new System.Drawing.Size(49, 25);
			this.m_BtnCol5.TabIndex = 6;
			this.m_BtnCol5.Text = "Col5";
			this.m_BtnCol5.UseVisualStyleBackColor = true;
			this.m_BtnCol5.Click += new System.EventHandler(this.CreateSpreadFormula);
			// 
			// m_RichTxtBoxFormula5
			// 
			this.m_RichTxtBoxFormula5.Location = new System.Drawing.Point(60, 193);
			this.m_RichTxtBoxFormula5.Name = "m_RichTxtBoxFormula5";
			this.m_RichTxtBoxFormula5.ReadOnly = true;
			this.m_RichTxtBoxFormula5.Size = new System.Drawing.Size(290, 43);
			this.m_RichTxtBoxFormula5.TabIndex = 21;
			this.m_RichTxtBoxFormula5.TabStop = false;
			this.m_RichTxtBoxFormula5.Text = "";
			// 
			// m_BtnCol4
			// 
			this.m_BtnCol4.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_BtnCol4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_BtnCol4.Location = new System.Drawing.Point(6, 158);
			this.m_BtnCol4.Name = "m_BtnCol4";
			this.m_BtnCol4.Size = new System.Drawing.Size(49, 25);
			this.m_BtnCol4.TabIndex = 5;
			this.m_BtnCol4.Text = "Col4";
			this.m_BtnCol4.UseVisualStyleBackColor = true;
			this.m_BtnCol4.Click += new System.EventHandler(this.CreateSpreadFormula);
			// 
			// m_RichTxtBoxFormula4
			// 
			this.m_RichTxtBoxFormula4.Location = new System.Drawing.Point(60, 149);
			this.m_RichTxtBoxFormula4.Name = "m_RichTxtBoxFormula4";
			this.m_RichTxtBoxFormula4.ReadOnly = true;
			this.m_RichTxtBoxFormula4.Size = new System.Drawing.Size(290, 43);
			this.m_RichTxtBoxFormula4.TabIndex = 18;
			this.m_RichTxtBoxFormula4.TabStop = false;
			this.m_RichTxtBoxFormula4.Text = "";
			// 
			// m_BtnCol3
			// 
			this.m_BtnCol3.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_BtnCol3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_BtnCol3.Location = new System.Drawing.Point(6, 114);
			this.m_BtnCol3.Name = "m_BtnCol3";
			this.m_BtnCol3.Size = new System.Drawing.Size(49, 25);
			this.m_BtnCol3.TabIndex = 4;
			this.m_BtnCol3.Text = "Col3";
			this.m_BtnCol3.UseVisualStyleBackColor = true;
			this.m_BtnCol3.Click += new System.EventHandler(this.CreateSpreadFormula);
			// 
			// m_RichTxtBoxFormula3
			// 
			this.m_RichTxtBoxFormula3.Location = new System.Drawing.Point(60, 105);
			this.m_RichTxtBoxFormula3.Name = "m_RichTxtBoxFormula3";
			this.m_RichTxtBoxFormula3.ReadOnly = true;
			this.m_RichTxtBoxFormula3.Size = new System.Drawing.Size(290, 43);
			this.m_RichTxtBoxFormula3.TabIndex = 15;
			this.m_RichTxtBoxFormula3.TabStop = false;
			this.m_RichTxtBoxFormula3.Text = "";
			// 
			// m_BtnCol2
			// 
			this.m_BtnCol2.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_BtnCol2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_BtnCol2.Location = new System.Drawing.Point(6, 70);
			this.m_BtnCol2.Name = "m_BtnCol2";
			this.m_BtnCol2.Size = new System.Drawing.Size(49, 25);
			this.m_BtnCol2.TabIndex = 3;
			this.m_BtnCol2.Text = "Col2";
			this.m_BtnCol2.UseVisualStyleBackColor = true;
			this.m_BtnCol2.Click += new System.EventHandler(this.CreateSpreadFormula);
			// 
			// m_RichTxtBoxFormula2
			// 
			this.m_RichTxtBoxFormula2.Location = new System.Drawing.Point(60, 61);
			this.m_RichTxtBoxFormula2.Name = "m_RichTxtBoxFormula2";
			this.m_RichTxtBoxFormula2.ReadOnly = true;
			this.m_RichTxtBoxFormula2.Size = new System.Drawing.Size(290, 43);
			this.m_RichTxtBoxFormula2.TabIndex = 12;
			this.m_RichTxtBoxFormula2.TabStop = false;
			this.m_RichTxtBoxFormula2.Text = "";
			// 
			// m_BtnCol1
			// 
			this.m_BtnCol1.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_BtnCol1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_BtnCol1.Location = new System.Drawing.Point(6, 26);
			this.m_BtnCol1.Name = "m_BtnCol1";
			this.m_BtnCol1.Size = new System.Drawing.Size(49, 25);
			this.m_BtnCol1.TabIndex = 2;
			this.m_BtnCol1.Text = "Col1";
			this.m_BtnCol1.UseVisualStyleBackColor = true;
			this.m_BtnCol1.Click += new System.EventHandler(this.CreateSpreadFormula);
			// 
			// m_RichTxtBoxFormula1
			// 
			this.m_RichTxtBoxFormula1.Location = new System.Drawing.Point(60, 17);
			this.m_RichTxtBoxFormula1.Name = "m_RichTxtBoxFormula1";
			this.m_RichTxtBoxFormula1.ReadOnly = true;
			this.m_RichTxtBoxFormula1.Size = new System.Drawing.Size(290, 43);
			this.m_RichTxtBoxFormula1.TabIndex = 9;
			this.m_RichTxtBoxFormula1.TabStop = false;
			this.m_RichTxtBoxFormula1.Text = "";
			// 
			// m_GrpBoxSymbols
			// 
			this.m_GrpBoxSymbols.Controls.Add(this.m_ListBoxSymbols);
			this.m_GrpBoxSymbols.Controls.Add(this.m_TxtBoxSymbolName);
			this.m_GrpBoxSymbols.Location = new System.Drawing.Point(3, 13);
			this.m_GrpBoxSymbols.Name = "m_GrpBoxSymbols";
			this.m_GrpBoxSymbols.Size = new System.Drawing.Size(189, 335);
			this.m_GrpBoxSymbols.TabIndex = 2;
			this.m_GrpBoxSymbols.TabStop = false;
			// 
			// m_ListBoxSymbols
			// 
			this.m_ListBoxSymbols.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_ListBoxSymbols.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.m_ListBoxSymbols.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
			this.m_ListBoxSymbols.FormattingEnabled = true;
			this.m_ListBoxSymbols.Location = new System.Drawing.Point(3, 31);
			this.m_ListBoxSymbols.Name = "m_ListBoxSymbols";
			this.m_ListBoxSymbols.Size = new System.Drawing.Size(183, 301);
			this.m_ListBoxSymbols.TabIndex = 0;
			this.m_ListBoxSymbols.TabStop = false;
			this.m_ListBoxSymbols.MouseHover += new System.EventHandler(this.m_ListBoxSymbols_MouseHover);
			this.m_ListBoxSymbols.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_ListBoxSymbols_MouseClick);
			this.m_ListBoxSymbols.SelectedIndexChanged += new System.EventHandler(this.m_ListBoxSymbols_SelectedIndexChanged);
			this.m_ListBoxSymbols.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ListBoxSymbols_KeyDown);
			// 
			// m_TxtBoxSymbolName
			// 
			this.m_TxtBoxSymbolName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TxtBoxSymbolName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.m_TxtBoxSymbolName.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TxtBoxSymbolName.Location = new System.Drawing.Point(3, 9);
			this.m_TxtBoxSymbolName.MaxLength = 25;
			this.m_TxtBoxSymbolName.Name = "m_TxtBoxSymbolName";
			this.m_TxtBoxSymbolName.Size = new System.Drawing.Size(183, 21);
			this.m_TxtBoxSymbolName.TabIndex = 1;
			this.m_TxtBoxSymbolName.TextChanged += new System.EventHandler(this.m_TxtBoxSymbolName_TextChanged);
			// 
			// m_BtnDeleteSymbol
			// 
			this.m_BtnDeleteSymbol.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_BtnDeleteSymbol.Enabled = false;
			this.m_BtnDeleteSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_BtnDeleteSymbol.Location = new System.Drawing.Point(191, 351);
			this.m_BtnDeleteSymbol.Name = "m_BtnDeleteSymbol";
			this.m_BtnDeleteSymbol.Size = new System.Drawing.Size(65, 25);
			this.m_BtnDeleteSymbol.TabIndex = 8;
			this.m_BtnDeleteSymbol.Text = "Delete";
			this.m_BtnDeleteSymbol.UseVisualStyleBackColor = true;
			this.m_BtnDeleteSymbol.Click += new System.EventHandler(this.m_BtnDeleteSymbol_Click);
			// 
			// m_GrpBoxScrips
			// 
			this.m_GrpBoxScrips.Controls.Add(this.m_ListBoxScrips);
			this.m_GrpBoxScrips.Location = new System.Drawing.Point(194, 13);
			this.m_GrpBoxScrips.Name = "m_GrpBoxScrips";
			this.m_GrpBoxScrips.Size = new System.Drawing.Size(356, 89);
			this.m_GrpBoxScrips.TabIndex = 12;
			this.m_GrpBoxScrips.TabStop = false;
			this.m_GrpBoxScrips.Text = "Scrips";
			// 
			// m_ListBoxScrips
			// 
			this.m_ListBoxScrips.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_ListBoxScrips.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ListBoxScrips.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_ListBoxScrips.FormattingEnabled = true;
			this.m_ListBoxScrips.Location = new System.Drawing.Point(3, 16);
			this.m_ListBoxScrips.Name = "m_ListBoxScrips";
			this.m_ListBoxScrips.Size = new System.Drawing.Size(350, 67);
			this.m_ListBoxScrips.TabIndex = 11;
			this.m_ListBoxScrips.TabStop = false;
			this.m_ListBoxScrips.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ListBoxScrips_KeyDown);
			// 
			// m_BtnClear
			// 
			this.m_BtnClear.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_BtnClear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_BtnClear.Location = new System.Drawing.Point(255, 351);
			this.m_BtnClear.Name = "m_BtnClear";
			this.m_BtnClear.Size = new System.Drawing.Size(65, 25);
			this.m_BtnClear.TabIndex = 9;
			this.m_BtnClear.Text = "Clear";
			this.m_BtnClear.UseVisualStyleBackColor = true;
			this.m_BtnClear.Click += new System.EventHandler(this.m_BtnClear_Click);
			// 
			// m_BtnSave
			// 
			this.m_BtnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_BtnSave.Enabled = false;
			this.m_BtnSave.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_BtnSave.Location = new System.Drawing.Point(127, 351);
			this.m_BtnSave.Name = "m_BtnSave";
			this.m_BtnSave.Size = new System.Drawing.Size(65, 25);
			this.m_BtnSave.TabIndex = 7;
			this.m_BtnSave.Text = "Save";
			this.m_BtnSave.UseVisualStyleBackColor = true;
			this.m_BtnSave.Click += new System.EventHandler(this.m_BtnSave_Click);
			// 
			// CFrmSpreadConfig
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(555, 378);
			this.Controls.Add(this.m_PanelBody);	
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CFrmSpreadConfig";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Spread Watch";
			this.Load += new System.EventHandler(this.CFrmSpreadConfig_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmSpreadConfig_KeyDown);
			this.m_PanelBody.ResumeLayout(false);
			this.m_GrpBoxSpreadFormula.ResumeLayout(false);
			this.m_GrpBoxFormula.ResumeLayout(false);
			this.m_GrpBoxSymbols.ResumeLayout(false);
			this.m_GrpBoxSymbols.PerformLayout();
			this.m_GrpBoxScrips.ResumeLayout(false);
			this.ResumeLayout(false);
		}
        #endregion "Windows Forms Designer generated code
        #endregion IDisposable implementation

        /// <summary>
        /// KeyPreview is set on the form, so this handler sees keys before the focused control
        /// does.
        /// </summary>
        void CFrmSpreadConfig_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form from any control, with the same effect as the Close button.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
