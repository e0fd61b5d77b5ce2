/*
 * Handles the portfolio search form's events and helpers, including an alerts mode in which the
 * list of chosen items is saved to and restored from a .pf XML file. Nearly all data moves to and
 * from the owner through delegate fields (m_event... and m_del...), each tested for null before
 * invocation, so an unset delegate leaves the related combo or list unfilled instead of failing.
 * The search-criteria handlers follow one sequence: check that the symbol has at least two
 * characters, build a CTickerPlantPortFolioInfo from the controls with FillPortfolioInfo, ask the
 * owner for expiry dates, then raise the search callback. m_nPortfolioCheck and m_BtnSave.Enabled
 * are shared state that edit handlers set to mark unsaved changes. SaveProfileData and
 * CheckActiveItems write and read the same DATA/Active layout, matching entries to list rows by
 * position.
 */
using System;
using System.IO; 
using System.Collections;
using System.Windows.Forms;
using System.Xml;

using TickerPlant_Common;
using System.Collections.Generic;


namespace TickerPlant_UI
{
    public partial class CfrmPortfolioSearch : System.Windows.Forms.Form, IGeneralUIWindow
    {
        #region event handlers
        /// <summary>
        /// Empties the created-portfolio list and disables Remove All, Remove and Save. In "Alerts"
        /// profile mode it then enables Save again, sets m_nPortfolioCheck to 1 and removes the
        /// list view's embedded controls, so an emptied alerts portfolio can still be saved.
        /// </summary>
        private void m_BtnRemoveAll_Click(object sender, System.EventArgs e)
        {
            if (m_ListViewCreatePortfolio.Items.Count > 0)
                m_ListViewCreatePortfolio.Items.Clear();
            // This runs whether or not anything was cleared, so the buttons are also disabled when
            // the list was already empty.
            if (m_ListViewCreatePortfolio.Items.Count == 0)
            {
                m_BtnRemoveAll.Enabled = false;
                m_BtnRemove.Enabled = false;
                m_BtnSave.Enabled = false;
            }
            // Runs after the disabling block, so in Alerts mode Save finishes enabled even though
            // it was disabled just above.
            if (m_strProfileType == "Alerts")
            {
                m_BtnSave.Enabled = true;
                m_nPortfolioCheck = 1;
                m_ListViewCreatePortfolio.RemoveAllEmbeddedControl();
            }
        }

        /// <summary>
        /// Prepares the form for alerts mode. It retitles the form, shows the name textbox in place
        /// of the profile combo and hides Apply and profile-remove. When a user id is set, it also
        /// makes sure the portfolio folder exists, gives the folder path a trailing backslash and
        /// resets m_nPortfolioCheck to 0.
        /// </summary>
        private void InitializeAlertPortfolio()
        {
            this.Text = "Alerts Portfolio";
            m_ComboProfile.Visible = false;
            m_TxtBoxProfileName.Visible = true;

            m_BtnApply.Visible = false;
            m_BtnProfileRemove.Visible = false;

            if (m_strUserId != "")
            {
                string l_strProfileName = m_TxtBoxProfileName.Text;
                // The folder is created only when the path is non-null and does not exist yet.
                if (m_strPortFolioFolderPath != null && Directory.Exists(m_strPortFolioFolderPath) == false)                
                    Directory.CreateDirectory(m_strPortFolioFolderPath);

                // CheckActiveItems adds the profile name straight onto this folder path with no
                // separator, so the trailing backslash added here is what keeps the two parts
                // apart.
                if (m_strPortFolioFolderPath.EndsWith("\\") == false)
                    m_strPortFolioFolderPath += "\\";

                // Example: folder "C:\pf\" and name " Gold " give "C:\pf\Gold.pf" once the name is
                // trimmed.
                string l_strPortfolioFilePath = m_strPortFolioFolderPath + l_strProfileName.Trim() + ".pf";
                m_nPortfolioCheck = 0;
            }
        }

        /// <summary>
        /// The clicked button's AccessibleName has to equal the Name key of a row in
        /// m_ListViewCreatePortfolio. That key and the row's current checked state are passed to
        /// m_eventProcessAlerts.
        /// </summary>
        private void l_BtnSet_Click(object sender, System.EventArgs e)
        {
            string l_strToken = ((Button)sender).AccessibleName;
            if (m_eventProcessAlerts != null)
                m_eventProcessAlerts.Invoke(l_strToken, m_ListViewCreatePortfolio.Items[l_strToken].Checked);
        }

