//=====================================================================
//
// Module          : NorviNor
// File Name       : CFrmFilteredNewsBuzz.cs
// Description     : This form displays news on real time basis and have
//                      the ability to pause, scroll through.
//

using System;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Configuration;
using System.IO.Compression;

//Platform
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_Global;
using System.Collections;
using System.ComponentModel;
using System.Data;
using FennoRel;
using System.Drawing;
using NorviNor.Properties;

//=====================================================================

/// <summary>
/// <c>CFrmFilteredNewsBuzz</c> class inherits from <c>frmUIBaseAsync</c> class.
/// This form class displays the filtered news buzz information of
/// selected news source.
/// </summary>
namespace NorviNor
{
    public partial class CFrmFilteredNewsBuzz  : frmUIBaseAsync
    {
        
        #region ConstructorToInitializeMemberVariables
        /// <summary>
        /// <c>CFrmFilteredNewsBuzz </c>  constructor initializes all the
        /// member variables.
        /// </summary>
        /// <param name="f_stInfoFeedUserLogOnResponse">Carry the login 
        /// response info.</param>
        /// <param name="f_strPreDefinedFilterPath">Carry the predefined
        /// Filter file path.</param>
        /// <param name="f_strPreDefinedFilterFilterName">Carry the predefined
        /// Filter name.</param>
        /// <param name="f_objDataSetPredefinedFilter">Carry the predefine
        /// Filters.</param>
        /// <param name="f_strNewsSource">Carry the Newssource.</param> 	
        public CFrmFilteredNewsBuzz(tagInfoFeedUserLogOnResponse f_stInfoFeedUserLogOnResponse,
                                   string f_strPreDefinedFilterPath, 
                                   string f_strPreDefinedFilterFilterName,
                                   DataSet f_objDataSetPredefinedFilter,
                                   string f_strNewsSource) 
        {   
            
            // Everything the constructor sets up runs inside this one try block. If any step
            // throws, the exception is logged as FATAL below and swallowed, so the form is still
            // constructed, but every field after the failing step keeps its default value. For
            // example, if the grid setup throws, the hashtable, the datasets and the timer handler
            // are never assigned.
            try
            {
                // Runs before any other step so that the designer-created grids and other controls
                // used further down exist when they are configured.
                InitializeComponent();
                // The applied predefined filter path, name, filter dataset and news source are
                // only stored here; the load handler and other members of the form read them
                // later.
                m_strAppliedPreDefinedFilterPath = f_strPreDefinedFilterPath;
                m_strAppliedPreDefinedFilterName = f_strPreDefinedFilterFilterName;
                m_objDataSetPredefinedFilter = f_objDataSetPredefinedFilter;
                m_strNewsSourceFromPredef = f_strNewsSource;
                m_objDataTableTemp = new DataTable();
                m_objDataTableStaticNews = new DataTable();
                // Starts empty. When the form is restored from a workspace with a real source
                // list, the load handler overwrites it.
                m_strMultipleSource = "";

                //Fetch the Current Date
                m_objCurrentDate =  Convert.ToDateTime("01/01/1980");
                // MsgTimeStamp from the logon header is treated as a count of seconds and added to
                // the fixed base date parsed on the line above. For example, 86400 gives the day
                // after the base date, and 0 leaves the base date itself.
                m_objCurrentDate = m_objCurrentDate.AddSeconds(f_stInfoFeedUserLogOnResponse.InfoFeedMsgHeader.MsgTimeStamp);

                //Fetch the User Id
                m_stInfoFeedUserLogOnResponse =  f_stInfoFeedUserLogOnResponse;
                // The user id is trimmed of trailing null characters before use. It then forms the
                // per-user folder in the filter file path, the attachment folder path and the
                // portfolio folder path, so untrimmed characters would end up in those file paths.
                m_strUserId = CCommonFunctions.RemoveTrailingNullChar(f_stInfoFeedUserLogOnResponse.UserId);
                // The filter file lives in a folder named after the user under the application
                // startup path, for example <startup>\<userId>\NewsFilter.dat.
                m_strNewsFilterFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId + @"\NewsFilter.dat";
                //Create an instance of CUIColumnInfo
                m_objColumnInfo = new CUIColumnInfo();

                //Set the Grid Properties
                SetGridProperties( m_DataGridViewNews, false );
                // The live grid and the static grid get the same grid settings, both called with
                // false.
                SetGridProperties( m_DataGridViewStaticNews, false );
                
                //Initialize the Grid Columns
                InitializeListViewControlColumns( m_objColumnInfo );

                //Update the Column Profile in Grid View
                UpdateColumnProfileInGridViewForStaticGridView( m_objColumnInfo);
                // Both profile updates receive m_objColumnInfo only after
                // InitializeListViewControlColumns has filled its attribute slots and its count.
                // Calling them earlier would apply an empty column set to the grids.
                UpdateColumnProfileInGridView( m_objColumnInfo );

                //Create Hashtable to be displayed in predefinfed filter combo
                m_objHashTablePredefinedFilters = new Hashtable();

                // Creating New dataset
                m_objDataSetNews = new DataSet();

                //Create Segments Allowed Object
                m_objLorvaDexSegmentAllowed =  new CLorvaDexSegmentAllowed( f_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed , f_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord);
                // Both category lists start empty, and nothing in this constructor fills them.
                m_objDJMappedCategoryArrayList = new ArrayList();
                m_objTPMappedCategoryArrayList = new ArrayList();
                // The initial form size is recorded here and recorded again during load. It is the
                // base for the default splitter distance of the reading pane.
                m_objWindowTitleSize = this.Size;

                //Setting the Interval and Anonymous function to the Timer
                m_objFlashNewsTimer.Interval = 1000;
                // The handler is attached here, but the timer is not started here. With a 1000 ms
                // interval, each tick is one second of the flash-news highlight cycle handled in
                // m_objFlashNewsTimer_Tick.
                m_objFlashNewsTimer.Tick += new EventHandler(m_objFlashNewsTimer_Tick);
               
                m_objDataSetTemp = new DataSet();

                // Wraps ProcessRoutine in a NEWSThreadCallback so it can be handed to the shared
                // news thread obtained next.
                m_objNEWSThreadCallback = new NEWSThreadCallback(ProcessRoutine);
                // Gets the single shared news-thread object through its static accessor instead of
                // creating a new one.
                m_objSingleTonNewsThreadForNewsBuzz = SingleTonNewsThread.GetObjSingleTonNewsThread();
                
            }
            catch(Exception f_objException)
            {
                // Only the exception message and the method name are logged, and construction then
                // returns normally.
                CErrorLog.WriteLog( TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "CFrmFilteredNewsBuzz()", f_objException.Message, ( short ) TickerPlant_Common.CErrorLog.enuERROR_TYPE.FATAL );
            }
        }
        #endregion

