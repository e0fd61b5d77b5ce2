/*
 * Shows commentary items in a grid, with the selected item's story as rich text in the pane below.
 * The constructor builds a five-column grid and sends an operation-0 request. StartAsyncProcess
 * passes control to the frmUIBaseAsync base, and the two overrides here do the work:
 * ProcessFunctionAsync hands m_stRequestStructure and the shared m_objDataSet to RaiseBaseEvent,
 * and CallBackOnMainThread reads the result. A one-table result fills the expert combo box, behind
 * a "SELECT" placeholder. Other results fill the grid from table 1, keep table 0 for the profile
 * dialog and reload colour and font preferences. Submit sends an operation-1 request for the
 * chosen expert, and a row click looks up its story in table 1 by Id, under the same lock.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using TickerPlant_Common;
using FennoRel;
using System.Net.NetworkInformation;

namespace TickerPlant_UI
{
    public partial class FrmTICommentry : frmUIBaseAsync
    {
        /// <summary>
        /// Zero means the Load handler places the splitter at 60% of the form height captured in
        /// the constructor. Any other value is used as the splitter distance in pixels.
        /// </summary>
        public int SplitterDistance
        {
            get
            {
                return m_nSplitterDistance;
            }
            set
            {
                m_nSplitterDistance = value;
            }
        }

        /// <summary>
        /// Read only by ReadFilterXMLNodeFontSetting, where a value of zero clears
        /// m_bIsStaticPanelVisible.
        /// </summary>
        public int StaticNewsCounter
        {
            get
            {
                return m_nStaticNewsCounter;
            }
            set
            {
                m_nStaticNewsCounter = value;
            }
        }
        /// <summary>
        /// Label colours and font are filled by SetDefaultFontColors, or by
        /// ReadFilterXMLNodeFontSetting when the matching optional attributes exist.
        /// </summary>
        public Color LblBackColor
        {
            get
            {
                return m_objLblBackColor;
            }
            set
            {
                m_objLblBackColor = value;
            }
        }
        public Color LblForeColor
        {
            get
            {
                return m_objLblForeColor;
            }
            set
            {
                m_objLblForeColor = value;
            }
        }

        public Font LblFont
        {
            get
            {
                return m_objLblFont;
            }
            set
            {
                m_objLblFont = value;
            }
        }
       
        /// <summary>
        /// Even rows (indexes 0, 2, 4, …) take this colour through RowsDefaultCellStyle in
        /// SetGridViewVisualSettingsForStaticGridView.
        /// </summary>
        public Color EvenRowBackColor
        {
            get
            {
                return m_objEvenRowBackColor;
            }
            set
            {
                m_objEvenRowBackColor = value;
            }
        }
        public Color EvenRowForeColor
        {
            get
            {
                return m_objEvenRowForeColor;
            }
            set
            {
                m_objEvenRowForeColor = value;
            }
        }
        /// <summary>
        /// Odd rows take this colour through AlternatingRowsDefaultCellStyle, and it also paints
        /// the grid's empty background.
        /// </summary>
        public Color OddRowBackColor
        {
            get
            {
                return m_objOddRowBackColor;
            }
            set
            {
                m_objOddRowBackColor = value;
            }
        }
        public Color OddRowForeColor
        {
            get
            {
                return m_objOddRowForeColor;
            }
            set
            {
                m_objOddRowForeColor = value;
            }
        }
        /// <summary>
        /// The special and flash news colours are only stored here, from preferences or from the
        /// TICKERPLANT defaults.
        /// </summary>
        public Color SpecialNewsBackColor
        {
            get
            {
                return m_objSpecialNewsBackColor;
            }
            set
            {
                m_objSpecialNewsBackColor = value;
            }
        }
        public Color SpecialNewsForeColor
        {
            get
            {
                return m_objSpecialNewsForeColor;
            }
            set
            {
                m_objSpecialNewsForeColor = value;
            }
        }

        public Color FlashNewsForeColor
        {
            get
            {
                return m_objFlashNewsForeColor;
            }
            set
            {
                m_objFlashNewsForeColor = value;
            }
        }
        public Color FlashNewsBackColor
        {
            get
            {
                return m_objFlashNewsBackColor;
            }
            set
            {
                m_objFlashNewsBackColor = value;
            }
        }

        public Color HighlightFlashNewsBackColor
        {
            get
            {
                return m_objHighlightFlashNewsBackColor;
            }
            set
            {
                m_objHighlightFlashNewsBackColor = value;
            }
        }
        public Color HighlightFlashNewsForeColor
        {
            get
            {
                return m_objHighlightFlashNewsForeColor;
            }
            set
            {
                m_objHighlightFlashNewsForeColor = value;
            }
        }

        /// <summary>
        /// Stays null until LoadPreferences assigns a font, which happens only when a response with
        /// other than one table arrives or the News node is missing. The Load handler and Submit
        /// copy it onto the grid.
        /// </summary>
        public Font FontSetting
        {
            get
            {
                return m_objFontName;
            }
            set
            {
                m_objFontName = value;
            }
        }

        /// <summary>
        /// Shared between ProcessFunctionAsync, CallBackOnMainThread and the grid click, and each
        /// of them locks it. Table 0 holds either the expert list or the profile detail, and table
        /// 1 holds the commentary rows with their Id and sStory columns.
        /// </summary>
        public DataSet m_objDataSet = new DataSet();

        /// <summary>
        /// Starts as an empty table and is replaced by table 0 of each multi-table response. It is
        /// what the expert profile dialog receives.
        /// </summary>
        DataTable m_objProfileDetail = new DataTable();

        ArrayList m_objArrayKeyCollection = new ArrayList();
        string m_strOperationCode = "";
        string m_nUserName = "";
        /// <summary>
        /// Rebuilt by each FormAndProcessRequest call and read later by ProcessFunctionAsync, so a
        /// second request made before the first is processed overwrites it.
        /// </summary>
        tagInfoFeedRequestStructure m_stRequestStructure;
        
        DataTable m_objDataTableCommentryNews;

        /// <summary>
        /// Set by LoadPreferences each time preferences are read.
        /// </summary>
        string m_strNewsPreferenceFilePath;
        /// <summary>
        /// Public backing field of SplitterDistance.
        /// </summary>
        public int m_nSplitterDistance;
        private int m_nStaticNewsCounter;

        Brush m_objNochangeTickBrush;
        Brush m_objForeColorBrush;
        Pen m_objPenGridline;
        // The commentary grid's row colours, which nothing else sets: the news grid's defaults (a grid takes no empty colour).
        private Color m_objEvenRowForeColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_HEADLINE_EVEN_COLOR, m_objEvenRowBackColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_BACKGROUND_EVEN_COLOR,
            m_objOddRowForeColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_HEADLINE_ODD_COLOR, m_objOddRowBackColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_DBACKGROUND_ODD_COLOR;
        private Color m_objSpecialNewsBackColor, m_objSpecialNewsForeColor, m_objFlashNewsForeColor, m_objFlashNewsBackColor, m_objHighlightFlashNewsBackColor, m_objHighlightFlashNewsForeColor;
        int m_nMsgTimeStamp;

        Color m_objLblBackColor;
        Color m_objLblForeColor;
        Font m_objLblFont, m_objFontName;

        Hashtable m_objHashTableNewsStatus = new Hashtable();
        /// <summary>
        /// Built once per form from the current tick count, so two open windows get different file
        /// names. Each grid click deletes this file if it exists.
        /// </summary>
        string m_strTempMhtFilePath = "";

        /// <summary>
        /// Stays -1 until a grid click records the selected row's index.
        /// </summary>
        int m_nGridViewStaticIndex = -1;

        string m_nUserID = "";
        /// <summary>
        /// Order matters here. The column info must be filled before
        /// UpdateColumnProfileInGridViewForStaticGridView builds grid columns from it, and the Id
        /// column must exist before EnableDisableGridContent can hide it.
        /// </summary>
        public FrmTICommentry()
        {
            InitializeComponent();
             m_objColumnInfo = new CUIColumnInfo();
             SetGridProperties(m_dataGridViewCommentryNews, false);
             InitializeListViewControlColumns(m_objColumnInfo);
             UpdateColumnProfileInGridViewForStaticGridView(m_objColumnInfo);
             EnableDisableGridContent();
             // The path is the startup path, then the TERMINAL_SETTINGS_FILENAME folder, then the
             // tick count followed by "NewsView.mht".
             m_strTempMhtFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + TERMINAL_SETTINGS_FILENAME + "\\" + System.DateTime.Now.Ticks.ToString() + "NewsView.mht";
            // The size is captured here because the Load handler uses its height to place the
            // splitter when no distance was given.
            m_objFormSize = this.Size;
            

            // Operation 0 sends only the operation code. When the combo box is enabled, the
            // request sent is "|1005=0|".
            FormAndProcessRequest(0);
        }

        /// <summary>
        /// Hides the Id column when it exists. The Contains check prevents an exception if the
        /// column set has no Id. It is called at construction and after each grid fill.
        /// </summary>
        private void EnableDisableGridContent()
        {
            if (m_dataGridViewCommentryNews.Columns.Contains("Id") == true)
            {
                ((DataGridView)m_dataGridViewCommentryNews).Columns["Id"].Visible = false;
            }
        }

        /// <summary>
        /// Ignores the empty text and the "SELECT" placeholder that CallBackOnMainThread puts at
        /// index 0, so only a real expert triggers an operation-1 request.
        /// </summary>
        private void cTickerPlantComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_TICommentryExpertComboBox.Text != "" && m_TICommentryExpertComboBox.Text != "SELECT")
            {
                FormAndProcessRequest(1);
            }
        }
        /// <summary>
        /// Same guard as the combo handler. With "SELECT" chosen, no request is sent, but the font
        /// is still reapplied.
        /// </summary>
        private void cTickerPlantButton1_Click(object sender, EventArgs e)
        {
            if (m_TICommentryExpertComboBox.Text != "" && m_TICommentryExpertComboBox.Text != "SELECT")
                FormAndProcessRequest(1);
            // Reapplies the font, because a response may have changed FontSetting through
            // LoadPreferences after the Load handler set it.
            m_dataGridViewCommentryNews.Font=FontSetting;
        }
 
        /// <summary>
        /// Any exception is logged, and the remaining steps in the try block are skipped.
        /// </summary>
        private void FrmTICommentry_Load(object sender, EventArgs e)
        {
            try
            {
                // A horizontal orientation puts the grid in Panel1 above the story pane in Panel2,
                // so SplitterDistance is measured in height.
                m_SplitContainerNews.Orientation = Orientation.Horizontal; //For setting the slitter orientation as Horizontal

                // If m_nSplitterDistance is 0 and the captured form height is 500, the splitter
                // goes at Convert.ToInt32(0.60 * 500) = 300 pixels.
                m_SplitContainerNews.SplitterDistance = (m_nSplitterDistance == 0)?(Convert.ToInt32(0.60 * m_objFormSize.Height)) : m_nSplitterDistance;                

                // Keeps the story pane shown even if it was collapsed.
                m_SplitContainerNews.Panel2Collapsed = false;


                // Inherited flag; ReadFilterXMLNodeFontSetting sets it back to false when
                // StaticNewsCounter is 0.
                m_bIsStaticPanelVisible = true;

                m_dataGridViewCommentryNews.Font = this.FontSetting;

                // Applies the row colours held at this point, which are the field initialisers
                // unless preferences were already loaded.
                SetGridViewVisualSettingsForStaticGridView();

                m_dataGridViewCommentryNews.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmTICommentry", "FrmTICommentry_Load()", ex.Message, 1);

            }
        }
        
        /// <summary>
        /// Reads colours and fonts from a FontSettings node. Returns 0 on success and -1 on any
        /// failure. A missing required attribute throws when .Value is read, which is caught, and
        /// values assigned before it remain.
        /// </summary>
        private short ReadFilterXMLNodeFontSetting(XmlNode f_objXmlNodeFontSetting)
        {
            try
            {
                // Each colour attribute must hold a signed 32-bit ARGB integer, which
                // Color.FromArgb(int) splits into alpha, red, green and blue bytes.
                this.EvenRowForeColor = Color.FromArgb(Convert.ToInt32(f_objXmlNodeFontSetting.Attributes["HeadlineEvenRow"].Value));
                this.OddRowForeColor = Color.FromArgb(Convert.ToInt32(f_objXmlNodeFontSetting.Attributes["HeadlineOddRow"].Value));
                this.EvenRowBackColor = Color.FromArgb(Convert.ToInt32(f_objXmlNodeFontSetting.Attributes["BackgroundEvenRow"].Value));
                this.OddRowBackColor = Color.FromArgb(Convert.ToInt32(f_objXmlNodeFontSetting.Attributes["BackgroundOddRow"].Value));

                this.FlashNewsForeColor = Color.FromArgb(Convert.ToInt32(f_objXmlNodeFontSetting.Attributes["FlashNewsForeColor"].Value));
                this.FlashNewsBackColor = Color.FromArgb(Convert.ToInt32(f_objXmlNodeFontSetting.Attributes["FlashNewsBackColor"].Value));
                this.SpecialNewsForeColor = Color.FromArgb(Convert.ToInt32(f_objXmlNodeFontSetting.Attributes["SpecialNewsForeColor"].Value));
                this.SpecialNewsBackColor = Color.FromArgb(Convert.ToInt32(f_objXmlNodeFontSetting.Attributes["SpecialNewsBackColor"].Value));

                // float.Parse uses the current culture, so the decimal separator in the file must
                // match that culture.
                float nSize = float.Parse(f_objXmlNodeFontSetting.Attributes[TERMINAL_UIBASE_VISUAL_SETTINGS_FONT_SIZE].Value);
                string strBold = f_objXmlNodeFontSetting.Attributes["Bold"].Value;
                string strName = f_objXmlNodeFontSetting.Attributes[TERMINAL_UIBASE_VISUAL_SETTINGS_FONT_NAME].Value;

                short nBold = 0;
                // Only the exact text "True" gives bold. Any other value, including "true", gives
                // a regular font.
                if (strBold == "True")
                    nBold = 1;
                if (nBold == 1)
                {
                    FontSetting = new Font(strName, nSize, FontStyle.Bold);
                }
                else
                {
                    FontSetting = new Font(strName, nSize, FontStyle.Regular);
                }
                // Runs on every successful read, so a zero counter hides the static panel even if
                // the Load handler set the flag to true.
                if (this.StaticNewsCounter == 0)
                {
                    m_bIsStaticPanelVisible = false;
                }
                // The label colour and font attributes are optional. When they are missing, the
                // current label values stay as they are.
                if (f_objXmlNodeFontSetting.Attributes["NewsLabelBackColor"] != null)
                {
                    LblBackColor = Color.FromArgb(Convert.ToInt32(f_objXmlNodeFontSetting.Attributes["NewsLabelBackColor"].Value));
                }
                if (f_objXmlNodeFontSetting.Attributes["NewsLabelForeColor"] != null)
                {
                    LblForeColor = Color.FromArgb(Convert.ToInt32(f_objXmlNodeFontSetting.Attributes["NewsLabelForeColor"].Value));
                }
                if (f_objXmlNodeFontSetting.Attributes["LabelFontName"] != null && f_objXmlNodeFontSetting.Attributes["LabelFontSize"] != null && f_objXmlNodeFontSetting.Attributes["LabelFontStyle"] != null)
                {
                    // LabelFontStyle is cast to FontStyle flags. For example, 1 gives Bold and 3
                    // gives Bold plus Italic.
                    LblFont = new System.Drawing.Font(f_objXmlNodeFontSetting.Attributes["LabelFontName"].Value, Convert.ToSingle(f_objXmlNodeFontSetting.Attributes["LabelFontSize"].Value), (System.Drawing.FontStyle)(Convert.ToInt32(f_objXmlNodeFontSetting.Attributes["LabelFontStyle"].Value)));
                }
                
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmTICommentry", "ReadFilterXMLNodeFontSetting()", ex.Message, 3);

                return -1;
            }
        }

        /// <summary>
        /// Returns 0 unless reading or parsing the file throws. Only fields are updated here; the
        /// grid's row colours are pushed by SetGridViewVisualSettingsForStaticGridView, which only
        /// the Load handler calls.
        /// </summary>
        private short LoadPreferences()
        {
            try
            {
                XmlDocument objFilter = new XmlDocument();
                // The path is rebuilt on each call from the startup path and the settings folder.
                m_strNewsPreferenceFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + TERMINAL_SETTINGS_FILENAME + "\\Preferences.dat";

                if (File.Exists(m_strNewsPreferenceFilePath))
                {
                    // The file must hold well-formed XML text, or LoadXml throws and the method
                    // returns -1.
                    objFilter.LoadXml(File.ReadAllText(m_strNewsPreferenceFilePath));

                    XmlElement root = objFilter.DocumentElement;

                    string strNode = "News";
                    // Looks up a News element directly under the document root.
                    System.Xml.XmlNode objXmlNodeFilteredNewsBuz = root.SelectSingleNode(strNode);
                    if (objXmlNodeFilteredNewsBuz != null)
                    {
                        string strFontContents = "FontSettings";
                        XmlNode strXmlNodeFontSettings = objXmlNodeFilteredNewsBuz.SelectSingleNode(strFontContents);
                        if (strXmlNodeFontSettings != null)
                        {
                            // The result is ignored. On -1, the settings read before the failing
                            // attribute are kept, and the rest keep their earlier values.
                            if (-1 == ReadFilterXMLNodeFontSetting(strXmlNodeFontSettings))
                            {
                            }
                        }
                    }
                    else
                    {
                        // With no News node, the font becomes Tahoma 9 regular and all colours are
                        // reset to defaults.
                        this.FontSetting = new Font("Tahoma", Convert.ToInt32("9"), FontStyle.Regular);
                        if (-1 == SetDefaultFontColors())
                        {
                        }
                    }
                }
                else
                {
                    int nRetValue = -1;
                    // With no file, the colours are reset but FontSetting keeps its current value,
                    // which may still be null.
                    SetDefaultFontColors();
                }
                //Refresh News panel to get proper visual elements
                m_dataGridViewCommentryNews.Refresh();

                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmTICommentry", " LoadPrefernces()", ex.Message, 3);

                return -1;
            }
        }
       
        /// <summary>
        /// Resets all eight row, flash and special colours and the label settings to the
        /// TICKERPLANT constants. Returns -1 only if one of these assignments throws.
        /// </summary>
        private short SetDefaultFontColors()
        {
            try
            {
                this.EvenRowForeColor = CUIConstants.TICKERPLANT_FILTERED_NEWSBUZZ_DEFAULT_HEADLINE_EVEN_COLOR;
                this.OddRowForeColor = CUIConstants.TICKERPLANT_FILTERED_NEWSBUZZ_DEFAULT_HEADLINE_ODD_COLOR;
                this.EvenRowBackColor = CUIConstants.TICKERPLANT_FILTERED_NEWSBUZZ_DEFAULT_BACKGROUND_EVEN_COLOR;
                this.OddRowBackColor = CUIConstants.TICKERPLANT_FILTERED_NEWSBUZZ_DEFAULT_DBACKGROUND_ODD_COLOR;
                this.FlashNewsForeColor = CUIConstants.TICKERPLANT_FILTERED_NEWSBUZZ_DEFAULT_FLASH_NEWS_FONT_COLOR;
                this.FlashNewsBackColor = CUIConstants.TICKERPLANT_FILTERED_NEWSBUZZ_DEFAULT_FLASH_NEWS_BACK_COLOR;
                this.SpecialNewsForeColor = CUIConstants.TICKERPLANT_FILTERED_NEWSBUZZ_DEFAULT_SPECIAL_NEWS_FONT_COLOR;
                this.SpecialNewsBackColor = CUIConstants.TICKERPLANT_FILTERED_NEWSBUZZ_DEFAULT_SPECIAL_NEWS_BACK_COLOR;

                this.LblBackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                this.LblForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                // The style value 1 is FontStyle.Bold, so the label font is Tahoma 12 bold.
                this.LblFont = new Font("Tahoma", Convert.ToSingle("12"), (System.Drawing.FontStyle)(Convert.ToInt32("1")));
               
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmTICommentry", "SetDefaultFontColors()", ex.Message, 3);

                return -1;
            }

        }
      
        /// <summary>
        /// Copies the stored colours and FontSetting onto the grid. Even rows use the default row
        /// style and odd rows the alternating style.
        /// </summary>
        public short SetGridViewVisualSettingsForStaticGridView()
        {
            try
            {
                m_dataGridViewCommentryNews.RowsDefaultCellStyle.BackColor = this.EvenRowBackColor;
                m_dataGridViewCommentryNews.AlternatingRowsDefaultCellStyle.BackColor = this.OddRowBackColor;
                m_dataGridViewCommentryNews.RowsDefaultCellStyle.ForeColor = this.EvenRowForeColor;
                m_dataGridViewCommentryNews.AlternatingRowsDefaultCellStyle.ForeColor = this.OddRowForeColor;
                // The empty area under the last row takes the odd-row background, so the grid has
                // no third colour.
                this.m_dataGridViewCommentryNews.BackgroundColor = this.OddRowBackColor;

                Font FontGridStatic = FontSetting;
                m_dataGridViewCommentryNews.Font= FontGridStatic;

                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmTICommentry", "SetGridViewVisualSettingsForStaticGridView()", ex.Message, 3);

                return -1;
            }
        }

        /// <summary>
        /// Holds the lock so that CallBackOnMainThread and the grid click cannot read the dataset
        /// while RaiseBaseEvent fills it.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                // The dataset is passed by ref, so the call may store a new DataSet in the field.
                // The lock stays on the instance that was there when the call began.
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
            }
           
        }
       
        /// <summary>
        /// Appends one name to the expert combo box. Returns -1 only if Items.Add throws.
        /// </summary>
        short FillExchangeComboBox(string f_sUserName)
        {
            try
            {
                m_TICommentryExpertComboBox.Items.Add(f_sUserName);
                if (m_TICommentryExpertComboBox.Items.Count <= 0)
                {
                    return -1;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmTICommentry", "FillExchangeComboBox()", ex.Message, 1);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Sorts responses by table count: one table is the expert list, more than one is
        /// commentary, and zero clears the view. Exceptions are logged with level 1.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                int nTopItemIndex = 0;
                int nLoopCount = 0;
                if (m_objDataSet != null)
                {
                    lock (m_objDataSet)
                    {
                        // Table 0 must have sUserId and sName columns, or setting the placeholder
                        // row throws and nothing is bound.
                        if (m_objDataSet.Tables.Count == 1)
                        {
                            DataRow dataRowUserProfile = m_objDataSet.Tables[0].NewRow();
                            dataRowUserProfile["sUserId"] = "SELECT";
                            dataRowUserProfile["sName"] = "SELECT";
                            // Inserting "SELECT" at index 0 makes it the first entry shown. The
                            // Submit and selection handlers treat it as "no expert".
                            m_objDataSet.Tables[0].Rows.InsertAt(dataRowUserProfile, 0);

                            // Clearing DataSource first detaches the old binding, so the new
                            // DisplayMember and ValueMember apply when the table is bound again.
                            m_TICommentryExpertComboBox.DataSource = null;
                            m_TICommentryExpertComboBox.DisplayMember = "sName";
                            m_TICommentryExpertComboBox.ValueMember = "sUserId";
                            m_TICommentryExpertComboBox.DataSource = m_objDataSet.Tables[0];
                        }
                        else
                        {
                            if (m_objDataSet.Tables.Count > 1)
                            {
                                // The arguments give a top index of 1 and a loop count equal to
                                // table 1's row count. FillPlattsInGridView reads rows at top
                                // index + (n - 1), so rows 0 to count - 1 are read.
                                FillPlattsInGridView(1, m_objDataSet.Tables[1].Rows.Count, m_objDataSet, ref nTopItemIndex, ref nLoopCount);
                                // Table 0 of a commentary response is kept for the expert profile
                                // dialog.
                                m_objProfileDetail = m_objDataSet.Tables[0];
                            }

                            // An empty response clears both the grid and the story pane.
                            if (m_objDataSet.Tables.Count == 0)
                            {
                                m_dataGridViewCommentryNews.DataSource = null;
                                rtfNewsDetail.Rtf = "";
                            }
                            // Preferences are reloaded after every response that does not have
                            // exactly one table.
                            LoadPreferences();
                        }
                    }
                }               
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmTICommentry", "CallBackOnMainThread()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Rebuilds the grid rows from table 1 of the given dataset. It writes the first and last
        /// RowNumber values into the two ref arguments, then binds a new table and hides Id.
        /// </summary>
        private void FillPlattsInGridView(int f_nTopItemIndex, int f_nLoopCount, DataSet f_DataSetPlatts, ref int f_nFirstRowIndex, ref int f_nLastRowIndex)
        {
            if (f_DataSetPlatts.Tables.Count > 0)
            {
                int nCount = 0;
                // Unbinding and clearing the story first means a failure further on leaves an
                // empty view rather than stale rows.
                m_dataGridViewCommentryNews.DataSource = null;
                rtfNewsDetail.Rtf = "";

                if (f_DataSetPlatts.Tables[1].Columns.Contains("RowNumber"))
                {
                    // nCount is 0 here, so with f_nTopItemIndex = 1 the row read is Rows[1 + (0 -
                    // 1)] = Rows[0].
                    if (f_DataSetPlatts.Tables[1].Rows[f_nTopItemIndex + (nCount - 1)]["RowNumber"].ToString() != "")
                    {
                        f_nFirstRowIndex = Convert.ToInt32(f_DataSetPlatts.Tables[1].Rows[(f_nTopItemIndex + nCount) - 1]["RowNumber"].ToString());
                    }
                    else
                    {
                        f_nFirstRowIndex = 1;
                    }
                }

                if (f_DataSetPlatts.Tables[1].Columns.Contains("RowNumber"))
                {
                    // With 3 rows and a top index of 1, the index is (1 + 0 + (3 - 1)) - 1 = 2,
                    // which is the last row.
                    if (f_DataSetPlatts.Tables[1].Rows[(f_nTopItemIndex + nCount + (f_nLoopCount - 1)) - 1]["RowNumber"].ToString() != "")
                    {
                        f_nLastRowIndex = Convert.ToInt32(f_DataSetPlatts.Tables[1].Rows[(f_nTopItemIndex + nCount + (f_nLoopCount - 1)) - 1]["RowNumber"].ToString());
                    }

                    else
                    {
                        // An empty RowNumber in the last row gives 50, and an empty one in the
                        // first row gives 1.
                        f_nLastRowIndex = 50;
                    }
                }

                DataSet objChangeTickStatus = new DataSet();
                // Clone copies the tables and columns of m_objDataSet without their rows, so the
                // new rows follow the response's schema.
                objChangeTickStatus = m_objDataSet.Clone();

                // One new row is built for each source row. The source index f_nTopItemIndex +
                // (nCount - 1) runs from 0 when the top index is 1.
                for (nCount = 0; nCount < f_nLoopCount; nCount++)
                {
                    string sDate = "";
                    string sTime = "";
                    string sSubject = "";
                    string sExpertName = "";
                    int Id = 0;

                    // Each field is copied only if its column exists. Otherwise it stays empty, or
                    // 0 for Id.
                    if (f_DataSetPlatts.Tables[1].Columns.Contains(TERMINAL_COLUMN_STITLE))
                    {
                        sSubject = f_DataSetPlatts.Tables[1].Rows[f_nTopItemIndex + (nCount - 1)][TERMINAL_COLUMN_STITLE].ToString();
                    }
                    if (f_DataSetPlatts.Tables[1].Columns.Contains(TERMINAL_COLUMN_SDATE))
                    {
                        sDate = f_DataSetPlatts.Tables[1].Rows[f_nTopItemIndex + (nCount - 1)][TERMINAL_COLUMN_SDATE].ToString();
                    }
                    if (f_DataSetPlatts.Tables[1].Columns.Contains("sTime"))
                    {
                        sTime = f_DataSetPlatts.Tables[1].Rows[f_nTopItemIndex + (nCount - 1)]["sTime"].ToString();
                    }
                    if (f_DataSetPlatts.Tables[1].Columns.Contains("sExpertName"))
                    {
                        sExpertName = f_DataSetPlatts.Tables[1].Rows[f_nTopItemIndex + (nCount - 1)]["sExpertName"].ToString();
                    }
                    if (f_DataSetPlatts.Tables[1].Columns.Contains("Id"))
                    {
                        // Id must convert to an integer. A non-numeric value throws out of this
                        // method into the caller's catch.
                        Id = Convert.ToInt32(f_DataSetPlatts.Tables[1].Rows[f_nTopItemIndex + (nCount - 1)]["Id"].ToString());
                    }

                    // The row comes from table 1 of the clone, so the column names used below must
                    // exist in the response's table 1.
                    DataRow dataRow = objChangeTickStatus.Tables[1].NewRow();

                    // Rows are built and added only when the grid has columns, so an empty column
                    // set binds an empty table.
                    if (m_dataGridViewCommentryNews.Columns.Count > 0)
                    {
                        // The loop relies on the grid columns being in the same order as the
                        // column info, which UpdateColumnProfileInGridViewForStaticGridView
                        // ensures.
                        for (int nColumnCount = 0; nColumnCount < m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nColumnCount++)
                        {
                            string strColumnHeader = ((DataGridView)m_dataGridViewCommentryNews).Columns[nColumnCount].HeaderText;
                            // These header texts are the display names set in
                            // InitializeListViewControlColumns. Each one picks the source value to
                            // write into the row.
                            switch (strColumnHeader)
                            {
                                case "Date":
                                    {
                                        dataRow[TERMINAL_COLUMN_SDATE] = sDate;
                                        break;
                                    }
                                case "Time":
                                    {
                                        dataRow["sTime"] = sTime;
                                        break;
                                    }
                                case "Subject":
                                    {
                                        // The subject and expert name are trimmed. The date and
                                        // time are copied as they are.
                                        dataRow[TERMINAL_COLUMN_STITLE] = sSubject.Trim();
                                        break;
                                    }
                                case "Expert Name":
                                    {
                                        dataRow["sExpertName"] = sExpertName.Trim();
                                        break;
                                    }
                                case "Id":
                                    {
                                        dataRow["Id"] = Id;
                                        break;
                                    }
                                // Headers not listed above write nothing to the row.
                                default:
                                    continue;
                            }
                        }
                        objChangeTickStatus.Tables[1].Rows.Add(dataRow);
                    }
                }

                // Because AutoGenerateColumns is off, binding fills only the five predefined
                // columns, matched by DataPropertyName.
                m_dataGridViewCommentryNews.DataSource = objChangeTickStatus.Tables[1];
                EnableDisableGridContent();
            }
        }

        /// <summary>
        /// Starts the base async processing. What is sent is the request already stored in
        /// m_stRequestStructure by FormAndProcessRequest, which ProcessFunctionAsync reads.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                this.StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmTICommentry", "ProcessWebRequest()", ex.Message, (short)1);
                return;
            }
        }

        /// <summary>
        /// Operation 0 fetches without an expert, and operation 1 passes the selected expert. If
        /// the filter cannot be built, no request is started.
        /// </summary>
        public void FormAndProcessRequest(int f_nOpertionValue)
        {
            try
            {
                string sFilterCriteria = "";
                int lSegment = 0;
                // A new request is built on each call. The user id and key are left null, and the
                // segment and instrument type are both 1.
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                lSegment = 1;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_TI_COMMENTRY);
                m_stRequestStructure.l_nSegmentId = lSegment;
                m_stRequestStructure.l_nInstrumentType = 1;
                // On -1 the method returns before ProcessWebRequest, so nothing is sent.
                if (-1 == FillFilterCriteria(f_nOpertionValue, ref sFilterCriteria))
                    return;
                // ASCII encoding turns any character outside 7-bit ASCII in an expert's name into
                // '?'.
                m_stRequestStructure.l_btFilterCriteria = new ASCIIEncoding().GetBytes(sFilterCriteria);

                ProcessWebRequest(this, m_stRequestStructure);

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmTICommentry", "FormAndProcessRequest()", ex.Message, (short)1);
                return;
            }
        }
        /// <summary>
        /// Builds a pipe-delimited list of number=value pairs. When the combo box is disabled, or
        /// for any other operation value, it returns an empty string with result 0.
        /// </summary>
        private short FillFilterCriteria(int f_nOpertionValue, ref string f_strFilter)
        {
            try
            {
                string sFilterCriteria = "";

                if (f_nOpertionValue == 0)
                {
                    if (m_TICommentryExpertComboBox.Enabled == true)
                    {
                        // Starting with '|'.ToString() makes the whole expression string
                        // concatenation, so the operation 0 result is "|1005=0|".
                        sFilterCriteria = '|'.ToString() + 1005 + "=" + (f_nOpertionValue) + '|';
                    }

                }

                else if (f_nOpertionValue == 1)
                {
                    string strExpertName = "";
                    string strExpertCode = "";

                    // SelectedValue is null when nothing is bound or selected. ToString then
                    // throws, and the method returns -1.
                    strExpertCode = m_TICommentryExpertComboBox.SelectedValue.ToString();
                    strExpertName = m_TICommentryExpertComboBox.Text;
                   
                   if (m_TICommentryExpertComboBox.Enabled == true)

                   {
                       // For code "E7" and name "X", the result is "|1005=1|1039=E7|1043=X|".
                       sFilterCriteria = '|'.ToString() + 1005 + "=" + (f_nOpertionValue) + '|' +
                      1039 + "=" + (strExpertCode) + '|' + 1043 + "=" + "" + strExpertName + "" + '|';
                    }
                   
                    
                }
                // The output string is assigned only on success, so the caller's string keeps its
                // value when -1 is returned.
                f_strFilter = sFilterCriteria;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmTICommentry", "FillFilterCriteria()", ex.Message, (short)1);
                return -1;
            }
            return 0;
        }

    

        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void dataGridViewCommentryNews_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void m_dataGridViewCommentryNews_MouseDown(object sender, MouseEventArgs e)
        {

        }
        #region events

        /// <summary>
        /// Wired to CellPainting in the designer. With an empty body, the grid paints cells with
        /// its own styles.
        /// </summary>
        private void m_dataGridViewCommentryNews_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

        }

        #endregion
        private void m_dataGridViewCommentryNews_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        /// <summary>
        /// Shows the story of the selected row in the rich text box. Any exception, such as an Id
        /// with no matching row, is caught and ignored without logging.
        /// </summary>
        private void m_dataGridViewCommentryNews_Click(object sender, EventArgs e)
        {

            try
            {
                if (m_dataGridViewCommentryNews.SelectedRows.Count > 0)
                {
                    m_dataGridViewCommentryNews.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    // Selects the current row again in full-row mode, so SelectedRows[0] is the
                    // clicked row when its index is stored.
                    m_dataGridViewCommentryNews.Rows[m_dataGridViewCommentryNews.CurrentRow.Index].Selected = true;
                    m_nGridViewStaticIndex = m_dataGridViewCommentryNews.SelectedRows[0].Index;
                }

                string sFileID = "";
                string sHeadLine = "";
                string sFileStructure = "";
                // The temp file from the path built in the constructor is removed on each click,
                // whether or not a row is selected.
                if (File.Exists(m_strTempMhtFilePath) == true)
                {
                    File.Delete(m_strTempMhtFilePath);
                }
                // With no selected row, the click does nothing after the file cleanup.
                if (m_dataGridViewCommentryNews.SelectedRows.Count <= 0) return;
                if (m_dataGridViewCommentryNews.SelectedRows.Count > 0)
                {
                    // Reads the hidden Id column. Hiding the column leaves its cell values
                    // readable.
                    sFileID = Convert.ToString(m_dataGridViewCommentryNews.SelectedRows[0].Cells["Id"].Value).Trim();
                    sHeadLine = Convert.ToString(m_dataGridViewCommentryNews.SelectedRows[0].Cells[TERMINAL_COLUMN_STITLE].Value);

                    // The lock keeps ProcessFunctionAsync from changing the dataset while table 1
                    // is filtered and read.
                    if( m_objDataSet != null )
                        lock (m_objDataSet)
                            if( m_objDataSet.Tables.Count > 1 )
                                    if (m_objDataSet.Tables[1].Rows.Count != 0)
                                    {
                                        // DefaultView is one shared view per table, so the filter
                                        // set here stays on that view until the next click resets
                                        // it.
                                        DataView dataView = m_objDataSet.Tables[1].DefaultView;
                                        dataView.RowFilter = "";
                                        // The Id is put into the filter without quotes, so it must
                                        // be numeric. With no match, dataView[0] throws and the
                                        // exception is swallowed.
                                        dataView.RowFilter = "Id= " + sFileID;
                                        sFileStructure = dataView[0]["sStory"].ToString();
                                        // The sStory value must be valid RTF, or setting Rtf
                                        // throws and the pane keeps its previous text.
                                        rtfNewsDetail.Rtf = sFileStructure;
                                    }
                }
            }
            catch (Exception)
            {
            }
            
        }

        /// <summary>
        /// Defines the grid columns in display order: Id, date, time, expert name, then subject.
        /// The display names are the header texts that FillPlattsInGridView switches on.
        /// </summary>
        private short InitializeListViewControlColumns(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                int nColumnIndexCounter = 0;

                // Id comes first with width 80; the grid hides it, but the row click reads it.
                f_objColumnInfo.m_objColumnAttr[nColumnIndexCounter].m_btName = new ASCIIEncoding().GetBytes("Id");
                f_objColumnInfo.m_objColumnAttr[nColumnIndexCounter].m_nColoumnId = 1002;
                f_objColumnInfo.m_objColumnAttr[nColumnIndexCounter].m_btDisplayName = new ASCIIEncoding().GetBytes("Id");
                f_objColumnInfo.m_objColumnAttr[nColumnIndexCounter].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEWS_BUZZ_DATE = nColumnIndexCounter;
                f_objColumnInfo.m_objColumnAttr[nColumnIndexCounter].m_nWidth = 80;
                ++nColumnIndexCounter;

                f_objColumnInfo.m_objColumnAttr[nColumnIndexCounter].m_btName = new ASCIIEncoding().GetBytes(TERMINAL_COLUMN_SDATE);
                f_objColumnInfo.m_objColumnAttr[nColumnIndexCounter].m_nColoumnId = 1405;
                f_objColumnInfo.m_objColumnAttr[nColumnIndexCounter].m_btDisplayName = new ASCIIEncoding().GetBytes("Date");
                f_objColumnInfo.m_objColumnAttr[nColumnIndexCounter].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEWS_BUZZ_DATE = nColumnIndexCounter;
                f_objColumnInfo.m_objColumnAttr[nColumnIndexCounter].m_nWidth = 80;
                ++nColumnIndexCounter;

                f_objColumnInfo.m_objColumnAttr[nColumnIndexCounter].m_btName = new ASCIIEncoding().GetBytes("sTime");
                f_objColumnInfo.m_objColumnAttr[nColumnIndexCounter].m_nColoumnId = 1406;
                f_objColumnInfo.m_objColumnAttr[nColumnIndexCounter].m_btDisplayName = new ASCIIEncoding().GetBytes("Time");
                f_objColumnInfo.m_objColumnAttr[nColumnIndexCounter].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEWS_BUZZ_TIME = nColumnIndexCounter;
                f_objColumnInfo.m_objColumnAttr[nColumnIndexCounter].m_nWidth = 65;
                ++nColumnIndexCounter;
                
               
                f_objColumnInfo.m_objColumnAttr[nColumnIndexCounter].m_btName = new ASCIIEncoding().GetBytes("sExpertName");
                f_objColumnInfo.m_objColumnAttr[nColumnIndexCounter].m_nColoumnId = 2120;
                f_objColumnInfo.m_objColumnAttr[nColumnIndexCounter].m_btDisplayName = new ASCIIEncoding().GetBytes("Expert Name");
                f_objColumnInfo.m_objColumnAttr[nColumnIndexCounter].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEWS_BUZZ_NEWS_SOURCE = nColumnIndexCounter;
                f_objColumnInfo.m_objColumnAttr[nColumnIndexCounter].m_nWidth = 130;
                ++nColumnIndexCounter;

                f_objColumnInfo.m_objColumnAttr[nColumnIndexCounter].m_btName = new ASCIIEncoding().GetBytes(TERMINAL_COLUMN_STITLE);
                f_objColumnInfo.m_objColumnAttr[nColumnIndexCounter].m_nColoumnId = 2114;
                f_objColumnInfo.m_objColumnAttr[nColumnIndexCounter].m_btDisplayName = new ASCIIEncoding().GetBytes("Subject");
                f_objColumnInfo.m_objColumnAttr[nColumnIndexCounter].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEWS_BUZZ_HEADLINE = nColumnIndexCounter;
                // The subject column is the widest at 460, so the headline gets most of the width.
                f_objColumnInfo.m_objColumnAttr[nColumnIndexCounter].m_nWidth = 460;
                ++nColumnIndexCounter;

                // The count of 5 sets how many columns
                // UpdateColumnProfileInGridViewForStaticGridView creates and FillPlattsInGridView
                // visits.
                f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nColumnIndexCounter;

                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmTICommentry", "InitializeListViewControlColumns()", ex.Message, 3);

                return -1;
            }
        }

        /// <summary>
        /// this method is to update gridview profile based on ColumnAttr object
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void UpdateColumnProfileInGridViewForStaticGridView(CUIColumnInfo f_objColumnInfo)
        {
            // Existing columns are cleared and auto-generation is turned off. This way, binding a
            // table never adds columns beyond the ones built here.
            try
            {
                ((DataGridView)m_dataGridViewCommentryNews).Columns.Clear();
                ((DataGridView)m_dataGridViewCommentryNews).AutoGenerateColumns = false;

                // Builds one grid column per entry, up to m_nNoOfSelectedColumns, in the same
                // order as the column info.
                for (int nColumnCount = 0; nColumnCount < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nColumnCount++)
                {
                    // Entries named "Status", "Company" or the attachment name become image
                    // columns, whose DataPropertyName is the display name.
                    if (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName) == "Status" ||
                        Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName) == "Company" || Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName) == TERMINAL_COLUMN_ATTACHMENT)
                    {
                        // Each remaining entry gets a text column whose name and DataPropertyName
                        // are the field name and whose header is the display name. For example,
                        // "sExpertName" is shown as "Expert Name".
                        DataGridViewImageColumn imageColumn = new DataGridViewImageColumn();
                        imageColumn.Name = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName);
                        ((DataGridView)m_dataGridViewCommentryNews).Columns.Add(imageColumn);
                        ((DataGridView)m_dataGridViewCommentryNews).Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btDisplayName);
                        ((DataGridView)m_dataGridViewCommentryNews).Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nWidth;
                        ((DataGridView)m_dataGridViewCommentryNews).Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment;
                        ((DataGridView)m_dataGridViewCommentryNews).Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment;
                    }
                    else
                    {
                        ((DataGridView)m_dataGridViewCommentryNews).Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btDisplayName));
                        ((DataGridView)m_dataGridViewCommentryNews).Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName);
                        ((DataGridView)m_dataGridViewCommentryNews).Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nWidth;
                        ((DataGridView)m_dataGridViewCommentryNews).Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment; //STATIC GRID
                        ((DataGridView)m_dataGridViewCommentryNews).Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment; //STATIC GRID
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmTICommentry", "UpdateColumnProfileInGridView()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Opens the profile dialog modally with the profile table kept from the last commentary
        /// response. The table is empty if no such response has arrived.
        /// </summary>
        private void btnExpertProfile_Click(object sender, EventArgs e)
        {
            FrmTIExpertProfile objProfile = new FrmTIExpertProfile(m_objProfileDetail);
            objProfile.TopMost = true;
            // ShowDialog blocks this form until the dialog closes.
            objProfile.ShowDialog();
        }
    }
}