        /// <summary>
        /// Rewrites the file as one root element named m_strProfileName, with a DATA child for each
        /// list row in list order. Each child holds the row Name as text and an Active attribute of
        /// Yes or No. Example: row "A" checked and row "B" unchecked under profile "P" give
        /// &lt;P&gt;&lt;DATA Active="Yes"&gt;A&lt;/DATA&gt;&lt;DATA
        /// Active="No"&gt;B&lt;/DATA&gt;&lt;/P&gt;. It returns -1 after logging any exception
        /// thrown inside the try block, and 0 otherwise.
        /// </summary>
        public short SaveProfileData(string f_strPortfolioFilePath)
        {
            bool l_bGetItem = true;
            // Before writing, the current names and checked states are handed to the owner with
            // true, and m_eventCheckIntegrity may clear l_bGetItem to skip the file write
            // altogether. The method still returns 0 in that case.
            if (m_eventCheckIntegrity != null)
            {
                // Hashtable.Add throws on a repeated key, so two rows that share a Name raise
                // ArgumentException here. This is outside the try block, so the exception reaches
                // the caller instead of being logged.
                Hashtable l_hashTable = new Hashtable();
                for (int i = 0; i < m_ListViewCreatePortfolio.Items.Count; i++)
                    l_hashTable.Add(m_ListViewCreatePortfolio.Items[i].Name, 
                        m_ListViewCreatePortfolio.Items[i].Checked);
                if (m_eventProcessRecordData != null)
                    m_eventProcessRecordData.Invoke(l_hashTable, true);
                m_eventCheckIntegrity.Invoke(ref l_bGetItem);
            }			
            if (l_bGetItem)
            {					
                Hashtable l_hashTable = new Hashtable();
                XmlDocument l_objDoc = new XmlDocument();
                l_objDoc.XmlResolver = null;
                try
                {
                    // The old file is removed first, and the writer below recreates it holding
                    // only an empty root element.
                    if (File.Exists(f_strPortfolioFilePath))                    
                        File.Delete(f_strPortfolioFilePath);
                    
                    // A null encoding makes XmlTextWriter write UTF-8.
                    using (XmlTextWriter m_objTxtWrt = new XmlTextWriter(f_strPortfolioFilePath, null))
                    {
                        m_objTxtWrt.WriteStartElement(m_strProfileName);
                        m_objTxtWrt.WriteEndElement();
                        m_objTxtWrt.Close();
                    }

                    // The just-written skeleton is read back into an XmlDocument so that DATA
                    // nodes can be appended with the DOM before the final save.
                    l_objDoc.LoadXml(File.ReadAllText(f_strPortfolioFilePath));
                    XmlNodeList l_nodeListProfilesCollection = l_objDoc.GetElementsByTagName(m_strProfileName);
                    // Item(0) is the root element written a few lines above.
                    XmlNode l_ProfilesCollection = (XmlNode)l_nodeListProfilesCollection.Item(0);

                    if (l_objDoc.HasChildNodes && l_nodeListProfilesCollection.Count > 0)
                    {
                        // DATA nodes are appended only when the root's name equals the profile
                        // name. If it does not, the file is saved back with just the empty root
                        // and the hashtable stays empty.
                        if (m_strProfileName == l_ProfilesCollection.Name)
                        {
                            for (int i = 0; i < m_ListViewCreatePortfolio.Items.Count; i++)
                            {	
                                // Elements are created with an empty namespace, matching the root
                                // element written without one.
                                XmlNode l_child = l_objDoc.CreateNode(XmlNodeType.Element ,"DATA","");
                                l_child.InnerText = m_ListViewCreatePortfolio.Items[i].Name;
                                XmlAttribute l_Att =l_objDoc.CreateAttribute("Active");							
                                if (m_ListViewCreatePortfolio.Items[i].Checked == true)									
                                    l_Att.Value = "Yes";
                                else
                                    l_Att.Value = "No";
                                l_child.Attributes.Append(l_Att);
                                l_ProfilesCollection.AppendChild(l_child);	
                                l_hashTable.Add(m_ListViewCreatePortfolio.Items[i].Name, 
                                                m_ListViewCreatePortfolio.Items[i].Checked);
                            }
                        }								
                    }
                    // Overwrites the skeleton file with the full tree. A failure here is caught
                    // below and turns into -1.
                    l_objDoc.Save(f_strPortfolioFilePath);	
                    
                    // The post-save notification carries exactly the rows written as DATA nodes,
                    // or an empty table if none were written.
                    if (m_eventProcessRecordData != null)
                        m_eventProcessRecordData.Invoke(l_hashTable, false);
                }
                catch(Exception ex)
                {
                    CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME,"SaveProfileData()",ex.Message, (short)LogMode.ERROR);					
                    return -1;
                }
            }			
            return 0;
        }
				