        #region formload

        /// <summary>
        /// The load handler applies either fresh preferences or saved workspace settings to
        /// sources, layout, columns, menus and titles, then wires the remaining event handlers.
        /// Every step runs inside one try block, so an exception skips the rest of the load and is
        /// only logged.
        /// </summary>
        private void CFrmFilteredNewsBuzz_Load(object sender, EventArgs e)
        {
            try
            {
                // The source list is filled first, because the branches below check, uncheck or
                // default those sources.
                FillMultipleSources();
                m_ToolStripMenuItemTopMostWindow.Enabled = false; // not to appear as top most Window
                // A fresh open reads the source preferences. A workspace restore instead starts
                // from the default sources and then applies the saved MultipleSource value.
                if (!IsLoadFromWorkSpace)
                {
                    LoadPrefenrenceForMultipleSource();
                }
                else
                {
                    SetDefaultForMultipleSource();
                    if (m_strIndexName == "")
                        m_strIndexName = "FrmFilterNewsBuzz"; //By default FrmFilterNewsBuzz is the index name 
                    // The saved MultipleSource value decides what happens. If it is null, the
                    // defaults stay. If it is empty, every source is unchecked. If it is
                    // "DefaultWorkSpace", the preferences are loaded as on a fresh open. Any other
                    // value is stored and checked against the source list.
                    if (MultipleSource != null)
                    {
                        if (MultipleSource != "")
                        {
                            if (MultipleSource != "DefaultWorkSpace")
                            {
                                m_strMultipleSource = MultipleSource;
                                try
                                {
                                    // A saved source list that cannot be applied throws into the
                                    // local catch, which unchecks all sources instead of aborting
                                    // the whole load.
                                    CheckMultipleSouceFromPreference(MultipleSource);
                                }
                                catch (Exception)
                                {
                                    UncheckAllSources();
                                }
                            }
                            else
                            {
                                LoadPrefenrenceForMultipleSource();
                            }
                        }
                        else
                        {
                            UncheckAllSources();
                        }
                    }
                }

                //for loading the news category which are mapped to currently selected source
                m_DataSetAllNewsMappedCategory = new DataSet();
                // The mapped-category dataset is recreated just before it is filled, so each load
                // starts from an empty set.
                FillAllNewsCommonCategory();
                ((RadioButton)(m_RdBtnSelectPeriod)).Checked = true;
                FillNewsKeyWord();
                FillComboSelectPeriod();
                // The date fields are cleared here. A workspace restore may refill them further
                // down from a saved "FromToDateNews" period.
                ClearDateFields();

                //Set the attachments folder path.
                m_strAttachFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId + @"\Attachments\";

                //Initialize Delegates.
                m_objTheDelegate = new DelegateType(MessageHandler);
                m_objDelDownloadStatus = new DelegateDownloadCompleted(this.DownloadingCompleted);
                m_objDelProgressBarStatus = new DelegateSetProgressBarValues(this.SetProgressBarValues);

                // Attachment URL.
                System.Collections.Specialized.NameValueCollection arSetting = ConfigurationSettings.AppSettings;
                // The attachment URL is read only when the DownloadAttachments key is present in
                // the application settings. Otherwise m_strAttachmentUrl keeps whatever value it
                // already had.
                if (arSetting["DownloadAttachments"] != null)
                {
                    m_strAttachmentUrl = CCommonFunctions.ConfigurationSettings("DownloadAttachments");
                }

                // Each event is raised only when it has a subscriber. The news-status hashtable is
                // passed by ref, so a handler may replace the instance. The read event is raised
                // before the write event.
                if (m_eventReadFromHashTable != null)
                    m_eventReadFromHashTable(ref m_objHashTableNewsStatus);
                if (m_eventWriteFromHashTable != null)
                    m_eventWriteFromHashTable(ref m_objHashTableNewsStatus);

                //Takes the Indexname from the controller. Used to get the project in which the code is running.
                m_strIndexName = IndexName;

                // "FrmFilterNewsBuzz" shows the keyword controls and the heading with a 65-pixel
                // header. "FrmFilterNewsBuzzProfile" hides them, shows the profile panel and uses
                // a 39-pixel header. Any other name leaves the designer layout. Later branches may
                // override these heights again.
                if (m_strIndexName == "FrmFilterNewsBuzz")
                {
                    //For Terminal Project
                    m_CheckKeyWordSearch.Visible = true;
                    m_TxtBoxKeyword.Visible = true;
                    m_panelProfileBased.Visible = false;
                    m_PanelHeader.Visible = true;
                    m_PanelHeading.Visible = true;
                    m_PanelHeader.Height = 65;
                    m_GroupHeader.Height = 65;
                    
                }
                else if (m_strIndexName == "FrmFilterNewsBuzzProfile")
                {
                    //For Profile Based Project This items has been added newly
                     
                    m_CheckKeyWordSearch.Visible = false;
                    m_TxtBoxKeyword.Visible = false;
                    m_panelProfileBased.Visible = true;
                    m_PanelHeader.Visible = false;
                    m_PanelHeader.Height = 39;
                    m_GroupHeader.Height = 39;
                    m_panelProfileBased.BringToFront();
                }

                // The count of selected columns is also the index of the next free attribute slot.
                // After InitializeListViewControlColumns it is 10, so a missing sKey column is
                // described in slot 10 and the count becomes 11. A missing sNewsType column would
                // then take slot 11.
                int nLocalColumnIndex = (int)m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;

                //Column Key added
                if(!this.m_DataGridViewNews.Columns.Contains("sKey"))
                {
                    this.m_DataGridViewNews.Columns.Add("sKey", "Key");

                    m_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_btName = Encoding.ASCII.GetBytes("sKey");
                    // The column ids 1409 and 1410 are the same ids
                    // InitializeListViewControlColumns assigns to sKey and sNewsType.
                    m_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_nColoumnId = 1409;
                    m_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_btDisplayName = Encoding.ASCII.GetBytes("Key");
                    m_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    m_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_nWidth = 80;
                    nLocalColumnIndex++;
                    m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns + 1;
                }

                //Column NewsType added to show News Type
                if (!this.m_DataGridViewNews.Columns.Contains("sNewsType"))
                {
                    // As with sKey, this column is added to the grid and described in the
                    // attribute table only when the grid lacks it, and the selected-column count
                    // then grows by one.
                    this.m_DataGridViewNews.Columns.Add("sNewsType", "NewsType");

                    m_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_btName = Encoding.ASCII.GetBytes("sNewsType");
                    m_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_nColoumnId = 1410;
                    m_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_btDisplayName = Encoding.ASCII.GetBytes("NewsType");
                    m_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    m_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_nWidth = 80;

                    nLocalColumnIndex++;
                    m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns + 1;
                }
                
                // The form is marked as loaded, and its current size and location become the
                // starting values for the dock size, the restore size and the splitter base.
                m_bLoadForm = true;
                m_objDockSize = this.Size;
                m_objWindowTitleSize = this.Size;
                m_objRestoreSize = this.Size;
                m_objLocation = this.Location;
                m_nTotalItemCount = 0;
                m_CheckAllowWrap.Checked = false;
                
                m_menuItemFlashNewsDetail.Checked = true;
                // Only a fresh open copies the static-panel counter, the reading pane, the search
                // type and a "Current" period from the shared UI defaults. A workspace restore
                // keeps the values it already restored.
                if (!IsLoadFromWorkSpace)
                {
                    StaticPanelVisible = true;
                    StaticNewsCounter = CUIFunctions.StaticNewsCounter;
                    NewsDetailReadingPane = (ReadingPane)CUIFunctions.NewsDetailReadingPane;
                    SearchType = CUIFunctions.NewsSearchType;
                    NumberOfDays = "Current";
                }

                // Saved filter names are rewritten by splitting on '|'. Each item ending in
                // "_predef" loses every "_predef" and gains a leading '#', and the items are
                // joined again with '|'. For example, "Gold|Metals_predef" becomes "Gold|#Metals".
                if (IsLoadFromWorkSpace)
                {
                    //if From Work Space is True. Count of selected Filter.
                    string strFilterNames = "";
                    string strFilter = FilterName;
                    foreach (string strItem in strFilter.Split('|'))
                    {
                        if (strItem.EndsWith("_predef"))
                        {
                            strFilterNames += (strFilterNames == "" ? '#' + strItem.Replace("_predef".ToString(), "") : '|' + "#" + strItem.Replace("_predef".ToString(), ""));
                        }
                        else
                        {
                            strFilterNames += strFilterNames == "" ? strItem : '|' + strItem;
                        }
                    }

                    FilterName = strFilterNames;

                    // The test uses case-sensitive substring matches. The number-of-days choices
                    // are unchecked only when the rewritten name contains none of the five listed
                    // words.
                    if (!FilterName.Contains("NA") && !FilterName.Contains("COMMODITY") && !FilterName.Contains("EQUITY") && !FilterName.Contains("BANKERS") && !FilterName.Contains("FLASHNEWS"))
                    {
                        UncheckAllNoOfDays();
                    }
                    {
                        // A saved custom period has the form "FromToDateNews|<from>|<to>" and is
                        // applied only when NewsPeriodSelection is false. Any split that does not
                        // give exactly three parts is ignored, and the cleared date fields stay as
                        // they are.
                        if (NumberOfDays.Contains("FromToDateNews") && !NewsPeriodSelection)
                        {
                            string[] arrTemp = null;
                            arrTemp = NumberOfDays.Split('|');
                            if (arrTemp.Length == 3)
                            {
                                ((RadioButton)(m_RdBtnEnterDate)).Checked = true;
                                ((TextBox)(m_TxtBoxFromDate)).Text = arrTemp[1];
                                ((TextBox)(m_TxtBoxToDate)).Text = arrTemp[2];
                            }

                        }
                        if (!m_IsOneLineFlashNews)
                        {
                            m_MenuItemOnlineFlashNews.Checked = false;
                        }
                    }

                }

                // Set Orientation of News Detail Window Pane as selected from Preferences
                try
                {
                    // A RIGHT pane splits the view vertically, and a BOTTOM pane splits it
                    // horizontally. Both use 60 percent of the recorded width or height when no
                    // splitter distance was saved, so a width of 800 gives 480. Any other setting
                    // collapses the detail pane. A splitter distance the control rejects is
                    // swallowed by the empty catch.
                    if (NewsDetailReadingPane == ReadingPane.RIGHT)
                    {
                        m_SplitContainerNews.Orientation = System.Windows.Forms.Orientation.Vertical;
                        m_SplitContainerNews.Panel2Collapsed = false;
                        m_SplitContainerNews.SplitterDistance = (((m_nSplitterDistance == 0) ? System.Convert.ToInt32(0.6 * m_objWindowTitleSize.Width) : m_nSplitterDistance));
                        this.m_ToolStripMenuItemRightPane.Checked = true;

                    }
                    else if (NewsDetailReadingPane == ReadingPane.BOTTOM)
                    {
                        m_SplitContainerNews.Orientation = System.Windows.Forms.Orientation.Horizontal;
                        m_SplitContainerNews.SplitterDistance = (((m_nSplitterDistance == 0) ? System.Convert.ToInt32(0.6 * m_objWindowTitleSize.Height) : m_nSplitterDistance));
                        this.m_SplitContainerNews.Panel2Collapsed = false;
                        this.m_ToolStripMenuItemBottomPane.Checked = true;

                    }
                    else
                    {
                        m_SplitContainerNews.Panel2Collapsed = true;
                        this.m_ToolStripMenuItemOffPane.Checked = true;
                    }
                }
                catch
                {
                }

              
                // Saving a quick search is enabled only when quick search is on and its text is
                // non-empty.
                if (QuickSearchCheck && QuickSearchText != "" )
                {
                    m_menuItemSaveQuickSearch.Enabled = true;
                }
                // A search type of 1 selects multiple-word matching, and any other value selects
                // exact wording.
                if (SearchType == 1)
                {
                    this.m_ToolStripMenuItemMultiple.Checked = true;
                }
                else
                {
                    this.m_ToolStripMenuItemExactWording.Checked = true;
                }

              
                // When the source combo cannot be filled, the load ends here. The profile setup,
                // titles, tooltips, the splitter and size handlers, and the first-load flag reset
                // are all skipped.
                if (-1 == FillNewsSourceCombo())
                {
                    return;
                }
               
                // In the profile layout the portfolio folder is set to
                // <startup>\<userId>\Portfolio\Market Watch. The profiles are then added, and a
                // saved profile name is selected and its details loaded only if the combo has at
                // least one item.
                if (m_strIndexName == "FrmFilterNewsBuzzProfile")
                {
                    // code added on 2007-08-27 for locating the .prf file. 
                    m_strUserID = m_strUserId;
                    m_strPortFolioFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserID + @"\Portfolio" + "\\" + "Market Watch";

                    //For Making Profile in Profile Project
                    AddProflie();

                    if (ProfileName != "" && ProfileName != null)
                    {
                        if (m_ComboProfile.Items.Count > 0)
                        {
                            m_ComboProfile.SelectedItem = ProfileName;
                            GetProfileDetail();
                        }

                    }

                }
                //to visible and invisible get more news, reset, get more news panel

                EnableDisableButton();
                // CheckHidePanel hides the header panel. The header menu check set here is
                // assigned again further down from IsHeaderVisible, so that later value is the one
                // that stays.
                if (true == CheckHidePanel)
                {
                    m_PanelHeader.Visible = false; //hide the header panel
                    m_bIsHeaderVisible = false;
                    m_ToolStripMenuItemHeader.Checked = false;
                }
                else
                {
                    m_PanelHeader.Visible = true; //visible
                    m_bIsHeaderVisible = true;
                    m_ToolStripMenuItemHeader.Checked = true;
                }

                //4) set the float window
                m_ToolStripMenuItemFloat.Checked = IsFloat;
                //3) set label
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;


                m_TxtBoxHeading.Text = m_strHeading;

                //set the column header
                try
                {
                    // Reading ColumnHeaderVisible is guarded by an empty catch, so a failure there
                    // leaves the menu check unchanged and the load goes on.
                    m_ToolStripMenuItemColumnHeader.Checked = ColumnHeaderVisible;
                }
                catch
                {
                }

                //4)set the title
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;

                //4) set the header
                m_ToolStripMenuItemHeader.Checked = IsHeaderVisible;

                //4) set the static panel visible status
                m_ToolStripMenuItemShowHideStaticNewsPanel.Checked = m_bIsStaticPanelVisible;
                m_MenuItemHighlightFlashNews.Checked = IsHighlightFlashNews;

                if (IsLoadFromWorkSpace)
                {
                    m_ToolStripMenuItemShowHideStaticNewsPanel.Checked = m_bIsStaticPanelVisible;
                }

                if (IsLoadFromWorkSpace)
                {
                    m_ToolStripMenuItemAlwaysOnTop.Checked = m_bAlwaysOnTop;
                }
                // Only an AllowWrap value of exactly 1 checks the wrap menu, and any other value
                // clears it.
                if (AllowWrap == 1)
                {
                    m_MenuItemAllowWrap.Checked = true;
                }
                else
                {
                    m_MenuItemAllowWrap.Checked = false;
                }
                m_ToolStripMenuItemScrollBar.Checked = Scrollable;
                //This code should reamain here only

                string strTempFilterName;
                // The display name converts a single trailing "_predef" into a leading '#', so
                // "Metals_predef" shows as "#Metals". Workspace names were already converted above
                // and pass through unchanged.
                strTempFilterName = FilterName;
                if (strTempFilterName.EndsWith("_predef"))
                {
                    strTempFilterName = '#' + strTempFilterName.Replace("_predef","");
                }
                // Code Modified ensuring Header visible issue after load from WorkSpace
                if (m_bIsTitileVisible)
                {
                    if (m_strIndexName == "FrmFilterNewsBuzzProfile")
                    {
                        this.Text = m_ComboNewsSource.Text + " " +  ProfileName ;
                    
                    }
                    else
                    {
                        this.Text = "News Source : " + m_ComboNewsSource.Text + ". " + m_strFormTitle + strTempFilterName;
                    
                    }
                }
                Tag = "News Source : " + m_ComboNewsSource.Text + ". " + m_strFormTitle + strTempFilterName;
                // Because && binds tighter than ||, this branch runs only for the terminal index
                // name with a DowJones or TickerNews source. There the keyword box starts disabled
                // and the checkbox enabled. Other terminal sources fall to the last branch, which
                // disables both controls.
                if (NewsSource == "DowJones" && m_strIndexName == "FrmFilterNewsBuzz" ||  NewsSource == "TickerNews" && m_strIndexName == "FrmFilterNewsBuzz"  )
                {
                    this.m_TxtBoxKeyword.Visible = true;
                    this.m_CheckKeyWordSearch.Visible = true;
                    this.m_BtnDisplayKeywordHeader.Visible = true;
                    this.m_TxtBoxKeyword.Enabled = false;
                    this.m_CheckKeyWordSearch.Enabled = true;
                    this.m_PanelHeader.Height = 65;
                    this.m_GroupHeader.Height = 65;
                }
                else if (m_strIndexName == "FrmFilterNewsBuzzProfile")
                {
                    this.m_PanelSelectDate.Visible = false;
                    this.m_BtnDisplayKeywordHeader.Visible = false;
                    this.m_PanelHeader.Height = 39;
                    this.m_GroupHeader.Height = 39;
                }
                else
                {
                    this.m_TxtBoxKeyword.Visible = true;
                    this.m_CheckKeyWordSearch.Visible = true;
                    this.m_TxtBoxKeyword.Enabled = false;

                    this.m_CheckKeyWordSearch.Enabled = false;
                    this.m_BtnDisplayKeywordHeader.Visible = true;
                    this.m_PanelHeader.Height = 65;
                    this.m_GroupHeader.Height = 65;
                }
                
                //For Loading from Work Space
                if (IsLoadFromWorkSpace )
                {
                    //Apply the Attributes & Column Settings.
                    m_objColumnInfo = ColumnInfo;
                    SetAttributes();

                    m_TxtBoxHeading.BackColor = LblBackColor ;
                    m_TxtBoxHeading.ForeColor = LblForeColor;
                    m_TxtBoxHeading.Font = LblFont;
                    m_PanelHeading.Height = m_TxtBoxHeading.Height;
                    
                    // A saved collapsed keyword panel gives a 39-pixel header and the expand icon.
                    // The profile layout hides the date panel at the same height. Otherwise the
                    // keyword controls return with a 65-pixel header and the toggle icon. Each
                    // case overrides the heights set earlier.
                    if (ShowHideKeyWordPanel)
                    {
                        this.ShowHideKeyWordPanel = true;
                        m_CheckKeyWordSearch.Visible = false;
                        m_TxtBoxKeyword.Visible = false;
                        m_PanelHeader.Height = 39;
                        m_GroupHeader.Height = 39;
                        m_BtnDisplayKeywordHeader.BackgroundImage = global::NorviNor.Properties.Resources.toggle_expand;
                    }
                    else if (m_strIndexName == "FrmFilterNewsBuzzProfile")
                    {
                         this.m_PanelSelectDate.Visible = false;
                         this.m_BtnDisplayKeywordHeader.Visible = false;
                         this.m_PanelHeader.Height = 39;
                         this.m_GroupHeader.Height = 39;
                    }
                    else
                    {
                        ShowHideKeyWordPanel = false;
                        m_CheckKeyWordSearch.Visible = true;
                        m_TxtBoxKeyword.Visible = true;
                        m_PanelHeader.Height = 65;
                        m_GroupHeader.Height = 65;
                        m_BtnDisplayKeywordHeader.BackgroundImage = global::NorviNor.Properties.Resources.toggle;
                    }

                    // For a window saved as maximized, the base class is given the default size
                    // and location as its restore values, so restoring returns there rather than
                    // to the maximized bounds.
                    if (m_bMaximize)
                    {
                        base.m_objRestoreSize = m_objDefaultSize;
                        base.m_objLocation = m_objDefaultLocation;
                        base.m_bMaximize = m_bMaximize;
                    }
                }

                
                // Only a GridLine value of exactly 1 checks the gridline menu.
                if (GridLine == 1)
                    m_MenuItemGridline.Checked = true;
                else
                    m_MenuItemGridline.Checked = false;
                
                // The live grid and the static grid share the same font setting.
                m_DataGridViewNews.Font = FontSetting;
                m_DataGridViewStaticNews.Font = FontSetting;
                if (QuickSearchCheck)
                {
                    m_CheckQuickSearch.Checked = true;

                }
                else
                {
                    m_CheckQuickSearch.Checked = false;
                }

                if (KeyWordSearchCheck)
                {
                    m_CheckKeyWordSearch.Checked = true;

                }
                else
                {
                    m_CheckKeyWordSearch.Checked = false;
                }

                //Add the event for split control to change the title
                m_SplitContainerNews.SplitterMoved += new SplitterEventHandler(m_SplitContainerNews_SplitterMoved);


                // The column-header handler is called directly with null sender and arguments to
                // apply the restored setting, so that handler must not rely on either argument.
                m_ToolStripMenuItemColumnHeader_CheckedChanged(null, null);
                m_bFormLoadFirstTime = false;
              
               
                m_objToolTip.SetToolTip(m_lblChart, "Chart");
                m_objToolTip.SetToolTip(m_lblCorporateInfo, "Corporate Info");
                m_objToolTip.SetToolTip(m_lblGetQuote, "GetQuote");
                m_objToolTip.SetToolTip(m_lblMarketWatch, "Export to Market Watch");
                m_objToolTip.SetToolTip(m_lblTimeAndSales, "Time & Sales");
                m_objToolTip.SetToolTip(m_labelAttachment, "View Attachment(s)");
                // The keyword tooltip text depends on the source, and any source other than
                // DowJones or TickerNews gets no keyword tooltip.
                if (NewsSource == "DowJones")
                    m_objToolTip.SetToolTip(m_TxtBoxKeyword, "ISIN Search Text");
                else if (NewsSource == "TickerNews")
                    m_objToolTip.SetToolTip(m_TxtBoxKeyword, "Keyword Search Text");           

                m_SplitContainerNews.SizeChanged += new EventHandler(m_SplitContainerNews_SizeChanged);

                //For Performance Logging
                if (m_eventGetProxyRegistryValues != null)
                    m_eventGetProxyRegistryValues(ref m_stProxyRegistryValuesStructure);
            }
            catch (Exception f_objException)
            {
                // Any failure in the load is logged as FATAL with only the message, and the form
                // stays open in whatever state the load had reached.
                CErrorLog.WriteLog( TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "CFrmFilteredNewsBuzz_Load()", f_objException.Message, ( short ) TickerPlant_Common.CErrorLog.enuERROR_TYPE.FATAL );
            }
        }
        #endregion


