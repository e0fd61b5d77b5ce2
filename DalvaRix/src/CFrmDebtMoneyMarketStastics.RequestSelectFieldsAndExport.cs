/*
 * Builds the statistics request from the form's exchange, instrument-type, issuer, sector and date
 * controls, and lays out the result grid from a column profile. FormAndProcessRequest fills the
 * shared m_stRequestStructure and m_stFilterCriteria, then ProcessWebRequest clears
 * m_strLastUpdateTime and starts the base form's async process. The select-fields menu reads the
 * grid's current columns into a profile and opens a dialog. That dialog's apply event rebuilds the
 * columns through UpdateColumnProfileInGridView, rebinds m_objDataSet and reapplies the sort held
 * in m_strSortColName and m_objSortDirection. The export, save-profile and visual-settings
 * handlers work on the same grid and dataset, and DateValidation checks a from/to pair before use.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_GeneralFeed;
using TickerPlant_CCIL;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_FIMMDA;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyMarketStastics : TickerPlant_UI.frmUIBaseAsync
    {
        #region Private Function
        /// <summary>
        /// formAndProcessRequest
        /// </summary>
        private void FormAndProcessRequest()
        {
            string strFormName = string.Empty;
            // A blank or null Symbol leaves strFormName empty, so the else branch always applies
            // in that case and the symbol becomes "ALL".
            if (base.Symbol != "" && base.Symbol != null)
                strFormName= base.Symbol; 
            else if (string.IsNullOrEmpty(strFormName))
                strFormName = "ALL";


            // Commas become '~' and any single quotes at either end are trimmed, so a symbol of
            // 'A,B' (quotes included) becomes A~B before it goes under tag 1173.
            string m_strsymbol = strFormName.Replace(',', '~');
            strFormName = m_strsymbol.Trim('\'');

            // Runs before any combo text is read below.
            CheckVisibility();
            string strExchangeType = "";
            int nSegmentId = 0;
            int nInstType = 0;
            strExchangeType = m_TPComboBoxExchange.Text;
            System.Data.DataSet objdataset = new DataSet();

            // With no exchange selected the segment id stays 0 and is sent that way.
            if (strExchangeType != "")
            {
                nSegmentId = CUIFunctions.GetSegmentIdForString(strExchangeType);

            }

            string strInstrumentType = "";

            strInstrumentType = m_TPComboBoxInstrumentType.Text.ToString();

            // A fresh structure is created on every call, so nothing from an earlier request
            // carries over. User id and key are sent as null.
            m_stRequestStructure = new tagInfoFeedRequestStructure();
            m_stRequestStructure.l_btUserId = null;

            m_stRequestStructure.l_btUserKey = null;

            // "-1" is what the request carries where the user picked "ALL". A value left at "-1"
            // also means that filter field was empty.
            string strLastUpdateTime = "-1";
            string strIssuerType = "-1";
            string strSectorCode = "-1";
            string strBuffer;
            // WDM on NSE is the only case that sends issuer and sector filters. Here
            // strLastUpdateTime carries the issuer name list, sent under tag 1140.
            if (strInstrumentType == "WDM" && ((m_TPComboBoxExchange).Text == "NSE"))
            {
                // "ALL" maps to "-1". Any other non-empty list is sent with commas turned into
                // '~'. An empty name keeps the "-1" default.
                if (m_strIssuerName == "ALL")
                {
                    strLastUpdateTime = "-1";
                }
                else if (m_strIssuerName != "")
                {
                    strLastUpdateTime = m_strIssuerName.Replace(',', '~');
                }

                // Same mapping for issuer type: "ALL" gives "-1", a non-empty list gets '~'
                // separators, and null or empty keeps "-1".
                if(m_strIssuerType == "ALL")
                {
                    strIssuerType = "-1";
                }
                else if(!string.IsNullOrEmpty(m_strIssuerType))
                {
                    strIssuerType  = m_strIssuerType.Replace(',', '~');
                }

                // Same mapping for the sector code, sent under tag 10047.
                if(m_strIssuerSectorCode == "ALL")
                {
                    strSectorCode = "-1";
                }
                else if(m_strIssuerSectorCode != "")
                {
                    strSectorCode = m_strIssuerSectorCode.Replace(',', '~');
                }


                // When the issuer-type combo shows a concrete choice, the member value replaces
                // whatever the mapping above chose. It is also stored in the filter criteria in
                // its '~' form.
                if(m_TPComboBoxIssuerType.Text != "ALL" && m_TPComboBoxIssuerType.Text != "Select Options")
                {
                strIssuerType = m_strIssuerType.Replace(',', '~');
                m_stFilterCriteria.m_strIssuerType = m_strIssuerType.Replace(',', '~');
                }

                // When both issuer values end up empty, the grid is unbound and the method returns
                // before anything is sent.
                if(strIssuerType == "" && strLastUpdateTime == "")
                {
                    m_dgvGridView.m_dgvGridView.DataSource = null;
                    return;
                }
                nInstType = (int)TickerPlant_UI.CUIFunctions.enumInstrumentType.WDM;
                m_stRequestStructure.l_nSegmentId = nSegmentId;
                m_stRequestStructure.l_nInstrumentType = nInstType;
                m_stRequestStructure.l_nMsgCode =(short)(WebServiceConstant.MsgCode.MSG_CODE_MDS_DEBTDATA_SECCURLIST_REQ);

                // In filter mode only tag 1129 is sent, with value 0; (short)0 concatenates as
                // "0". The buffer is tag/value pairs separated by Constants.CHAR_PIPE, each joined
                // by Constants.CHAR_EQUAL_TO, and encoded as ASCII.
                if (m_bIsFilter)
                {
                    strBuffer =
                                            Constants.CHAR_PIPE + "1129" +
                                            Constants.CHAR_EQUAL_TO + (short)0 + Constants.CHAR_PIPE;

                    m_stRequestStructure.l_btFilterCriteria = ASCIIEncoding.ASCII.GetBytes(strBuffer);

                }   
                else
                {

                    // Reset so tag 1195 always carries -1 in a full WDM request.
                    m_nLastUpdateTime = -1;

                    // Full WDM request: 1129=1, issuer names (1140), issuer types (1141), 1195=-1,
                    // to-date (1128), from-date (1127), the upper-cased symbol (1173) and sector
                    // codes (10047). Dates use "dd-MMM-yyyy", so the month abbreviation follows
                    // the current culture.
                    strBuffer =
                                             Constants.CHAR_PIPE + "1129" +
                                             Constants.CHAR_EQUAL_TO + (short)1 +
                                             Constants.CHAR_PIPE + "1140" +
                                             Constants.CHAR_EQUAL_TO + strLastUpdateTime +
                                             Constants.CHAR_PIPE + "1141" +
                                             Constants.CHAR_EQUAL_TO + strIssuerType +
                                             Constants.CHAR_PIPE + "1195" +
                                             Constants.CHAR_EQUAL_TO + m_nLastUpdateTime + Constants.CHAR_PIPE +
                                            "1128" +
                                            Constants.CHAR_EQUAL_TO + m_DateTimePickerToDate.Value.ToString("dd-MMM-yyyy") + Constants.CHAR_PIPE +
                                            "1127" +
                                            Constants.CHAR_EQUAL_TO + m_DateTimePickerFromDate.Value.ToString("dd-MMM-yyyy") + Constants.CHAR_PIPE +
                                            "1173" +
                                            Constants.CHAR_EQUAL_TO + strFormName.ToUpper() + Constants.CHAR_PIPE +
                                            "10047" +
                                            Constants.CHAR_EQUAL_TO + strSectorCode + Constants.CHAR_PIPE;

                    m_stRequestStructure.l_btFilterCriteria = ASCIIEncoding.ASCII.GetBytes(strBuffer);
                }
            }
            else if ((strInstrumentType == "CORPORATE BONDS")
                && ((m_TPComboBoxExchange).SelectedItem == "FIMMDA"))
            {
                // The FIMMDA corporate-bond instrument type is what tells this request apart from
                // the NSE and BSE ones; the buffers themselves are built the same way.
                nInstType = (int)TickerPlant_UI.CUIFunctions.enumInstrumentType.CORPORATE_BONDS;
                m_stRequestStructure.l_nSegmentId = nSegmentId;
                m_stRequestStructure.l_nInstrumentType = nInstType;
                m_stRequestStructure.l_nMsgCode = (short)(WebServiceConstant.MsgCode.MSG_CODE_MDS_DEBTDATA_SECCURLIST_REQ);
                if (m_bIsFilter)
                {

                    // Filter mode keeps the symbol typed or passed in, upper-cased under tag 1173.
                    strBuffer =
                                            Constants.CHAR_PIPE + "1129" +
                                            Constants.CHAR_EQUAL_TO + (short)4 + Constants.CHAR_PIPE +
                                           "1128" +
                                           Constants.CHAR_EQUAL_TO + m_DateTimePickerToDate.Value.ToString("dd-MMM-yyyy") + Constants.CHAR_PIPE +
                                           "1127" +
                                           Constants.CHAR_EQUAL_TO + m_DateTimePickerFromDate.Value.ToString("dd-MMM-yyyy") + Constants.CHAR_PIPE +
                                           "1173" +
                                           Constants.CHAR_EQUAL_TO + strFormName.ToUpper() + Constants.CHAR_PIPE;

                    m_stRequestStructure.l_btFilterCriteria = ASCIIEncoding.ASCII.GetBytes(strBuffer);

                }
                else
                {
                    // Outside filter mode the symbol is replaced with "ALL1". Because strFormName
                    // itself is reassigned, the filter criteria below also record "ALL1" rather
                    // than "ALL".
                    strFormName = "ALL1";

                    strBuffer =
                                             Constants.CHAR_PIPE + "1129" +
                                             Constants.CHAR_EQUAL_TO + (short)4 + Constants.CHAR_PIPE +
                                            "1128" +
                                            Constants.CHAR_EQUAL_TO + m_DateTimePickerToDate.Value.ToString("dd-MMM-yyyy") + Constants.CHAR_PIPE +
                                            "1127" +
                                            Constants.CHAR_EQUAL_TO + m_DateTimePickerFromDate.Value.ToString("dd-MMM-yyyy") + Constants.CHAR_PIPE +
                                            "1173" +
                                            Constants.CHAR_EQUAL_TO + strFormName.ToUpper() + Constants.CHAR_PIPE;

                    m_stRequestStructure.l_btFilterCriteria = ASCIIEncoding.ASCII.GetBytes(strBuffer);
                }
            }
            else if ((strInstrumentType == "CORPORATE BONDS") && ((m_TPComboBoxExchange).SelectedItem == "NSE"))
            {
                // NSE corporate bonds use their own instrument type; the filter and non-filter
                // buffers match the FIMMDA ones.
                nInstType = (int)TickerPlant_UI.CUIFunctions.enumInstrumentType.CORPORATE_BONDS_NSE;

                m_stRequestStructure.l_nSegmentId = nSegmentId;
                m_stRequestStructure.l_nInstrumentType = nInstType;
                m_stRequestStructure.l_nMsgCode = (short)(WebServiceConstant.MsgCode.MSG_CODE_MDS_DEBTDATA_SECCURLIST_REQ);
                // The branch order is the reverse of the FIMMDA case, but the outcome is the same:
                // non-filter sends "ALL1", filter sends the symbol.
                if (!m_bIsFilter)
                {
                    strFormName = "ALL1";

                    strBuffer =
                                             Constants.CHAR_PIPE + "1129" +
                                             Constants.CHAR_EQUAL_TO + (short)4 + Constants.CHAR_PIPE +
                                            "1128" +
                                            Constants.CHAR_EQUAL_TO + m_DateTimePickerToDate.Value.ToString("dd-MMM-yyyy") + Constants.CHAR_PIPE +
                                            "1127" +
                                            Constants.CHAR_EQUAL_TO + m_DateTimePickerFromDate.Value.ToString("dd-MMM-yyyy") + Constants.CHAR_PIPE +
                                            "1173" +
                                            Constants.CHAR_EQUAL_TO + strFormName.ToUpper() + Constants.CHAR_PIPE;

                    m_stRequestStructure.l_btFilterCriteria = ASCIIEncoding.ASCII.GetBytes(strBuffer);

                }
                else
                {
                    strBuffer =
                                            Constants.CHAR_PIPE + "1129" +
                                            Constants.CHAR_EQUAL_TO + (short)4 + Constants.CHAR_PIPE +
                                           "1128" +
                                           Constants.CHAR_EQUAL_TO + m_DateTimePickerToDate.Value.ToString("dd-MMM-yyyy") + Constants.CHAR_PIPE +
                                           "1127" +
                                           Constants.CHAR_EQUAL_TO + m_DateTimePickerFromDate.Value.ToString("dd-MMM-yyyy") + Constants.CHAR_PIPE +
                                           "1173" +
                                           Constants.CHAR_EQUAL_TO + strFormName.ToUpper() + Constants.CHAR_PIPE;

                    m_stRequestStructure.l_btFilterCriteria = ASCIIEncoding.ASCII.GetBytes(strBuffer);
                }
            }
            else if ((strInstrumentType == "CORPORATE BONDS") && ((m_TPComboBoxExchange).SelectedItem == "BSE"))
            {
                // BSE corporate bonds follow the same pattern with their own instrument type.
                nInstType = (int)TickerPlant_UI.CUIFunctions.enumInstrumentType.CORPORATE_BONDS_BSE;
                m_stRequestStructure.l_nSegmentId = nSegmentId;
                m_stRequestStructure.l_nInstrumentType = nInstType;
                m_stRequestStructure.l_nMsgCode = (short)(WebServiceConstant.MsgCode.MSG_CODE_MDS_DEBTDATA_SECCURLIST_REQ);
                if (!m_bIsFilter)
                {
                    strFormName = "ALL1";

                    strBuffer =
                                             Constants.CHAR_PIPE + "1129" +
                                             Constants.CHAR_EQUAL_TO + (short)4 + Constants.CHAR_PIPE +
                                            "1128" +
                                            Constants.CHAR_EQUAL_TO + m_DateTimePickerToDate.Value.ToString("dd-MMM-yyyy") + Constants.CHAR_PIPE +
                                            "1127" +
                                            Constants.CHAR_EQUAL_TO + m_DateTimePickerFromDate.Value.ToString("dd-MMM-yyyy") + Constants.CHAR_PIPE +
                                            "1173" +
                                            Constants.CHAR_EQUAL_TO + strFormName.ToUpper() + Constants.CHAR_PIPE;

                    m_stRequestStructure.l_btFilterCriteria = ASCIIEncoding.ASCII.GetBytes(strBuffer);

                }
                else
                {
                    strBuffer =
                                            Constants.CHAR_PIPE + "1129" +
                                            Constants.CHAR_EQUAL_TO + (short)4 + Constants.CHAR_PIPE +
                                           "1128" +
                                           Constants.CHAR_EQUAL_TO + m_DateTimePickerToDate.Value.ToString("dd-MMM-yyyy") + Constants.CHAR_PIPE +
                                           "1127" +
                                           Constants.CHAR_EQUAL_TO + m_DateTimePickerFromDate.Value.ToString("dd-MMM-yyyy") + Constants.CHAR_PIPE +
                                           "1173" +
                                           Constants.CHAR_EQUAL_TO + strFormName.ToUpper() + Constants.CHAR_PIPE;

                    m_stRequestStructure.l_btFilterCriteria = ASCIIEncoding.ASCII.GetBytes(strBuffer);
                }
            }



            // If no branch above matched, the request still goes out with the segment, type,
            // message code and filter bytes as the new structure left them. strFormName is only
            // empty here if trimming quotes emptied it, for example a symbol of just two quotes;
            // then "ALL" is stored.
            if (!string.IsNullOrEmpty(strFormName))
                m_stFilterCriteria.m_strSymbol = strFormName;
            else
                m_stFilterCriteria.m_strSymbol = "ALL".ToUpper();

            // SelectedValue must convert to an int. No try/catch surrounds this call, so a failed
            // conversion propagates to the caller.
            if (m_TPSectorComboBox.SelectedValue != null)
                m_stFilterCriteria.m_nSectorCode = Convert.ToInt32(m_TPSectorComboBox.SelectedValue);

            // Each field is only overwritten when the control or member has a value, so an empty
            // input keeps what the criteria held from an earlier request. The issuer type stored
            // here is the raw comma form, which replaces the '~' form stored in the WDM branch.
            if(!string.IsNullOrEmpty(m_strIssuerType))
                m_stFilterCriteria.m_strIssuerType = m_strIssuerType;

            if(!string.IsNullOrEmpty(m_strIssuerName))
                m_stFilterCriteria.m_strIssuerName = m_strIssuerName;

            if (!string.IsNullOrEmpty(m_TPComboBoxExchange.Text))
                m_stFilterCriteria.m_strSegmentName = m_TPComboBoxExchange.Text;
            if (!string.IsNullOrEmpty(m_DateTimePickerFromDate.Text))
                m_stFilterCriteria.m_strFromdate = m_DateTimePickerFromDate.Text;
            if (!string.IsNullOrEmpty(m_DateTimePickerToDate.Text))
                m_stFilterCriteria.m_strToDate = m_DateTimePickerToDate.Text;
            if (!string.IsNullOrEmpty(m_TPComboBoxInstrumentType.Text))
                m_stFilterCriteria.m_strInstrumentType = m_TPComboBoxInstrumentType.Text;

            // The request is handed off only after both the request structure and the filter
            // criteria are complete.
            ProcessWebRequest(this, m_stRequestStructure);
        }

        /// <summary>
        /// Clears m_strLastUpdateTime, which the Excel export appends to its header, so a stale
        /// value is not shown for the new request. Then it starts the base form's async processing;
        /// an exception is logged at low level and not rethrown.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                m_strLastUpdateTime = "";
                base.StartAsyncProcess();

            } // -- try closed
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "ProcessWebRequest()", ex.Message, (short)(enumLogLevel.LOG_LOW));
            } // -- catch closed
        }



        /// <summary>
        /// Populate the Grid view using the profile sent from the server
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            // Rebuilds the grid from a column profile: existing columns are dropped, and
            // AutoGenerateColumns is off so binding shows only the profile columns. Any exception
            // is logged, which can leave the grid with only some columns added.
            try
            {
                //  Clear the the column setting is not previous one

                m_dgvGridView.m_dgvGridView.Columns.Clear();

                m_dgvGridView.m_dgvGridView.AutoGenerateColumns = false;

                // Takes the first m_nNoOfSelectedColumns entries of m_objColumnAttr. Each
                // ASCII-decoded name is used both as the column name and as its DataPropertyName,
                // so the column binds to the table column with that name.
                for (int nIndex = 0; nIndex < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nIndex++)
                {
                    m_dgvGridView.m_dgvGridView.Columns.Add(System.Text.ASCIIEncoding.ASCII.GetString(
                    f_objColumnInfo.m_objColumnAttr[nIndex].m_btName),
                    System.Text.ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName));
                    m_dgvGridView.m_dgvGridView.Columns[System.Text.ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DataPropertyName =
                        System.Text.ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName);
                    m_dgvGridView.m_dgvGridView.Columns[System.Text.ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].Width =
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth;
                    m_dgvGridView.m_dgvGridView.Columns[System.Text.ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Alignment =
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment;
                    m_dgvGridView.m_dgvGridView.Columns[System.Text.ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.Style.Alignment =
                        f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment;

                    // Programmatic sort mode stops header clicks from sorting on their own.
                    // Columns[nIndex] is the column just added, because the collection was cleared
                    // before the loop.
                    if (!m_bIsSortingAllowed)
                    { m_dgvGridView.m_dgvGridView.Columns[nIndex].SortMode = DataGridViewColumnSortMode.Programmatic; }
                }
                // The hidden Int64 column nLastTradedDate is added when the profile lacks it. The
                // date sort in the apply handler sorts on this column instead of the displayed
                // date text.
                if (!m_dgvGridView.m_dgvGridView.Columns.Contains("nLastTradedDate"))
                {

                    m_dgvGridView.m_dgvGridView.Columns.Add("nLastTradedDate", "nLastTradedDate");
                    m_dgvGridView.m_dgvGridView.Columns["nLastTradedDate"].ValueType = typeof(System.Int64);
                    m_dgvGridView.m_dgvGridView.Columns["nLastTradedDate"].DataPropertyName = "nLastTradedDate";
                    m_dgvGridView.m_dgvGridView.Columns["nLastTradedDate"].Width = 80;
                    m_dgvGridView.m_dgvGridView.Columns["nLastTradedDate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_dgvGridView.m_dgvGridView.Columns["nLastTradedDate"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                    if (!m_bIsSortingAllowed)
                        m_dgvGridView.m_dgvGridView.Columns["nLastTradedDate"].SortMode = DataGridViewColumnSortMode.Programmatic;
                }

                // This check always passes after the block above, so nLastTradedDate is hidden
                // even when the profile listed it.
                if (m_dgvGridView.m_dgvGridView.Columns.Contains("nLastTradedDate"))
                {
                    m_dgvGridView.m_dgvGridView.Columns["nLastTradedDate"].Visible = false;
                }

            }
            catch (Exception p_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", p_objException.Message, (short)(enumLogLevel.LOG_HIGH));
            }
        }
        #endregion

        #region Select Field
        /// <summary>
        /// select field to display the fields
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            // The current grid layout becomes m_objColumnInfo and is passed as the selected set.
            // The profile from ReturnDefaultProfile for this form name is passed as the full set
            // the user can choose from.
            try
            {
                //Read the grid column propertyies
                CUIColumnInfo p_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView.m_dgvGridView, ref p_objColumnInfo);

                m_objColumnInfo = p_objColumnInfo;

                // Return XML file Columnprofile structure as param 1 becuase it holds all the fields
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                ReturnDefaultProfile(ref objColumnInfo, this.Name);

                m_objFrmUISelectFields = new CFrmUISelectFields(objColumnInfo, m_objColumnInfo);

                // The handler is attached before ShowDialog, so the apply event fires while the
                // dialog is still modal. A new dialog is created for every click and disposed once
                // it closes.
                m_objFrmUISelectFields.m_eventApplySelectFields +=
                    new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);

                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception p_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", p_objException.Message, (short)(enumLogLevel.LOG_HIGH));
            }
        }
        /// <summary>
        /// Save display settings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            // Saves the grid's current layout, not the last applied profile, under this form's
            // name, then confirms with a top-most message box. A failure is only logged.
            try
            {
                //Fille the column information from the current view
                CUIColumnInfo p_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView.m_dgvGridView, ref p_objColumnInfo);

                m_objColumnInfo = p_objColumnInfo;

                // Write to XML file
                WriteXmlUISettings(this.Name, m_objColumnInfo);

                //Show messag to user
                CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception p_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", p_objException.Message, (short)(enumLogLevel.LOG_HIGH));
            }
        }

        /// <summary>
        /// Select apply action
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {

            // Applies a chosen profile. Columns are rebuilt first, then the sort column is dropped
            // if the new profile no longer has it, then the data is rebound, and the sort is
            // reapplied last.
            try
            {
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);

                if (!m_dgvGridView.m_dgvGridView.Columns.Contains(m_strSortColName))
                {
                    m_strSortColName = "";
                }
                // Rebinding only happens when data was already loaded. The dataset is replaced by
                // its own copy and the view is taken from its first table.
                if (m_objDataSet.Tables.Count > 0)
                {
                    m_objDataSet = m_objDataSet.Copy();
                    m_objDataView = m_objDataSet.Tables[0].DefaultView;
                    m_dgvGridView.TPSetZeroToBlank = false;
                    m_dgvGridView.TPNoOfRecords = 50;
                    m_dgvGridView.m_dgvGridView.DataSource = null;
                    // TPDataSource receives a ToTable snapshot of the view, so later changes to
                    // the view need another rebind to show up.
                    m_dgvGridView.TPDataSource = m_objDataView.ToTable();
                   
                    // Key, SymbolForChart, SeriesForChart and nLastTradedDate stay in the table
                    // but are hidden whenever they appear as grid columns.
                    if (m_dgvGridView.m_dgvGridView.Columns.Contains("Key"))
                    {
                        m_dgvGridView.m_dgvGridView.Columns["Key"].Visible = false;
                    }
                    if (m_dgvGridView.m_dgvGridView.Columns.Contains("SymbolForChart"))
                    {
                        m_dgvGridView.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                    }
                    if (m_dgvGridView.m_dgvGridView.Columns.Contains("SeriesForChart"))
                    {
                        m_dgvGridView.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                    }

                    if (m_dgvGridView.m_dgvGridView.Columns.Contains("nLastTradedDate"))
                    {
                        m_dgvGridView.m_dgvGridView.Columns["nLastTradedDate"].Visible = false;
                    }
                }
                // The saved sort is reapplied only when sorting is on, the grid has columns and
                // the sort column still exists after the profile change.
                if (m_bIsSortApply)
                {
                    if (m_dgvGridView.m_dgvGridView.Columns.Count > 0)
                    {
                        if (m_strSortColName != "")
                        {
                            if (m_dgvGridView.m_dgvGridView.Columns.Contains(m_strSortColName))
                            {
                                // For the date column the view sorts on nLastTradedDate, so dates
                                // order by number rather than by text.
                                if (m_bIsDateTimeClicked)
                                {
                                    if (m_objSortDirection == System.ComponentModel.ListSortDirection.Ascending)
                                    {
                                        m_objDataView.Sort = "nLastTradedDate ASC";
                                    }
                                    else if (m_objSortDirection == System.ComponentModel.ListSortDirection.Descending)
                                    {
                                        m_objDataView.Sort = "nLastTradedDate DESC";
                                    }
                                }
                                else
                                {
                                    if (m_objSortDirection == System.ComponentModel.ListSortDirection.Ascending)
                                    {
                                        // The grid column's Name equals its DataPropertyName, set
                                        // from the profile, so the name is also a valid DataView
                                        // sort column.
                                        m_objDataView.Sort = m_dgvGridView.m_dgvGridView.Columns[m_strSortColName].Name + " ASC";
                                    }
                                    else if (m_objSortDirection == System.ComponentModel.ListSortDirection.Descending)
                                    {
                                        m_objDataView.Sort = m_dgvGridView.m_dgvGridView.Columns[m_strSortColName].Name + " DESC";
                                    }
                                }

                                // The view is turned into a table again because the earlier
                                // snapshot does not follow the new Sort. The header glyph is then
                                // set by hand, since these columns are sorted programmatically.
                                m_dgvGridView.TPSetZeroToBlank = false;
                                m_dgvGridView.TPNoOfRecords = 50;
                                m_dgvGridView.m_dgvGridView.DataSource = null;
                                m_dgvGridView.TPDataSource = m_objDataView.ToTable();
                                if (m_objSortDirection == System.ComponentModel.ListSortDirection.Ascending)
                                {
                                    m_dgvGridView.m_dgvGridView.Columns[m_strSortColName].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                                }
                                else if (m_objSortDirection == System.ComponentModel.ListSortDirection.Descending)
                                {
                                    m_dgvGridView.m_dgvGridView.Columns[m_strSortColName].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception p_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", p_objException.Message, (short)(enumLogLevel.LOG_HIGH));
            }
        } 
        #endregion

        #region export To Excel
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The header joins the title and each non-empty setting with ">>". For example,
                // exchange NSE and type WDM give the title followed by ">>Exchange:NSE >>
                // Instrument Type:WDM", then the from and to dates.
                String strHeader = m_strTitle + ">>";
                if (m_TPComboBoxExchange.Text != "")
                {
                    strHeader = strHeader + "Exchange:" + m_TPComboBoxExchange.Text + " >> ";
                }
                if (m_TPComboBoxInstrumentType.Text != "")
                {
                    strHeader = strHeader + "Instrument Type:" + m_TPComboBoxInstrumentType.Text ;
                }
                if (m_DateTimePickerFromDate.Text != "" && m_DateTimePickerFromDate.Text != null)
                {
                    strHeader = strHeader + " >> From Date :" + m_DateTimePickerFromDate.Text;
                } if (m_DateTimePickerToDate.Text != "" && m_DateTimePickerToDate.Text != null)
                {
                    strHeader = strHeader + " >> To Date :" + m_DateTimePickerToDate.Text;
                }
             
                // m_strLastUpdateTime is appended as is. ProcessWebRequest empties it at the start
                // of every new request.
                strHeader += m_strLastUpdateTime; 
                // The whole m_objDataSet is passed along with the grid, the title and the built
                // header, and the base form produces the export from them.
                base.l_objExportToExcel_m_objEventGetCSVString(m_objDataSet, m_dgvGridView.m_dgvGridView, this, m_strTitle, strHeader, "");
            }
            catch (Exception p_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "exportToExcelToolStripMenuItem_Click()", p_objException.Message, (short)(enumLogLevel.LOG_HIGH));
            }
        }
        #endregion
        /// <summary>
        /// set the visual setting to the grid on .
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            // The dialog is owned by this form and starts from the settings FillSettingStructure
            // returns. m_objVisualSettings_SetNewVisualSettings receives the new settings while
            // the dialog is modal.
            try
            {
                if (m_dgvGridView.m_dgvGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings +=
                    new TickerPlant_UI.CFrmUIVisualSettings.ApplyNewVisualSettings(
                    m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                }
            }
            catch (Exception p_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", p_objException.Message, (short)(enumLogLevel.LOG_HIGH));
            }
        }

        /// <summary>
        /// Runs three checks in order, and the first one that fails shows a warning and returns
        /// false. Only the date parts are compared, so time of day does not matter.
        /// </summary>
        private bool DateValidation(DateTime dt_objFromDate, DateTime dt_objToDate)
        {
            if (dt_objFromDate.Date > dt_objToDate.Date)
            {
                System.Windows.Forms.MessageBox.Show("From Date should be smaller than To Date.", "Ticker MVT™", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return false;
            }
            else if (dt_objFromDate.AddDays(29).Date < dt_objToDate.Date)
            {
                System.Windows.Forms.MessageBox.Show("Date range should not be greater than 30 days.", "Ticker MVT™", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return false;
            }
            else if (dt_objFromDate.Date > DateTime.Now.Date || dt_objToDate.Date > DateTime.Now.Date)
            {
                System.Windows.Forms.MessageBox.Show("From/To Date should be less than or equal to Today's Date.", "Ticker MVT™", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
    }
}
