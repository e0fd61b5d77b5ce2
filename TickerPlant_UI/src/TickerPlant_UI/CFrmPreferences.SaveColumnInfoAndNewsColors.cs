/*
 * Reads and writes sections of the preferences XML file at m_strPreferencesFilePath, and handles
 * the events of the preferences form. Each save method loads the whole document through
 * LoadPreferencesDocument, removes its own section, appends a rebuilt one and saves the file back.
 * Nothing is written when the file does not exist. The email loader fills the form's text boxes
 * and check boxes from the Mail section. The remaining handlers forward toolbar and workspace
 * choices to subscribed callbacks, let the user pick colors and fonts, restore default news and
 * visual settings, and rebuild the worksheet list when a workspace is chosen.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using System.Xml;
using System.Net.Mail;
using TickerPlant_Common;


namespace TickerPlant_UI
{
    public partial class CFrmPreferences : System.Windows.Forms.Form
    {
        /// <summary>
        /// Validates the five dated-column settings and writes them under
        /// DatedColumnInfo/DatedColumnInfoSetting in the preferences XML. Returns -1 after showing
        /// a warning when validation or saving fails, and 0 otherwise.
        /// </summary>
        private short SaveColumnInfoPreferences()
        {

            // strColumns collects the columns whose chosen day is missing from l_arrTradingDays.
            // It feeds the holiday message and is reused later for the empty-days message.
            string strColumns = "";
            // m_strCollumn collects the columns whose day count is empty or zero. Its message
            // supplies its own " for", so this string starts empty.
            string m_strCollumn = "";
            // The leading " for" makes the message read "...Please Select Another Day for Column1
            // Column3" when columns 1 and 3 fail.
            strColumns += " for";
            bool msgFlg = false;
            bool emptyFlg = false;
            try
            {
                // Because && binds tighter than ||, this reads (index != 0 && date radio) ||
                // (index != 0 && days radio). A column whose combo is at index 0, or has neither
                // radio checked, skips validation. The same pattern repeats for all five columns.
                if (m_comboBox1.SelectedIndex != 0 && m_radioButton1.Checked || m_comboBox1.SelectedIndex != 0 && m_RadioButtonT1.Checked)
                {
                    if (m_radioButton1.Checked)
                    {
                        // The picker value is formatted as a four-digit year, two-digit month and
                        // two-digit day before the lookup, so the strings in l_arrTradingDays must
                        // use that same form to match.
                        if (!l_arrTradingDays.Contains(cLorvaDexDateTimePickerColumn1.Value.ToString("yyyy-MM-dd")))
                        {
                            msgFlg = true;
                            strColumns += " Column1";
                        }
                    }
                    else
                    {
                       // Trimming '0' from both ends flags "", "0" and "000" as empty, since each
                       // trims to nothing. "10" trims to "1" and "05" to "5", so both pass. Only
                       // zeros are checked, so non-numeric text is not rejected here.
                       if (string.IsNullOrEmpty(m_TextBox1.Text.Trim(new char[] {'0'})))
                        {
                            emptyFlg = true;
                            m_strCollumn += " Column1";
                        }
                    }
                }
                if (m_comboBox2.SelectedIndex != 0 && m_radioButton2.Checked || m_comboBox2.SelectedIndex != 0 && m_RadioButtonT2.Checked)
                {
                    if (m_radioButton2.Checked)
                    {
                        if (!l_arrTradingDays.Contains(cLorvaDexDateTimePickerColumn2.Value.ToString("yyyy-MM-dd")))
                        {
                            msgFlg = true;
                            strColumns += " Column2";
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(m_TextBox2.Text.Trim(new char[] { '0' })))
                        {
                            emptyFlg = true;
                            m_strCollumn += " Column2";
                        }
                    }
                }
                if (m_comboBox3.SelectedIndex != 0 && m_radioButton3.Checked || m_comboBox3.SelectedIndex != 0 && m_RadioButtonT3.Checked)
                {
                    if (m_radioButton3.Checked)
                    {
                        if (!l_arrTradingDays.Contains(cLorvaDexDateTimePickerColumn3.Value.ToString("yyyy-MM-dd")))
                        {
                            msgFlg = true;
                            strColumns += " Column3";
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(m_TextBox3.Text.Trim(new char[] { '0' })))
                        {
                            emptyFlg = true;
                            m_strCollumn += " Column3";
                        }
                    }

                }
                if (m_ComboBox4.SelectedIndex != 0 && m_radioButton4.Checked || m_ComboBox4.SelectedIndex != 0 && m_RadioButtonT4.Checked)
                {
                    if (m_radioButton4.Checked)
                    {
                        if (!l_arrTradingDays.Contains(cLorvaDexDateTimePickerColumn4.Value.ToString("yyyy-MM-dd")))
                        {
                            msgFlg = true;
                            strColumns += " Column4";
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(m_TextBox4.Text.Trim(new char[] { '0' })))
                        {
                            emptyFlg = true;
                            m_strCollumn += " Column4";
                        }
                    }
                }
                if (m_comboBox5.SelectedIndex != 0 && m_radioButton5.Checked || m_comboBox5.SelectedIndex != 0 && m_RadioButtonT5.Checked)
                {
                    if (m_radioButton5.Checked)
                    {
                        if (!l_arrTradingDays.Contains(cLorvaDexDateTimePickerColumn5.Value.ToString("yyyy-MM-dd")))
                        {
                            msgFlg = true;
                            strColumns += " Column5";
                        }

                    }
                    else
                    {
                        if (string.IsNullOrEmpty(m_TextBox5.Text.Trim(new char[] {'0'})))
                        {
                            emptyFlg = true;
                            m_strCollumn += " Column5";
                        }
                    }
                }
                // The holiday check is reported before the empty-value check. When both fail, the
                // user sees only the holiday warning, and the method returns -1 before any XML
                // work.
                if (msgFlg)
                {
                    CTopMostMessageBox.Show("Selected Day Was Holiday,Please Select Another Day" + strColumns, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return -1;
                }

                // Reached only when no holiday was found. The message lists every column whose day
                // count was empty or all zeros.
                if (emptyFlg)
                {
                    CTopMostMessageBox.Show("Value should be greater than 0 for" + m_strCollumn, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return -1;
                }
                // Clearing strColumns drops the earlier " for" prefix, because this message
                // supplies its own. msgFlg is false here, since a true value returned above.
                strColumns = "";
                    if (m_comboBox1.SelectedIndex != 0 && m_RadioButtonT1.Checked && m_TextBox1.Text == "")
                    {
                        msgFlg = true;
                        strColumns += " Column1";
                    }
                    if (m_comboBox2.SelectedIndex != 0 && m_RadioButtonT2.Checked && m_TextBox2.Text == "")
                    {
                        msgFlg = true;
                        strColumns += " Column2";
                    }
                    if (m_comboBox3.SelectedIndex != 0 && m_RadioButtonT3.Checked && m_TextBox3.Text == "")
                    {
                        msgFlg = true;
                        strColumns += " Column3";
                    }
                    if (m_ComboBox4.SelectedIndex != 0 && m_RadioButtonT4.Checked && m_TextBox4.Text == "")
                    {
                        msgFlg = true;
                        strColumns += " Column4";
                    }
                    if (m_comboBox5.SelectedIndex != 0 && m_RadioButtonT5.Checked && m_TextBox5.Text == "")
                    {
                        msgFlg = true;
                        strColumns += " Column5";
                    }
                    if (msgFlg)
                    {
                        CTopMostMessageBox.Show("Please Enter Number of Days for" + strColumns, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return -1;
                    }
                
           

                XmlDocument xmlDoc = new XmlDocument();
                // A missing preferences file ends the method with 0, the success value, and
                // nothing is created or written.
                if (!File.Exists(m_strPreferencesFilePath))
                {
                    return 0;
                }
                else
                {
                    // LoadPreferencesDocument fills xmlDoc in place. DocumentElement below is
                    // taken from the loaded content, so a file without a root element would throw,
                    // and the catch would turn that into a warning.
                    LoadPreferencesDocument(xmlDoc);
                    XmlElement ele = xmlDoc.DocumentElement;
                    XmlAttribute xmlNode;
                    // Any existing DatedColumnInfo section is removed before the new one is
                    // appended, which keeps a single section after the save. SelectSingleNode
                    // returns only the first match, so any further duplicates stay in the file.
                    XmlNode elem1 = ele.SelectSingleNode("DatedColumnInfo");
                    if (elem1 != null) ele.RemoveChild(elem1);

                    // The element is built empty, with one DatedColumnInfoSetting child that
                    // carries every value as an attribute. There are five combo selections, five
                    // column values and the auto-load flag.
                    XmlNode xmlelem = xmlDoc.CreateNode(XmlNodeType.Element, "DatedColumnInfo", "");
                    XmlNode childNode = xmlDoc.CreateNode(XmlNodeType.Element, "DatedColumnInfoSetting", "");

                    xmlNode = xmlDoc.CreateAttribute("DatedColumn1");
                    // SelectedItem must be non-null for all five combos. A null item throws, and
                    // the catch below turns that into a warning and a return of -1 without saving.
                    xmlNode.Value = m_comboBox1.SelectedItem.ToString();
                    childNode.Attributes.Append(xmlNode);

                    xmlNode = xmlDoc.CreateAttribute("DatedColumn2");
                    xmlNode.Value = m_comboBox2.SelectedItem.ToString();
                    childNode.Attributes.Append(xmlNode);

                    xmlNode = xmlDoc.CreateAttribute("DatedColumn3");
                    xmlNode.Value = m_comboBox3.SelectedItem.ToString();
                    childNode.Attributes.Append(xmlNode);

                    xmlNode = xmlDoc.CreateAttribute("DatedColumn4");
                    xmlNode.Value = m_ComboBox4.SelectedItem.ToString();
                    childNode.Attributes.Append(xmlNode);

                    xmlNode = xmlDoc.CreateAttribute("DatedColumn5");
                    xmlNode.Value = m_comboBox5.SelectedItem.ToString();
                    childNode.Attributes.Append(xmlNode);

                    xmlNode = xmlDoc.CreateAttribute("Column1Date");
                    // The attribute holds the picker's DateTime.ToString() output in the current
                    // culture's format when the date radio is checked. Otherwise it holds the raw
                    // text box contents, such as "5". Readers of ColumnNDate must accept both
                    // forms.
                    xmlNode.Value = (m_radioButton1.Checked) ? cLorvaDexDateTimePickerColumn1.Value.ToString() : m_TextBox1.Text.ToString();
                    childNode.Attributes.Append(xmlNode);

                    xmlNode = xmlDoc.CreateAttribute("Column2Date");
                    xmlNode.Value = (m_radioButton2.Checked) ? cLorvaDexDateTimePickerColumn2.Value.ToString() : m_TextBox2.Text.ToString();
                    childNode.Attributes.Append(xmlNode);

                    xmlNode = xmlDoc.CreateAttribute("Column3Date");
                    xmlNode.Value = (m_radioButton3.Checked) ? cLorvaDexDateTimePickerColumn3.Value.ToString() : m_TextBox3.Text.ToString();
                    childNode.Attributes.Append(xmlNode);

                    xmlNode = xmlDoc.CreateAttribute("Column4Date");
                    xmlNode.Value = (m_radioButton4.Checked) ? cLorvaDexDateTimePickerColumn4.Value.ToString() : m_TextBox4.Text.ToString();
                    childNode.Attributes.Append(xmlNode);

                    xmlNode = xmlDoc.CreateAttribute("Column5Date");
                    xmlNode.Value = (m_radioButton5.Checked) ? cLorvaDexDateTimePickerColumn5.Value.ToString() : m_TextBox5.Text.ToString();
                    childNode.Attributes.Append(xmlNode);

                    xmlNode = xmlDoc.CreateAttribute("IsDefaultSave");
                    // bool.ToString() writes "True" or "False".
                    xmlNode.Value = cLorvaDexCheckBoxAutoLoad.Checked.ToString();
                    childNode.Attributes.Append(xmlNode);

                    xmlelem.AppendChild(childNode);
                    ele.AppendChild(xmlelem);
                    // Save rewrites the entire preferences file, so other sections loaded by
                    // LoadPreferencesDocument are written back alongside the new one.
                    xmlDoc.Save(m_strPreferencesFilePath);
                }

            }
            catch (Exception)
            {
                CTopMostMessageBox.Show("Unable to save dated column settings", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return -1;
            }

            // Any exception while loading or saving XML is reported with a warning and -1, like
            // validation failures.
            return 0;




        }
        /// <summary>
        /// Replaces the HistoricalEOD section of the preferences file with the current check boxes,
        /// expiry dates and save flag. Every path returns 0: a missing file, a successful save, and
        /// any exception, which the empty catch swallows, so callers cannot detect a failed save.
        /// </summary>
        private short SaveHistoricalInfoPreferences()
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                if (!File.Exists(m_strPreferencesFilePath))
                {
                    return 0;
                }



                LoadPreferencesDocument(xmlDoc);


                XmlAttribute xmlNode;
                XmlElement ele = xmlDoc.DocumentElement;

                // The old section is removed first so that appending the rebuilt HistoricalEOD
                // element leaves only one section in the file.
                XmlNode elem1 = ele.SelectSingleNode("HistoricalEOD");
                if (elem1 != null) ele.RemoveChild(elem1);
                XmlNode xmlelem = xmlDoc.CreateNode(XmlNodeType.Element, "HistoricalEOD", "");
                XmlNode childNode = xmlDoc.CreateNode(XmlNodeType.Element, "HistoricalEODSetting", "");



                xmlNode = xmlDoc.CreateAttribute("IsNSEFAO");
                xmlNode.Value = m_TPCheckNSEFAO.Checked.ToString();
                childNode.Attributes.Append(xmlNode);

                xmlNode = xmlDoc.CreateAttribute("IsNSECUR");
                xmlNode.Value = m_TPCheckNSECUR.Checked.ToString();
                childNode.Attributes.Append(xmlNode);

                xmlNode = xmlDoc.CreateAttribute("IsMCX");
                xmlNode.Value = m_TPCheckMCX.Checked.ToString();
                childNode.Attributes.Append(xmlNode);

                xmlNode = xmlDoc.CreateAttribute("NSEFAODate");
                // When the expiry-date radio is not checked, the attribute is written as an empty
                // string rather than left out. A reader therefore sees the attribute with no date.
                xmlNode.Value = (m_TPRadioNSEFAOExpiryDate.Checked) ? m_TPDTNSEFAODate.Value.ToString() : "";
                childNode.Attributes.Append(xmlNode);

                xmlNode = xmlDoc.CreateAttribute("NCXFAODate");
                // The attribute name NCXFAODate is paired with the NCX controls, following the
                // names as they stand.
                xmlNode.Value = (m_TPRadioNCXFAOExpiryDate.Checked) ? m_TPDTNCXFAODate.Value.ToString() : "";
                childNode.Attributes.Append(xmlNode);

                xmlNode = xmlDoc.CreateAttribute("MCXDate");
                xmlNode.Value = (m_TPRadioMCXExpiryDate.Checked) ? m_TPDTMCXDate.Value.ToString() : "";
                childNode.Attributes.Append(xmlNode);

                xmlNode = xmlDoc.CreateAttribute("IsDefaultSave");
                xmlNode.Value = m_TPCheckBoxSave.Checked.ToString();
                childNode.Attributes.Append(xmlNode);


                xmlelem.AppendChild(childNode);
                ele.AppendChild(xmlelem);
                xmlDoc.Save(m_strPreferencesFilePath);
            }
            catch (Exception)
            {
            }
            return 0;
        }
        /// <summary>
        /// Fills the email controls from the first Mail element under the document's first child. A
        /// missing file returns 0 and leaves the controls unchanged. There is no try block, so
        /// exceptions from loading or parsing reach the caller.
        /// </summary>
        private short LoadEmailPreferences()
        {

            // Creating the XmlDocument.  
            XmlDocument doc = new XmlDocument();
            if (!File.Exists(m_strPreferencesFilePath))
            {
                return 0;
            }

            LoadPreferencesDocument(doc);

            doc.GetElementsByTagName("Mail");
            // The walk starts from doc.FirstChild, not DocumentElement, so the Mail section is
            // found only when the first child node is the element that contains it.
            XmlNode rootNode = doc.FirstChild;
            XmlNodeList nodelist = rootNode.ChildNodes;


            foreach (XmlNode childnode in nodelist)
            {
                // Only the first Mail element is read. The break after its children stops the
                // outer loop.
                if (childnode.Name == "Mail")
                {
                    foreach (XmlNode childnode1 in childnode.ChildNodes)
                    {
                        if (childnode1.Name == "SMTPIP")
                        {
                            m_TxtBoxSMTPIP.Text = childnode1.InnerText;
                        }
                        if (childnode1.Name == "SMTPPort")
                        {
                            m_TxtBoxSMTPPort.Text = childnode1.InnerText;
                        }

                        if (childnode1.Name == "FromMailAddress")
                        {
                            m_TxtBoxFromAddress.Text = childnode1.InnerText;
                        }

                        if (childnode1.Name == "ToMailAddress")
                        {
                            m_TxtBoxToMailAddress.Text = childnode1.InnerText;
                        }

                        if (childnode1.Name == "Signature")
                        {
                            m_TextBoxSignature.Text = childnode1.InnerText;
                        }

                        if (childnode1.Name == "Password")
                        {
                            // The stored password is passed through CUIFunctions.DecryptData
                            // before display, so this element must hold the form that function
                            // expects.
                            m_TxtBoxPassword.Text = CUIFunctions.DecryptData(childnode1.InnerText);
                        }


                        if (childnode1.Name == "CCMailAddress")
                        {
                            m_TextBoxCcMailAdress.Text = childnode1.InnerText;
                        }

                        if (childnode1.Name == "BCCMailAddress")
                        {
                            m_TextBoxBccMailAdress.Text = childnode1.InnerText;
                        }

                        if (childnode1.Name == "ToNewsMailAddress")
                        {
                            m_TxtBoxToNewsMailAddress.Text = childnode1.InnerText;
                        }
                        if (childnode1.Name == "CCNewsMailAddress")
                        {
                            m_TextBoxCcNewsMailAdress.Text = childnode1.InnerText;
                        }
                        if (childnode1.Name == "BCCNewsMailAddress")
                        {
                            m_TextBoxBccNewsMailAdress.Text = childnode1.InnerText;
                        }
                        // These fallbacks run after every child node, not once at the end. A news
                        // address box that is still empty therefore copies the general address as
                        // soon as that address has been read, whatever order the elements come in.
                        // A non-empty news element reached later overwrites the copy.
                        if (m_TxtBoxToNewsMailAddress.Text == "")
                        {
                            m_TxtBoxToNewsMailAddress.Text = m_TxtBoxToMailAddress.Text;
                        }
                        if (m_TextBoxCcNewsMailAdress.Text == "")
                        {
                            m_TextBoxCcNewsMailAdress.Text = m_TextBoxCcMailAdress.Text;
                        }
                        if (m_TextBoxBccNewsMailAdress.Text == "")
                        {
                            m_TextBoxBccNewsMailAdress.Text = m_TextBoxBccMailAdress.Text;
                        }

                        if (childnode1.Name == "EnableSSL")
                        {
                            // Only the exact text "True" checks the box. "true", "1" or an empty
                            // element all leave it unchecked. The same rule applies to
                            // NewsSendMail and SendMail.
                            if (childnode1.InnerText == "True")
                            {
                                m_checkBoxSSL.Checked = true;
                            }
                            else
                            {
                                m_checkBoxSSL.Checked = false;
                            }
                        }
                        if (childnode1.Name == "NewsSendMail")
                        {
                            if (childnode1.InnerText == "True")
                            {
                                m_checkBoxNewsSendMail.Checked = true;
                            }
                            else
                            {
                                m_checkBoxNewsSendMail.Checked = false;
                            }
                        }
                        if (childnode1.Name == "SendMail")
                        {
                            if (childnode1.InnerText == "True")
                            {
                                m_checkBoxPricemail.Checked = true;
                            }
                            else
                            {
                                m_checkBoxPricemail.Checked = false;
                            }
                        }
                    }
                    break;
                }
            }

            // An empty or missing Signature element is replaced by a fixed default line that ends
            // in a carriage return and line feed.
            if (m_TextBoxSignature.Text == "")
            {
                m_TextBoxSignature.Text = "POWERED BY LORVADEX \r\n";
            }
            return 0;
        }
        /// <summary>
        /// Tells the subscribed handler, if any, that the window is gone by passing false through
        /// m_eventProcessMenutItemWindow.
        /// </summary>
        private void CFrmPreferences_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_eventProcessMenutItemWindow != null)
            {
                m_eventProcessMenutItemWindow(false);
            }
        }

        /// <summary>
        /// Escape first asks the form to close. The context-menu check below still runs on the same
        /// key press, since Close() does not end the method.
        /// </summary>
        private void CFrmPreferences_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            // The menu is closed only when its source control currently has focus. AutoClose is
            // set to true just before Close() is called on it.
            if (m_ContextMenuMultipleSource.SourceControl != null && m_ContextMenuMultipleSource.SourceControl.Focused && e.KeyCode == Keys.Escape)
            {
                m_ContextMenuMultipleSource.AutoClose = true;
                m_ContextMenuMultipleSource.Close();
            }
        }

        /// <summary>
        /// Forwards the new state under the key "Icon Size". The tooltip handler below uses
        /// "ToolTips" with the same callback, so the receiver tells the two apart by that string.
        /// </summary>
        private void m_ChkLargeIcons_CheckedChanged(object sender, EventArgs e)
        {
            if (m_eventProcessToolBarProperties != null)
            {
                m_eventProcessToolBarProperties(m_ChkLargeIcons.Checked, "Icon Size");
            }
            // Focus() moves input focus back to the form after the check box changes.
            Focus();
        }




        /// <summary>
        /// Passes the toolbar item's checked state and its Name, so the receiver identifies
        /// toolbars by the ListViewItem Name, not by its display text.
        /// </summary>
        private void m_ListViewToolBars_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (m_eventProcessToolBarPreferences != null)
            {
                m_eventProcessToolBarPreferences(e.Item.Checked, e.Item.Name);
            }
        }

        private void m_ChkToolTips_CheckedChanged(object sender, EventArgs e)
        {
            if (m_eventProcessToolBarProperties != null)
            {
                m_eventProcessToolBarProperties(m_ChkToolTips.Checked, "ToolTips");
            }
            Focus();
        }



        private void m_LabelPreferedExchange_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The six news color buttons share m_ColorDialogFilterOption, which is not preset to the
        /// button's color. The dialog therefore opens on whatever color it last held. On OK, the
        /// chosen color fills both ForeColor and BackColor, so the button shows as a solid swatch;
        /// Cancel leaves it as it was.
        /// </summary>
        private void m_BtnNewsHeadlineEvenColor_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.DialogResult.OK == m_ColorDialogFilterOption.ShowDialog(this))
            {
                m_BtnNewsHeadlineEvenColor.ForeColor = m_ColorDialogFilterOption.Color;
                m_BtnNewsHeadlineEvenColor.BackColor = m_ColorDialogFilterOption.Color;
            }
        }

        private void m_BtnNewsHeadlineOddColor_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.DialogResult.OK == m_ColorDialogFilterOption.ShowDialog(this))
            {
                m_BtnNewsHeadlineOddColor.ForeColor = m_ColorDialogFilterOption.Color;
                m_BtnNewsHeadlineOddColor.BackColor = m_ColorDialogFilterOption.Color;
            }
        }

        private void m_BtnNewsBackgroundEvenColor_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.DialogResult.OK == m_ColorDialogFilterOption.ShowDialog(this))
            {
                m_BtnNewsBackgroundEvenColor.ForeColor = m_ColorDialogFilterOption.Color;
                m_BtnNewsBackgroundEvenColor.BackColor = m_ColorDialogFilterOption.Color;
            }
        }

        private void m_BtnNewsBackgroundOddColor_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.DialogResult.OK == m_ColorDialogFilterOption.ShowDialog(this))
            {
                m_BtnNewsBackgroundOddColor.ForeColor = m_ColorDialogFilterOption.Color;
                m_BtnNewsBackgroundOddColor.BackColor = m_ColorDialogFilterOption.Color;
            }
        }

        private void m_BtnFlashNewsFontColor_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.DialogResult.OK == m_ColorDialogFilterOption.ShowDialog(this))
            {
                m_BtnFlashNewsFontColor.ForeColor = m_ColorDialogFilterOption.Color;
                m_BtnFlashNewsFontColor.BackColor = m_ColorDialogFilterOption.Color;
            }
        }

        private void m_BtnFlashNewsBackColor_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.DialogResult.OK == m_ColorDialogFilterOption.ShowDialog(this))
            {
                m_BtnFlashNewsBackColor.ForeColor = m_ColorDialogFilterOption.Color;
                m_BtnFlashNewsBackColor.BackColor = m_ColorDialogFilterOption.Color;
            }
        }

        private void m_BtnSpecialNewsFontColor_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.DialogResult.OK == m_ColorDialogFilterOption.ShowDialog(this))
            {
                m_BtnSpecialNewsFontColor.ForeColor = m_ColorDialogFilterOption.Color;
                m_BtnSpecialNewsFontColor.BackColor = m_ColorDialogFilterOption.Color;
            }
        }

        private void m_BtnSpecialNewsBackColor_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.DialogResult.OK == m_ColorDialogFilterOption.ShowDialog(this))
            {
                m_BtnSpecialNewsBackColor.ForeColor = m_ColorDialogFilterOption.Color;
                m_BtnSpecialNewsBackColor.BackColor = m_ColorDialogFilterOption.Color;
            }
        }

        /// <summary>
        /// Restores news fonts, sizes and colors from fixed values and CUIConstants. Only BackColor
        /// is set on the color buttons here, so their ForeColor keeps any earlier picked value.
        /// </summary>
        private void SetDefaultColors()
        {
            m_ComboFontName.SelectedItem = "Tahoma";
            // The three font-size spinners and the static news count below are set through Text,
            // as strings.
            m_DomainUpDownFontSize.Text = "9";
            m_DomainUpDownDeatilNewsHeaderFontSize.Text = "9";
            m_DomainUpDownDeatilNewsBodyFontSize.Text = "9";
            m_BtnNewsHeadlineEvenColor.BackColor = CUIConstants.TICKERPLANT_FILTERED_NEWSBUZZ_DEFAULT_HEADLINE_EVEN_COLOR;
            m_BtnNewsHeadlineOddColor.BackColor = CUIConstants.TICKERPLANT_FILTERED_NEWSBUZZ_DEFAULT_HEADLINE_ODD_COLOR;
            m_BtnNewsBackgroundEvenColor.BackColor = CUIConstants.TICKERPLANT_FILTERED_NEWSBUZZ_DEFAULT_BACKGROUND_EVEN_COLOR;
            m_BtnNewsBackgroundOddColor.BackColor = CUIConstants.TICKERPLANT_FILTERED_NEWSBUZZ_DEFAULT_DBACKGROUND_ODD_COLOR;
            m_BtnFlashNewsFontColor.BackColor = CUIConstants.TICKERPLANT_FILTERED_NEWSBUZZ_DEFAULT_FLASH_NEWS_FONT_COLOR;
            m_BtnFlashNewsBackColor.BackColor = CUIConstants.TICKERPLANT_FILTERED_NEWSBUZZ_DEFAULT_FLASH_NEWS_BACK_COLOR;
            m_BtnSpecialNewsFontColor.BackColor = CUIConstants.TICKERPLANT_FILTERED_NEWSBUZZ_DEFAULT_SPECIAL_NEWS_FONT_COLOR;
            m_BtnSpecialNewsBackColor.BackColor = CUIConstants.TICKERPLANT_FILTERED_NEWSBUZZ_DEFAULT_SPECIAL_NEWS_BACK_COLOR;
            m_BtnNewsLabelFont.Text = "Tahoma";
            // Builds a 12-point Tahoma font with style 1, which is FontStyle.Bold.
            // SetDefaultVisualSettings builds the same font.
            LblButtonFontNewsLabel = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
            m_BtnNewsLabelBackColor.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            m_BtnNewsLabelForeColor.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            m_BtnColForeColor.BackColor = CUIConstants.Terminal_MarketWatch_Default_Column_ForeColor;
            m_BtnColBackColor.BackColor = CUIConstants.Terminal_MarketWatch_Default_Column_BackColor;
            m_DomainUpDownStaticNewsCount.Text = "5";
            m_BtnSymbolColor.BackColor = CUIConstants.Terminal_MarketWatch_Default_ForeColor;
        }
		
		/// <summary>
		/// Copies the market-watch visual settings back from the static values held in
		/// CUIFunctions. The form's fields then match those values until the user picks new ones.
		/// </summary>
		private void SetDefaultVisualSettings()
        {
           
            ButtonFontVS = CUIFunctions.ButtonFontVS;
            GridcolorVS = CUIFunctions.GridcolorVS;
            ForecolorVS = CUIFunctions.ForecolorVS;
            UptickVS = CUIFunctions.UptickVS;
            DownTickVS = CUIFunctions.DownTickVS;
            EvenRowVS = CUIFunctions.EvenRowVS;
            OddRowVS = CUIFunctions.OddRowVS;
            LblButtonFontVS = CUIFunctions.LblButtonFontVS;
            LblBackcolorVS = CUIFunctions.LblBackcolorVS;
            LblForecolorVS = CUIFunctions.LblForecolorVS;
            TimeFormatInMktWatch = CUIFunctions.TimeFormatInMktWatch;
            SelBackcolorVS = CUIFunctions.SelBackColorVS;
            SelForecolorVS = CUIFunctions.SelForecolorVS;
            ColForeColor = CUIFunctions.ColForeColor;
            ColBackColor = CUIFunctions.ColBackColor;
            SymbolForeColor = CUIFunctions.SymbollForeColor;
            IsLTPColorChange = CUIFunctions.IsLTPColorChange;
            // TransparentSelection is forced to false rather than read from CUIFunctions.
            TransparentSelection = false;
            LblButtonFontNewsLabel = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
        }
        /// <summary>
        /// Resets the news page: colors and fonts, bottom-pane placement, alerts and flash
        /// highlight off, multiple-source mode, bold off and detail preferences off.
        /// </summary>
        private void m_BtnDefaultNewsSettings_Click(object sender, EventArgs e)
        {
            SetDefaultColors();
            m_RadioButtonBottomPane.Checked = true;
            m_ChkBoxNewsAlert.Checked = false;
            m_ChkBoxHighlightFlashNews.Checked = false;
            m_RadioButtonMultiple.Checked = true;
            m_ChkBoxFontBold.Checked = false;
            m_checkboxNewsDetailAllowPrefrance.Checked = false;
            // The source list is filled first. Its defaults are applied only when
            // FillMultipleSource returns 0, so any other return leaves the list without those
            // defaults.
            int retVal = FillMultipleSource();
            if (retVal == 0)
            {
                SetDefaultForMultipleSource();
            }
        }

        private void m_ComboWorkSpace_SelectedIndexChanged(object sender, EventArgs e)
        {
            //To fill all the worksheet in combo box 
            m_ComboBoxWorkSheet.Items.Clear();
            // "NONE" is always added first, so index 0 means no worksheet, whatever the workspace
            // folder holds.
            m_ComboBoxWorkSheet.Items.Add("NONE");
            // Choosing "NONE" as the workspace lists no files, leaving only the "NONE" entry.
            if (m_ComboWorkSpace.Text != "NONE")
            {
                string strWorkSpaceName = m_ComboWorkSpace.Text.Trim();
                // The folder path is built with a backslash separator from
                // m_strWorkSpaceFolderPath and the trimmed workspace name.
                string strAllWorkSheetInWorkSpacePath = m_strWorkSpaceFolderPath + "\\" + strWorkSpaceName;
                try
                {
                    // Directory.GetFiles without a pattern returns the files directly in that
                    // folder, not in subfolders. A missing folder throws, and the empty catch
                    // leaves just "NONE" in the list.
                    string[] strWorkSheetFiles = System.IO.Directory.GetFiles(strAllWorkSheetInWorkSpacePath);
                    foreach (string strFileName in strWorkSheetFiles)
                    {
                        //Spliting the filename from C://Preference/WorkerSpace//WorkSheet.XML to WorkSheet.XML
                        string[] s = strFileName.Split('\\');
                        //to get exact name pass WorkSpaceInfo.dat file exclude from worksheet combo box
                        string m_strFileName = s[s.Length - 1];
                        if (m_strFileName != "WorkSpaceInfo.dat")
                        {
                            //Again taking WorkSheet without .XML
                            int nDotIndex = m_strFileName.IndexOf('.');
                            string val = (nDotIndex >= 0) ? m_strFileName.Remove(nDotIndex) : m_strFileName;
                            // The name is cut at the first dot, so "Sheet.v2.xml" is listed as
                            // "Sheet". A file name without a dot is listed whole.
                            m_ComboBoxWorkSheet.Items.Add(val);
                        }

                    }
                }
                catch (Exception) { }

            }

            //To Make global none if no index selected in workspac
            m_ComboBoxWorkSheet.SelectedIndex = 0;
            // Selection is reset to index 0, the "NONE" entry, after every rebuild. A previously
            // chosen worksheet is therefore not kept when the workspace changes.
            m_ComboBoxWorkSheet.SelectedText = "NONE";



        }

        /// <summary>
        /// Forwards the check box state to the m_eventLastWorkSpaceSave subscriber, if there is
        /// one.
        /// </summary>
        private void m_CheckBoxSaveLastWrkSpace_CheckedChanged(object sender, EventArgs e)
        {
            if (m_eventLastWorkSpaceSave != null)
            {
                m_eventLastWorkSpaceSave(m_CheckBoxSaveLastWrkSpace.Checked);
            }
        }

        /// <summary>
        /// A new FontDialog is created on each click and preset to ButtonFontVS. On OK, the button
        /// shows the font's name and the field keeps the chosen font; Cancel leaves both unchanged.
        /// </summary>
        private void m_btnFontVS_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.FontDialog okStatusfontDialog = new System.Windows.Forms.FontDialog();

            okStatusfontDialog.Font = ButtonFontVS;
            System.Windows.Forms.DialogResult dlgreturn = okStatusfontDialog.ShowDialog(this);
            if (dlgreturn == System.Windows.Forms.DialogResult.OK)
            {
                m_btnFontVS.Text = okStatusfontDialog.Font.Name;
                ButtonFontVS = okStatusfontDialog.Font;
            }
        }

        /// <summary>
        /// The visual-settings color buttons share l_objColorDialog. Each handler first presets the
        /// dialog to its stored field, so the dialog opens on that button's current color. On OK it
        /// updates the swatch and the field.
        /// </summary>
        private void m_btnGridColorVS_Click(object sender, EventArgs e)
        {
            l_objColorDialog.Color = GridcolorVS;
            System.Windows.Forms.DialogResult dlgreturn = l_objColorDialog.ShowDialog(this);
            if (dlgreturn == System.Windows.Forms.DialogResult.OK)
            {
                m_btnGridColorVS.ForeColor = l_objColorDialog.Color;
                m_btnGridColorVS.BackColor = l_objColorDialog.Color;
                GridcolorVS = l_objColorDialog.Color;
            }
        }

        private void m_btnForeColorVS_Click(object sender, EventArgs e)
        {
            l_objColorDialog.Color = ForecolorVS;
            System.Windows.Forms.DialogResult dlgreturn = l_objColorDialog.ShowDialog(this);
            if (dlgreturn == System.Windows.Forms.DialogResult.OK)
            {
                m_btnForeColorVS.ForeColor = l_objColorDialog.Color;
                m_btnForeColorVS.BackColor = l_objColorDialog.Color;
                ForecolorVS = l_objColorDialog.Color;
            }
        }

        private void m_btnUpTickVS_Click(object sender, EventArgs e)
        {
            l_objColorDialog.Color = UptickVS;
            System.Windows.Forms.DialogResult dlgreturn = l_objColorDialog.ShowDialog(this);
            if (dlgreturn == System.Windows.Forms.DialogResult.OK)
            {
                m_btnUpTickVS.ForeColor = l_objColorDialog.Color;
                m_btnUpTickVS.BackColor = l_objColorDialog.Color;
                UptickVS = l_objColorDialog.Color;
            }
        }

        private void m_btnDownTickVS_Click(object sender, EventArgs e)
        {
            l_objColorDialog.Color = DownTickVS;
            System.Windows.Forms.DialogResult dlgreturn = l_objColorDialog.ShowDialog(this);
            if (dlgreturn == System.Windows.Forms.DialogResult.OK)
            {
                m_btnDownTickVS.ForeColor = l_objColorDialog.Color;
                m_btnDownTickVS.BackColor = l_objColorDialog.Color;
                DownTickVS = l_objColorDialog.Color;
            }
        }

        private void m_btnEvenRowVS_Click(object sender, EventArgs e)
        {
            l_objColorDialog.Color = EvenRowVS;
            System.Windows.Forms.DialogResult dlgreturn = l_objColorDialog.ShowDialog(this);
            if (dlgreturn == System.Windows.Forms.DialogResult.OK)
            {
                // Unlike the other visual-settings color handlers, only BackColor is updated here,
                // so the button's text color stays as it was.
                m_btnEvenRowVS.BackColor = l_objColorDialog.Color;
                EvenRowVS = l_objColorDialog.Color;
            }
        }

       
    }
}