        #region Event Handler For Flash News Timer
        /// <summary>
        /// The tick handler drives a short highlight cycle. Each tick repaints both grids, and on
        /// the tick after the counter reaches 5 the timer stops and the live flash flag is cleared.
        /// </summary>
        private void m_objFlashNewsTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // At one tick per second, ticks one to five raise the counter from 0 to 5, and the
                // sixth tick finds 5, so the highlight lasts about six seconds. Resetting the
                // counter to 0 here means the next start of the timer begins a full cycle.
                if (m_nFlashNewsCounter == 5)
                {
                    m_bIsLiveFlashNews = false;
                    m_objFlashNewsTimer.Stop();
                    m_nFlashNewsCounter = 0;
                }
                else
                    m_nFlashNewsCounter++;

                //Refresh the Grid to display highlight
                m_DataGridViewNews.Refresh();
                // The repaint also runs on the final tick, after the live flag has been cleared,
                // so both grids are redrawn in their normal state.
                m_DataGridViewStaticNews.Refresh();

            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_objFlashNewsTimer_Tick()", f_objException.Message, (short)TickerPlant_Common.CErrorLog.enuERROR_TYPE.FATAL);
            }
        }
        #endregion

        #region Method to Initialize Column
        /// <summary>
        /// This method initializes the list view control with the width of the
        /// column text as the name of the column.
        /// </summary>
        /// <param name="f_objColumnInfo">Column Info header.</param> 	
        private short InitializeListViewControlColumns(CUIColumnInfo f_objColumnInfo)
        {
            // The column slots are filled in a fixed order starting at slot 0, and the resulting
            // count is stored. The method returns 0 on success, or logs the exception and returns
            // -1.
            try
            {
                // Each block writes one slot and then increments the index, so the order of the
                // blocks is the column order: Date, Time, Status, Attachment, attachment count,
                // Subject, Source, Key, NewsType, Company.
                int nLocalColumnIndex = 0;

                //Date
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_btName = Encoding.ASCII.GetBytes("sIstDate");
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_nColoumnId = 1405;
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                // Besides the attributes, most columns also record their slot index in a named
                // position field; Key and NewsType do not.
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEWS_BUZZ_DATE = nLocalColumnIndex;
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_nWidth = 80;
                nLocalColumnIndex++;

                //Time
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_btName = Encoding.ASCII.GetBytes("sIstTime");
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_nColoumnId = 1406;
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_btDisplayName = Encoding.ASCII.GetBytes("Time");
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEWS_BUZZ_TIME = nLocalColumnIndex;
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_nWidth = 65;
                nLocalColumnIndex++;

                //Status
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_btName = Encoding.ASCII.GetBytes("Status");
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_nColoumnId = 1528;
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_btDisplayName = Encoding.ASCII.GetBytes("Status");
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEWS_BUZZ_STATUS = nLocalColumnIndex;
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_nWidth = 28;
                nLocalColumnIndex++;

                //Attachment
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_btName = Encoding.ASCII.GetBytes("Attachment");
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_nColoumnId = 1527;
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_btDisplayName = Encoding.ASCII.GetBytes("Attachment");
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEWS_BUZZ_ATTACHMENT = nLocalColumnIndex;
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_nWidth = 28;
                nLocalColumnIndex++;

                //Number Of  Attachment
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_btName = Encoding.ASCII.GetBytes("nNoOfAttachment");
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_nColoumnId = 1529;
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_btDisplayName = Encoding.ASCII.GetBytes("nNoOfAttachment");
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEWS_BUZZ_ATTACHMENTID = nLocalColumnIndex;
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_nWidth = 25;
                nLocalColumnIndex++;

                //Headline.
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_btName = Encoding.ASCII.GetBytes("sHeadline");
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_nColoumnId = 1407;
                // The headline column is shown as "Subject" and, at 460, is given the widest width
                // of all columns.
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_btDisplayName = Encoding.ASCII.GetBytes("Subject");
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEWS_BUZZ_HEADLINE = nLocalColumnIndex;
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_nWidth = 460;
                nLocalColumnIndex++;

                //NewsSourceId.
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_btName = Encoding.ASCII.GetBytes("NewsSourceId");
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_nColoumnId = 1408;
                // The NewsSourceId column is shown to the user as "Source".
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_btDisplayName = Encoding.ASCII.GetBytes("Source");
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEWS_BUZZ_NEWS_SOURCE = nLocalColumnIndex;
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_nWidth = 70;
                nLocalColumnIndex++;

                //FileName.
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_btName = Encoding.ASCII.GetBytes("sKey");
                // The ids and names of Key and NewsType here match the ones the load handler uses
                // when it adds those columns to the grid.
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_nColoumnId = 1409;
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_btDisplayName = Encoding.ASCII.GetBytes("Key");
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_nWidth = 80;
                nLocalColumnIndex++;

                //Column NewsType added to show News Type
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_btName = Encoding.ASCII.GetBytes("sNewsType");
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_nColoumnId = 1410;
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_btDisplayName = Encoding.ASCII.GetBytes("NewsType");
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_nWidth = 80;

                nLocalColumnIndex++;

                // Company Name column for Profile Based news

                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_btName = Encoding.ASCII.GetBytes("sCompanyName");
                // The company column gets id 1726 and its own position field, and is listed last.
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_nColoumnId = 1726;
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_btDisplayName = Encoding.ASCII.GetBytes("Company");
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEWS_BUZZ_COMPANYNAME = nLocalColumnIndex;
                f_objColumnInfo.m_objColumnAttr[nLocalColumnIndex].m_nWidth = 120;
                nLocalColumnIndex++;

                //No of Columns
                f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns =(short)nLocalColumnIndex;

                return 0;

            }
            catch (System.Exception f_objException)
            {
                CErrorLog.WriteLog( TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ,"InitializeListViewControlColumns()" , f_objException.Message , ( short ) TickerPlant_Common.CErrorLog.enuERROR_TYPE.FATAL );
                // A failure part way through leaves the slots written so far and the previous
                // count in place.
                return -1;
            }
        }
        #endregion
    }

}