        /// <summary>
        /// Reads the .pf file named by m_TxtBoxProfileName.Text and checks each list row whose DATA
        /// entry at the same index has Active set to Yes. Rows marked No are left as they are, not
        /// unchecked. It returns -1 when the file is missing or parsing fails. It returns 0 on
        /// success and also when the user id is empty, in which case it does nothing.
        /// </summary>
        public short CheckActiveItems()
        {			
            XmlDocument l_objDoc = new XmlDocument();
            l_objDoc.XmlResolver = null;
            try
            {									
                // Unlike InitializeAlertPortfolio, the name is not trimmed here, so a name with
                // surrounding spaces points to a different file name.
                string l_strProfileName = m_TxtBoxProfileName.Text;
                if (m_strUserId != "")
                {
                    string l_strPortfolioFilePath = m_strPortFolioFolderPath + l_strProfileName + ".pf";
                    if (File.Exists(l_strPortfolioFilePath) == false)
                    {
                        CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "CheckActiveItems()", 
                            "Portfolio File Not Exist.", (short)LogMode.ERROR);
                        return -1;
                    }
                    l_objDoc.LoadXml(File.ReadAllText(l_strPortfolioFilePath));						
                    if (l_objDoc.HasChildNodes)
                    {
                        XmlNodeList l_nodeListProfilesCollection = l_objDoc.GetElementsByTagName(l_strProfileName);

                        // Rows are restored only when exactly one element carries the profile
                        // name. Zero or several matches leave every row unchanged.
                        if (l_nodeListProfilesCollection.Count == 1)
                        {
                            XmlNode l_ProfilesCollection = (XmlNode)l_nodeListProfilesCollection[0];
                            // Matching is by position, so the rows must be in the order they were
                            // saved. If the list has more rows than the file has child nodes,
                            // ChildNodes[i] is null and the exception is logged and returns -1. By
                            // then the earlier rows have already been checked.
                            for (int i = 0; i < m_ListViewCreatePortfolio.Items.Count; i++)
                            {
                                // Attributes[0] is the Active attribute, the only attribute
                                // SaveProfileData writes on a DATA node.
                                if (l_ProfilesCollection.ChildNodes[i].Name == "DATA" && 
                                    l_ProfilesCollection.ChildNodes[i].Attributes[0].Value == "Yes")
                                    m_ListViewCreatePortfolio.Items[i].Checked = true;
                            }
                        }									
                    }
                }
            }
            catch(Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "CheckActiveItems()", ex.Message, 
                    (short)LogMode.ERROR);
                return -1;
            }
            return 0;
        }

        private void m_ListViewCreatePortfolio_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            // The event fires after the check has been applied, so a count of 101 means this item
            // pushed it over. Unchecking it raises ItemChecked again, with a count of 100, and
            // that second call notifies m_eventProcessAlertProfile of the uncheck.
            if (m_ListViewCreatePortfolio.CheckedItems.Count > 100)
            {
                // The warning is shown before the check is undone, so the user sees the limit
                // message for the exact item that went over it.
                CTopMostMessageBox.Show("Maximum Limit for Enabled Records Exceeded", "Alerts Portfolio", 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Item.Checked = false;
                return;
            }

            // Items with an empty Name are not reported to m_eventProcessAlertProfile, though Save is still
            // enabled for them.
            if (m_eventProcessAlertProfile != null && e.Item.Name != "")
                m_eventProcessAlertProfile.Invoke(e.Item.Name, e.Item.Checked);
            // Any accepted change of a check, whether check or uncheck, makes the portfolio
            // saveable.
            m_BtnSave.Enabled = true;

        }

        private void m_ListViewPortfolio_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
				
        /// <summary>
        /// Lets a key through only if its code falls inside one of the three CUIConstants ranges or
        /// equals one of the five single CUIConstants values. Setting Handled to true throws away
        /// every other key. This filters typed characters only, since KeyPress does not fire for
        /// pasted text.
        /// </summary>
        private void m_TxtBoxSymbol_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            int l_nChar = e.KeyChar;
                if ((l_nChar >= CUIConstants.VAL_ASCII_A && l_nChar <= CUIConstants.VAL_ASCII_Z) ||
                    (l_nChar >= CUIConstants.VAL_ASCII_a && l_nChar <= CUIConstants.VAL_ASCII_z) ||
                    (l_nChar >= CUIConstants.VAL_ASCII_0 && l_nChar <= CUIConstants.VAL_ASCII_9) ||
                    (l_nChar == CUIConstants.VAL_ASCII_BACKSPACE) ||
                    (l_nChar == CUIConstants.VAL_ASCII_Ampersand) ||
                    (l_nChar == CUIConstants.VAL_ASCII_Hifen) ||
                    (l_nChar == CUIConstants.VAL_ASCII_Space) ||
                    (l_nChar == CUIConstants.VAL_ASCII_Carot))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
        }

        /// <summary>
        /// When the trading type changes, the result list is cleared and a new search runs for the
        /// current symbol. An empty symbol leaves the list cleared with no search. A symbol shorter
        /// than two characters after trimming shows a warning and returns focus to the textbox.
        /// Example: " A " trims to "A", whose length of 1 fails the check.
        /// </summary>
        private void m_ComboTradingType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CTickerPlantPortFolioInfo l_objLorvaDexPortFolioInfo = new CTickerPlantPortFolioInfo();
            m_ListViewPortfolio.Items.Clear();
            // The empty test uses the untrimmed text, so a symbol of only spaces gets past it and
            // is then rejected by the length test.
            if (m_TxtBoxSymbol.Text != "")
            {
                if (m_TxtBoxSymbol.Text.Trim().Length < 2)
                {
                    m_ListViewPortfolio.Items.Clear();
                    CTopMostMessageBox.Show("Symbol Length Can Not be Less Than 2 Characters","PortFolio",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                    m_TxtBoxSymbol.Focus();
                    return;
                }

                if (m_ComboExpiryDates.Enabled == true)
                {
                    // Old expiry dates are cleared before the request, so if the owner returns no
                    // dates the combo stays empty.
                    m_ComboExpiryDates.Items.Clear();
                    ArrayList l_ArrExpDates = new ArrayList();
                    // FillPortfolioInfo is called twice when expiry dates are enabled: once to
                    // build the info for the expiry callback, and again before m_eventProfileSearch.
                    if (-1 == FillPortfolioInfo(l_objLorvaDexPortFolioInfo))
                    {
                        m_ListViewPortfolio.Items.Clear();
                        CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME,
                            "m_ComboTradingType_SelectedIndexChanged()",
                            "FillPortfolioInfo() Failed.", 
                            (short)LogMode.ERROR);
                        return;
                    }

                    if (m_eventGetExpiry != null)
                        m_eventGetExpiry.Invoke(l_objLorvaDexPortFolioInfo, m_TxtBoxSymbol.Text, ref l_ArrExpDates);
                    // FillExpiryDate is called only when at least one date came back, and it
                    // receives the exchange text with them.
                    if (l_ArrExpDates.Count > 0)
                    {
                        FillExpiryDate(m_ComboExchange.Text, l_ArrExpDates);
                    }
                }
                if (-1 == FillPortfolioInfo(l_objLorvaDexPortFolioInfo))
                {
                    m_ListViewPortfolio.Items.Clear();
                    CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME,
                        "m_ComboTradingType_SelectedIndexChanged()",
                        "FillPortfolioInfo() Failed.", 
                        (short)LogMode.ERROR);
                    return;
                }
                if (m_eventProfileSearch != null)
                {
                    // ViewType is set before m_eventProfileSearch is invoked, presumably so the callback
                    // can read it.
                    ViewType = "Search";
                    // The handler's own EventArgs are passed on to the search callback.
                    m_eventProfileSearch.Invoke(l_objLorvaDexPortFolioInfo, e);
                }
            }
        }

        /// <summary>
        /// Repeats the trading-type sequence for a change of currency code: clear the results,
        /// check the symbol length, refresh expiry dates if the combo is enabled, rebuild the
        /// portfolio info and raise the search.
        /// </summary>
        private void m_ComboCurrencyCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            CTickerPlantPortFolioInfo l_objLorvaDexPortFolioInfo = new CTickerPlantPortFolioInfo();
            m_ListViewPortfolio.Items.Clear();
            if (m_TxtBoxSymbol.Text != "")
            {
                if (m_TxtBoxSymbol.Text.Trim().Length < 2)
                {
                    m_ListViewPortfolio.Items.Clear();
                    CTopMostMessageBox.Show("Symbol Length Can Not be Less Than 2 Characters", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TxtBoxSymbol.Focus();
                    return;
                }

                if (m_ComboExpiryDates.Enabled == true)
                {
                    m_ComboExpiryDates.Items.Clear();
                    ArrayList l_ArrExpDates = new ArrayList();
                    // A -1 from FillPortfolioInfo stops the handler before the expiry request, and
                    // leaves the result list cleared.
                    if (-1 == FillPortfolioInfo(l_objLorvaDexPortFolioInfo))
                    {
                        m_ListViewPortfolio.Items.Clear();
                        CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME,
                            "m_ComboCurrencyCode_SelectedIndexChanged()",
                            "FillPortfolioInfo() Failed.",
                            (short)LogMode.ERROR);
                        return;
                    }

                    if (m_eventGetExpiry != null)
                        m_eventGetExpiry.Invoke(l_objLorvaDexPortFolioInfo, m_TxtBoxSymbol.Text, ref l_ArrExpDates);
                    if (l_ArrExpDates.Count > 0)
                    {
                        FillExpiryDate(m_ComboExchange.Text, l_ArrExpDates);
                    }
                }
                // The info object is filled again after the expiry combo may have changed, so the
                // search uses the latest control values.
                if (-1 == FillPortfolioInfo(l_objLorvaDexPortFolioInfo))
                {
                    m_ListViewPortfolio.Items.Clear();
                    CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME,
                        "m_ComboCurrencyCode_SelectedIndexChanged()",
                        "FillPortfolioInfo() Failed.",
                        (short)LogMode.ERROR);
                    return;
                }
                if (m_eventProfileSearch != null)
                {
                    ViewType = "Search";
                    m_eventProfileSearch.Invoke(l_objLorvaDexPortFolioInfo, e);
                }
            }
        }

        /// <summary>
        /// With two or more rows, a column click marks the portfolio as changed and enables Save.
        /// Row order matters because SaveProfileData writes rows in order and CheckActiveItems
        /// matches them back by position. With zero or one row, state is left unchanged.
        /// </summary>
        private void m_ListViewCreatePortfolio_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            if (m_ListViewCreatePortfolio.Items.Count > 1)
            {
                m_nPortfolioCheck = 1;
                m_BtnSave.Enabled = true;
            }
        }

        /// <summary>
        /// The same rule as for column clicks applies to dragging a row: it counts as a change only
        /// when two or more rows exist.
        /// </summary>
        private void m_ListViewCreatePortfolio_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            if (m_ListViewCreatePortfolio.Items.Count > 1)
            {
                m_nPortfolioCheck = 1;
                m_BtnSave.Enabled = true;
            }
        }
        
        /// <summary>
        /// Index and sector work as exclusive filters. Picking a specific index sets the sector to
        /// "ALL", which can change the sector combo's selection and raise its SelectedIndexChanged.
        /// For the two named exchanges, expiry dates are then fetched when the option type combo is
        /// enabled, and cleared and disabled when it is not. Picking "ALL" clears and disables
        /// expiry dates.
        /// </summary>
        private void m_ComboIndex_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (m_ComboIndex.Text != "ALL")
            {
                m_ComboSector.Text = "ALL";
                m_TxtBoxSymbol.Enabled = true;
                // Group series filtering is turned off for the "F&O" instrument type.
                if (m_ComboInstrumentType.Text == "F&O")
                {
                    m_TxtBoxGroupSeries.Enabled = false;
                }

                // For any other exchange the expiry combo is left as it was.
                if (m_ComboExchange.Text.ToString() == "NSE" ||
                    m_ComboExchange.Text.ToString() == "MCX-SX")
                {
                    if (m_ComboOptionType.Enabled == true)
                    {
                        m_ComboExpiryDates.Enabled = true;
                        if (m_ComboExpiryDates.Enabled == true)
                        {
                            m_ComboExpiryDates.Items.Clear();
                            ArrayList l_ArrExpDates = new ArrayList();
                            // This uses the shared m_objLorvaDexPortFolioInfo rather than a fresh
                            // instance, so its previous contents are overwritten.
                            if (-1 == FillPortfolioInfo(m_objLorvaDexPortFolioInfo))
                            {
                                m_ListViewPortfolio.Items.Clear();
                                CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME,
                                    "m_ComboInstrumentType_SelectedIndexChanged()",
                                    "FillPortfolioInfo() Failed.", (short)LogMode.ERROR);
                                return;
                            }
                            if (m_eventGetExpiry != null)
                                m_eventGetExpiry.Invoke(m_objLorvaDexPortFolioInfo, m_TxtBoxSymbol.Text, ref l_ArrExpDates);

                            if (l_ArrExpDates.Count > 0)
                            {
                                FillExpiryDate(m_ComboExchange.Text, l_ArrExpDates);
                            }
                        }
                    }
                    else
                    {
                        m_ComboExpiryDates.Items.Clear();
                        m_ComboExpiryDates.Enabled = false;
                    }
                }
            }
            else
            {
                m_TxtBoxSymbol.Enabled = true;
                m_ComboExpiryDates.Items.Clear();
                m_ComboExpiryDates.Enabled = false;
            }
        }

        /// <summary>
        /// Mirrors the index handler: a specific sector sets the index back to "ALL" and follows
        /// the same expiry-date rules, while "ALL" clears and disables the expiry dates.
        /// </summary>
        private void m_ComboSector_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (m_ComboSector.Text != "ALL")
            {
                // Setting the index text can raise m_ComboIndex_SelectedIndexChanged. With "ALL",
                // that handler's else branch clears and disables expiry dates before this one
                // continues.
                m_ComboIndex.Text = "ALL";
                m_TxtBoxSymbol.Enabled = true;
                if (m_ComboInstrumentType.Text == "F&O")
                {
                    m_TxtBoxGroupSeries.Enabled = false;
                }
                if (m_ComboExchange.Text.ToString() == "NSE" ||
                        m_ComboExchange.Text.ToString() == "MCX-SX")
                {
                    if (m_ComboOptionType.Enabled == true)
                    {
                        m_ComboExpiryDates.Enabled = true;
                        if (m_ComboExpiryDates.Enabled == true)
                        {
                            m_ComboExpiryDates.Items.Clear();
                            ArrayList l_ArrExpDates = new ArrayList();
                            if (-1 == FillPortfolioInfo(m_objLorvaDexPortFolioInfo))
                            {
                                m_ListViewPortfolio.Items.Clear();
                                CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME,
                                    "m_ComboInstrumentType_SelectedIndexChanged()",
                                    "FillPortfolioInfo() Failed.", (short)LogMode.ERROR);
                                return;
                            }
                            if (m_eventGetExpiry != null)
                                m_eventGetExpiry.Invoke(m_objLorvaDexPortFolioInfo, m_TxtBoxSymbol.Text, ref l_ArrExpDates);

                            if (l_ArrExpDates.Count > 0)
                            {
                                FillExpiryDate(m_ComboExchange.Text, l_ArrExpDates);
                            }
                        }
                    }
                    else
                    {
                        m_ComboExpiryDates.Items.Clear();
                        m_ComboExpiryDates.Enabled = false;
                    }
                }
            }
            else
            {
                m_TxtBoxSymbol.Enabled = true;
                m_ComboExpiryDates.Items.Clear();
                m_ComboExpiryDates.Enabled = false;
            }
        }
        #endregion

        #region User Defined Methods

        /// <summary>
        /// Fills the index combo from the delegate that matches the segment string. The names are
        /// sorted, "ALL" is inserted at position 0 and selected. An unrecognised segment string or
        /// an unset delegate leaves the combo as it was. Always returns 0.
        /// </summary>
        private short FillIndexCombo(string f_strSegment)
        {
            switch (f_strSegment)
            {
                case "BSE":
                    if (m_eventGetGarnoTecNames != null)
                    {
                        m_ComboIndex.Items.Clear();
                        ArrayList l_ArrIndices = new ArrayList();
                        m_eventGetGarnoTecNames.Invoke(l_ArrIndices);
                        // Sorting comes before "ALL" is inserted, so "ALL" stays first whatever
                        // the sort order.
                        l_ArrIndices.Sort();
                        m_ComboIndex.Items.AddRange(l_ArrIndices.ToArray());
                        m_ComboIndex.Items.Insert(0, "ALL");
                        m_ComboIndex.SelectedIndex = 0;
                    }
                    break;
                case "NSE":
                    if (m_eventGetNSEIndexNames != null)
                    {
                        m_ComboIndex.Items.Clear();
                        ArrayList l_ArrIndices = new ArrayList();
                        m_eventGetNSEIndexNames.Invoke(l_ArrIndices);
                        l_ArrIndices.Sort();
                        m_ComboIndex.Items.AddRange(l_ArrIndices.ToArray());
                        m_ComboIndex.Items.Insert(0, "ALL");
                        m_ComboIndex.SelectedIndex = 0;
                    }
                    break;
                case "MCX-SX":
                    if (m_eventGetMCXSEIndexNames != null)
                    {
                        m_ComboIndex.Items.Clear();
                        ArrayList l_ArrIndices = new ArrayList();
                        m_eventGetMCXSEIndexNames.Invoke(l_ArrIndices);
                        l_ArrIndices.Sort();
                        m_ComboIndex.Items.AddRange(l_ArrIndices.ToArray());
                        m_ComboIndex.Items.Insert(0, "ALL");
                        m_ComboIndex.SelectedIndex = 0;
                    }
                    break;
                case "FIMMDA":
                    if (m_eventGetFIMMDAIndexNames != null)
                    {
                        m_ComboIndex.Items.Clear();
                        ArrayList l_ArrIndices = new ArrayList();
                        m_eventGetFIMMDAIndexNames.Invoke(l_ArrIndices);
                        l_ArrIndices.Sort();
                        m_ComboIndex.Items.AddRange(l_ArrIndices.ToArray());
                        m_ComboIndex.Items.Insert(0, "ALL");
                        m_ComboIndex.SelectedIndex = 0;
                    }
                    break;
                case "FBIL":
                    if (m_eventGetFBILIndexNames != null)
                    {
                        m_ComboIndex.Items.Clear();
                        ArrayList l_ArrIndices = new ArrayList();
                        m_eventGetFBILIndexNames.Invoke(l_ArrIndices);
                        l_ArrIndices.Sort();
                        m_ComboIndex.Items.AddRange(l_ArrIndices.ToArray());
                        m_ComboIndex.Items.Insert(0, "ALL");
                        m_ComboIndex.SelectedIndex = 0;
                    }
                    break;
            }
            return 0;

        }

        /// <summary>
        /// Fills the sector combo from the values of the hashtable the owner supplies, ignoring its
        /// keys. The names are sorted, with "ALL" put first and selected. A sector name stored
        /// under two keys appears twice. Always returns 0.
        /// </summary>
        private short FillSectorCombo()
        {
            if (m_eventGetSectorName != null)
            {
                m_ComboSector.Items.Clear();
                Hashtable l_hashSectors = new Hashtable();
                ArrayList l_ArrSectors = new ArrayList();
                m_eventGetSectorName.Invoke(ref l_hashSectors);
                ICollection l_ArrSectorNamesNames = l_hashSectors.Values;
                l_ArrSectors.AddRange(l_ArrSectorNamesNames);

                l_ArrSectors.Sort();
                m_ComboSector.Items.AddRange(l_ArrSectors.ToArray());
                m_ComboSector.Items.Insert(0, "ALL");
                m_ComboSector.SelectedIndex = 0;
            }
            return 0;
        }

        /// <summary>
        /// Returns -1 only when the trimmed group series text is non-empty and not in the list the
        /// owner supplies. Returns 0 when the text is empty, when it is found, or when the delegate
        /// is unset. The match is exact and case-sensitive. Example: list {"A","B"} and text " b "
        /// trim to "b", which matches neither item, so the result is -1.
        /// </summary>
        private short CheckBSEGroupSeries()
        {
            if (m_eventGetBSEGroupSeries != null)
            {
                ArrayList l_ArrSeries = new ArrayList();
                m_eventGetBSEGroupSeries.Invoke(ref l_ArrSeries);
                l_ArrSeries.Sort();
                if (m_TxtBoxGroupSeries.Text.Trim() != "" &&
                    l_ArrSeries.Contains(m_TxtBoxGroupSeries.Text.Trim()) == false)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Same test as CheckBSEGroupSeries, using the list from m_eventGetNSEEQGroupSeries.
        /// </summary>
        private short CheckNSEEQGroupSeries()
        {
            if (m_eventGetNSEEQGroupSeries != null)
            {
                ArrayList l_ArrSeries = new ArrayList();
                m_eventGetNSEEQGroupSeries.Invoke(ref l_ArrSeries);
                l_ArrSeries.Sort();
                if (m_TxtBoxGroupSeries.Text.Trim() != "" &&
                    l_ArrSeries.Contains(m_TxtBoxGroupSeries.Text.Trim()) == false)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Same test as CheckBSEGroupSeries, using the list from m_eventGetMCXSEEQGroupSeries.
        /// </summary>
        private short CheckMCXSEEQGroupSeries()
        {
            if (m_eventGetMCXSEEQGroupSeries != null)
            {
                ArrayList l_ArrSeries = new ArrayList();
                m_eventGetMCXSEEQGroupSeries.Invoke(ref l_ArrSeries);
                l_ArrSeries.Sort();
                if (m_TxtBoxGroupSeries.Text.Trim() != "" &&
                    l_ArrSeries.Contains(m_TxtBoxGroupSeries.Text.Trim()) == false)
                {
                    return -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Same test as CheckBSEGroupSeries, using the list from m_eventGetMCXSEDEBTGroupSeries.
        /// </summary>
        private short CheckMCXSEDEBTGroupSeries()
        {
            if (m_eventGetMCXSEDEBTGroupSeries != null)
            {
                ArrayList l_ArrSeries = new ArrayList();
                m_eventGetMCXSEDEBTGroupSeries.Invoke(ref l_ArrSeries);
                l_ArrSeries.Sort();
                if (m_TxtBoxGroupSeries.Text.Trim() != "" &&
                    l_ArrSeries.Contains(m_TxtBoxGroupSeries.Text.Trim()) == false)
                {
                    return -1;
                }
            }
            return 0;
        }

		#endregion	

        /// <summary>
        /// Enter runs the search handler directly, with null sender and null args. Any other key
        /// closes the symbol drop-down.
        /// </summary>
        private void m_ComboSymbol_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                m_BtnPortFolioSearch_Click(null, null);
            }
            else
            {
                m_ComboSymbol.DroppedDown = false;
            }
        }		

        /// <summary>
        /// Enter in the index combo runs the same search as the search button, with null sender and
        /// args.
        /// </summary>
        private void m_ComboIndex_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                m_BtnPortFolioSearch_Click(null, null);
            }
        }

        /// <summary>
        /// Enter in the sector combo runs the search the same way.
        /// </summary>
        private void m_ComboSector_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                m_BtnPortFolioSearch_Click(null, null);
            }
        }

		/// <summary>
		/// Rebuilds the symbol combo when the book indicator changes. Symbols are fetched through
		/// m_eventCCILGetSymbol only for segment id 24 with instrument type 1 or 2. In every other
		/// case the combo ends up holding just the " -SELECT- " placeholder. Example: segment 24
		/// with instrument type 3 leaves the list empty, so only the placeholder is shown.
		/// </summary>
		private void m_ComboBookIndicator_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            CTickerPlantPortFolioInfo l_objLorvaDexPortFolioInfo = new CTickerPlantPortFolioInfo();
            // The return value is not tested. The switch below reads whatever header values the
            // object holds after the call.
            FillPortfolioInfo(l_objLorvaDexPortFolioInfo);
            m_ComboSymbol.Items.Clear();
            ArrayList l_ArrayList = new ArrayList();
			short l_nInsType =(short) l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            short l_nMWInstruType = (short)l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            switch (l_nInsType)
			{
				case 24:
                    switch (l_nMWInstruType)
                    {
                        case 1:
                        case 2:
                            if (m_eventCCILGetSymbol != null)
                                m_eventCCILGetSymbol.Invoke(l_objLorvaDexPortFolioInfo, ref l_ArrayList);
                            break;
                    }					
                    break;
			}
            // The placeholder goes in at index 0 and is selected before the symbols are added
            // after it.
            m_ComboSymbol.Items.Add(" -SELECT- ");
            m_ComboSymbol.SelectedIndex = 0;
            // m_nArrSymbol is replaced by the new list, so it holds only the fetched symbols,
            // without the placeholder.
            m_nArrSymbol = l_ArrayList;
            m_ComboSymbol.Items.AddRange(m_nArrSymbol.ToArray());
		}

        /// <summary>
        /// Enter in the book indicator combo runs the search as well.
        /// </summary>
        private void m_ComboBookIndicator_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                m_BtnPortFolioSearch_Click(null, null);
            }
        }

        /// <summary>
        /// Enter handling for the group series box applies only to the two named exchanges.
        /// Non-empty text is first checked against that exchange's series list. Unknown text shows
        /// "No Record(s) Found" and stops, and known text runs the search. For any other exchange,
        /// Enter does nothing here.
        /// </summary>
        private void m_TxtBoxGroupSeries_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (m_ComboExchange.Text == "BSE")
                {
                    if (m_TxtBoxGroupSeries.Text != "")
                    {
                        if (-1 == CheckBSEGroupSeries())
                        {
                            CTopMostMessageBox.Show("No Record(s) Found", "PortFolio",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        else
                        {
                            m_BtnPortFolioSearch_Click(null, null);
                        }
                    }
                }
                else if (m_ComboExchange.Text == "NSE")
                {
                    if (m_TxtBoxGroupSeries.Text != "")
                    {
                        if (-1 == CheckNSEEQGroupSeries())
                        {
                            CTopMostMessageBox.Show("No Record(s) Found", "PortFolio",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        else
                        {
                            m_BtnPortFolioSearch_Click(null, null);
                        }
                    }
                }
            }
            // This second block covers empty text, which the first block skips, so an empty box
            // searches without any validation.
            if (e.KeyCode == Keys.Return)
            {
                if (m_ComboExchange.Text == "NSE" ||
                    m_ComboExchange.Text == "BSE")
                {
                    if (m_TxtBoxGroupSeries.Text == "")
                    {
                            m_BtnPortFolioSearch_Click(null, null);
                    }
                }
            }
        }

        private void m_TxtBoxGroupSeries_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Contract type and expiry date act as alternative filters. Checking the box enables and
        /// fills the contract type combo, and clears and disables expiry dates. Unchecking it
        /// resets the contract type to "N/A", disables it and enables expiry dates again. Either
        /// way the result list is cleared.
        /// </summary>
        private void m_ChkBoxContractType_CheckedChanged(object sender, System.EventArgs e)
        {
            if (m_ChkBoxContractType.Checked == true)
            {
                    this.m_PortfoliotoolTip.SetToolTip(this.m_ComboContractType, "Contract Type");
                m_ComboContractType.Enabled = true;
                m_ComboExpiryDates.Items.Clear();
                m_ComboExpiryDates.Enabled = false;

                m_ListViewPortfolio.Items.Clear();
                FillContractType();
            }
            else
            {
                m_ComboContractType.Items.Clear();
                m_ComboContractType.Text = "N/A";
                m_ComboContractType.Enabled = false;

                m_ComboExpiryDates.Enabled = true;

                m_ListViewPortfolio.Items.Clear();

                // Expiry dates are requested again only when the combo is empty and the trimmed
                // symbol has at least two characters. Dates already in the combo are kept.
                if (m_ComboExpiryDates.Items.Count == 0  && m_TxtBoxSymbol.Text != "" && m_TxtBoxSymbol.Text.Trim().Length >= 2)
                {
                    ArrayList l_ArrExpDates = new ArrayList();
                    CTickerPlantPortFolioInfo l_objLorvaDexPortFolioInfo = new CTickerPlantPortFolioInfo();
                    if (-1 == FillPortfolioInfo(l_objLorvaDexPortFolioInfo))
                    {
                        m_ListViewPortfolio.Items.Clear();
                        CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME,
                            "m_ComboInstrumentType_SelectedIndexChanged()",
                            "FillPortfolioInfo() Failed.", (short)LogMode.ERROR);
                        return;
                    }

                    
                    if (m_eventGetExpiry != null)
                        m_eventGetExpiry.Invoke(l_objLorvaDexPortFolioInfo, m_TxtBoxSymbol.Text, ref l_ArrExpDates);
                    
                    if (l_ArrExpDates.Count > 0)
                    {
                        FillExpiryDate(m_ComboExchange.Text, l_ArrExpDates);
                    }
                }
            }
        }

        private void m_ChkStartsWith_CheckedChanged(object sender, EventArgs e)
        {
        }
        private void m_LabelBookIndicator_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The issuer type combo is reset to a selected "ALL" before FillComboIssuerType runs, so
        /// "ALL" comes first and is the initial selection.
        /// </summary>
        private void m_ComboIssuer_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_ComboIssuerType.Items.Clear();
            m_ComboIssuerType.Items.Insert(0, "ALL");
            m_ComboIssuerType.SelectedIndex = 0;
            FillComboIssuerType(m_ComboIssuer.Text);
        }

        private void m_ComboIssuerType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The policy combo is always cleared. Names are fetched only when an entry after the first
        /// is selected, so index 0 or no selection (-1) leaves it empty.
        /// </summary>
        private void m_ComboInsuranceCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_ComboPolicyName.Items.Clear();
            m_ComboPolicyName.Text = "";
                if (m_ComboInsuranceCompany.SelectedIndex > 0)
                {
                    ArrayList l_ArrPolicynme = new ArrayList();
                    // For "Mutual Fund" the policy list comes from m_delGetMFSchemeNames; every other
                    // exchange uses m_eventGetInsurancePolicyNames. Both callbacks fill the same list.
                    if (m_ComboExchange.Text == "Mutual Fund")
                    {
                        if (m_delGetMFSchemeNames != null)
                            m_delGetMFSchemeNames.Invoke(m_ComboInsuranceCompany.Text, ref l_ArrPolicynme);
                    }
                    else
                    {
                        if (m_eventGetInsurancePolicyNames != null)
                            m_eventGetInsurancePolicyNames.Invoke(m_ComboInsuranceCompany.Text, ref l_ArrPolicynme);
                    }
                    // "ALL" is added and selected only when at least one name came back. The names
                    // are sorted first so "ALL" stays at index 0.
                    if (l_ArrPolicynme.Count > 0)
                    {
                        l_ArrPolicynme.Sort();
                        m_ComboPolicyName.Items.Add("ALL");
                        m_ComboPolicyName.Items.AddRange(l_ArrPolicynme.ToArray());
                        m_ComboPolicyName.SelectedIndex = 0;
                    }
            }
        }	
    }
}
