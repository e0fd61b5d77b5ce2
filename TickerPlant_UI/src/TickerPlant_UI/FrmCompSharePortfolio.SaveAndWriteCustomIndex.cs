/*
 * Saves a composite share portfolio as a custom index definition. The save button and the close
 * handler run the same checks on the profile name, the base index value and, when user input is
 * allowed, the base market cap. They then call FormAndProcessRequest, which builds a filter of FT
 * codes and exchange ids with FillFilterCriteria and starts an asynchronous web service call,
 * passing m_objDataSet by reference. WriteCustomIndexFileXML reads m_objDataSet, matches each list
 * item to a row by FT code through GetFTCodeFromKey, and writes an .idx XML file.
 * m_nPortfolioCheck marks unsaved changes and gates both the save and the close prompt.
 */
using System;
using System.Collections;
using System.Data;

using System.IO;
using System.Text;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

using TickerPlant_TPContributors;

using TickerPlant_Global;
using FennoRel;

using Microsoft.Office.Interop.Excel;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class FrmCompSharePortfolio : System.Windows.Forms.Form ,IGeneralUIWindow
    {
        /// <summary>
        /// Save button handler. It validates the form in a fixed order and stops at the first
        /// failure with a message box. It asks for confirmation, then hands off to
        /// FormAndProcessRequest. The file itself is not written here; writing depends on the
        /// asynchronous request that is started at the end.
        /// </summary>
        private void m_BtnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Tells shared state that the save came from the button and not from closing;
                // m_BtnClose_Click sets the same flag to true.
                m_bSaveAndFormCloseClick = false;
                Int16 nProfileSelect = 0;
                int nListViewCount = m_ListViewCreatePortfolio.Items.Count;

                ArrayList arrScripList = new ArrayList();
                string strProfile = m_ComboProfile.Text;
                string strNew = "NEW";
                m_strProfileName = m_ComboProfile.Text;
                m_bUpdate = false;
                DialogResult dialogResult;
                double nTemp = 0;
                // When m_nPortfolioCheck is 0 there are no pending changes, so the handler always
                // returns here. It only prompts for a name first if the combo still reads "NEW" or
                // is blank. Saving continues only for a nonzero value.
                if (m_nPortfolioCheck == 0)
                {
                    if (strProfile  == "NEW"|| strProfile == "")
                    {
                        CTopMostMessageBox.Show("Please Enter Profile Name", "PortFolio");
                        m_ComboProfile.Focus();
                        ((Form)this.FindForm()).BringToFront();
                        return;
                    }
                    else if (strProfile != "NEW" || strProfile == "")
                    {
                        m_nPortfolioCheck = 0;
                    }
                    // Both branches above end at this return, so nothing past this block runs
                    // while m_nPortfolioCheck is 0.
                    return;
                }


                //Item Select From Compo Profile
                for (int profileItemCount = 0; profileItemCount < m_ComboProfile.Items.Count; profileItemCount++)
                {
                    // An exact text match against an existing combo entry marks the save as an
                    // overwrite. nProfileSelect picks the confirmation wording later, and
                    // m_bUpdate records the update for other code.
                    if (strProfile == (m_ComboProfile.Items[profileItemCount]).ToString())
                    {
                        nProfileSelect = 1;
                        m_bUpdate = true;
                        break;
                    }
                }
                // Runs after the match loop, so "NEW" is still rejected even though it may appear
                // in the combo list. Selecting index 0 resets the combo before focusing it.
                if (strNew == strProfile || strProfile == "")
                {
                    CTopMostMessageBox.Show("Please Enter Profile Name", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_ComboProfile.SelectedIndex = 0;
                    m_ComboProfile.Focus();
                    return;
                }
                else if (m_ComboProfile.Items.Count >= 4 && nProfileSelect != 1)
                {
                    // Reached only for a new name when the combo already holds four or more
                    // entries. Existing profiles can still be overwritten at that count.
                    // ClearControl failure is only logged.
                    CTopMostMessageBox.Show("Profile creation Maximum Limit Exceeded", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    if (-1 == ClearControl())
                    {
                        CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "m_ComboProfile_Leave()", "ClearControl() Failed.", (Int16)WebServiceConstant.enuErrorLogCode.CT_ERROR_LOG_LOGIC_ERROR);
                    }
                    return;
                }

                //Profile Name Validation
                if (-1 == ValidateProfileEntry(strProfile))
                {
                    // ValidateProfileEntry is expected to show its own message; here the failure
                    // is only logged before aborting.
                    CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "m_BtnSave_Click()", "ValidateProfileEntry() Failed.", (Int16)WebServiceConstant.enuErrorLogCode.CT_ERROR_LOG_LOGIC_ERROR);
                    return;
                }

                // The base index must be non-empty, parse as a double, have at most 5 integer
                // characters and 1–2 decimals, and be greater than zero.
                if (m_TxtBoxBaseIdx.Text == "")
                {
                    CTopMostMessageBox.Show("Enter Base Index Value.", "PortFolio", MessageBoxButtons.OK,
           MessageBoxIcon.Asterisk);
                    return;
                }
                // TryParse rejects non-numeric text before the split below runs, so text such as
                // "1.2.3" never reaches the indexing into the split parts.
                if (!(double.TryParse(m_TxtBoxBaseIdx.Text.Trim(), out nTemp)))
                {
                    CTopMostMessageBox.Show("Base Index Value must be in 0.00 format", "PortFolio", MessageBoxButtons.OK,
            MessageBoxIcon.Asterisk);
                    return;
                }
                // Format is checked on the text, not on the parsed value. For example "12345.67"
                // passes (5 and 2 characters), "12.345" fails on 3 decimals, and "12." parses but
                // fails because its decimal part is empty.
                if (m_TxtBoxBaseIdx.Text.Trim().Contains("."))
                {
                    string strdecimal = m_TxtBoxBaseIdx.Text.Trim().Split('.')[1];
                    string strInt = m_TxtBoxBaseIdx.Text.Trim().Split('.')[0];
                    if (strdecimal.Length > 2 || strdecimal=="")
                    {
                        CTopMostMessageBox.Show("Base Index Value must be in 0.00 format", "PortFolio", MessageBoxButtons.OK,
              MessageBoxIcon.Asterisk);
                        return;
                    }
                    // Counts characters before the dot, so a leading sign or leading zeros count
                    // toward the 5-digit limit.
                    if (strInt.Length > 5)
                    {
                        CTopMostMessageBox.Show("Base Index Value should not exceed 5 digits", "PortFolio", MessageBoxButtons.OK,
         MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                else if (m_TxtBoxBaseIdx.Text.Trim().Length > 5)
                {
                    // Without a dot the whole trimmed text is the integer part, so "123456" fails
                    // here while "99999" passes.
                    CTopMostMessageBox.Show("Base Index Value should not exceed 5 digits", "PortFolio", MessageBoxButtons.OK,
            MessageBoxIcon.Asterisk);
                    return;
                }

                // The zero check runs last, after format checks, so "0.00" passes the format check
                // and is rejected only here.
                if (Convert.ToDouble(m_TxtBoxBaseIdx.Text) <= 0)
                {
                    CTopMostMessageBox.Show("Base Index Value should be greater than zero.", "PortFolio", MessageBoxButtons.OK,
          MessageBoxIcon.Asterisk);
                    return;
                }
                // The base market cap is only checked when the user may type it. Otherwise
                // WriteCustomIndexFileXML computes it from the data set and ignores this box. The
                // rules match the base index, but with up to 4 decimals and 12 integer characters.
                if (m_ChkBoxAllowUserInpuMCap.Checked)
                {
                    if (m_TxtBoxBaseCapMkt.Text == "")
                    {
                        CTopMostMessageBox.Show("Enter Base Market Cap.", "PortFolio", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                        return;
                    }

                    if (!(double.TryParse(m_TxtBoxBaseCapMkt.Text.Trim(), out nTemp)))
                    {
                        CTopMostMessageBox.Show("Base Market Cap must be in 0.0000 format", "PortFolio", MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
                        return;
                    }
                    if (m_TxtBoxBaseCapMkt.Text.Trim().Contains("."))
                    {
                        string strdecimal = m_TxtBoxBaseCapMkt.Text.Trim().Split('.')[1];
                        string strInt = m_TxtBoxBaseCapMkt.Text.Trim().Split('.')[0];

                        // For example "1234.5678" passes, "1234.56789" fails on 5 decimals, and
                        // "1234." fails on the empty decimal part.
                        if (strdecimal.Length > 4 || strdecimal=="")
                        {
                            CTopMostMessageBox.Show("Base Market Cap must be in 0.0000 format", "PortFolio", MessageBoxButtons.OK,
                              MessageBoxIcon.Asterisk);
                            return;
                        }
                        if (strInt.Length > 12)
                        {
                            CTopMostMessageBox.Show("Base Market Cap should not exceed 12 digits", "PortFolio", MessageBoxButtons.OK,
                          MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                    else if (m_TxtBoxBaseCapMkt.Text.Trim().Length > 12)
                    {
                        CTopMostMessageBox.Show("Base Market Cap should not exceed 12 digits", "PortFolio", MessageBoxButtons.OK,
                      MessageBoxIcon.Asterisk);
                        return;
                    }

                    if (Convert.ToDouble(m_TxtBoxBaseCapMkt.Text.Trim()) <= 0)
                    {
                        CTopMostMessageBox.Show("Base Market Cap should be greater than zero.", "PortFolio", MessageBoxButtons.OK,
                      MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                // nProfileSelect is reused here only to pick between the overwrite and the save
                // prompt; its new value is not read again in this method.
                if (nProfileSelect == 1)
                {
                    nProfileSelect = 0;
                    dialogResult = CTopMostMessageBox.Show("Do You Want To Over Write Portfolio ?", "PortFolio", MessageBoxButtons.YesNo);
                }
                else
                {
                    nProfileSelect = 1;

                    dialogResult = CTopMostMessageBox.Show("Do You Want To Save Portfolio ?", "PortFolio", MessageBoxButtons.YesNo);

                }

                // Choosing No leaves m_nPortfolioCheck unchanged, so the changes stay pending and
                // the close prompt will still fire.
                if (dialogResult == DialogResult.Yes)
                {
                    m_picBoxLoading.Visible = true;
                    // Pending changes are cleared before the request goes out, so the check below
                    // always finds 0.
                    m_nPortfolioCheck = 0;
                    // Each entry is the item's Name, prefixed with "Tag@@" only when Tag holds a
                    // positive integer. A Tag that does not parse as an integer throws and ends
                    // the handler in the empty catch.
                    for (int nCounter = 0; nCounter < nListViewCount; nCounter++)
                    {
                        System.Windows.Forms.ListViewItem obj = m_ListViewCreatePortfolio.Items[nCounter];
                        string strItem = "";
                        if (obj.Tag != null && Convert.ToInt32(obj.Tag.ToString()) > 0)
                        {
                            strItem = obj.Tag.ToString() + "@@" + obj.Name;
                        }
                        else
                        {
                            strItem = obj.Name;
                        }
                        arrScripList.Add(strItem);
                    }

                    if (m_nPortfolioCheck == 1)
                    {
                        m_nPortfolioCheck = 0;
                    }

                    // Controls are switched into their busy state before the asynchronous request
                    // starts.
                    EnableDisableControl(1);
                    // Its return value is ignored; a filter-building failure shows no message.
                    FormAndProcessRequest();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the custom index data request and starts it asynchronously with CallBackAsync as
        /// the completion callback. Returns -1 only when FillFilterCriteria fails. Any other
        /// exception is logged and still returns 0, so callers cannot tell whether the request was
        /// started.
        /// </summary>
        public Int16 FormAndProcessRequest()
        {
            try
            {
                string strFilter = "";
                int nSegmentId = 0;

                // The segment id and instrument type are fixed at 1 for this request, and no user
                // id or key bytes are sent.
                nSegmentId = 1;
                m_stRequestStructure = new tagInfoFeedRequestStructure();

                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;

                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_CUSTOM_INDEX_DATA);
                m_stRequestStructure.l_nSegmentId = (int)nSegmentId;
                m_stRequestStructure.l_nInstrumentType = 1;

                // An empty list view leaves strFilter as "", and the request is still sent with an
                // empty filter.
                if (-1 == FillFilterCriteria(ref strFilter))
                {
                    return -1;
                }
                // The filter travels as ASCII bytes, which suits its digits and separators.
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strFilter);

                // m_objDataSet is passed by reference to the delegate's BeginInvoke, and it is the
                // data set WriteCustomIndexFileXML later reads.
                m_delGetCustomIndexWebService.BeginInvoke(this, m_stRequestStructure, ref m_objDataSet, new AsyncCallback(CallBackAsync), null);

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmCompSharePortfolio", "FormAndProcessRequest()", ex.Message, (Int16)WebServiceConstant.enuErrorLogCode.CT_ERROR_LOG_SYSTEM_ERROR);
            }

            return 0;
        }

        /// <summary>
        /// Parses a '|'-separated scrip key whose first field is an exchange id. For the NCR, BCR
        /// and Metro exchange ids, the fourth field is returned as the FT code. For any other
        /// exchange f_nFTCode stays 0 and the method still returns 0. A non-numeric field or a key
        /// with fewer than four parts is logged and returns -1.
        /// </summary>
        private Int16 GetFTCodeFromKey(string f_strKey, ref int f_nFTCode)
        {
            f_nFTCode = 0;
            string[] arrKeyParts;
            int arrKeypartefirst = 0;
            try
            {
                // For example, a key whose first field equals the NCR id and whose fourth field is
                // "500" yields 500.
                arrKeyParts = f_strKey.Split('|');
                arrKeypartefirst = Convert.ToInt32(arrKeyParts[0]);
                switch(arrKeypartefirst)
                {
                    case (int)WebServiceConstant.Exchangeid.NCR:
                        f_nFTCode = Convert.ToInt32(arrKeyParts[3]);
                        break;

                    case (int)WebServiceConstant.Exchangeid.BCR:
                        f_nFTCode = Convert.ToInt32(arrKeyParts[3]);
                        break;

                    case (int)WebServiceConstant.Exchangeid.Metro:
                        f_nFTCode = Convert.ToInt32(arrKeyParts[3]);
                        break;
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "FillFilterCriteria()", ex.Message, (Int16)WebServiceConstant.enuErrorLogCode.CT_ERROR_LOG_SYSTEM_ERROR);

                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Writes the profile's .idx XML file from m_objDataSet and the form fields. Returns 0 on
        /// success, or when the data set is null or has no tables, in which case the file holds
        /// only an empty root element. On any exception the file is deleted and -1 is returned.
        /// </summary>
        private Int16 WriteCustomIndexFileXML()
        {

            // The path is the portfolio folder, then the user id, then "Custom Index", then the
            // profile name with ".idx". Saving the same profile name again replaces the file.
            string strFile = m_strPortFolioFilePath + "\\" + m_strUserId + "\\Custom Index\\" + m_strProfileName + ".idx";
            double f_nClosePrice = 0;
            double f_nIssuedCapital = 0;
            double f_nFreeFloatCapital = 0;

            try
            {
                // CreateDirectory also creates any missing parent folders, such as the user-id
                // folder.
                if (!Directory.Exists(Path.GetDirectoryName(strFile)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(strFile));
                }

                int nListViewCount = m_ListViewCreatePortfolio.Items.Count;

                // Create XML file .

                XmlDocument objXML = new XmlDocument();
                // The writer only creates the file with an empty root element named by
                // PortfolioName. Close ends the open element, and the text is then reloaded into
                // objXML so nodes can be appended and saved back to the same path.
                XmlWriter objXMLWriter = new XmlTextWriter(strFile, null);

                objXMLWriter.WriteStartElement(PortfolioName);
                objXMLWriter.Close();

                objXML.LoadXml(File.ReadAllText(strFile));

                XmlElement objRoot = objXML.DocumentElement;

                // Every element below, including the market cap total, is written only when the
                // request returned at least one table.
                if (m_objDataSet != null && m_objDataSet.Tables.Count > 0)
                {
                    XmlNode objScriptXmlNode;
                    XmlNode objKeyXmlNode;
                    System.Windows.Forms.ListViewItem obj;

                    string strKey = "";
                    double nConvertedMCApVlaue = 0;
                    int nFTCode = 0;

                    int nCounter = 0;
                    decimal nMCapSum = 0;
                    // All KEY nodes are gathered under one KEYS element, which is attached to the
                    // root after the loop.
                    objScriptXmlNode = objXML.CreateNode(XmlNodeType.Element, "KEYS", "");
                    // The loop runs over every list view item. Each
                    // list item is then matched to a row by FT code, not by position.
                    for (; nCounter < nListViewCount; nCounter++)
                    {
                        obj = m_ListViewCreatePortfolio.Items[nCounter];
                        strKey = "";
                        strKey = obj.Name;
                        nConvertedMCApVlaue = 0;
                        nFTCode=0;
                        // The return code is ignored, so a key that fails to parse, or one from
                        // another exchange, filters on FT code 0.
                        GetFTCodeFromKey(strKey, ref nFTCode);
                        DataView dv = m_objDataSet.Tables[0].DefaultView;
                        // Setting RowFilter on the table's DefaultView changes shared state, and
                        // the last item's filter stays applied after this method.
                        dv.RowFilter = "nFTCode=" + nFTCode;
                        // List items without a matching row are left out of the file and out of
                        // the market cap sum. When several rows match, only the first is used.
                        if (dv.Count > 0)
                        {
                            f_nClosePrice = Convert.ToDouble(dv[0]["nClosePrice"]);
                            f_nIssuedCapital = Convert.ToDouble(dv[0]["nIssuedCapital"]);
                            f_nFreeFloatCapital = Convert.ToDouble(dv[0]["nFreeFloatCapital"]);

                            // Calculation mode 1 uses issued capital, and any other value uses
                            // free-float capital. For example, a close of 100 with 2,000,000
                            // issued gives 200,000,000.
                            if (Convert.ToInt32(m_ComboBoxMCapOn.SelectedValue) == 1)
                            {
                                nConvertedMCApVlaue = (f_nClosePrice * f_nIssuedCapital);
                            }
                            else
                            {
                                nConvertedMCApVlaue = (f_nClosePrice * f_nFreeFloatCapital);
                            }
                            objKeyXmlNode = objXML.CreateNode(XmlNodeType.Element, "KEY", "");
                            // Each KEY holds five semicolon-separated fields: key, close price,
                            // issued capital, free-float capital and computed market cap, with the
                            // doubles in default string form.
                            objKeyXmlNode.InnerText = strKey + ";" + f_nClosePrice + ";" + f_nIssuedCapital + ";" + f_nFreeFloatCapital + ";" + nConvertedMCApVlaue;

                            // Append Node as Child Node
                            objScriptXmlNode.AppendChild(objKeyXmlNode);
                            // The sum is kept in decimal. Converting a double too large for
                            // decimal throws, which deletes the file.
                            nMCapSum = nMCapSum + Convert.ToDecimal(nConvertedMCApVlaue);
                        }
                    }
                    objRoot.AppendChild(objScriptXmlNode);

                    // BASE_INDEX, BASE_DATE and PREFERRED_EXCHANGE are each written only when
                    // their field has text, so a file can lack any of them.
                    if (m_TxtBoxBaseIdx.Text.Trim() != "")
                    {
                        objScriptXmlNode = objXML.CreateNode(XmlNodeType.Element, "BASE_INDEX", "");
                        objScriptXmlNode.InnerText = m_TxtBoxBaseIdx.Text.Trim();

                        objRoot.AppendChild(objScriptXmlNode);
                    }

                    if (m_dtBaseDate.Text != "")
                    {
                        // The base date is stored as whole seconds since 1980-01-01, matching
                        // FillFilterCriteria. For example, 1980-01-02 gives 86400. The count fits
                        // in an int only for dates within about 68 years of that base.
                        DateTime baseTime = new DateTime(1980, 1, 1);
                        TimeSpan span = Convert.ToDateTime(m_dtBaseDate.Text).Subtract(baseTime);
                        int nbasedate = (int)span.TotalSeconds;
                        objScriptXmlNode = objXML.CreateNode(XmlNodeType.Element, "BASE_DATE", "");
                        objScriptXmlNode.InnerText = nbasedate.ToString();
                        objRoot.AppendChild(objScriptXmlNode);
                    }

                    if (m_ComboBoxTargetExchange.Text.Trim() != "")
                    {
                        objScriptXmlNode = objXML.CreateNode(XmlNodeType.Element, "PREFERRED_EXCHANGE", "");
                        int nExchangeID = 0;
                        // Only the texts NSE, BSE and MCX-SX map to an exchange id. Any other
                        // non-empty text is written as 0.
                        switch(m_ComboBoxTargetExchange.Text.Trim())
                        {
                            case "NSE":
                                nExchangeID = (int)WebServiceConstant.Exchangeid.NCR;
                                
                                break;
                            case "BSE":
                                nExchangeID = (int)WebServiceConstant.Exchangeid.BCR;
                                break;
                            case "MCX-SX":
                                nExchangeID = (int)WebServiceConstant.Exchangeid.Metro;
                                break;
                        }
                        objScriptXmlNode.InnerText = nExchangeID.ToString();
                        objRoot.AppendChild(objScriptXmlNode);
                    }

                    XmlNode objMcapOn;
                    objMcapOn = objXML.CreateNode(XmlNodeType.Element, "CALCULATION_MODE", "");
                    // The calculation mode is stored as the combo's selected value, which is the
                    // same value that chose issued or free-float capital above.
                    objMcapOn.InnerText = m_ComboBoxMCapOn.SelectedValue.ToString();
                    objRoot.AppendChild(objMcapOn);
                    
                    // A user-entered market cap replaces the computed sum. Otherwise the sum is
                    // divided by 1,000,000, so the 200,000,000 example is stored as 200.0000.
                    if (m_ChkBoxAllowUserInpuMCap.Checked)
                    {
                        nMCapSum = Convert.ToDecimal(m_TxtBoxBaseCapMkt.Text); 
                    }
                    else
                    {
                        nMCapSum = nMCapSum / 1000000;
                    }

                    XmlNode objBaseMktCapital;
                    objBaseMktCapital = objXML.CreateNode(XmlNodeType.Element, "BASE_MKT_CAPITAL", "");
                    objBaseMktCapital.InnerText = nMCapSum.ToString("0.0000");
                    objRoot.AppendChild(objBaseMktCapital);

                    XmlNode objAllowEditMCap;
                    objAllowEditMCap = objXML.CreateNode(XmlNodeType.Element, "ALLOW_EDIT_MCAP", "");
                    // bool.ToString stores "True" or "False".
                    objAllowEditMCap.InnerText = m_ChkBoxAllowUserInpuMCap.Checked.ToString();
                    objRoot.AppendChild(objAllowEditMCap);

                    // The textbox is updated only after a successful save, so it shows the value
                    // actually written, rounded to four decimals.
                    objXML.Save(strFile);
                    m_TxtBoxBaseCapMkt.Text = nMCapSum.ToString("0.0000");
                }
            }
            catch (Exception)
            {
                // Deleting on failure removes any partly written file, including the bare root
                // created above.
                if (File.Exists(strFile))
                {
                    File.Delete(strFile);
                }
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Builds the request filter string "1019=" followed by one "FTcode~exchangeId," entry per
        /// list item, then "|1009=" and the base date in seconds since 1980-01-01. With two BSE
        /// items of FT codes 500 and 532 it gives "1019=500~&lt;BCR id&gt;,532~&lt;BCR
        /// id&gt;,|1009=&lt;seconds&gt;". The trailing comma stays before the '|'.
        /// </summary>
        private Int16 FillFilterCriteria(ref string f_strFilter)
        {
            Int32 nListViewCount;
            string strFilter;
            string strExchange;
            try
            {
                nListViewCount = m_ListViewCreatePortfolio.Items.Count;
                strExchange = m_ComboBoxTargetExchange.Text;

                // An empty list returns success without touching f_strFilter, so the caller's
                // value, "" in FormAndProcessRequest, is kept.
                if (nListViewCount == 0)
                {
                    return 0;
                }
                strFilter = "";

                // Convert.ToDateTime throws on unparseable date text, which is logged and returns
                // -1.
                DateTime baseTime = new DateTime(1980, 1, 1);
                TimeSpan span = Convert.ToDateTime(m_dtBaseDate.Text).Subtract(baseTime);
                Int32 nbasedate = (int)span.TotalSeconds;

                int nFTCode = 0;
            
                strFilter = 1019 + "=";
                for (int nListViewItemIndex = 0; nListViewItemIndex < nListViewCount; nListViewItemIndex++)
                {
                    System.Windows.Forms.ListViewItem obj;
                    obj = m_ListViewCreatePortfolio.Items[nListViewItemIndex];
                    string strKey = "";
                    strKey = obj.Name;

                    // The exchange id comes from the target exchange combo, not from the key's own
                    // first field. For any other combo text no entries are added, giving
                    // "1019=|1009=…".
                    switch (strExchange)
                    {
                        case "BSE":
                            // The fourth '|'-separated field is taken as the FT code, as in
                            // GetFTCodeFromKey. A short or non-numeric key throws and fails the
                            // whole filter.
                            nFTCode = Convert.ToInt32(strKey.Split('|')[3]);
                            strFilter = strFilter + nFTCode + "~" + (int)WebServiceConstant.Exchangeid.BCR + ",";
                            break;
                        case "NSE":
                            nFTCode = Convert.ToInt32(strKey.Split('|')[3]);
                            strFilter = strFilter + nFTCode + "~" + (int)WebServiceConstant.Exchangeid.NCR + ",";
                            break;
                        case "MCX-SX":
                            nFTCode = Convert.ToInt32(strKey.Split('|')[3]);
                            strFilter = strFilter + nFTCode + "~" + (int)WebServiceConstant.Exchangeid.Metro + ",";
                            break;
                    }

                }

                strFilter = strFilter + '|' + 1009 + "=" + nbasedate;

                f_strFilter = strFilter;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "FillFilterCriteria()", ex.Message, (Int16)WebServiceConstant.enuErrorLogCode.CT_ERROR_LOG_SYSTEM_ERROR);

                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Handles both the close button and form closing; a FormClosingEventArgs argument marks
        /// the second case. With items and pending changes it offers to save, repeating the save
        /// button's checks and cancelling the close on any failure. Unlike the save button, it
        /// shows no overwrite prompt and leaves m_nPortfolioCheck unchanged on the save path.
        /// </summary>
        private void m_BtnClose_Click(object sender, EventArgs e)
        {
            // Marks that this save was started from closing, the counterpart of the false set by
            // the save button.
            m_bSaveAndFormCloseClick = true;

            
            double nTemp = 0;
            Int16 nProfileSelect = 0;
            int nListViewCount = m_ListViewCreatePortfolio.Items.Count;

            ArrayList arrScripList = new ArrayList();
            string strNew = "NEW";
            // An empty list skips the prompt entirely, even when m_nPortfolioCheck is 1.
            if (m_ListViewCreatePortfolio.Items.Count > 0)
            {
                // Only the value 1 triggers the prompt, while the save button proceeds for any
                // nonzero value.
                if (m_nPortfolioCheck == 1)
                {
                    DialogResult dialogResult = (CTopMostMessageBox.Show("Portfolio is Changed. Do You Want to Save Changes?", "Portfolio",
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question));

                    if (dialogResult == DialogResult.Yes)
                    {
                        string strPortProfile = m_ComboProfile.Text;
                        m_strProfileName = strPortProfile;
                        if (strPortProfile == "NEW" || strPortProfile == "")
                        {
                            CTopMostMessageBox.Show("Please Enter Profile Name", "PortFolio");
                            m_ComboProfile.Focus();
                            // Cancelling keeps the form open so the user can fix the name. When
                            // called from the button, returning alone has the same effect.
                            if (e is FormClosingEventArgs)
                            {
                                ((FormClosingEventArgs)e).Cancel = true;
                            }
                            return;
                        }

                        //Item Select From Compo Profile
                        for (int roCounter = 0; roCounter < m_ComboProfile.Items.Count; roCounter++)
                        {
                            if (m_ComboProfile.Text == (m_ComboProfile.Items[roCounter]).ToString())
                            {
                                nProfileSelect = 1;
                                break;
                            }
                        }
                        if (strNew == strPortProfile || strPortProfile == "")
                        {
                            CTopMostMessageBox.Show("Please Enter Profile Name", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            m_ComboProfile.Focus();
                            if (e is FormClosingEventArgs)
                            {
                                ((FormClosingEventArgs)e).Cancel = true;
                            }
                            return;
                        }
                        else if (m_ComboProfile.Items.Count >= 4 && nProfileSelect != 1)
                        {
                            // Same four-profile limit as the save button: a new name is refused
                            // once the combo has four or more entries.
                            CTopMostMessageBox.Show("Profile creation Maximum Limit Exceeded", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            if (-1 == ClearControl())
                            {
                                CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "m_ComboProfile_Leave()", "ClearControl() Failed.", (Int16)WebServiceConstant.enuErrorLogCode.CT_ERROR_LOG_LOGIC_ERROR);
                            }
                            if (e is FormClosingEventArgs)
                            {
                                ((FormClosingEventArgs)e).Cancel = true;
                            }
                            return;
                        }

                        //Profile Name Validation
                        if (-1 == ValidateProfileEntry(strPortProfile))
                        {
                            // This block and the following checks mirror m_BtnSave_Click step for
                            // step. Each failure cancels the close when one is in progress.
                            CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "m_BtnSave_Click()", "ValidateProfileEntry() Failed.", (Int16)WebServiceConstant.enuErrorLogCode.CT_ERROR_LOG_LOGIC_ERROR);
                            if (e is FormClosingEventArgs)
                            {
                                ((FormClosingEventArgs)e).Cancel = true;
                            }
                            return;
                        }

                        if (m_TxtBoxBaseIdx.Text == "")
                        {
                            CTopMostMessageBox.Show("Enter Base Index Value.", "PortFolio", MessageBoxButtons.OK,
                   MessageBoxIcon.Asterisk);
                            if (e is FormClosingEventArgs)
                            {
                                ((FormClosingEventArgs)e).Cancel = true;
                            }
                            return;
                        }
                        if (!(double.TryParse(m_TxtBoxBaseIdx.Text.Trim(), out nTemp)))
                        {
                            CTopMostMessageBox.Show("Base Index Value must be in 0.00 format", "PortFolio", MessageBoxButtons.OK,
                         MessageBoxIcon.Asterisk);
                            if (e is FormClosingEventArgs)
                            {
                                ((FormClosingEventArgs)e).Cancel = true;
                            }
                            return;
                        }
                        if (m_TxtBoxBaseIdx.Text.Trim().Contains("."))
                        {
                            string strdecimal = m_TxtBoxBaseIdx.Text.Trim().Split('.')[1];
                            string strInt = m_TxtBoxBaseIdx.Text.Trim().Split('.')[0];
                            if (strdecimal.Length > 2 || strdecimal == "")
                            {
                                CTopMostMessageBox.Show("Base Index Value must be in 0.00 format", "PortFolio", MessageBoxButtons.OK,
                         MessageBoxIcon.Asterisk);
                                if (e is FormClosingEventArgs)
                                {
                                    ((FormClosingEventArgs)e).Cancel = true;
                                }
                                return;
                            }
                            if (strInt.Length > 5)
                            {
                                CTopMostMessageBox.Show("Base Index Value should not exceed 5 digits", "PortFolio", MessageBoxButtons.OK,
                         MessageBoxIcon.Asterisk);
                                if (e is FormClosingEventArgs)
                                {
                                    ((FormClosingEventArgs)e).Cancel = true;
                                }
                                return;
                            }
                        }
                        else if (m_TxtBoxBaseIdx.Text.Trim().Length > 5)
                        {
                            CTopMostMessageBox.Show("Base Index Value should not exceed 5 digits", "PortFolio", MessageBoxButtons.OK,
                         MessageBoxIcon.Asterisk);
                            if (e is FormClosingEventArgs)
                            {
                                ((FormClosingEventArgs)e).Cancel = true;
                            }
                            return;
                        }

                        if (Convert.ToDouble(m_TxtBoxBaseIdx.Text) <= 0)
                        {
                            CTopMostMessageBox.Show("Base Index Value should be greater than zero.", "PortFolio", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                            if (e is FormClosingEventArgs)
                            {
                                ((FormClosingEventArgs)e).Cancel = true;
                            }
                            return;
                        }
                        if (m_ChkBoxAllowUserInpuMCap.Checked)
                        {
                            if(m_TxtBoxBaseCapMkt.Text=="")
                            {
                                CTopMostMessageBox.Show("Enter Base Market Cap.", "PortFolio", MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                                if (e is FormClosingEventArgs)
                                {
                                    ((FormClosingEventArgs)e).Cancel = true;
                                }
                                return;
                            }

                            if (!(double.TryParse(m_TxtBoxBaseCapMkt.Text.Trim(), out nTemp)))
                            {
                                CTopMostMessageBox.Show("Base Market Cap must be in 0.0000 format", "PortFolio", MessageBoxButtons.OK,
                         MessageBoxIcon.Asterisk);
                                if (e is FormClosingEventArgs)
                                {
                                    ((FormClosingEventArgs)e).Cancel = true;
                                }
                                return;
                            }
                            if (m_TxtBoxBaseCapMkt.Text.Trim().Contains("."))
                            {
                                string strdecimal = m_TxtBoxBaseCapMkt.Text.Trim().Split('.')[1];
                                string strInt = m_TxtBoxBaseCapMkt.Text.Trim().Split('.')[0];

                                if (strdecimal.Length > 4 || strdecimal == "")
                                {
                                    CTopMostMessageBox.Show("Base Market Cap must be in 0.0000 format", "PortFolio", MessageBoxButtons.OK,
                                      MessageBoxIcon.Asterisk);
                                    if (e is FormClosingEventArgs)
                                    {
                                        ((FormClosingEventArgs)e).Cancel = true;
                                    }
                                    return;
                                }
                                if (strInt.Length > 12)
                                {
                                    CTopMostMessageBox.Show("Base Market Cap should not exceed 12 digits", "PortFolio", MessageBoxButtons.OK,
                                  MessageBoxIcon.Asterisk);
                                    if (e is FormClosingEventArgs)
                                    {
                                        ((FormClosingEventArgs)e).Cancel = true;
                                    }
                                    return;
                                }
                            }
                            else if (m_TxtBoxBaseCapMkt.Text.Trim().Length > 12)
                            {
                                CTopMostMessageBox.Show("Base Market Cap should not exceed 12 digits", "PortFolio", MessageBoxButtons.OK,
                              MessageBoxIcon.Asterisk);
                                if (e is FormClosingEventArgs)
                                {
                                    ((FormClosingEventArgs)e).Cancel = true;
                                }
                                return;
                            }

                            if (Convert.ToDouble(m_TxtBoxBaseCapMkt.Text.Trim()) <= 0)
                            {
                                CTopMostMessageBox.Show("Base Market Cap should be greater than zero.", "PortFolio", MessageBoxButtons.OK,
                              MessageBoxIcon.Asterisk);
                                if (e is FormClosingEventArgs)
                                {
                                    ((FormClosingEventArgs)e).Cancel = true;
                                }
                                return;
                            }
                        }

                        // From here the save proceeds without a confirmation, since the user
                        // already answered Yes to saving changes.
                        m_picBoxLoading.Visible = true;

                        for (int nCounter = 0; nCounter < nListViewCount; nCounter++)
                        {
                            System.Windows.Forms.ListViewItem obj = m_ListViewCreatePortfolio.Items[nCounter];
                            string strItem = "";
                            if (obj.Tag != null && Convert.ToInt32(obj.Tag.ToString()) > 0)
                            {
                                strItem = obj.Tag.ToString() + "@@" + obj.Name;
                            }
                            else
                            {
                                strItem = obj.Name;
                            }
                            arrScripList.Add(strItem);
                        }

                        // Same hand-off as the save button: controls go into their busy state,
                        // then the asynchronous request starts.
                        EnableDisableControl(1);

                        FormAndProcessRequest();
                        // The close is cancelled after the request starts, so the form stays open
                        // while the request runs. From the button, no Close call is made on this
                        // path.
                        if (e is FormClosingEventArgs)
                        {
                            ((FormClosingEventArgs)e).Cancel = true;
                        }
                    }
                    else
                    {
                        // Declining discards the pending flag and closes the form directly.
                        m_nPortfolioCheck = 0;
                        Close();
                        return;
                    }

                }
                else
                {
                    // With no pending changes, a form-closing event is allowed to proceed, while a
                    // button click closes the form itself.
                    m_nPortfolioCheck = 0;
                    if (e is FormClosingEventArgs)
                    {
                        ((FormClosingEventArgs)e).Cancel = false;
                    }
                    else
                    {
                        Close();
                        return;
                    }
                }
            }
            else
            {
                // Same as the branch above, for an empty list.
                m_nPortfolioCheck = 0;
                if (e is FormClosingEventArgs)
                {
                    ((FormClosingEventArgs)e).Cancel = false;
                }
                else
                {
                    Close();
                    return;
                }
            }
        }

        /// <summary>
        /// Delete removes the selection through the remove button's handler. Arrow keys re-enable
        /// removal while items exist.
        /// </summary>
        private void m_ListViewCreatePortfolio_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                m_BtnRemove_Click(null, null);
            }

            
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
            if (m_ListViewCreatePortfolio.Items.Count > 0)
            {
                 m_BtnRemove.Enabled = true;                }
            }

                // Checked after any Delete handling, so the remove button is disabled when the
                // list ends up empty.
                if (m_ListViewCreatePortfolio.Items.Count == 0)
            {
                m_BtnRemove.Enabled = false;
            }
        }

        /// <summary>
        /// Enter in the symbol box runs the search button's handler, with null sender and
        /// arguments.
        /// </summary>
        private void m_TxtBoxSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                m_BtnPortFolioSearch_Click(null, null);
            }
        }

       
    }
}
