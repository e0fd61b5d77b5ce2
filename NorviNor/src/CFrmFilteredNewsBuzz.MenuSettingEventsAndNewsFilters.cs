using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_Common;


namespace NorviNor
{
	public partial class CFrmFilteredNewsBuzz : frmUIBaseAsync
	{
        #region Menu Setting events
        /// <summary>
        /// 	operation select field button
        ///	current control name:     MenuItemSelect Field
        ///	current method name :     m_MenuItemSelectFields_Click()
        ///
        ///	purpose:	To modify datagrid profile.
        ///				
        ///	steps:
        /// 1.   get column profile by calling FillColumnProfile() 
        /// 2.   create new form FrmUISelectFields
        /// 3.   subsribe to apply selectfield button click event
        /// 4.   when user click on applyselect field button...
        /// 		    --> take new column profile
        /// 		    --> update it in datagrid & refresh datagrid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                // The current layout of the main grid is read into a new profile, which becomes
                // m_objColumnInfo. The dialog then starts from what the user sees now.
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_DataGridViewNews, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;
                CUIColumnInfo objAvailableColumnInfo = new CUIColumnInfo();
                this.InitializeListViewControlColumns(objAvailableColumnInfo);
                m_objFrmUISelectFields = new CFrmUISelectFields(objAvailableColumnInfo, m_objColumnInfo);
                // The apply handler runs while ShowDialog is still blocking. So the columns are
                // hidden again below only after the dialog has closed, and that covers any apply
                // done inside it.
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
                // These columns hold internal data, key, type and attachment count, and must stay
                // hidden whatever the chosen profile turns them on.
                if (m_DataGridViewNews.Columns.Contains(CCommonConstants.TAG_SKEY))
                {
                    m_DataGridViewNews.Columns[CCommonConstants.TAG_SKEY].Visible = false;
                }
                if (m_DataGridViewNews.Columns.Contains(CCommonConstants.TAG_SNEWSTYPE))
                {
                    m_DataGridViewNews.Columns[CCommonConstants.TAG_SNEWSTYPE].Visible = false;
                }
                if (m_DataGridViewNews.Columns.Contains(CCommonConstants.TAG_NNOOFATTACHMENT))
                {
                    m_DataGridViewNews.Columns[CCommonConstants.TAG_NNOOFATTACHMENT].Visible = false;
                }
            }
            catch (Exception msgException)
            {
                //    ERROR LOG
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_MenuItemSelectFields_Click()", msgException.Message, CCommonConstants.GlobalConstants.OPERATION_ERROR);
            }
        }

        /// <summary>
        /// 	Called when user clicks on apply profile button on Update Profile Window...
        /// 
        ///	Current control name   : UpdateProfile window
        ///	Current Method name    : 
        ///	purpose                : Will update how datagridview will look when user 
        ///							 refreshes 
        ///	
        ///	steps                  :
        ///	1.apply column without refreshing grid
        ///	2.refresh grid by fil news in it
        ///	
        /// </summary>
        /// <param name="objColumnInfo">new column settings by user</param>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                //set bool to handle selection change event
                this.m_bSelectFieldApply = true;

                // The row count of the main grid doubles as the page size for the refill, so the
                // grid comes back with as many rows as it held before the columns changed. An
                // empty grid gives page 0 and size 0.
                int nNewsPerPage = this.m_DataGridViewNews.Rows.Count;
                int nCurrentPage = 0;
                if (nNewsPerPage > 0)
                {
                    nCurrentPage = 1;
                }
                else
                {
                    nCurrentPage = 0;
                }
                // When the main grid is empty but the pinned grid still has rows, page and size
                // are forced to 1 so the refill below still runs against a real page instead of
                // page 0.
                if (m_DataGridViewStaticNews.Rows.Count > 0 && nNewsPerPage == 0)
                {
                    nCurrentPage = 1;
                    nNewsPerPage = 1;
                }

                //Clear gridcontrol
                this.m_DataGridViewNews.DataSource = null;
                this.m_DataGridViewStaticNews.DataSource = null;

                //update column profile
                this.m_objColumnInfo = f_objColumnInfo;
                // The profile goes to the pinned grid first and then to the main grid. Both grids
                // must share the same profile, otherwise the two grids show different columns.
                this.UpdateColumnProfileInGridViewForStaticGridView(this.m_objColumnInfo);
                this.UpdateColumnProfileInGridView(this.m_objColumnInfo);

                if (this.m_objDataSetNews.Tables.Count > 0)
                {
                    int nTotalNews = 0;
                    int nTotalDistinctNews = 0;
                    // The work is done on a copy, so removing the pinned rows never touches
                    // m_objDataSetNews itself.
                    DataSet objTempDS = new DataSet();
                    objTempDS = m_objDataSetNews.Copy();
                    string strKey = "";

                    // Pinned rows are removed from the copy before the refill so the main grid
                    // does not show news already shown in the pinned grid. This only happens when
                    // the pinned panel is visible and the table holds more rows than
                    // StaticNewsCounter.
                    if (StaticPanelVisible && this.m_objDataSetNews.Tables[0].Rows.Count > StaticNewsCounter)
                    {
                        for (int i = 0; i < this.m_objDataTableStaticNews.Rows.Count; i++)
                        {
                            strKey = this.m_objDataTableStaticNews.Rows[i]["sKey"].ToString();
                            // Rows.Contains and Rows.Find look up by primary key, so the first
                            // table needs a primary key on the key column. A key missing from the
                            // copy is skipped.
                            if (objTempDS.Tables[0].Rows.Contains(strKey))
                            {
                                objTempDS.Tables[0].Rows.RemoveAt(objTempDS.Tables[0].Rows.IndexOf(objTempDS.Tables[0].Rows.Find(strKey)));
                            }
                        }
                    }

                    this.FillNewsInGridView(nCurrentPage, nNewsPerPage, objTempDS, ref nTotalNews, ref nTotalDistinctNews);
                }
                // Applying the profile can make the key, type and attachment count columns visible
                // again. They are hidden again in both grids after the refill.
                if (m_DataGridViewNews.Columns.Contains("sKey"))
                {
                    m_DataGridViewNews.Columns["sKey"].Visible = false;
                }
                if (m_DataGridViewNews.Columns.Contains("sNewsType"))
                {
                    m_DataGridViewNews.Columns["sNewsType"].Visible = false;
                }
                if (m_DataGridViewStaticNews.Columns.Contains("sKey"))
                {
                    m_DataGridViewStaticNews.Columns["sKey"].Visible = false;
                }
                if (m_DataGridViewStaticNews.Columns.Contains("sNewsType"))
                {
                    m_DataGridViewStaticNews.Columns["sNewsType"].Visible = false;
                }
                if (m_DataGridViewStaticNews.Columns.Contains("nNoOfAttachment"))
                {
                    m_DataGridViewStaticNews.Columns["nNoOfAttachment"].Visible = false;
                }
                if (m_DataGridViewNews.Columns.Contains("nNoOfAttachment"))
                {
                    m_DataGridViewNews.Columns["nNoOfAttachment"].Visible = false;
                }

                //reset bool to handle selection change event
                this.m_bSelectFieldApply = false;
            }
            catch (Exception msgException)
            {
                //    ERROR LOG
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_objFrmUISelectFields_m_eventApplySelectFields()", msgException.Message, 3);
            }
        }

        /// <summary>
        ///  operation FloatWindow menu
        ///	current control name:     m_ToolStripMenuItemFloat item of contextmenu
        ///	current method name :     m_ToolStripMenuItemFloat_CheckedChanged()
        ///
        ///	purpose:	this method checks and unchecks the menu m_MenuItemFloat of the context menu.
        ///				
        ///	steps:
        /// 1.   check the menu m_MenuItemFloat if it is not checked, this floats the window so that it will not be the child ofmdi parent.
        /// 2.   If menu is checked  make window as child of mdi
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_ToolStripMenuItemFloat.Checked)
                {
                    // The docked position is saved before the window is detached from the MDI
                    // parent. Unchecking Float later returns the window to this spot.
                    this.m_objDockLocation = this.Location;
                    this.MdiParent = null;
                    this.m_bIsFloatWindow = true;
                    this.FloatChildWindow(true);
                    this.m_ToolStripMenuItemTopMostWindow.Enabled = true;
                }
                else
                {
                    this.Location = m_objDockLocation;
                    this.m_bIsFloatWindow = false;
                    this.FloatChildWindow(false);
                    // Top-most only makes sense for a floating window. Docking clears the check
                    // and disables the item, and floating enables it again.
                    this.m_ToolStripMenuItemTopMostWindow.Checked = false;
                    this.m_ToolStripMenuItemTopMostWindow.Enabled = false;
                }
            }
            catch (Exception msgException)
            {
                //    ERROR LOG
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_ToolStripMenuItemFloat_CheckedChanged()", msgException.Message, 3);
            }
        }

        /// <summary>
        /// This method is set to taskbar
        /// </summary>
        public void SetTopMostCheck()
        {
            // The top-most check is only synced while floating, because the item is disabled and
            // unchecked when the window is docked.
            if (this.m_ToolStripMenuItemFloat.Checked)
            {
                this.m_ToolStripMenuItemTopMostWindow.Checked = this.m_bIsTopWindow;
            }
        }

        /// <summary>
        /// operation show hide header.
        ///	current control name:     m_MenuItemHeader item of contextmenu
        ///	current method name :     m_MenuItemHeader_CheckedChanged()
        ///
        ///	purpose:	this method checks and unchecks the menu m_MenuItemHeader of context menu.
        ///				
        ///	steps:
        /// 1.   if m_MenuItemHeader is checked make panel visible and Column headers visible        
        /// 2.   if m_MenuItemHeader is not checked make panel invisible and Column headers invisible.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The profile-based panel is only part of the header for the profile index. For
                // any other index only the main header panel is toggled.
                if (this.m_strIndexName == "FrmFilterNewsBuzzProfile")
                {
                    if (this.m_ToolStripMenuItemHeader.Checked)
                    {
                        this.m_PanelHeader.Visible = true;
                        this.m_panelProfileBased.Visible = true;
                        this.m_bIsHeaderVisible = true;
                        CheckHidePanel = false;
                    }
                    else
                    {
                        this.m_PanelHeader.Visible = false;
                        this.m_panelProfileBased.Visible = false;
                        this.m_bIsHeaderVisible = false;
                        CheckHidePanel = true;
                    }
                }
                else
                {
                    if (this.m_ToolStripMenuItemHeader.Checked)
                    {
                        this.m_PanelHeader.Visible = true;
                        this.m_bIsHeaderVisible = true;
                        CheckHidePanel = false;
                    }
                    else
                    {
                        this.m_PanelHeader.Visible = false;
                        this.m_bIsHeaderVisible = false;
                        CheckHidePanel = true;
                    }
                }
            }
            catch (Exception msgException)
            {
                //    ERROR LOG
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_MenuItemHeader_CheckedChanged()", msgException.Message, 3);
            }
        }

        /// <summary>
        /// operation filter setting button
        ///	current control name:     MenuItemFilterSetting item of contextmenu
        ///	current method name :     m_MenuItemFilterSetting_Click()
        ///
        ///	purpose:	this method calls the filter manager delegate and passes current window filter string.
        ///				
        ///	steps:
        /// 1.   fire the filter manager delegate to the mdi parent and passed current window filter string.
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemFilterSetting_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.m_eventNewsFilterManager != null)
                {
                    this.m_eventNewsFilterManager(NewsSource, FilterName);
                }
            }
            catch (Exception msgException)
            {
                //    ERROR LOG
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_MenuItemFilterSetting_Click()", msgException.Message, 3);
            }
        }

        private void m_MenuItemSendMail_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {                    
                    // The aj delegate is called with true before the attachments are fetched and
                    // with false after the mail is sent. The false call runs even when a fetch
                    // fails, because the inner catch swallows the failure.
                    if (this.m_eventIsSendMail != null)
                    {
                        this.m_eventIsSendMail(true);
                    }
                    m_LabelStatus.Text = "";

                    tagTerminalNewsRequest objTerminalNewsRequest = new tagTerminalNewsRequest();
                    // Each attachment is asked for one by one. The key names the local file under
                    // the attach folder and the value is the server path, sent as the filter
                    // criteria.
                    foreach (object strAttachFileKey in this.m_objNewsAttachmentFileHashList.Keys)
                    {
                        this.m_strTPClientFilePath = this.m_strAttachFolderPath + strAttachFileKey;
                        this.m_strTPServerFilePath = this.m_objNewsAttachmentFileHashList[strAttachFileKey].ToString();
                        // A new request is built for each attachment, so no field carries over
                        // from the one before.
                        objTerminalNewsRequest = new tagTerminalNewsRequest();
                        objTerminalNewsRequest.UserId = Encoding.ASCII.GetBytes(this.m_strUserId);
                        objTerminalNewsRequest.UserKey = null;
                        objTerminalNewsRequest.SegmentId = 0;
                        objTerminalNewsRequest.InstrumentType = 0;
                        objTerminalNewsRequest.MsgCode = 0;
                        string strData = ""; 
                        objTerminalNewsRequest.UserPrivileges = Encoding.ASCII.GetBytes(strData);
                        objTerminalNewsRequest.FilterCriteria = Encoding.ASCII.GetBytes(this.m_strTPServerFilePath);
                        if(this.GetNewsserviceDataEvent != null)
                        {
                            DataSet dsOut = new DataSet(); 
                            this.GetNewsserviceDataEvent(null, objTerminalNewsRequest, ref dsOut);
                        }
                    }
                    
                }
                catch (System.Exception msgException)
                {
                    //    ERROR LOG
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_ContextMenuAttachments_ItemClicked()", msgException.Message, 3);
                }  
                
                // The mail is only sent when there is a message text, and after all the attachment
                // requests have returned.
                if (this.m_eventSendNewsMail != null && this.m_strMailMessage != "")
                {
                    this.m_eventSendNewsMail(this.m_strMailMessage,"", "");
                }
                if (this.m_eventIsSendMail != null)
                {
                    this.m_eventIsSendMail(false);
                }                
            }
            catch (Exception msgException)
            {
                //    ERROR LOG
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_MenuItemFilterSetting_Click()", msgException.Message, 3);
            }
        }

        /// <summary>
        /// operation column headers item
        ///	current control name:     m_ToolStripMenuItemColumnHeader item of contextmenu
        ///	current method name :     m_ToolStripMenuItemColumnHeader_CheckedChanged()
        ///
        ///	purpose:	this method checks and unchecks the menu m_ToolStripMenuItemColumnHeader of context menu.
        ///				
        ///	steps:
        /// 1.   if m_ToolStripMenuItemColumnHeader is checked
        ///      Make grid column headers visible
        ///      else make it invisible.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemColumnHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_ToolStripMenuItemColumnHeader.Checked)
                {
                    ColumnHeaderVisible = true;
                    // Only the grid in use gets the header toggle: the pinned grid when its panel
                    // is shown, otherwise the main grid. ColumnHeaderVisible keeps the choice for
                    // the other case.
                    if (m_bIsStaticPanelVisible)
                    {
                        m_DataGridViewStaticNews.ColumnHeadersVisible = true;
                        // The splitter width depends on the header height of the pinned grid, so
                        // it is recomputed after the header is shown or hidden.
                        this.SetStaticPanelSplitterwidth();
                    }
                    else
                    {
                        m_DataGridViewNews.ColumnHeadersVisible = true;
                    }
                }
                else
                {
                    ColumnHeaderVisible = false;
                    if (m_bIsStaticPanelVisible)
                    {
                        m_DataGridViewStaticNews.ColumnHeadersVisible = false;
                        this.SetStaticPanelSplitterwidth();
                    }
                    else
                    {
                        m_DataGridViewNews.ColumnHeadersVisible = false;
                    }
                }
            }
            catch (Exception msgException)
            {
                //    ERROR LOG
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_ToolStripMenuItemColumnHeader_CheckedChanged()", msgException.Message, 3);
            }
        }

                /// <summary>
        /// operation scroll bar
        ///	current control name:     m_ToolStripMenuItemScrollBar item of contextmenu
        ///	current method name :     m_ToolStripMenuItemScrollBar_CheckedChanged()
        ///
        ///	purpose:	this method checks and unchecks the menu m_ToolStripMenuItemScrollBar of context menu.
        ///				
        ///	steps:
        /// 1.   if m_ToolStripMenuItemScrollBar is checked
        ///      Make scrollbar in grid visible
        ///      else make it invisible.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBar_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_ToolStripMenuItemScrollBar.Checked)
                {
                    this.m_DataGridViewNews.ScrollBars = ScrollBars.Both;
                    // The pinned grid only ever gets a vertical scrollbar. The main grid gets
                    // both.
                    this.m_DataGridViewStaticNews.ScrollBars = ScrollBars.Vertical;
                    Scrollable = true;
                }
                else
                {
                    this.m_DataGridViewNews.ScrollBars = ScrollBars.None;
                    this.m_DataGridViewStaticNews.ScrollBars = ScrollBars.None;
                    Scrollable = false;
                }
            }
            catch (Exception msgException)
            {
                //    ERROR LOG
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_ToolStripMenuItemScrollBar_CheckedChanged()", msgException.Message, 3);
            }
        }

        /// <summary>
        /// operation horizontal / vertical grid lines item
        ///	current control name:     m_MenuItemGridline item of contextmenu
        ///	current method name :     m_MenuItemGridline_CheckedChanged()
        ///
        ///	purpose:	this method checks and unchecks the menu m_MenuItemGridline of context menu.
        ///				
        ///	steps:
        /// 1.   if m_MenuItemGridline is checked
        ///      Make grid cell borders visible.
        ///      else make cell borders invisible.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemGridline_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_MenuItemGridline.Checked)
                {
                    // GridLine is read while the cells are painted, so both grids are refreshed to
                    // redraw the borders at once.
                    GridLine = 1;
                    m_DataGridViewNews.Refresh();
                    m_DataGridViewStaticNews.Refresh();
                }
                else
                {
                    GridLine = 0;
                    m_DataGridViewNews.Refresh();
                    m_DataGridViewStaticNews.Refresh();
                }
            }
            catch (Exception msgException)
            {
                //    ERROR LOG
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_MenuItemGridline_CheckedChanged()", msgException.Message, 3);
            }
        }

        /// <summary>
        /// operation setting of visual properties
        ///	current control name:     m_menuItemNewsVisualSettings item of contextmenu
        ///	current method name :     m_menuItemNewsVisualSettings_Click()
        ///
        ///	purpose:	this method used to setting of visual properties
        ///				
        ///	steps:
        /// 1.   Fire the visual settings delegate to the mdi parent and pass the current form, news source and current window filter name.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_menuItemNewsVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.SetVisualSettingsEvent != null)
                {
                    // The current colours are stored in the properties before the settings dialog
                    // opens. The calls after it read back whatever the dialog changed.
                    SetPropertyColor();

                    this.SetVisualSettingsEvent(this, NewsSource, FilterName);

                    SetNewsColor();

                    SetGridViewVisualSettings();

                    SetGridViewVisualSettingsForStaticGridView();

                    IsvisualSettingApplied = true;

                    m_DataGridViewNews.Refresh();
                    m_DataGridViewStaticNews.Refresh();

                    m_TxtBoxHeading.BackColor = LblBackColor;
                    m_TxtBoxHeading.ForeColor = LblForeColor;
                    m_TxtBoxHeading.Font = LblFont;
                    // The heading panel follows the text box height, because the new font can
                    // change that height.
                    m_PanelHeading.Height = m_TxtBoxHeading.Height;
                    this.SetStaticPanelSplitterwidth();
                }
            }
            catch (Exception msgException)
            {
                //    ERROR LOG
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_menuItemNewsVisualSettings_Click()", msgException.Message, 3);
            }
        }
        #endregion


        private Int16 FillFilterALLNews(int f_nCurrentPage, int f_nFromDateMsgTimeStamp, int f_nToDateMsgTimeStamp, int f_nTotalRecordRequired, string f_strSearchText, int f_nNewsPerPage, ref string f_strFilterString, string f_strCategory)
        {
            try
            {   
                //Get News Source
                string strSource = this.m_strMultipleSource;
                //Correct Search Text
                this.CorrectSearchText(ref f_strSearchText);
                StringBuilder objStringBuilderAttribute = new StringBuilder();

                // Each field is written as "tag=value" and ended by "|". The last field has no
                // trailing "|". For example, 29=50|33=25| ... ending in 51=offset.
                objStringBuilderAttribute.Append(29 + "=" + f_nTotalRecordRequired + "|");
                objStringBuilderAttribute.Append(33 + "=" + f_nNewsPerPage + "|");
                objStringBuilderAttribute.Append(30 + "=" + f_nFromDateMsgTimeStamp + "|");
                objStringBuilderAttribute.Append(31 + "=" + f_nToDateMsgTimeStamp + "|");
                objStringBuilderAttribute.Append(32 + "=" + f_strSearchText + "|");
                // This field is written as "= " with a space before the value, unlike every other
                // field.
                objStringBuilderAttribute.Append(44 + "= " + this.SearchType + "|");
                objStringBuilderAttribute.Append(34 + "=" + f_nCurrentPage + "|");
                // ToString is called on the source and the category, so a null value throws here.
                // The catch then returns -1 and leaves the filter string unchanged.
                objStringBuilderAttribute.Append(49 + "=" + strSource.ToString() + "|");
                objStringBuilderAttribute.Append(50 + "=" + f_strCategory.ToString() + "|");
                objStringBuilderAttribute.Append(51 + "=" + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET.ToString());
                                
                f_strFilterString = objStringBuilderAttribute.ToString();

                // Returns 0 on success and -1 on failure. Callers must check the result before
                // using the filter string.
                return 0;
            }
            catch (Exception msgException)
            {
                //    ERROR LOG
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "FillFilterALLNews()", msgException.Message, 3);
                return -1;
            }
        }

        /// <summary>
        /// Operation: fill norvinor filter sting
        /// </summary>
        /// <param name="f_nOperationCode"></param>
        /// <param name="f_nCurrentPage"></param>
        /// <param name="f_nFromDateMsgTimeStamp"></param>
        /// <param name="f_nToDateMsgTimeStamp"></param>
        /// <param name="f_nTotalRecordRequired"></param>
        /// <param name="f_nNorviNorType"></param>
        /// <param name="f_strLorvaDexCategory"></param>
        /// <param name="f_strLorvaDexSubCategory"></param>
        /// <param name="f_strLorvaDexSectorCode"></param>
        /// <param name="f_strLorvaDexHouseCode"></param>
        /// <param name="f_strLorvaDexSchemeCode"></param>
        /// <param name="f_strLorvaDexStateCode"></param>
        /// <param name="f_strLorvaDexCompany"></param>
        /// <param name="f_strSearchText"></param>
        /// <param name="f_nNewsPerPage"></param>
        /// <param name="f_strFilterString"></param>
        /// <param name="f_strISINString"></param>
        /// <param name="f_nNewsID"></param>
        /// <param name="f_nKeywordCode"></param>
        /// <returns></returns>        
        private Int16 FillFilterNorviNor(int f_nOperationCode, int f_nCurrentPage, int f_nFromDateMsgTimeStamp, int f_nToDateMsgTimeStamp, int f_nTotalRecordRequired
                                           , string f_nNorviNorType, string f_strLorvaDexCategory, string f_strLorvaDexSubCategory
                                           , string f_strLorvaDexSectorCode, string f_strLorvaDexHouseCode, string f_strLorvaDexSchemeCode
                                           , string f_strLorvaDexStateCode, string f_strLorvaDexCompany, string f_strSearchText
                                           , int f_nNewsPerPage, ref string f_strFilterString, string f_strISINString, string f_nNewsID, string f_nKeywordCode)
        {
            try
            {
                this.CorrectSearchText(ref f_strSearchText);
                StringBuilder objStringBuilderAttribute = new StringBuilder();

                // This filter uses field 18 for the operation code. The other filters use 41 for
                // theirs, so the two kinds of filter are kept apart by the tag.
                objStringBuilderAttribute.Append(29 + "=" + f_nTotalRecordRequired + "|");
                objStringBuilderAttribute.Append(18 + "=" + f_nOperationCode + "|");
                objStringBuilderAttribute.Append(34 + "=" + f_nCurrentPage + "|");
                objStringBuilderAttribute.Append(30 + "=" + f_nFromDateMsgTimeStamp + "|");
                objStringBuilderAttribute.Append(31 + "=" + f_nToDateMsgTimeStamp + "|");
                // ToString is called on each of these string parameters, so any null one throws.
                // Callers must pass an empty string for a criterion they do not use.
                objStringBuilderAttribute.Append(40 + "=" + f_nNorviNorType.ToString() + "|");
                objStringBuilderAttribute.Append(19 + "=" + f_strLorvaDexCategory.ToString() + "|");
                objStringBuilderAttribute.Append(20 + "=" + f_strLorvaDexSubCategory.ToString() + "|");
                objStringBuilderAttribute.Append(23 + "=" + f_strLorvaDexCompany.ToString() + "|");
                objStringBuilderAttribute.Append(22 + "=" + f_strLorvaDexHouseCode.ToString() + "|");
                objStringBuilderAttribute.Append(38 + "=" + f_strLorvaDexSchemeCode.ToString() + "|");
                objStringBuilderAttribute.Append(39 + "=" + f_strLorvaDexStateCode.ToString() + "|");
                objStringBuilderAttribute.Append(32 + "=" + f_strSearchText + "|");
                objStringBuilderAttribute.Append(44 + "= " + this.SearchType + "|");
                objStringBuilderAttribute.Append(21 + "=" + f_strLorvaDexSectorCode.ToString() + "|");
                objStringBuilderAttribute.Append(33 + "=" + f_nNewsPerPage + "|");
                objStringBuilderAttribute.Append(35 + "=" + Convert.ToString(f_nNewsID) + "|");
                objStringBuilderAttribute.Append(45 + "=" + f_strISINString + "|");
                objStringBuilderAttribute.Append(46 + "=" + Convert.ToString(f_nKeywordCode) + "|");
                objStringBuilderAttribute.Append(51 + "=" + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET.ToString());

                f_strFilterString = objStringBuilderAttribute.ToString();

                return 0;
            }
            catch (Exception msgException)
            {
                //    ERROR LOG
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "FillFilterNorviNor()", msgException.Message, 3);
                return -1;
            }
        }


        /// <summary>
        /// Operation: fill lorvadex content news filter sting
        /// </summary>
        /// <param name="f_nOperationCode"></param>
        /// <param name="f_nCurrentPage"></param>
        /// <param name="f_nFromDateMsgTimeStamp"></param>
        /// <param name="f_nToDateMsgTimeStamp"></param>
        /// <param name="f_nTotalRecordRequired"></param>
        /// <param name="f_strLorvaDexCategory"></param>
        /// <param name="f_strSearchText"></param>
        /// <param name="f_nNewsPerPage"></param>
        /// <param name="f_strFilterString"></param>
        /// <returns></returns>
        private Int16 FillFilterTPContents(int f_nOperationCode, int f_nCurrentPage, int f_nFromDateMsgTimeStamp, int f_nToDateMsgTimeStamp, int f_nTotalRecordRequired,
                                           string f_strLorvaDexCategory, string f_strSearchText, int f_nNewsPerPage, ref string f_strFilterString)
        {
            try
            {
                this.CorrectSearchText(ref f_strSearchText);
                StringBuilder objStringBuilderAttribute = new StringBuilder();

                objStringBuilderAttribute.Append(29 + "=" + f_nTotalRecordRequired + "|");
                // This filter carries only the operation code, the page, the date range, the
                // category, the search text and the page size, plus the shared offset field.
                objStringBuilderAttribute.Append(41 + "=" + f_nOperationCode + "|");
                objStringBuilderAttribute.Append(34 + "=" + f_nCurrentPage + "|");
                objStringBuilderAttribute.Append(30 + "=" + f_nFromDateMsgTimeStamp + "|");
                objStringBuilderAttribute.Append(31 + "=" + f_nToDateMsgTimeStamp + "|");
                objStringBuilderAttribute.Append(42 + "=" + f_strLorvaDexCategory.ToString() + "|");
                objStringBuilderAttribute.Append(32 + "=" + f_strSearchText + "|");
                objStringBuilderAttribute.Append(44 + "= " + this.SearchType + "|");
                objStringBuilderAttribute.Append(33 + "=" + f_nNewsPerPage + "|");
                objStringBuilderAttribute.Append(51 + "=" + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET.ToString());
                
                f_strFilterString = objStringBuilderAttribute.ToString();

                return 0;
            }
            catch (Exception msgException)
            {
                //    ERROR LOG
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "FillFilterTPContents()", msgException.Message, 3);
                return -1;
            }
        }


    }
}
