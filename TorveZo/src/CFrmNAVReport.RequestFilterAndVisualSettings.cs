/*
 * Builds and sends the mutual fund NAV report request for this form, and manages the grid and
 * label appearance and two check-combo filters. FormAndProcessRequest creates a request structure,
 * gets a "|code=value|" filter string from FillFilterCriteria, ASCII-encodes it and hands the
 * structure to ProcessWebRequest. FillFilterCriteria picks one of three filter layouts from the
 * shared flags m_bCheckRequestNAVReportLoad and m_bCheckRequestNAVReportDetail, and turns scheme
 * type and category names into numeric codes through the data sets, the type set being loaded by
 * FillSchemeTypeComboBox. The visual settings dialog is seeded from FillSettingStructure and
 * reports back through m_objVisualSettings_SetNewVisualSettings, while SetVisualSetting applies a
 * stored structure with fallbacks. The combo fill methods restore ':'-separated saved selections,
 * and the ItemCheck handler keeps the first entry and m_SchemeTypeArrayListCheck in step.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using FennoRel;

namespace TorveZo
{
    /// <summary>
    /// Form For Mutual Fund NAVReport.
    /// </summary>
    public partial class CFrmNAVReport : frmUIBaseAsync
    {
        #region "Public Function"
        /// <summary>
        /// At Time of Form Load This Function will Fire.
        /// </summary>
        public void FormAndProcessRequest()
        {
            // Any exception while building or sending is caught and dropped, so a failure leaves
            // no request sent and nothing reported to the user.
            try
            {
                // FillFilterCriteria fills this through its ref parameter. It stays empty only
                // when that call fails, and in that case the method returns before the string is
                // used.
                string strFilterForMessage = "";

                // A new structure is created on every call and replaces the one in
                // m_stRequestStructure, so no filter bytes or codes from an earlier request carry
                // over.
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                //Fill UserId = Empty & UserKey = Empty
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                // Convert.ToInt16 throws OverflowException if the enum value does not fit in a
                // short, and the outer catch would then silently drop the request.
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_MUTUALFUND_NAV_REPORT);

                m_stRequestStructure.l_nSegmentId = (int)CWebProtocolConstants.MarketSegment.MF;//Segment --mf of mf
                // The instrument type stays NONE, so only the market segment narrows the request.
                m_stRequestStructure.l_nInstrumentType = (int)CWebProtocolConstants.InstrumentType.NONE;

                // FillFilterCriteria returns FAILED when it caught an exception, and in that case
                // no request is sent.
                if ((short)CRetCode.FAILED == FillFilterCriteria(ref strFilterForMessage)) { return; }
                // Encoding.ASCII turns any character outside ASCII, for example in a typed scheme
                // name, into '?', so such characters reach the server changed.
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(strFilterForMessage);

                // The filter bytes must be set before this call. Without them the structure would
                // go out with a null filter.
                ProcessWebRequest(this, m_stRequestStructure);

            }
            catch (Exception ex)
            {

            }
        }
        #endregion
        #region "Event"

        /// <summary>
        /// The cached copy is what the command-mode filter sends under field 10046, so the request
        /// uses the text as of the last key release rather than reading the text box when the
        /// filter is built.
        /// </summary>
        private void m_TextBoxSchemeName_KeyUp(object sender, EventArgs e)
        {
            m_strSchemeNameTextBox = m_TextBoxSchemeName.Text;
        }

        #endregion
        #region "Private Function"

        /// <summary>
        /// Filling Filter Criteria for NAVReport.
        /// </summary>
        /// <param name="f_strFilter"></param>
        /// <returns></returns>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            // Builds the filter string in three steps: it chooses an operation code from the
            // flags, resolves scheme type and category names to codes, and then concatenates the
            // fields for the chosen mode. f_strFilter is written only at the very end, so on
            // FAILED the caller's string is left unchanged.
            try
            {
                string strFilter = "";

                // These three fields are reset on every call. A name that matches no row then
                // sends 0 instead of a code left over from the previous request.
                m_nSchemeType = 0;
                m_nSchemeCategoryCode = 0;
                m_nOperationCode = 0;

                // The load flag wins over the detail flag. If load is set the code is
                // ONLY_FILTER_BOXCRITERIA. If neither is set it is FOR_COMMAND. If only detail is
                // set it is ALL_BOXCRITERIA. The string-building branches below test the same
                // flags in the same order, so the code and the layout always agree.
                if (m_bCheckRequestNAVReportLoad)
                {
                    m_nOperationCode = (int)CCommon.FilterOperationCode.FILTER_ONLY_FILTER_BOXCRITERIA;
                }
                else if (!m_bCheckRequestNAVReportDetail)
                {
                    m_nOperationCode = (int)CCommon.FilterOperationCode.FILTER_FOR_COMMAND;
                }
                else
                {
                    m_nOperationCode = (int)CCommon.FilterOperationCode.FILTER_ALL_BOXCRITERIA;
                }

                #region Scheme Type Code


                // The lookup needs a table with more than one column and both the name and code
                // columns. If any guard fails, m_nSchemeType stays 0.
                if (m_objDataSetSchemeType.Tables.Count != 0)
                {
                    if (m_objDataSetSchemeType.Tables[0].Columns.Count > 1)
                    {
                        if (m_objDataSetSchemeType.Tables[0].Columns.Contains("SchemeTypeName") && m_objDataSetSchemeType.Tables[0].Columns.Contains("SchemeTypeCode"))
                        {
                            #region Check For All Option And One of Option
                            // DefaultView is the table's single shared view, so the RowFilter set
                            // next also changes what any other user of that default view sees.
                            m_objDataViewSchemeType = m_objDataSetSchemeType.Tables[0].DefaultView;
                            // Single quotes are doubled so they stay literal in the filter
                            // expression, and null is treated as empty. For example, a name
                            // Growth's becomes [SchemeTypeName]='Growth''s'.
                            m_objDataViewSchemeType.RowFilter = "[SchemeTypeName]" + "='" + (m_strDetailSchemeType ?? "").Replace("'", "''") + "'";
                            // When several rows share the name, only the first one in the view
                            // supplies the code.
                            if (m_objDataViewSchemeType.Count != 0)
                            {
                                // In command mode the code stays 0 even when a row matches,
                                // because the command layout does not send it. A non-numeric code
                                // text makes Convert.ToInt32 throw, and the whole method then
                                // returns FAILED, so no request is sent.
                                if (m_nOperationCode != (int)CCommon.FilterOperationCode.FILTER_FOR_COMMAND)
                                    m_nSchemeType = (Convert.ToInt32(m_objDataViewSchemeType[0]["SchemeTypeCode"].ToString().Trim()));
                            }
                            #endregion
                        }
                    }
                }

                #endregion

                #region Scheme Category Code

                // This works the same as the scheme type lookup, but matches
                // m_strDetailSchemeCategoryName against the category table to produce
                // m_nSchemeCategoryCode.
                if (m_objDataSetSchemeCategory.Tables.Count != 0)
                {
                    if (m_objDataSetSchemeCategory.Tables[0].Columns.Count > 1)
                    {
                        if (m_objDataSetSchemeCategory.Tables[0].Columns.Contains("SchemeCategoryName") && m_objDataSetSchemeCategory.Tables[0].Columns.Contains("SchemeCategoryCode"))
                        {
                            #region Check For All Option And One of Option
                            m_objDataViewSchemeCategory = m_objDataSetSchemeCategory.Tables[0].DefaultView;
                            // Quotes are doubled and null is read as empty, exactly as in the
                            // scheme type filter above.
                            m_objDataViewSchemeCategory.RowFilter = "[SchemeCategoryName]" + "='" + (m_strDetailSchemeCategoryName ?? "").Replace("'", "''") + "'";
                            if (m_objDataViewSchemeCategory.Count != 0)
                            {
                                // A non-numeric category code makes the method return FAILED, the
                                // same as for the type code.
                                if (m_nOperationCode != (int)CCommon.FilterOperationCode.FILTER_FOR_COMMAND)
                                    m_nSchemeCategoryCode = (Convert.ToInt32(m_objDataViewSchemeCategory[0]["SchemeCategoryCode"].ToString().Trim()));
                            }
                            #endregion
                        }
                    }
                }

                #endregion

                // Every field is written as code=value, with a '|' before each field and one after
                // the last. For example, with an operation code of 2 the load layout is
                // "|1042=2|".
                string strFieldSeprator = "|";
                string strCriteriaSeprator = "=";

                //NOTE : Pages=1133
                
                if (m_bCheckRequestNAVReportLoad)
                {
                    // The load layout carries only the operation code, because the load flag
                    // selected ONLY_FILTER_BOXCRITERIA above.
                    strFilter = strFieldSeprator + "1042" + strCriteriaSeprator + m_nOperationCode + strFieldSeprator;
                    // Clearing the flag here makes the next call take one of the other two
                    // layouts. The operation code for this call was already chosen before the flag
                    // was cleared.
                    m_bCheckRequestNAVReportLoad = false;
                }
                else if (!m_bCheckRequestNAVReportDetail)
                {
                    // The command layout sends the selection text as it is, without resolving it
                    // to codes. A null string concatenates as empty text, so a null m_strPlan
                    // gives "|10062=|".
                    strFilter = strFieldSeprator + "1034" + strCriteriaSeprator + m_strMutualFundName +
                                strFieldSeprator + "10062" + strCriteriaSeprator + m_strPlan +
                                strFieldSeprator + "10063" + strCriteriaSeprator + m_strSchemeCategoryName +
                                strFieldSeprator + "1042" + strCriteriaSeprator + m_nOperationCode +
                                strFieldSeprator + "1133" + strCriteriaSeprator + m_nPageNumber +
                                strFieldSeprator + "1146" + strCriteriaSeprator + m_strSchemeType +
                                strFieldSeprator + "1043" + strCriteriaSeprator + m_strMainSchemeCategory +
                                strFieldSeprator + "10046" + strCriteriaSeprator + m_strSchemeNameTextBox + strFieldSeprator;
                }
                else
                {
                    // The detail layout sends the numeric type and category codes resolved above
                    // instead of names, along with the detail fund and scheme names and the page
                    // number.
                    strFilter = strFieldSeprator + "1034" + strCriteriaSeprator + m_strDetailMutualFundName +
                                strFieldSeprator + "1035" + strCriteriaSeprator + m_nSchemeType +
                                strFieldSeprator + "1042" + strCriteriaSeprator + m_nOperationCode +
                                strFieldSeprator + "1036" + strCriteriaSeprator + m_nSchemeCategoryCode +
                                strFieldSeprator + "1043" + strCriteriaSeprator + m_strDetailSchemeName +
                                strFieldSeprator + "1133" + strCriteriaSeprator + m_nPageNumber + strFieldSeprator;
                }

                // This runs only after the whole string is built, so an exception part way through
                // never leaves a partial filter in the caller's variable.
                f_strFilter = strFilter;
            }
            catch (Exception ex) { return (short)CRetCode.FAILED; }
            return (short)CRetCode.SUCCESS;
        }
        #endregion

        #region "VisualSettings"

        /// <summary>
        /// The dialog opens only when the grid exists, since FillSettingStructure reads from it.
        /// Owner and TopMost keep the modal dialog above this form.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            if (this.m_dgvGridView != null)
            {
                m_objVisualSettings = new CFrmUIVisualSettings();
                m_objVisualSettings.Owner = this;
                m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                // The handler must be attached before ShowDialog, because ShowDialog blocks until
                // the dialog closes. A handler attached afterwards would never see the applied
                // settings.
                m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                m_objVisualSettings.TopMost = true;
                m_objVisualSettings.ShowDialog();
                // This runs after ShowDialog returns. That happens once the dialog is closed,
                // including by the handler calling Close on it.
                m_objVisualSettings.Dispose();
            }
        }

        /// <summary>
        /// Applies a stored settings structure. Unlike the dialog handler, it falls back to
        /// defaults when the label colors are empty or the label font is unset, and it leaves the
        /// column header colors alone when they are empty.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // The "even" color goes to the normal rows and the "odd" color to alternating rows.
            // Both row styles share one fore color.
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            // The background takes the even row color, so the empty area below the last row
            // matches the rows.
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            // The grid font has no fallback. The Font constructor throws ArgumentException for a
            // size of zero or less, and nothing in this method catches it.
            Font font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = font;
            // The painting name and size are kept in step with the grid font. The dialog handler
            // updates the same two fields.
            m_strFontNamePainting = f_objVisualSettings.m_strFontName;
            m_nFontSizePainting = f_objVisualSettings.m_nFontSize;

            // Color.IsEmpty is true only for an unset Color value, so any chosen color, even
            // black, is applied rather than replaced by the default.
            if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
            {
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            }
            else
            {
                m_TxtBoxLabel.BackColor = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            }

            if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
            {
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            }
            else
            {
                m_TxtBoxLabel.ForeColor = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            }

            // The fallback is used when the name is null or the size is 0. It is a fixed 12-point
            // Tahoma font with style value 1, which is FontStyle.Bold. An empty but non-null name
            // with a nonzero size goes to the else branch.
            if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
            {
                Font font1 = new Font("Tahoma", System.Convert.ToSingle("12"), (FontStyle)System.Convert.ToInt32("1"));
                m_TxtBoxLabel.Font = font1;
            }
            else
            {
                Font font1 = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = font1;
            }

            // Empty header colors are skipped, so the headers keep whatever colors they already
            // had.
            if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }
            if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }

            // This runs after the label font is set, so the panel takes the label's height under
            // its new font.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
        }

        /// <summary>
        /// Takes a snapshot of the current grid and label appearance for the dialog. The font size
        /// comes from DefaultCellStyle.Font, while the name and style come from the grid's own
        /// Font. The fore color is read only from the normal rows, because both row styles receive
        /// the same value when settings are applied.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure m_stVisualSettingStructure = new CVisualSettingStructure();

            m_stVisualSettingStructure.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
            m_stVisualSettingStructure.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            m_stVisualSettingStructure.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            m_stVisualSettingStructure.m_strFontName = m_dgvGridView.Font.Name;
            m_stVisualSettingStructure.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
            m_stVisualSettingStructure.m_nFontStyle = m_dgvGridView.Font.Style;
            m_stVisualSettingStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
            m_stVisualSettingStructure.m_stGridColor = m_dgvGridView.GridColor;
            m_stVisualSettingStructure.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            m_stVisualSettingStructure.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
            m_stVisualSettingStructure.m_stLblBackColor = m_TxtBoxLabel.BackColor;
            m_stVisualSettingStructure.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
            m_stVisualSettingStructure.m_strLblFontName = m_TxtBoxLabel.Font.Name;
            m_stVisualSettingStructure.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
            m_stVisualSettingStructure.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;

            return m_stVisualSettingStructure;
        }

        /// <summary>
        /// Called by the dialog when the user applies settings. It applies every value as given,
        /// with no empty-color or null-font fallbacks, and records the structure for workspace
        /// loading. It then closes the dialog and writes the settings to XML only when f_bSave is
        /// true.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {

            #region //Set Selected New Setting To this Market watch
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            // Header colors are set even when empty here, unlike SetVisualSetting, which skips
            // empty header colors.
            m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

            Font font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = font;

            m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            // This needs a non-null label font name and a positive size. The Font constructor
            // throws otherwise, and this handler has no catch.
            m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);

            m_PanelLabel.Height = m_TxtBoxLabel.Height;
            #endregion
            #region //Set Selected New Setting To this Work Space Structure for Future Loading
            // Settings applied without saving are still held here for workspace loading.
            m_objVisualSettingWorkSpace = f_objVisualSettings;
            #endregion
            // Closing from inside the dialog's own event lets the ShowDialog call in the menu
            // handler return and then dispose the dialog.
            m_objVisualSettings.Close();
            if (f_bSave)
            {
                // Settings are stored under this form's Name, so each form name keeps its own
                // saved appearance.
                WriteXMLVisualSettings(this.Name, f_objVisualSettings);
            }

            m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
            m_strFontNamePainting = f_objVisualSettings.m_strFontName;
        }
        #endregion

        #region Scheme Type

        /// <summary>
        /// Loads the scheme type master data into m_objDataSetSchemeType, the same set
        /// FillFilterCriteria later searches, and appends each name to m_SchemeTypeArrayList. It
        /// then builds the check combo in one of three modes: restoring a saved workspace
        /// selection, all unchecked when no selection was saved, or all unchecked for a normal
        /// open. Each item's index argument is its position at the time it is added.
        /// </summary>
        private short FillSchemeTypeComboBox()
        {
            try
            {
                //--Clear items From Checked Combo Box.
                m_TPCheckComboBoxSchemeType.DataSource = null;
                m_TPCheckComboBoxSchemeType.Items.Clear();

                // If the load fails, the array list is not extended here. The branches below still
                // build the combo from whatever the list already holds.
                if (CUIFunctions.GetSchemeTypeMasterInfo(ref m_objDataSetSchemeType) == (short)CRetCode.SUCCESS)
                {
                    if (m_objDataSetSchemeType.Tables.Count != 0)
                    {
                        if (m_objDataSetSchemeType.Tables[0].Columns.Count > 0)
                        {
                            if (m_objDataSetSchemeType.Tables[0].Columns.Contains("SchemeTypeName"))
                            {
                                for (int nDataSetIndex = 0; nDataSetIndex < m_objDataSetSchemeType.Tables[0].Rows.Count; nDataSetIndex++)
                                {
                                    m_SchemeTypeArrayList.Add(m_objDataSetSchemeType.Tables[0].Rows[nDataSetIndex]["SchemeTypeName"].ToString());
                                }
                            }
                        }
                    }
                }

                // MutualFundSchemeName holds the saved selection as names separated by ':'.
                if (m_bIsComingFromWorkSpace)
                {
                    if (!string.IsNullOrEmpty(MutualFundSchemeName))
                    {
                        string[] MFSchemeTypeName = MutualFundSchemeName.Split(':');

                        bool bMFSchemeTypeAllCheck = false;

                        for (int nDataSetIndex = 0; nDataSetIndex < m_SchemeTypeArrayList.Count; nDataSetIndex++)
                        {
                            bool MFSchemeTypeMatched = false;
                            // The "all" mode starts when the first saved name is the first-item
                            // constant or when the saved count equals the list count. For example,
                            // with types A, B and C and a saved value "A:B:C", 3 equals 3, so the
                            // first entry and A are checked here and B and C are checked by the
                            // next branch.
                            if ((MFSchemeTypeName[0] == LORVADEX_MF_PLAN_COMBO_FIRST_ITEM || m_SchemeTypeArrayList.Count == MFSchemeTypeName.Length) && !bMFSchemeTypeAllCheck)
                            {
                                m_TPCheckComboBoxSchemeType.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeType.Items.Count));
                                m_TPCheckComboBoxSchemeType.SetItemChecked(m_TPCheckComboBoxSchemeType.Items.Count - 1, true);
                                m_TPCheckComboBoxSchemeType.Items.Add(new CTPCheckComboBoxItemMVT(m_SchemeTypeArrayList[nDataSetIndex].ToString(), m_TPCheckComboBoxSchemeType.Items.Count));
                                m_TPCheckComboBoxSchemeType.SetItemChecked(m_TPCheckComboBoxSchemeType.Items.Count - 1, true);
                                m_SchemeTypeArrayListCheck.Add(m_SchemeTypeArrayList[nDataSetIndex].ToString());
                                // Once set, this flag sends every later item to the branch below,
                                // so every remaining type is added checked.
                                bMFSchemeTypeAllCheck = true;
                            }
                            else if (bMFSchemeTypeAllCheck)
                            {
                                // The display text doubles each '&'. The check list keeps the
                                // single-'&' form, which the ItemCheck handler recovers with
                                // Replace("&&", "&"). The array list entry itself is overwritten
                                // with the doubled text.
                                if (m_SchemeTypeArrayList[nDataSetIndex].ToString().Contains("&"))
                                {
                                    m_SchemeTypeArrayList[nDataSetIndex] = m_SchemeTypeArrayList[nDataSetIndex].ToString().Replace("&", "&&");
                                    m_TPCheckComboBoxSchemeType.Items.Add(new CTPCheckComboBoxItemMVT(m_SchemeTypeArrayList[nDataSetIndex].ToString(), m_TPCheckComboBoxSchemeType.Items.Count));
                                    m_TPCheckComboBoxSchemeType.SetItemChecked(m_TPCheckComboBoxSchemeType.Items.Count - 1, true);
                                }
                                else
                                {
                                    m_TPCheckComboBoxSchemeType.Items.Add(new CTPCheckComboBoxItemMVT(m_SchemeTypeArrayList[nDataSetIndex].ToString(), m_TPCheckComboBoxSchemeType.Items.Count));
                                    m_TPCheckComboBoxSchemeType.SetItemChecked(m_TPCheckComboBoxSchemeType.Items.Count - 1, true);
                                }
                                m_SchemeTypeArrayListCheck.Add(m_SchemeTypeArrayList[nDataSetIndex].ToString().Replace("&&", "&"));
                            }
                            else
                            {
                                // Outside "all" mode, the first-item entry is added once,
                                // unchecked, ahead of the first type.
                                if (nDataSetIndex == 0)
                                {
                                    m_TPCheckComboBoxSchemeType.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeType.Items.Count));
                                }
                                // This compares the type against every saved name. For example,
                                // with saved "B", A finds no match and is added unchecked below, B
                                // matches and is added checked, and C is added unchecked.
                                for (int nSchemeTypeIndex = 0; nSchemeTypeIndex < MFSchemeTypeName.Length; nSchemeTypeIndex++)
                                {
                                    if (MFSchemeTypeName[nSchemeTypeIndex].ToString() == m_SchemeTypeArrayList[nDataSetIndex].ToString())
                                    {
                                        if (m_SchemeTypeArrayList[nDataSetIndex].ToString().Contains("&"))
                                        {
                                            m_SchemeTypeArrayList[nDataSetIndex] = m_SchemeTypeArrayList[nDataSetIndex].ToString().Replace("&", "&&");
                                            m_TPCheckComboBoxSchemeType.Items.Add(new CTPCheckComboBoxItemMVT(m_SchemeTypeArrayList[nDataSetIndex].ToString(), m_TPCheckComboBoxSchemeType.Items.Count));
                                            m_TPCheckComboBoxSchemeType.SetItemChecked(m_TPCheckComboBoxSchemeType.Items.Count - 1, true);
                                        }
                                        else
                                        {
                                            m_TPCheckComboBoxSchemeType.Items.Add(new CTPCheckComboBoxItemMVT(m_SchemeTypeArrayList[nDataSetIndex].ToString(), m_TPCheckComboBoxSchemeType.Items.Count));
                                            m_TPCheckComboBoxSchemeType.SetItemChecked(m_TPCheckComboBoxSchemeType.Items.Count - 1, true);
                                        }
                                        m_SchemeTypeArrayListCheck.Add(m_SchemeTypeArrayList[nDataSetIndex].ToString().Replace("&&", "&"));
                                        MFSchemeTypeMatched = false;
                                        break;
                                    }
                                    else
                                    {
                                        MFSchemeTypeMatched = true;
                                    }
                                }
                                // The flag is true when no saved name equalled this type, so the
                                // type is added unchecked.
                                if (MFSchemeTypeMatched)
                                {
                                    m_TPCheckComboBoxSchemeType.Items.Add(new CTPCheckComboBoxItemMVT(m_SchemeTypeArrayList[nDataSetIndex].ToString(), m_TPCheckComboBoxSchemeType.Items.Count));
                                }
                            }
                        }
                        
                    }
                    else
                    {
                        // The workspace saved no scheme types, so the first-item entry and every
                        // type are added unchecked.
                        m_TPCheckComboBoxSchemeType.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeType.Items.Count));
                        for (int nDataSetIndex = 0; nDataSetIndex < m_SchemeTypeArrayList.Count; nDataSetIndex++)
                        {
                            if (m_SchemeTypeArrayList[nDataSetIndex].ToString().Contains("&"))
                            {
                                m_SchemeTypeArrayList[nDataSetIndex] = m_SchemeTypeArrayList[nDataSetIndex].ToString().Replace("&", "&&");
                                m_TPCheckComboBoxSchemeType.Items.Add(new CTPCheckComboBoxItemMVT(m_SchemeTypeArrayList[nDataSetIndex].ToString(), m_TPCheckComboBoxSchemeType.Items.Count));
                            }
                            else
                            {
                                m_TPCheckComboBoxSchemeType.Items.Add(new CTPCheckComboBoxItemMVT(m_SchemeTypeArrayList[nDataSetIndex].ToString(), m_TPCheckComboBoxSchemeType.Items.Count));
                            }
                        }
                    }
                }
                else
                {
                    // On a normal open the combo is filled only when the data set has a table.
                    // Otherwise it stays empty.
                    if (m_objDataSetSchemeType.Tables.Count != 0)
                    {
                        m_TPCheckComboBoxSchemeType.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeType.Items.Count));
                        for (int nDataSetIndex = 0; nDataSetIndex < m_SchemeTypeArrayList.Count; nDataSetIndex++)
                        {
                            if (m_SchemeTypeArrayList[nDataSetIndex].ToString().Contains("&"))
                            {
                                m_SchemeTypeArrayList[nDataSetIndex] = m_SchemeTypeArrayList[nDataSetIndex].ToString().Replace("&", "&&");
                                m_TPCheckComboBoxSchemeType.Items.Add(new CTPCheckComboBoxItemMVT(m_SchemeTypeArrayList[nDataSetIndex].ToString(), m_TPCheckComboBoxSchemeType.Items.Count));
                            }
                            else
                            {
                                m_TPCheckComboBoxSchemeType.Items.Add(new CTPCheckComboBoxItemMVT(m_SchemeTypeArrayList[nDataSetIndex].ToString(), m_TPCheckComboBoxSchemeType.Items.Count));
                            }
                        }
                    }
                }
                return (short)CRetCode.SUCCESS;
            }
            catch (Exception ex) { return (short)CRetCode.FAILED; }
        }

        #endregion

        #region Plan

        /// <summary>
        /// Builds the plan combo from a fixed list of constants, using the same three modes as the
        /// scheme type combo, with the saved value read from MutulFundPlan. The first-item constant
        /// is left out of the list when CheckWorkSpaceLoad is true.
        /// </summary>
        private short FillPlanComboBox()
        {
            try
            {
                // The list is cleared first, so repeated calls always rebuild it from the same
                // constants.
                m_PlanArrayList.Clear();
                // With CheckWorkSpaceLoad true the list holds two entries, so a restored value
                // with two ':'-separated plans meets the count test and starts "all" mode.
                if (!CheckWorkSpaceLoad)
                {
                    m_PlanArrayList.Add(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM);
                }
                m_PlanArrayList.Add(LORVADEX_MF_PLAN_COMBO_SECOND_ITEM);
                m_PlanArrayList.Add(LORVADEX_MF_PLAN_COMBO_THIRD_ITEM);

                m_TPCheckComboBoxPlan.Items.Clear();
                if (m_bIsComingFromWorkSpace)
                {
                    if (!string.IsNullOrEmpty(MutulFundPlan))
                    {
                        string[] MFPlan = MutulFundPlan.Split(':');

                        bool bMFPlanAllCheck = false;

                        for (int nDataSetIndex = 0; nDataSetIndex < m_PlanArrayList.Count; nDataSetIndex++)
                        {
                            bool MFPlanMatched = false;
                            // This follows the same rule as the scheme type restore: the first
                            // saved plan is the first-item constant, or the saved count equals the
                            // list count.
                            if ((MFPlan[0] == LORVADEX_MF_PLAN_COMBO_FIRST_ITEM || m_PlanArrayList.Count == MFPlan.Length) && !bMFPlanAllCheck)
                            {
                                m_TPCheckComboBoxPlan.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxPlan.Items.Count));
                                m_TPCheckComboBoxPlan.SetItemChecked(m_TPCheckComboBoxPlan.Items.Count - 1, true);
                                m_TPCheckComboBoxPlan.Items.Add(new CTPCheckComboBoxItemMVT(m_PlanArrayList[nDataSetIndex].ToString(), m_TPCheckComboBoxPlan.Items.Count));
                                m_TPCheckComboBoxPlan.SetItemChecked(m_TPCheckComboBoxPlan.Items.Count - 1, true);
                                m_PlanArrayListCheck.Add(m_PlanArrayList[nDataSetIndex].ToString());
                                bMFPlanAllCheck = true;
                            }
                            else if (bMFPlanAllCheck)
                            {
                                if (m_PlanArrayList[nDataSetIndex].ToString().Contains("&"))
                                {
                                    m_PlanArrayList[nDataSetIndex] = m_PlanArrayList[nDataSetIndex].ToString().Replace("&", "&&");
                                    m_TPCheckComboBoxPlan.Items.Add(new CTPCheckComboBoxItemMVT(m_PlanArrayList[nDataSetIndex].ToString(), m_TPCheckComboBoxPlan.Items.Count));
                                    m_TPCheckComboBoxPlan.SetItemChecked(m_TPCheckComboBoxPlan.Items.Count - 1, true);
                                }
                                else
                                {
                                    m_TPCheckComboBoxPlan.Items.Add(new CTPCheckComboBoxItemMVT(m_PlanArrayList[nDataSetIndex].ToString(), m_TPCheckComboBoxPlan.Items.Count));
                                    m_TPCheckComboBoxPlan.SetItemChecked(m_TPCheckComboBoxPlan.Items.Count - 1, true);
                                }
                                // The check list receives the plan text as it is stored in the
                                // array list, without turning "&&" back into "&".
                                m_PlanArrayListCheck.Add(m_PlanArrayList[nDataSetIndex].ToString());
                            }
                            else
                            {
                                // Outside "all" mode, a single unchecked first-item entry is
                                // placed ahead of the plans.
                                if (nDataSetIndex == 0)
                                {
                                    m_TPCheckComboBoxPlan.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxPlan.Items.Count));
                                }
                                for (int nPlanIndex = 0; nPlanIndex < MFPlan.Length; nPlanIndex++)
                                {
                                    if (MFPlan[nPlanIndex].ToString() == m_PlanArrayList[nDataSetIndex].ToString())
                                    {
                                        if (m_PlanArrayList[nDataSetIndex].ToString().Contains("&"))
                                        {
                                            m_PlanArrayList[nDataSetIndex] = m_PlanArrayList[nDataSetIndex].ToString().Replace("&", "&&");
                                            m_TPCheckComboBoxPlan.Items.Add(new CTPCheckComboBoxItemMVT(m_PlanArrayList[nDataSetIndex].ToString(), m_TPCheckComboBoxPlan.Items.Count));
                                            m_TPCheckComboBoxPlan.SetItemChecked(m_TPCheckComboBoxPlan.Items.Count - 1, true);
                                        }
                                        else
                                        {
                                            m_TPCheckComboBoxPlan.Items.Add(new CTPCheckComboBoxItemMVT(m_PlanArrayList[nDataSetIndex].ToString(), m_TPCheckComboBoxPlan.Items.Count));
                                            m_TPCheckComboBoxPlan.SetItemChecked(m_TPCheckComboBoxPlan.Items.Count - 1, true);
                                        }
                                        m_PlanArrayListCheck.Add(m_PlanArrayList[nDataSetIndex].ToString());
                                        MFPlanMatched = false;
                                        break;
                                    }
                                    else
                                    {
                                        MFPlanMatched = true;
                                    }
                                }
                                // True means no saved plan equalled this one, so it is added
                                // unchecked.
                                if (MFPlanMatched)
                                {
                                    m_TPCheckComboBoxPlan.Items.Add(new CTPCheckComboBoxItemMVT(m_PlanArrayList[nDataSetIndex].ToString(), m_TPCheckComboBoxPlan.Items.Count));
                                }
                            }
                        }
                    }
                    else
                    {
                        if (m_PlanArrayList.Count > 0)
                        {
                            // The workspace saved no plans, so the first-item entry and every plan
                            // are added unchecked.
                            m_TPCheckComboBoxPlan.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxPlan.Items.Count));
                            for (int nDataSetIndex = 0; nDataSetIndex < m_PlanArrayList.Count; nDataSetIndex++)
                            {
                                if (m_PlanArrayList[nDataSetIndex].ToString().Contains("&"))
                                {
                                    m_PlanArrayList[nDataSetIndex] = m_PlanArrayList[nDataSetIndex].ToString().Replace("&", "&&");
                                    m_TPCheckComboBoxPlan.Items.Add(new CTPCheckComboBoxItemMVT(m_PlanArrayList[nDataSetIndex].ToString(), m_TPCheckComboBoxPlan.Items.Count));
                                }
                                else
                                {
                                    m_TPCheckComboBoxPlan.Items.Add(new CTPCheckComboBoxItemMVT(m_PlanArrayList[nDataSetIndex].ToString(), m_TPCheckComboBoxPlan.Items.Count));
                                }
                            }
                        }
                    }
                }
                else
                {
                    // No separate first-item entry is added on a normal open. The first-item
                    // constant reaches the combo only as part of the list, which happens when
                    // CheckWorkSpaceLoad is false.
                    for (int nDataSetIndex = 0; nDataSetIndex < m_PlanArrayList.Count; nDataSetIndex++)
                    {
                        if (m_PlanArrayList[nDataSetIndex].ToString().Contains("&"))
                        {
                            m_PlanArrayList[nDataSetIndex] = m_PlanArrayList[nDataSetIndex].ToString().Replace("&", "&&");
                            m_TPCheckComboBoxPlan.Items.Add(new CTPCheckComboBoxItemMVT(m_PlanArrayList[nDataSetIndex].ToString(), m_TPCheckComboBoxPlan.Items.Count));
                        }
                        else
                        {
                            m_TPCheckComboBoxPlan.Items.Add(new CTPCheckComboBoxItemMVT(m_PlanArrayList[nDataSetIndex].ToString(), m_TPCheckComboBoxPlan.Items.Count));
                        }
                    }
                }
                return (short)CRetCode.SUCCESS;
            }
            catch (Exception ex) { return (short)CRetCode.FAILED; }
        }

        #endregion

        #region Scheme Type StateChanged

        /// <summary>
        /// ItemCheck fires before the item's state changes, and e.NewValue is the pending state.
        /// The handler unsubscribes itself so that its own SetItemChecked calls do not re-enter it,
        /// and resubscribes at the end on every path. Index 0 acts as the select-all entry, and the
        /// item's name is taken from SelectedItem rather than from e.Index.
        /// </summary>
        private void m_TPCheckComboBoxSchemeType_CheckStateChanged(object sender, ItemCheckEventArgs e)
        {
            if (sender != null)
            {
                m_TPCheckComboBoxSchemeType.ItemCheck -= m_TPCheckComboBoxSchemeType_CheckStateChanged;
                CheckedListBox checkedList = (CheckedListBox)sender;
                if (checkedList.SelectedItem != null)
                {
                    CTPCheckComboBoxItemMVT tPCheckComboBoxItem = (CTPCheckComboBoxItemMVT)checkedList.SelectedItem;
                    switch (e.NewValue)
                    {
                        case CheckState.Checked:
                            if (e.Index == 0)
                            {
                                m_TPCheckComboBoxSchemeType.selectAllItems();
                                // The check list is rebuilt from the items checked after
                                // select-all. The first-item entry is skipped and doubled
                                // ampersands are undone.
                                m_SchemeTypeArrayListCheck.Clear();
                                foreach (object obj in m_TPCheckComboBoxSchemeType.CheckedItems)
                                {
                                    CTPCheckComboBoxItemMVT checkedTPCheckComboBoxItem = (CTPCheckComboBoxItemMVT)obj;
                                    if (checkedTPCheckComboBoxItem.Name != LORVADEX_MF_PLAN_COMBO_FIRST_ITEM)
                                        m_SchemeTypeArrayListCheck.Add(checkedTPCheckComboBoxItem.Name.Replace("&&", "&"));
                                }
                            }
                            else
                            {
                                // The item is checked immediately, before the event's own pending
                                // change is applied, so CheckedItems already includes it in the
                                // count below.
                                m_TPCheckComboBoxSchemeType.SetItemChecked(e.Index, true);
                                m_SchemeTypeArrayListCheck.Add(tPCheckComboBoxItem.Name.Replace("&&", "&"));
                                // When every entry except index 0 is checked, index 0 is checked
                                // too. For example, with the first entry plus three types,
                                // checking the third type makes three checked items, which equals
                                // 4 - 1.
                                if ((m_TPCheckComboBoxSchemeType.Items.Count - 1) == m_TPCheckComboBoxSchemeType.CheckedItems.Count)
                                {
                                    m_TPCheckComboBoxSchemeType.SetItemChecked(0, true);
                                }
                            }
                            break;
                        case CheckState.Unchecked:
                            if (e.Index == 0)
                            {
                                m_TPCheckComboBoxSchemeType.ClearSelection();
                                // Unchecking the first entry clears the check list, so no scheme
                                // type stays recorded as chosen.
                                m_SchemeTypeArrayListCheck.Clear();
                            }
                            else
                            {
                                m_TPCheckComboBoxSchemeType.SetItemChecked(e.Index, false);
                                // Remove compares by value, so the doubled ampersands are undone
                                // first to match the stored text.
                                m_SchemeTypeArrayListCheck.Remove(tPCheckComboBoxItem.Name.Replace("&&", "&"));
                                // Unchecking any single type also unchecks index 0, so the first
                                // entry never stays checked while a type is unchecked.
                                m_TPCheckComboBoxSchemeType.SetItemChecked(0, false);
                            }
                            break;
                    }

                }
                // This resubscribes even when no item was selected, so the handler stays attached
                // for the next check.
                m_TPCheckComboBoxSchemeType.ItemCheck += m_TPCheckComboBoxSchemeType_CheckStateChanged;
            }
        }

        #endregion

    }
}
