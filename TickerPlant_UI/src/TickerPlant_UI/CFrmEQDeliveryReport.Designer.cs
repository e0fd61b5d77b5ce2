using System;
using System.Collections;
using System.Drawing;

namespace TickerPlant_UI
{
    partial class CFrmEQDeliveryReport
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void m_TPComboBoxPortfolio_Click(object sender, System.EventArgs e)
        {
            string strPreSelected = m_TPComboBoxPortfolio.Text;
            try
            {
                m_TPComboBoxPortfolio.DataSource = null;
                m_TPComboBoxPortfolio.Items.Clear();
            }
            catch (System.Exception)
            {
            }
            m_TPComboBoxPortfolio.Items.Add(TERMINAL_SOLVELIA_SELECT);
            m_TPComboBoxPortfolio.SelectedIndex = 0;
            if (CheckWorkSpaceLoad == true && m_MenuItemUserDefined.Checked == false && m_MenuItemPreDefined.Checked == false)
            {
                m_MenuItemPreDefined.Checked = true;
            }
            if (m_MenuItemUserDefined.Checked == true)
            {
                string strUserDefinedPortFolioPath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserFolderName + "\\Portfolio\\Market Watch";
                string[] strArrFilePath = null;
                string strFileName = "";
                System.Xml.XmlDocument objXmlDoc = new System.Xml.XmlDocument();
                if (System.IO.Directory.Exists(strUserDefinedPortFolioPath) == true)
                    if (System.IO.Directory.GetFiles(strUserDefinedPortFolioPath).Length > 0)
                        foreach (string strUserDefinedPortFolio in System.IO.Directory.GetFiles(strUserDefinedPortFolioPath))
                        {
                            string[] strPortFolioName = null;
                            string strPortfolioDisplayName = "";
                            strArrFilePath = strUserDefinedPortFolio.Split('\\');
                            strFileName = strArrFilePath[strArrFilePath.Length - 1];
                            strPortFolioName = strFileName.Split('.');
                            strPortfolioDisplayName = strPortFolioName[0];
                            try
                            {
                                objXmlDoc.LoadXml(System.IO.File.ReadAllText(strUserDefinedPortFolio));
                                m_TPComboBoxPortfolio.Items.Add(strPortfolioDisplayName);
                            }
                            catch (System.Exception objEx)
                            {
                                TickerPlant_Common.CErrorLog.WriteLog(this.m_strFormName, "AddInProfileCombo()", objEx.Message, TickerPlant_Common.CCommonConstants.TP_ERROR_ENUM_TYPE.TP_ERROR_CLIENT_SEVERITY);
                            }
                        }
            }
            else if (m_MenuItemPreDefined.Checked == true)
            {
                if (m_TPComboBoxExchange.Text == "BSE")
                {
                    FillIndexComboBox();
                    if (m_TPComboBoxPortfolio.Items.Count <= 0)
                        return;
                }
                if (m_TPComboBoxExchange.Text == "NSE")
                {
                    FillIndexComboBox();
                    if (m_TPComboBoxPortfolio.Items.Count <= 0)
                        return;
                }
                if (m_TPComboBoxExchange.Text == "MCX-SX")
                {
                    FillIndexComboBox();
                    if (m_TPComboBoxPortfolio.Items.Count <= 0)
                        return;
                }
            }
            if (strPreSelected != "")
            {
                if (m_TPComboBoxPortfolio.Items.Contains(strPreSelected))
                    m_TPComboBoxPortfolio.Text = strPreSelected;
            }
            strPreSelected = "";
        }
        private void m_BtnPortfolio_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    m_ContextMenuStripPortfolio.AutoClose = false;
                    Point pnt = new Point(e.X, e.Y);
                    m_ContextMenuStripPortfolio.Visible = true;
                    m_MenuItemUserDefined.Visible = true;
                    m_MenuItemPreDefined.Visible = true;
                    m_ContextMenuStripPortfolio.Show(m_BtnPortfolio, pnt);
                }
            }
            catch (System.Exception)
            {
            }
        }
        private void m_MenuItemUserDefined_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_MenuItemUserDefined.Checked == true)
                {
                    m_MenuItemPreDefined.Checked = false;
                    m_TPComboBoxPortfolio.SelectedIndex = 0;
                }
            }
            catch (System.Exception)
            {
            }
        }
        private void m_MenuItemPreDefined_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_MenuItemPreDefined.Checked == true)
                {
                    m_MenuItemUserDefined.Checked = false;
                    m_TPComboBoxPortfolio.SelectedIndex = 0;
                }
            }
            catch (System.Exception)
            {
            }
        }
        private void m_ContextMenuStripPortfolio_MouseLeave(object sender, System.EventArgs e)
        {
            m_ContextMenuStripPortfolio.AutoClose = true;
            m_ContextMenuStripPortfolio.Close();
            m_TPComboBoxPortfolio_Click(null, null);
        }
        private System.DateTime ConvertDate(int f_strTimeStamp)
        {
            System.DateTime dtFromDate = new System.DateTime(1980, 1, 1);
            dtFromDate = dtFromDate.AddSeconds(f_strTimeStamp);
            return dtFromDate;
        }

        /// <summary>
        /// Convert the date to a message time stamp (seconds since 1 Jan 1980)
        /// </summary>
        /// <param name="f_dtDateTime">date</param>
        /// <returns>message time stamp, or -1 on failure</returns>
        private int ConvertDateTimeToMsgTimeStamp(System.DateTime f_dtDateTime)
        {
            try
            {
                System.DateTime dtFromDate = new System.DateTime(1980, 1, 1);
                long lngUnixTimeStamp = 0;

                if (f_dtDateTime.Date < dtFromDate.Date)
                {
                    return -1;
                }

                lngUnixTimeStamp = (f_dtDateTime.Date.Ticks - dtFromDate.Ticks) / TimeSpan.TicksPerSecond;

                return System.Convert.ToInt32(lngUnixTimeStamp);
            }
            catch (System.Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "ConvertDateTimeToMsgTimeStamp()",
                    ex.Message, TickerPlant_Common.CCommonConstants.TP_ERROR_ENUM_TYPE.TP_ERROR_CLIENT_SEVERITY);
                return -1;
            }
        }
        #region CompanyFilterRelatedFunctions

        private void m_TPComboboxSymbol_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                System.Data.DataView dvCompanySorted = null;
                if (m_TPComboboxSymbol.SelectedItem.Equals(TERMINAL_SOLVELIA_SELECT)) //update symbol filter criteria
                {
                    m_strSymbol = "";
                }
                m_stFilterCriteria.m_strSymbol = m_strSymbol;

                if (m_boolFromCalBack)
                {
                    m_boolFromCalBack = false;
                    if (m_TPComboBoxFilter.Text.Equals(TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY))
                    {
                        dvCompanySorted = m_objDataSetDeliveryQty.Tables[0].DefaultView;
                        dvCompanySorted.RowFilter = "";
                    }
                    else
                    {
                        dvCompanySorted = m_objDataSetBkp.Tables[0].DefaultView;
                        dvCompanySorted.RowFilter = "";
                    }
                    m_dgvGridView.DataSource = null;
                    m_dgvGridView.DataSource = dvCompanySorted.ToTable();
                    return;
                }

                if (m_objDataSetMain != null && m_objDataSetMain.Tables.Count > 0)
                {
                    if (m_TPComboBoxFilter.Text.Equals(TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY))
                        dvCompanySorted = m_objDataSetDeliveryQty.Tables[0].DefaultView;
                    else
                        dvCompanySorted = m_objDataSetBkp.Tables[0].DefaultView;


                    if (m_TPComboboxSymbol.Items.Count >= 0)
                    {
                        if (m_TPComboboxSymbol.SelectedItem.ToString().Equals(TERMINAL_SOLVELIA_SELECT) == false &&
                            m_TPComboboxSymbol.SelectedItem.ToString().Equals("") == false)
                        {
                            dvCompanySorted.RowFilter = "sCompany like '%" + m_TPComboboxSymbol.SelectedItem.ToString().Replace("'", "''") + "'";
                            m_strSymbol = m_TPComboboxSymbol.SelectedItem.ToString();
                            m_stFilterCriteria.m_strSymbol = m_strSymbol;
                        }
                        else
                        {
                            dvCompanySorted.RowFilter = "";
                        }
                    }
                    m_dgvGridView.DataSource = null;
                    m_dgvGridView.DataSource = dvCompanySorted.ToTable();
                }
            }
            catch (System.Exception objEx)
            {
                TickerPlant_Common.CErrorLog.WriteLog(this.m_strFormName, "m_TPComboboxSymbol_SelectedIndexChanged()", objEx.Message,
                    TickerPlant_Common.CCommonConstants.TP_ERROR_ENUM_TYPE.TP_ERROR_CLIENT_SEVERITY);
            }
        }
        #endregion


        #region ScriptFilterFunctions
        private void m_DateTimePickerFromDate_ValueChanged(object sender, System.EventArgs e)
        {
        }

        private void m_DateTimePickerToDate_ValueChanged(object sender, System.EventArgs e)
        {
        }

        private bool DateValidation(System.DateTime dt_objFromDate, System.DateTime dt_objToDate)
        {
            return true;
        }
        #endregion
        public void FillKeyInArrayList()
        {
            ArrayList objArrayList = new ArrayList();
            m_eventApplyPorfolioProfile(this, m_strPortfolioName, ref objArrayList);
        }
        public string getFTCodesFromUserDefinedPortHash()
        {
            string strFTCodes = "";
            System.Collections.DictionaryEntry objDictionary = new System.Collections.DictionaryEntry();
            try
            {
                string strFTCode = string.Empty;
                switch (m_TPComboBoxExchange.Text)
                {
                    case "NSE":
                        {
                            strFTCode = "4";
                            break;
                        }
                    case "BSE":
                        {
                            strFTCode = "3";
                            break;
                        }
                    case "MCX-SX":
                        {
                            strFTCode = "34";
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }


                foreach (System.Collections.DictionaryEntry objDe in m_objProfileKeyCollection)
                {
                    objDictionary = objDe;
                    string[] strarrProfileKey = objDictionary.Key.ToString().Split('|');
                    if (strarrProfileKey[0] != "")
                    {
                        if (strarrProfileKey[0] == strFTCode)
                        {
                            strFTCodes += (strFTCodes == "") ? strarrProfileKey[2] : "~" + strarrProfileKey[2];

                        }
                    }
                }
                return strFTCodes;
            }
            catch (System.Exception objEx)
            {
                TickerPlant_Common.CErrorLog.WriteLog(this.m_strFormName, "getFTCodesFromUserDefinedPortHash()", objEx.Message,
                    TickerPlant_Common.CCommonConstants.TP_ERROR_ENUM_TYPE.TP_ERROR_CLIENT_SEVERITY);
                return strFTCodes = "";
            }
        }
    }
}
