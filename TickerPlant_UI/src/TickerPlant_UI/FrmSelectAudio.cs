/*
 * Shows a small window where the user picks audio categories, then keeps polling a web service for
 * new clips, saving each one as a .wav file and playing it. Every request goes through
 * FormAndProcessRequest, which builds a '|'-delimited filter with FillFilterCriteria and starts
 * the async cycle of the base class. ProcessFunctionAsync fills m_objDataSet, and
 * CallBackOnMainThread routes the reply by m_strOperationCode. Code "1" asks for the list of clips
 * and goes to BindAudioFiles, which takes the first row, switches the code to "2" and asks for
 * that clip; Bind then writes and plays it and sets the code back to "1". The refresh timer links
 * the cycle: when nothing is new it waits the refresh frequency, after a clip plays it waits the
 * clip's duration, and each tick sends the next list request.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using FennoRel;
using System.Media;
using System.Text;
using System.Data;

using TickerPlant_Common;

namespace TickerPlant_UI
{
    /// <summary>
    /// FrmSelectAudio is used to show the different category wise audio files which
    /// will be streaming to the client end 
    /// </summary>
    public class FrmSelectAudio : frmUIBaseAsync
    {
        #region Property Methods
        /// <summary>
        /// Holds the checked categories as one string. It is "ALL" when the first entry is checked
        /// alone and "-1" after that entry is unchecked. Otherwise it is the checked item texts
        /// joined with '~', for example "Equity~Forex", or "" when nothing is checked.
        /// FillFilterCriteria turns it into category codes, and SetAttributes saves it for a
        /// workspace reload.
        /// </summary>
        public string ItemCheck
        {
            get
            {
                return m_strItemCheck;
            }
            set
            {
                m_strItemCheck = value;
            }
        }
        /// <summary>
        /// The six privilege flags are static, so every instance shares them and they must be set
        /// before the form loads. FillAudioCategory reads their backing fields to decide which
        /// categories the combo offers and which ones an "ALL" request covers.
        /// </summary>
        public static bool IsEquityAudioPriviledge
        {
            get
            {
                return m_bIsEquityAudioPriviledge;
            }
            set
            {
                m_bIsEquityAudioPriviledge = value;
            }
        }
        public static bool IsCommodityAudioPriviledge
        {
            get
            {
                return m_bIsCommodityAudioPriviledge;
            }
            set
            {
                m_bIsCommodityAudioPriviledge = value;
            }
        }
        public static bool IsForexAudioPriviledge
        {
            get
            {
                return m_bIsForexAudioPriviledge;
            }
            set
            {
                m_bIsForexAudioPriviledge = value;
            }
        }
        public static bool IsFIMMAudioPriviledge
        {
            get
            {
                return m_bIsFIMMAudioPriviledge;
            }
            set
            {
                m_bIsFIMMAudioPriviledge = value;
            }
        }
        public static bool IsEconomicsPoliciesAudioPriviledge
        {
            get
            {
                return m_bIsEconomicsPoliciesAudioPriviledge;
            }
            set
            {
                m_bIsEconomicsPoliciesAudioPriviledge = value;
            }
        }
        public static bool IsGeneralNewsAudioPriviledge
        {
            get
            {
                return m_bIsGeneralNewsAudioPriviledge;
            }
            set
            {
                m_bIsGeneralNewsAudioPriviledge = value;
            }
        }

        #endregion Property Methods
        #region Constructor

        /// <summary>
        /// The window has a fixed size, so maximizing is turned off after the designer layout is
        /// built.
        /// </summary>
        public FrmSelectAudio()
        {
            InitializeComponent();
            this.MaximizeBox = false;
        }
        #endregion Constructor

        #region Variables
        private System.ComponentModel.IContainer components;
        private Panel m_PanelHeader;
        /// <summary>
        /// Filled by RaiseBaseEvent on the async path and read by Bind and BindAudioFiles, which
        /// both also lock on this object.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        private CTickerPlantCheckComboBoxMVT m_TPComboBoxCategoryAudio;
        /// <summary>
        /// Names of the categories the user has privilege for, in the fixed order FillAudioCategory
        /// adds them. An "ALL" request sends the code of each entry.
        /// </summary>
        private ArrayList m_objArrayListCategory = new ArrayList();
        /// <summary>
        /// The last request built; ProcessFunctionAsync sends this field rather than any parameter.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Checked category names other than "ALL", rebuilt on every item check.
        /// </summary>
        private ArrayList m_ArrayListCheck = new ArrayList();
        private string m_strFontNamePainting = "Tahoma";
        private float m_nFontSizePainting = 8.25f;
        private Button m_btnApply;
        /// <summary>
        /// Selects the kind of request: "1" asks for the list of new clips and "2" asks for one
        /// clip by name. CallBackOnMainThread reads it to route the reply, so it has to keep its
        /// value until that reply arrives.
        /// </summary>
        private string m_strOperationCode = "";
        private string m_strAudioFileId = "";
        /// <summary>
        /// Active timestamp of the newest clip requested so far, kept as text. It starts at "0" on
        /// load and is sent with every request.
        /// </summary>
        private string m_nLastUpdateTime = "";
        /// <summary>
        /// Clip length in seconds, taken from the list reply; Bind multiplies it by 1000 to get the
        /// timer interval.
        /// </summary>
        private string m_nDuration = "";
        private string m_nSize = "";
        /// <summary>
        /// Name of the clip being fetched; Bind clears it once it is done.
        /// </summary>
        private string m_strAudioName = "";
        /// <summary>
        /// Copy of ItemCheck taken by SetAttributes when column settings already exist;
        /// ItemCheckForWorkspace replays it.
        /// </summary>
        private string m_strItemCheckWorkspace = "";
        private string AudioFilePath = "";
        private string m_strItemCheck = "";
        private Label m_LabelAudioCategory;
        /// <summary>
        /// Row index shared by the loops in Bind and BindAudioFiles; each of them resets it to 0
        /// before use.
        /// </summary>
        int l_nCount;
        private Panel m_PanelBody;
        /// <summary>
        /// Player for the last written clip; it stays null until Bind plays one.
        /// </summary>
        SoundPlayer s;
        /// <summary>
        /// Set when BindAudioFiles has asked for a clip, so the refresh timer stays stopped until
        /// Bind starts it again.
        /// </summary>
        private bool m_boolTimerFlag;
        private static bool m_bIsEquityAudioPriviledge;
        private static bool m_bIsCommodityAudioPriviledge;
        private static bool m_bIsForexAudioPriviledge;
        private static bool m_bIsFIMMAudioPriviledge;
        private static bool m_bIsEconomicsPoliciesAudioPriviledge;
        private static bool m_bIsGeneralNewsAudioPriviledge;
        private Label lbl_DisplayLabelSync;
        private Label lbl_DisplayLabelStream;
        /// <summary>
        /// Checked item texts joined with '~', including "ALL" when it is checked, with a trailing
        /// '~'.
        /// </summary>
        public string m_strActualKeyInfo = "";
        // Polls the server for new clips (StartRefreshTimer sets it up; Bind and BindAudioFiles restart it).
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();

        #endregion Variables
        #region Windows Form Designer generated code

        #endregion Initilize
        #region DEFAULT ROUTINES THAT NEED TO BE IMPLEMENTED
        /// <summary>
        /// Builds the ticker audio request with the current filter and sends it.
        /// </summary>
        /// <param name="f_stRequestStructure">Receives the request that was sent.</param>
        /// <param name="f_btFilterCriteria">Not used.</param>
        public void FormAndProcessRequest(out tagInfoFeedRequestStructure f_stRequestStructure,
                                           byte[] f_btFilterCriteria)
        {
            // Stays empty if FillFilterCriteria throws, because the filter is assigned only on
            // success; in that case an empty filter is sent.
            string l_QueryInfo = "";

            f_stRequestStructure = new tagInfoFeedRequestStructure();

            f_stRequestStructure.l_btUserId = null;
            f_stRequestStructure.l_btUserKey = null;
            // The message code plus fixed segment and instrument values mark this as the ticker
            // audio request, while user id and key are left null.
            f_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_TOOLS_TICKER_AUDIO);
            f_stRequestStructure.l_nSegmentId = 1;
            f_stRequestStructure.l_nInstrumentType = 1;

            FillFilterCriteria(ref l_QueryInfo);
            // Encoding.ASCII turns any non-ASCII character, for example one in an audio name, into
            // '?'.
            f_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_QueryInfo);
           
            // Stored in the field because the async worker sends m_stRequestStructure; the callers
            // pass this same field as the out argument.
            m_stRequestStructure = f_stRequestStructure;
            // This only starts the async cycle; the reply arrives later through
            // CallBackOnMainThread.
            ProcessWebRequest(this, f_stRequestStructure);
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// This function generates filter condition on basis of search condition.
        /// </summary>
        /// <param name="f_strFilter">Gets the filter string.</param>
        /// <returns>Returns short</returns>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            // Builds "|nameTag=value|timeTag=value|opTag=value|sizeTag=value|", where each tag is
            // the int value of its WebServiceConstant enum member. On success it sets f_strFilter
            // and returns 0; if anything throws it returns -1 and leaves f_strFilter unchanged.
            try
            {
                string l_strValue = "";
                string l_InsValue = "";
                int l_nTempCount;
                string l_strInsValueNew = "";

                // A single-clip request carries the clip's own name and the size taken from the
                // list reply.
                if (m_strOperationCode == "2")
                {
                    l_strValue = "|"
                        + (int)WebServiceConstant.GridBasicColumnEquivalentInfoFeedTagValue.TP_TERMINAL_AUDIO_FILE_NAME
                        + "=" + m_strAudioName
                        + "|"
                        + (int)WebServiceConstant.GridBasicColumnEquivalentInfoFeedTagValue.TP_AUDIO_LAST_UPDATE_TIMESTEMP
                        + "=" + m_nLastUpdateTime
                        + "|"
                        + (int)WebServiceConstant.GridBasicColumnEquivalentInfoFeedTagValue.TP_QUERY_OPERATION                       
                        + "=" + m_strOperationCode
                        + "|" 
                        + (int)WebServiceConstant.GridBasicColumnEquivalentInfoFeedTagValue.TP_AUDIO_FILE_SIZE
                        + "=" + m_nSize
                        + "|";
                }
                else
                {
                    // Both branches build the same category list. The workspace branch differs
                    // only in clearing CheckWorkSpaceLoad afterwards, so it runs once per
                    // workspace load.
                    if (CheckWorkSpaceLoad)
                    {
                        // "ALL" sends the code of every privileged category in
                        // m_objArrayListCategory, not of the combo entries.
                        if (ItemCheck == "ALL")
                        {
                            m_nSize = "0";
                            for (l_nTempCount = 0; l_nTempCount < m_objArrayListCategory.Count; l_nTempCount++)
                            {
                                string l_strChkCategory = m_objArrayListCategory[l_nTempCount].ToString();
                                if (l_strChkCategory == "Equity")
                                {
                                    l_InsValue = "1";
                                }
                                else if (l_strChkCategory == "Commodity")
                                {
                                    l_InsValue = "2";
                                }
                                else if (l_strChkCategory == "Forex")
                                {
                                    l_InsValue = "3";
                                }
                                else if (l_strChkCategory == "FIMM")
                                {
                                    l_InsValue = "4";
                                }
                                else if (l_strChkCategory == "Economics & Policies")
                                {
                                    l_InsValue = "5";
                                }
                                else if (l_strChkCategory == "General News")
                                {
                                    l_InsValue = "6";
                                }
                                // Example: with Equity and Forex privileged the string grows to
                                // "1~" and then "1~3~", and TrimEnd leaves "1~3".
                                l_strInsValueNew = l_strInsValueNew + l_InsValue + "~";
                            }
                            l_strInsValueNew = l_strInsValueNew.TrimEnd('~');

                        }
                        else
                        {
                            // Codes: Equity 1, Commodity 2, Forex 3, FIMM 4, Economics & Policies
                            // 5, General News 6. The marker "-1" matches none of them, so on its
                            // own it yields an empty category list.
                            string[] l_strItemArray = ItemCheck.Split('~');
                            foreach (string item in l_strItemArray)
                            {
                                if (item == "Equity")
                                {
                                    l_InsValue = "1";
                                }
                                else if (item == "Commodity")
                                {
                                    l_InsValue = "2";
                                }
                                else if (item == "Forex")
                                {
                                    l_InsValue = "3";
                                }
                                else if (item == "FIMM")
                                {
                                    l_InsValue = "4";
                                }
                                else if (item == "Economics & Policies")
                                {
                                    l_InsValue = "5";
                                }
                                else if (item == "General News")
                                {
                                    l_InsValue = "6";
                                }
                                l_strInsValueNew = l_strInsValueNew + l_InsValue + "~";
                            }
                            l_strInsValueNew = l_strInsValueNew.TrimEnd('~');
                            // A category selection always leads to a list request with size 0.
                            m_strOperationCode = "1";
                            m_nSize = "0";
                        }
                        // Cleared so that later requests take the normal branch.
                        CheckWorkSpaceLoad = false;
                    }
                    else
                    {
                        // Same encoding as the workspace branch above.
                        if (ItemCheck == "ALL")
                        {
                            m_nSize = "0";
                            for (l_nTempCount = 0; l_nTempCount < m_objArrayListCategory.Count; l_nTempCount++)
                            {
                                string l_strChkCategory = m_objArrayListCategory[l_nTempCount].ToString();
                                if (l_strChkCategory == "Equity")
                                {
                                    l_InsValue = "1";
                                }
                                else if (l_strChkCategory == "Commodity")
                                {
                                    l_InsValue = "2";
                                }
                                else if (l_strChkCategory == "Forex")
                                {
                                    l_InsValue = "3";
                                }
                                else if (l_strChkCategory == "FIMM")
                                {
                                    l_InsValue = "4";
                                }
                                else if (l_strChkCategory == "Economics & Policies")
                                {
                                    l_InsValue = "5";
                                }
                                else if (l_strChkCategory == "General News")
                                {
                                    l_InsValue = "6";
                                }
                                l_strInsValueNew = l_strInsValueNew + l_InsValue + "~";
                            }
                            l_strInsValueNew = l_strInsValueNew.TrimEnd('~');

                        }
                        else
                        {
                            string[] l_strItemArray = ItemCheck.Split('~');
                            foreach (string item in l_strItemArray)
                            {
                                if (item == "Equity")
                                {
                                    l_InsValue = "1";
                                }
                                else if (item == "Commodity")
                                {
                                    l_InsValue = "2";
                                }
                                else if (item == "Forex")
                                {
                                    l_InsValue = "3";
                                }
                                else if (item == "FIMM")
                                {
                                    l_InsValue = "4";
                                }
                                else if (item == "Economics & Policies")
                                {
                                    l_InsValue = "5";
                                }
                                else if (item == "General News")
                                {
                                    l_InsValue = "6";
                                }
                                l_strInsValueNew = l_strInsValueNew + l_InsValue + "~";
                            }
                            l_strInsValueNew = l_strInsValueNew.TrimEnd('~');
                            m_strOperationCode = "1";
                            m_nSize = "0";
                        }
                    }

                    // Example: categories "1~3", time "0", code "1" and size "0" give
                    // "|nameTag=1~3|timeTag=0|opTag=1|sizeTag=0|".
                    l_strValue = "|" 
                        + (int)WebServiceConstant.GridBasicColumnEquivalentInfoFeedTagValue.TP_TERMINAL_AUDIO_FILE_NAME
                        + "=" 
                        + l_strInsValueNew
                        + "|" 
                        + (int)WebServiceConstant.GridBasicColumnEquivalentInfoFeedTagValue.TP_AUDIO_LAST_UPDATE_TIMESTEMP
                        + "=" 
                        + m_nLastUpdateTime
                        + "|" 
                        + (int)WebServiceConstant.GridBasicColumnEquivalentInfoFeedTagValue.TP_QUERY_OPERATION
                        + "=" 
                        + m_strOperationCode
                        + "|" 
                        + (int)WebServiceConstant.GridBasicColumnEquivalentInfoFeedTagValue.TP_AUDIO_FILE_SIZE
                        + "=" 
                        + m_nSize
                        + "|";
                }
                f_strFilter = l_strValue;

                return Convert.ToInt16(0);
            }
            catch (Exception)
            {
                // FormAndProcessRequest ignores this result and sends whatever filter string it
                // already held.
                return Convert.ToInt16(-1);
            }
        }

        /// <summary>
        /// Adds the categories the static privilege flags allow, then rebuilds the combo with "ALL"
        /// at index 0 followed by those names. The item-check handler relies on "ALL" being at
        /// index 0.
        /// </summary>
        private void FillAudioCategory()
        {
            if (m_bIsEquityAudioPriviledge)
            {
                m_objArrayListCategory.Add("Equity");
            }
            if (m_bIsCommodityAudioPriviledge)
            {
                m_objArrayListCategory.Add("Commodity");
            }
            if (m_bIsForexAudioPriviledge)
            {
                m_objArrayListCategory.Add("Forex");
            }
            if (m_bIsFIMMAudioPriviledge)
            {
                m_objArrayListCategory.Add("FIMM");
            }
            if (m_bIsEconomicsPoliciesAudioPriviledge)
            {
                m_objArrayListCategory.Add("Economics & Policies");
            }
            if (m_bIsGeneralNewsAudioPriviledge)
            {
                m_objArrayListCategory.Add("General News");
            }

            m_TPComboBoxCategoryAudio.Items.Clear();
            string l_strCategory = "";
            // Only the Tag string goes into the combo, so the items are plain strings that IndexOf
            // and the "ALL" checks compare against.
            CTPCheckComboBoxItemMVT l_ComboBoxItem = new CTPCheckComboBoxItemMVT("ALL", m_TPComboBoxCategoryAudio.Items.Count);
            l_ComboBoxItem.Tag = "ALL";
            m_TPComboBoxCategoryAudio.Items.Add(l_ComboBoxItem.Tag);
            for (int nCount = 0; nCount < m_objArrayListCategory.Count; nCount++)
            {
                l_strCategory = Convert.ToString((m_objArrayListCategory[nCount]));
                l_ComboBoxItem = new CTPCheckComboBoxItemMVT(l_strCategory, m_TPComboBoxCategoryAudio.Items.Count);
                l_ComboBoxItem.Tag = l_strCategory;

                m_TPComboBoxCategoryAudio.Items.Add(l_ComboBoxItem.Tag);
            }

            // The form starts with "ALL" checked.
            m_TPComboBoxCategoryAudio.SetItemChecked(0, true);
        }

        /// <summary>
        /// Keeps the "ALL" entry and the category entries consistent, then rebuilds ItemCheck from
        /// the checked items.
        /// </summary>
        private void m_TPComboBoxCategoryAudio_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                // Detached while it changes check states so that any ItemCheck those calls raise
                // does not re-enter this handler; it is attached again at the end.
                m_TPComboBoxCategoryAudio.ItemCheck -= new ItemCheckEventHandler(m_TPComboBoxCategoryAudio_ItemCheck);

                if (sender != null)
                {
                    if (e.Index == 0)
                    {
                        // A NewValue of 0 is CheckState.Unchecked.
                        if ((int)e.NewValue == 0)
                        {
                            // "-1" marks that nothing is selected; FillFilterCriteria maps it to
                            // no category code.
                            ItemCheck = "-1";
                            m_TPComboBoxCategoryAudio.ClearSelection();
                            e.NewValue = CheckState.Unchecked;
                            m_ArrayListCheck.Clear();
                        }
                        else
                        {
                            ItemCheck = "ALL";
                            m_TPComboBoxCategoryAudio.selectAllItems();
                        }
                    }
                    else
                    {
                        if (e.Index == 0 && e.NewValue == CheckState.Checked)
                        {
                            m_TPComboBoxCategoryAudio.selectAllItems();
                        }
                        else if (e.Index == 0 && (int)e.NewValue == 0)
                        {
                            m_TPComboBoxCategoryAudio.ClearSelection();
                        }
                        else if (e.Index != 0 && (int)e.NewValue == 0)
                        {
                            // Unchecking any category also unchecks "ALL".
                            if (m_TPComboBoxCategoryAudio.CheckedIndices.Contains(0))
                            {
                                m_TPComboBoxCategoryAudio.SetItemChecked(0, false);
                            }
                            m_TPComboBoxCategoryAudio.SetItemChecked(e.Index, false);
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Checked)
                        {
                            m_TPComboBoxCategoryAudio.SetItemChecked(e.Index, true);
                            // When every category is checked, "ALL" is checked too. With 3
                            // categories Items.Count is 4, so 3 checked items equal 4 - 1.
                            if (m_TPComboBoxCategoryAudio.CheckedItems.Count == m_TPComboBoxCategoryAudio.Items.Count - 1)
                            {
                                m_TPComboBoxCategoryAudio.SetItemChecked(0, true);
                            }
                        }
                        else
                        {
                            m_TPComboBoxCategoryAudio.SetItemChecked(e.Index, false);
                        }

                        // Rebuilt from the current checked items; with Equity and Forex checked,
                        // ItemCheck becomes "Equity~Forex".
                        m_ArrayListCheck.Clear();
                        m_strActualKeyInfo = "";
                        ItemCheck = "";
                        foreach (Object item in m_TPComboBoxCategoryAudio.CheckedItems)
                        {
                            if (item != (object)"ALL")
                            {
                                m_ArrayListCheck.Add(item);
                            }
                            m_strActualKeyInfo = m_strActualKeyInfo + "" + item + "~";
                            ItemCheck = m_strActualKeyInfo.Trim('~');
                        }
                    }
                }
                m_TPComboBoxCategoryAudio.ItemCheck += new ItemCheckEventHandler(m_TPComboBoxCategoryAudio_ItemCheck);
            }
            catch (Exception)
            {
                return;
            }
        }
        #endregion Private Functions

        #region Form_load Event
        /// <summary>
        /// Sets code "1" and timestamp "0" so the first request is a list request. A normal open
        /// reads settings and fills the combo, while a workspace load replays the saved selection
        /// instead.
        /// </summary>
        private void FrmSelectAudio_Load(object sender, System.EventArgs e)
        {
            m_strOperationCode = "1";
            m_nLastUpdateTime = "0";
            if (!CheckWorkSpaceLoad)
            {
                SetAttributes();
            }
            else
            {
                ItemCheckForWorkspace();
            }

            FormAndProcessRequest(out m_stRequestStructure, null);
        }
        #endregion Form_load Event

        #region SetAttributes
        /// <summary>
        /// Reads the column settings, fills the audio categories
        /// and sets up the refresh timer.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // No column info yet means a normal open, so settings are read. Otherwise this is
                // a workspace reload: the flag checked by Load and FillFilterCriteria is set, and
                // the current selection is saved for ItemCheckForWorkspace.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(Name, ref m_objColumnInfo);
                }
                else
                {
                    CheckWorkSpaceLoad = true;
                    m_strItemCheckWorkspace = ItemCheck;
                }
                FillAudioCategory();
                // Only sets up the timer; it is first started by BindAudioFiles or Bind.
                StartRefreshTimer();
            }
            catch (Exception)
            {
                return;
            }
        }
        /// <summary>
        /// Checks the saved entries again by name after removing single quotes. An empty entry,
        /// such as one from an empty saved string, checks "ALL".
        /// </summary>
        private void ItemCheckForWorkspace()
        {
            string[] l_strArray = new string[1000];
            l_strArray = m_strItemCheckWorkspace.Split('~');
            string l_strSymbolSource = m_strItemCheckWorkspace;
            string l_strReplaceWith = "'";
            l_strSymbolSource = l_strSymbolSource.Replace(l_strReplaceWith, string.Empty);
            l_strArray = l_strSymbolSource.Split('~');

            m_TPComboBoxCategoryAudio.ClearSelection();
            int nIndex;
            if (l_strArray != null)
            {
                foreach (string itm in l_strArray)
                {
                    if (itm == "")
                    {
                        m_TPComboBoxCategoryAudio.SetItemChecked(0, true);
                    }
                    else
                    {
                        // The items are strings, so IndexOf finds the entry with the same text.
                        nIndex = m_TPComboBoxCategoryAudio.Items.IndexOf((object)itm);
                        m_TPComboBoxCategoryAudio.SetItemChecked(nIndex, true);
                    }
                }
            }
        }
        #endregion SetAttributes

        /// <summary>
        /// Bind writes each received audio file into the audio files directory
        /// and plays it.
        /// </summary>
        /// <param name="f_dsDataset">Data set holding the received audio files.</param>
        private void Bind(DataSet f_dsDataset)
        {
            try
            {
                // Reads m_objDataSet, which CallBackOnMainThread also passes in as f_dsDataset.
                lock (m_objDataSet)
                {
                    if (m_objDataSet.Tables.Count != 0)
                    {
                        DataView l_dvView;
                        l_dvView = m_objDataSet.Tables[0].Copy().DefaultView;
                        byte[] aByteBuffer = null;
                        string l_AudioFileName;

                        l_nCount = 0;
                        while (l_nCount < l_dvView.Count)
                        {
                            l_AudioFileName = l_dvView.ToTable().Rows[l_nCount]["sAudioName"].ToString();
                            aByteBuffer = (byte[])(l_dvView.ToTable().Rows[l_nCount]["xAudio"]);

                            // Files go to an AudioFiles folder under the startup path, which is
                            // created on first use.
                            AudioFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\AudioFiles";

                            if (!Directory.Exists(AudioFilePath))
                            {
                                Directory.CreateDirectory(AudioFilePath);
                            }

                            if (!AudioFilePath.EndsWith("\\"))
                            {
                                AudioFilePath = AudioFilePath + @"\";
                            }

                            // Full paths are compared, so a name such as "..\x" that resolves
                            // outside the folder is skipped without writing anything.
                            string l_strAudioFolder = Path.GetFullPath(AudioFilePath);
                            string l_strAudioFile = Path.GetFullPath(AudioFilePath + l_AudioFileName + ".wav");
                            if (!l_strAudioFile.StartsWith(l_strAudioFolder, StringComparison.OrdinalIgnoreCase))
                            {
                                l_nCount = l_nCount + 1;
                                continue;
                            }

                            // File.Create overwrites any existing file with the same name.
                            FileStream lfs = File.Create(l_strAudioFile);
                            lfs.Write(aByteBuffer, 0, aByteBuffer.Length);
                            lfs.Close();

                            s = new SoundPlayer(l_strAudioFile); // Declare SoundPlayer class with .wav File as parameter
                            // Loaded here, not in the background: under Mono a background load and Play's own load
                            // fill one stream at once, and the failed load's exception on its pool thread ends the program.
                            s.Load();      // Load file

                            lbl_DisplayLabelSync.Visible = false;
                            lbl_DisplayLabelStream.Visible = true;

                            // Example: nDuration "12" gives 12000 ms, so the next list request
                            // comes after the clip's length. A non-numeric duration throws; the
                            // catch returns before playing, and finally restarts the timer at its
                            // previous interval.
                            m_objRefreshTimer.Interval = Convert.ToInt32(m_nDuration) * 1000;
                            // Play returns at once and plays in the background, so the timer
                            // counts down while the clip plays.
                            s.Play();

                            l_nCount = l_nCount + 1;
                        }
                    }
                }
            }

            catch (Exception)
            {
                return;
            }
            finally
            {
                // Always restarts polling and goes back to list mode, so the next tick asks for
                // newer clips.
                m_objRefreshTimer.Start();
                m_strOperationCode = "1";
                m_strAudioName = "";
                m_strAudioFileId = "";
            }
        }

        /// <summary>
        /// Reads the list of new audio files and requests the first of them from the server.
        /// If there is none, the refresh timer is started again.
        /// </summary>
        /// <param name="f_dsDataset"></param>
        private void BindAudioFiles(DataSet f_dsDataset)
        {
            try
            {
                lock (m_objDataSet)
                {
                    if (m_objDataSet.Tables.Count != 0)
                    {
                        DataView l_dvView;
                        l_dvView = m_objDataSet.Tables[0].Copy().DefaultView;
                        // The index is reset here before this method uses it.
                        l_nCount = 0;

                        // Only the first new clip is asked for: the requests share these fields and the
                        // data set, and the next list request, made when this clip has played, gives the rest.
                        if (l_nCount < l_dvView.Count)
                        {
                            m_boolTimerFlag = true;
                            m_strAudioFileId = l_dvView.ToTable().Rows[l_nCount]["nId"].ToString();                            
                            m_strAudioName = l_dvView.ToTable().Rows[l_nCount]["sAudioName"].ToString();
                            // The timestamp of this row is kept and sent back on the next list
                            // request, so the server can return only clips newer than it.
                            m_nLastUpdateTime = l_dvView.ToTable().Rows[l_nCount]["nActiveTimeStamp"].ToString();
                            m_nDuration = l_dvView.ToTable().Rows[l_nCount]["nDuration"].ToString();
                            m_nSize = l_dvView.ToTable().Rows[l_nCount]["nSize"].ToString();

                            // Code "2" makes FillFilterCriteria build a request for this single
                            // file, and it makes CallBackOnMainThread send the answer to Bind.
                            m_strOperationCode = "2";
                            FormAndProcessRequest(out m_stRequestStructure, null);

                            l_nCount = l_nCount + 1;
                        }
                    }
                    // No new clip was found, so polling resumes at the refresh interval.
                    if (m_boolTimerFlag != true)
                    {
                        m_objRefreshTimer.Start();
                    }
                    // Reset so the next list reply decides afresh.
                    m_boolTimerFlag = false;
                }
            }
            catch (Exception)
            {
                return;

            }
            finally
            {
                // SYNCING shows while waiting for a reply; Bind switches to STREAMING when it
                // plays a clip.
                lbl_DisplayLabelSync.Visible = true;
                lbl_DisplayLabelStream.Visible = false;
            }
        }

        /// <summary>
        /// This function calls when apply button gets clicked
        /// and sends the request with the selected categories.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnApply_Click(object sender, System.EventArgs e)
        {
            // Sends a list request with the current selection; FillFilterCriteria encodes
            // ItemCheck into category codes.
            FormAndProcessRequest(out m_stRequestStructure, null);
        }

        /// <summary>
        /// This function gets called when refresh timer gets started.
        /// Set refresh timer frequency from the constant file and call the time function.
        /// </summary>
        private void StartRefreshTimer()
        {
            try
            {
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                // The interval comes from CTPAudioConstants, and the timer is not started here.
                m_objRefreshTimer.Interval = Convert.ToInt32(CTPAudioConstants.TICKERPLANT_TOOLS_AUDIO_REFRESH_TIMER_FREQUENCY);
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// On each tick of the refresh timer the updated records are requested again.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Resets the interval in case Bind set it to a clip length. It also stops the
                // timer so that no tick fires while the request is in flight; BindAudioFiles or
                // Bind starts it again.
                m_objRefreshTimer.Interval = Convert.ToInt32(CTPAudioConstants.TICKERPLANT_TOOLS_AUDIO_REFRESH_TIMER_FREQUENCY);
                m_objRefreshTimer.Stop();
                lbl_DisplayLabelStream.Visible = false;
                lbl_DisplayLabelSync.Visible = true;
                FormAndProcessRequest(out m_stRequestStructure, null);
            }
            catch (Exception)
            {
                return;
            }
        }

        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // Both parameters are ignored, because the async worker reads
                // m_stRequestStructure.
                StartAsyncProcess();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// When form will be closed at that time autstop the timer or stop the song
        /// if it is playing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FrmSelectAudio_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The timer is stopped first, so polling ends even when s is still null because
                // nothing has played and s.Stop throws into the catch.
                m_objRefreshTimer.Stop();
                s.Stop();
            }
            catch (Exception)
            {
                return;
            }
        }
        #region Async Function Implementation
        /// <summary>
        /// Called on the main thread once the asynchronous request has finished;
        /// binds either the list of audio files or the audio file itself.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                // Code "1" means the reply is a list of clips; any other value means it holds one
                // clip's data.
                if (m_strOperationCode == "1")
                {
                    BindAudioFiles(m_objDataSet);
                }
                else
                {
                    //Load the song in the system
                    Bind(m_objDataSet);
                }
            }
            catch (Exception)
            {
            }
        }

        public override void ProcessFunctionAsync()
        {
            // Sends the stored request, with m_objDataSet passed by ref for the reply that
            // CallBackOnMainThread then reads.
            RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container when called from Dispose().
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The SYNCING and STREAMING labels sit at the same spot, and Bind and
        /// BindAudioFiles show one while hiding the other.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_TPComboBoxCategoryAudio = new FennoRel.CTickerPlantCheckComboBoxMVT();
            this.m_btnApply = new System.Windows.Forms.Button();
            this.m_LabelAudioCategory = new System.Windows.Forms.Label();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.lbl_DisplayLabelSync = new System.Windows.Forms.Label();
            this.lbl_DisplayLabelStream = new System.Windows.Forms.Label();
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxCategoryAudio);
            this.m_PanelHeader.Controls.Add(this.m_btnApply);
            this.m_PanelHeader.Controls.Add(this.m_LabelAudioCategory);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(290, 33);
            this.m_PanelHeader.TabIndex = 18;
            // 
            // m_TPComboBoxCategoryAudio
            // 
            this.m_TPComboBoxCategoryAudio.CheckOnClick = true;
            this.m_TPComboBoxCategoryAudio.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_TPComboBoxCategoryAudio.DropDownHeight = 1;
            this.m_TPComboBoxCategoryAudio.FormattingEnabled = true;
            this.m_TPComboBoxCategoryAudio.IntegralHeight = false;
            this.m_TPComboBoxCategoryAudio.Location = new System.Drawing.Point(61, 6);
            this.m_TPComboBoxCategoryAudio.Name = "m_TPComboBoxCategoryAudio";
            this.m_TPComboBoxCategoryAudio.ShowSelection = false;
            this.m_TPComboBoxCategoryAudio.Size = new System.Drawing.Size(142, 21);
            this.m_TPComboBoxCategoryAudio.TabIndex = 24;
            this.m_TPComboBoxCategoryAudio.ValueSeparator = ", ";
            this.m_TPComboBoxCategoryAudio.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPComboBoxCategoryAudio_ItemCheck);
            // 
            // m_btnApply
            // 
            this.m_btnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnApply.Location = new System.Drawing.Point(222, 6);
            this.m_btnApply.Name = "m_btnApply";
            this.m_btnApply.Size = new System.Drawing.Size(56, 22);
            this.m_btnApply.TabIndex = 17;
            this.m_btnApply.Text = "Apply";
            this.m_btnApply.UseVisualStyleBackColor = true;
            this.m_btnApply.Click += new System.EventHandler(this.m_btnApply_Click);
            // 
            // m_LabelAudioCategory
            // 
            this.m_LabelAudioCategory.AutoSize = true;
            this.m_LabelAudioCategory.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.m_LabelAudioCategory.Location = new System.Drawing.Point(9, 10);
            this.m_LabelAudioCategory.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelAudioCategory.Name = "m_LabelAudioCategory";
            this.m_LabelAudioCategory.Size = new System.Drawing.Size(52, 13);
            this.m_LabelAudioCategory.TabIndex = 3;
            this.m_LabelAudioCategory.Text = "Category:";
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_PanelBody.Controls.Add(this.lbl_DisplayLabelSync);
            this.m_PanelBody.Controls.Add(this.lbl_DisplayLabelStream);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 0);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(290, 62);
            this.m_PanelBody.TabIndex = 19;
            // 
            // lbl_DisplayLabelSync
            // 
            this.lbl_DisplayLabelSync.AutoSize = true;
            this.lbl_DisplayLabelSync.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lbl_DisplayLabelSync.Location = new System.Drawing.Point(99, 40);
            this.lbl_DisplayLabelSync.Name = "lbl_DisplayLabelSync";
            this.lbl_DisplayLabelSync.Size = new System.Drawing.Size(55, 13);
            this.lbl_DisplayLabelSync.TabIndex = 20;
            this.lbl_DisplayLabelSync.Text = "SYNCING";
            // 
            // lbl_DisplayLabelStream
            // 
            this.lbl_DisplayLabelStream.AutoSize = true;
            this.lbl_DisplayLabelStream.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lbl_DisplayLabelStream.Location = new System.Drawing.Point(99, 40);
            this.lbl_DisplayLabelStream.Name = "lbl_DisplayLabelStream";
            this.lbl_DisplayLabelStream.Size = new System.Drawing.Size(71, 13);
            this.lbl_DisplayLabelStream.TabIndex = 19;
            this.lbl_DisplayLabelStream.Text = "STREAMING";
            // 
            // FrmSelectAudio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 62);
            this.Controls.Add(this.m_PanelBody);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "FrmSelectAudio";
            this.Text = "Ticker Audio";
            this.Load += new System.EventHandler(this.FrmSelectAudio_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmSelectAudio_FormClosed);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelBody.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}
