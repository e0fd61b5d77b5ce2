/*
 * Lets the user pick news categories and subcategories as tags of the form "category/subcategory"
 * in a checkbox tree, and mirrors each pick into a read-only text box. On load, the news source
 * decides which XML master files fill two DataSets: one of categories and one of subcategories.
 * The tree is then built from them, categories first so that subcategories can be added under a
 * parent found by its key. Any preset tag text is checked against the subcategory table and for
 * duplicates before the matching nodes are ticked. OK copies the text into a static field and
 * Cancel clears that field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using TickerPlant_Global;
using TickerPlant_Common;

namespace NorviNor
{
    public partial class CFrmNorviNorCategory : Form
    {
        /// <summary>
        /// A handler gets a window object, a request and a DataSet passed by reference, so it can
        /// put a new DataSet in the caller's variable.
        /// </summary>
        public delegate void GetNewsserviceData(System.Object f_objWindow, tagTerminalNewsRequest f_stTerminalNewsRequest, ref DataSet f_objDataSet);
        public event GetNewsserviceData GetNewsserviceDataEvent; 

        #region "User Defined Variable Declaration"
        /// <summary>
        /// Holds the user id from the logon response, after RemoveTrailingNullChar has been applied
        /// to it.
        /// </summary>
        private string m_strUserID;
        /// <summary>
        /// The four path fields start as the startup folder plus a backslash, and the load handler
        /// replaces the ones its chosen source needs.
        /// </summary>
        private string m_strNorviNorCategoryFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
        private string m_strNorviNorSubCategoryFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
        private string m_strNorviNorCategoryInstrumentMappingFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
        private string m_strAllNewsCategoryMappingFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
        /// <summary>
        /// Holds the tag text given to the constructor, which the load handler checks and then uses
        /// to tick nodes.
        /// </summary>
        private string m_strSelectedCategory = "";
        /// <summary>
        /// Table 0 must have the columns sCategoryId and sCategoryName; the tree uses each id as a
        /// node key.
        /// </summary>
        private DataSet m_DataSetNewsCategory;
        /// <summary>
        /// Table 0 must have the columns sCategoryId, sSubCategoryId and sSubCategoryName;
        /// validation and tree building filter its DefaultView.
        /// </summary>
        private DataSet m_DataSetNewsSubCategory;
        /// <summary>
        /// Rows carry category and subcategory columns plus sInstrumentType, a list of news type
        /// values that CreateCategoryDataSet matches between pipe characters.
        /// </summary>
        private DataSet m_DataSetLorvaDexCategoryInstrumentMapping;
        /// <summary>
        /// Set to each tag in turn during validation, so afterwards it holds the last tag that was
        /// split out.
        /// </summary>
        private string m_strCategoryTag;
        /// <summary>
        /// Static, so the value stays after the form closes and is the same for every instance; OK
        /// sets it to the trimmed tag text and Cancel sets it to an empty string.
        /// </summary>
        public static string m_strUserCategories;
        /// <summary>
        /// A value of -1 makes CreateCategoryDataSet accept every news type listed in
        /// m_objNewsTypeDataset rather than one type.
        /// </summary>
        private int m_nNewsType;
        private string m_strNewsSource;
        /// <summary>
        /// Copied from the constructor argument, and left null when that argument is null; its
        /// table 0 rows need a NewsTypeValue column.
        /// </summary>
        private DataSet m_objNewsTypeDataset;
        /// <summary>
        /// Passed to CErrorLog.WriteLog as the source name of each logged failure.
        /// </summary>
        private string TERMINAL_FILE_NAME_NORVINOR_CATEGORY = "FrmNorviNorCategory.cs";
        #endregion

        #region "Class Specific Functions"
        /// <summary>
        /// Builds the controls first, because the text box must exist before the preset tags are
        /// written into it.
        /// </summary>
        public CFrmNorviNorCategory(TickerPlant_Global.tagInfoFeedUserLogOnResponse f_stInfoFeedUserLogOnResponse, string f_strSelectedCategory, int f_nSelectedNewsType, string f_strNewsSource, DataSet f_objNewsTypeDataSet)
        {
            InitializeComponent();
            // Removes trailing null characters from the logged-on user id before storing it.
            m_strUserID = CCommonFunctions.RemoveTrailingNullChar(f_stInfoFeedUserLogOnResponse.UserId);
            m_strSelectedCategory = f_strSelectedCategory;
            // The text box is read-only, so after this only the tree's check handler and the
            // validation code change its text.
            m_TxtBoxCategory.Text = m_strSelectedCategory;

            // Copy() takes the structure and the rows, so later changes the caller makes to its
            // DataSet do not reach this form.
            if (f_objNewsTypeDataSet != null)
            {
                m_objNewsTypeDataset = f_objNewsTypeDataSet.Copy();
            }

            m_nNewsType = f_nSelectedNewsType;
            m_strNewsSource = f_strNewsSource;
        }

        private void m_BtnCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves an empty string in the static field, and the form then closes.
            m_strUserCategories = "";
            this.Close();
        }

        /// <summary>
        /// The news source decides which XML masters are read. Moneylife uses the TPContents files.
        /// ALL and CMOTS use one combined file. Every other source uses the NorviNor files,
        /// filtered by news type through the instrument mapping.
        /// </summary>
        private void CFrmNorviNorCategory_Load(object sender, EventArgs e)
        {
                       
            // This branch loads the two TPContents files, one for categories and one for
            // subcategories, each into its own DataSet.
            if (m_strNewsSource == "Moneylife")
            {
                //if TPContent there then CREATE MAPPING OF CATEGORY & SUBCATEGORY WITH INSTRUMENT TYPE DEFINED FOR DATACOLLECTION AND FILL ALL THE MASTERS IN SEPERATE FUNCTION
                m_strNorviNorCategoryFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\TPContentsCategory.xml";
                // The TPContents branch uses no instrument mapping, so every row in the two files
                // becomes a node.
                m_strNorviNorSubCategoryFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\TPContentsSubCategory.xml";

                // Each fill method below replaces these empty DataSets with a copy only when its
                // file exists and has a table, so a missing file leaves an empty DataSet with no
                // table 0.
                m_DataSetNewsCategory = new DataSet();
                m_DataSetNewsSubCategory = new DataSet();

                FillTPContentsCategoryMaster();
                FillTPContentsSubCategoryMaster();
            }

         
            else if (m_strNewsSource == "ALL" || m_strNewsSource == "CMOTS")
            {
                // This source reads one combined file whose table 0 holds both levels;
                // FillAllNewsCommonCategoryMaster splits it into the two DataSets created next.
                m_strAllNewsCategoryMappingFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\AllNewsCommonCategory.xml";
                m_DataSetNewsCategory = new DataSet();
                m_DataSetNewsSubCategory = new DataSet();

                // This method adds tables to the two DataSets instead of replacing them, so they
                // must be created before it runs.
                FillAllNewsCommonCategoryMaster();
            }
            else
            {
                //ELSE NORMAL OPERATION
                m_strNorviNorCategoryFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\" + "NorviNorCategory.xml";
                // Default branch: categories come from the instrument mapping file, filtered by
                // news type.
                m_strNorviNorSubCategoryFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\" + "NorviNorSubCategory.xml";
                m_strNorviNorCategoryInstrumentMappingFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\" + "NorviNorCategoryInstrumentMapping.xml";
                m_DataSetNewsCategory = new DataSet();
                m_DataSetNewsSubCategory = new DataSet();
                // The mapping must be read before CreateCategoryDataSet runs, because that method
                // filters table 0 of the mapping DataSet.
                ReadCategoryInstrumentMapping();
                CreateCategoryDataSet();
            }

            // Category nodes must exist before subcategories are added, because each subcategory
            // is placed under a parent looked up by its category id key.
            AddCategoryNodesInAddNews();
            AddSubCategoryNodesInAddNews();
            // Preset tags are checked only when text was passed in, so an empty text box leaves
            // the tree unticked.
            if (m_strSelectedCategory != "")
            {
                // Passing true means an empty box just unticks nodes with no message; the
                // duplicate check runs only when every tag is valid.
                if (ValidateCategorySubCategoryTags(true) == true && ValidateDuplicateCategoryEntry() == true)              
                {
                    // The handler is detached while unticking so that clearing nodes does not
                    // remove tags from the text box that CheckCategory is about to read.
                    m_TreeViewCategory.AfterCheck -= new TreeViewEventHandler(this.m_TreeViewCategory_AfterCheck);
                    UnCheckedNodes();
                    m_TreeViewCategory.AfterCheck += new TreeViewEventHandler(this.m_TreeViewCategory_AfterCheck);
                    CheckCategory();
                }
            }
        }

 
        /// <summary>
        /// Always returns 0. A missing file or a read error leaves an empty DataSet, because
        /// exceptions are caught and dropped.
        /// </summary>
        public short ReadCategoryInstrumentMapping()
        {
            m_DataSetLorvaDexCategoryInstrumentMapping = new DataSet();
            try
            {
                if (System.IO.File.Exists(m_strNorviNorCategoryInstrumentMappingFilePath))
                {
                    m_DataSetLorvaDexCategoryInstrumentMapping.ReadXml(m_strNorviNorCategoryInstrumentMappingFilePath);
                }
            }
            catch (Exception)
            {
            }

            return 0;
        }
      
        /// <summary>
        /// Splits the text on single spaces and skips empty pieces, which come from the doubled
        /// spaces the check handler writes. Each tag needs a slash and a row in the subcategory
        /// table. For example, "A/1 B" fails on "B", which has no slash. Invalid tags are listed in
        /// a message and the text is cleared. Empty text gives a message when f_bEnterPress is
        /// false, or unticks every subcategory when it is true. Any exception returns false.
        /// </summary>
        private bool ValidateCategorySubCategoryTags(bool f_bEnterPress)
        {
            try
            {
                string strCategoryId = "";
                string strSubCategoryId = "";
                string strInvalidTags = "";

                if (m_TxtBoxCategory.Text.Trim() != "")
                {
                    string[] arrCategorySubCategoryTags = m_TxtBoxCategory.Text.Trim().Split(' ');
                    // This is the table's shared DefaultView, so the RowFilter set below stays on
                    // it until the next code that sets one.
                    DataView objDataViewTickerWireNewsTopic = m_DataSetNewsSubCategory.Tables[0].DefaultView;

                    for (int i = 0; i < arrCategorySubCategoryTags.Length; i++)
                    {
                        m_strCategoryTag = arrCategorySubCategoryTags[i].Trim();

                        if (arrCategorySubCategoryTags[i].Trim() != "")
                        {

                            if (arrCategorySubCategoryTags[i].Trim().IndexOf("/") != -1)
                            {
                                // The category id is the part before the first slash and the
                                // subcategory id is the rest, both trimmed.
                                strCategoryId = arrCategorySubCategoryTags[i].Substring(0, arrCategorySubCategoryTags[i].IndexOf("/")).Trim();
                                strSubCategoryId = arrCategorySubCategoryTags[i].Substring(arrCategorySubCategoryTags[i].IndexOf("/") + 1).Trim();

                                objDataViewTickerWireNewsTopic.RowFilter = "[sCategoryId] = '" + strCategoryId
                                + "'" + "AND [sSubCategoryId] = '" + strSubCategoryId + "'";

                                if (objDataViewTickerWireNewsTopic.Count == 0)
                                {
                                    strInvalidTags = strInvalidTags + arrCategorySubCategoryTags[i].Trim() + " ";
                                }
                            }
                            else
                            {
                                strInvalidTags = strInvalidTags + arrCategorySubCategoryTags[i].Trim() + " ";
                            }
                        }
                    }


                    // Every bad tag is collected before one message is shown, instead of stopping
                    // at the first.
                    if (strInvalidTags != "")
                    {
                        CTopMostMessageBox.Show("Invalid News Category : " + strInvalidTags.Trim(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Clearing the text makes the user start again; the tree is not unticked
                        // here.
                        m_TxtBoxCategory.Text = "";
                        m_TxtBoxCategory.Focus();
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    if (f_bEnterPress == false)
                    {
                        CTopMostMessageBox.Show("Select News Category", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        UnCheckedNodes();
                    }
                    m_TreeViewCategory.Focus();
                    return false;
                }
                
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Compares each space-split piece with every piece, itself included, so a count above one
        /// means a repeat. For "A/1 B/2 A/1", i=0 matches j=0 and j=2 and adds "A/1" once; at i=2
        /// the Contains test stops a second copy. Empty pieces are never reported, because every
        /// string contains the empty string.
        /// </summary>
        private bool ValidateDuplicateCategoryEntry()
        {
            try
            {
                int nCount;
                string strDuplicateEntry;

                nCount = 0;
                strDuplicateEntry = "";

                string[] arrCategorySubCategoryTags = m_TxtBoxCategory.Text.Trim().Split(' ');
                
                for (int i = 0; i < arrCategorySubCategoryTags.Length; i++)
                {                    
                    nCount = 0;

                    for (int j = 0; j < arrCategorySubCategoryTags.Length; j++)
                    {
                        if (arrCategorySubCategoryTags[i].Trim() == arrCategorySubCategoryTags[j].Trim())
                        {
                            nCount++;
                            if (nCount > 1)
                            {
                                if (!strDuplicateEntry.Contains(arrCategorySubCategoryTags[i].Trim()))
                                {
                                    strDuplicateEntry = strDuplicateEntry + arrCategorySubCategoryTags[i].Trim() + " "; 
                                }
                            }
                        }
                    }
                }

                if (strDuplicateEntry.Trim() != "")
                {
                    // The duplicates are shown separated by commas, after the trailing space is
                    // trimmed.
                    CTopMostMessageBox.Show("Duplicate Entry for News Category : " + strDuplicateEntry.Trim().Replace(" ", ","), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_TxtBoxCategory.Focus();
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
       
        /// <summary>
        /// Ticks the subcategory node for each tag and expands its parent, using the node keys set
        /// when the tree was built. Pieces of three characters or fewer after trimming are passed
        /// over.
        /// </summary>
        private void CheckCategory()
        {
            try
            {
                string strCategoryTags = m_TxtBoxCategory.Text.Trim();
                string strCategoryId, strSubCategoryId;

                string[] categorySubCategoryTags = strCategoryTags.Split(' ');

                for (int j = 0; j < categorySubCategoryTags.Length; j++)
                {
                    if (categorySubCategoryTags[j].Trim() != "" && categorySubCategoryTags[j].Trim() != "\n" && categorySubCategoryTags[j].Trim().Length > 3)
                    {
                        // Newlines are removed from both ids because the text box is multiline.
                        strCategoryId = categorySubCategoryTags[j].Substring(0, categorySubCategoryTags[j].IndexOf("/")).Replace("\n", "").Trim();
                        strSubCategoryId = categorySubCategoryTags[j].Substring(categorySubCategoryTags[j].IndexOf("/") + 1).Replace("\n", "").Trim();

                        // The handler is detached for each tag so that ticking a node does not
                        // append the tag to the text again or tick the parent.
                        m_TreeViewCategory.AfterCheck -= new TreeViewEventHandler(this.m_TreeViewCategory_AfterCheck);
                        if (!m_TreeViewCategory.Nodes[strCategoryId].IsExpanded)
                        {
                            m_TreeViewCategory.Nodes[strCategoryId].Expand();
                        }

                        if (!m_TreeViewCategory.Nodes[strCategoryId].Nodes[strSubCategoryId].Checked)
                        {
                            m_TreeViewCategory.Nodes[strCategoryId].Nodes[strSubCategoryId].Checked = true;
                        }
                        m_TreeViewCategory.AfterCheck += new TreeViewEventHandler(this.m_TreeViewCategory_AfterCheck);               
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Unticks only second-level nodes and leaves category nodes as they are. If the check
        /// handler is attached, each untick also removes that tag from the text.
        /// </summary>
        private void UnCheckedNodes()
        {
            try
            {

                foreach (TreeNode tn in m_TreeViewCategory.Nodes)
                {
                    for (int j = 0; j < tn.Nodes.Count; j++)
                    {

                        if (tn.Nodes[j].Checked)
                        {
                            tn.Nodes[j].Checked = false;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Filters the mapping rows by news type and keeps the distinct category and subcategory
        /// rows as table 0 of the two DataSets. Always returns 0, and errors are dropped.
        /// </summary>
        public short CreateCategoryDataSet()
        {
            try
            {
                DataView objDataView = m_DataSetLorvaDexCategoryInstrumentMapping.Tables[0].DefaultView;
                if (m_nNewsType != -1)
                {                   
                    // Values are stored between pipe characters, so for m_nNewsType 4 the filter
                    // "like '%|4|%'" matches "|2|4|" but not "|14|".
                    objDataView.RowFilter = "[sInstrumentType] like '%|" + m_nNewsType + "|%'";
                }
                else
                {
                    string strFilter = "";

                    // Builds one " or ..." clause for each news type except the -1 entry.
                    for (int i = 0; i < m_objNewsTypeDataset.Tables[0].Rows.Count; i++)
                    {
                        if (Convert.ToString(m_objNewsTypeDataset.Tables[0].Rows[i]["NewsTypeValue"]) != "-1")
                        {
                            strFilter = strFilter + " or [sInstrumentType] like '%|" + m_objNewsTypeDataset.Tables[0].Rows[i]["NewsTypeValue"] + "|%'";
                        }
                    }

                    // Each clause starts with " or ", so removing three characters from index 1
                    // drops the first "or ". For values 2 and 5 the filter begins "
                    // [sInstrumentType] like '%|2|%' or ...".
                    strFilter = strFilter.Remove(1, 3);

                    objDataView.RowFilter = strFilter;
                    // Sorting is applied only in the all-types branch; the single-type branch
                    // keeps the mapping file's row order.
                    objDataView.Sort = "sCategoryId, sSubCategoryId";
                }

                //Code For the Categories

                string[] columnNamesCategories = new string[2] { "sCategoryId", "sCategoryName" };
                string[] columnNamesSubCategories = new string[3] { "sCategoryId", "sSubCategoryId", "sSubCategoryName" };
                // ToTable with true keeps distinct rows, so a category that appears under many
                // subcategories or news types gives one row.
                DataTable ObjDatatable = objDataView.ToTable(true, columnNamesCategories);
                DataTable ObjDatatable1 = objDataView.ToTable(true, columnNamesSubCategories);
                DataView objView = ObjDatatable1.DefaultView;
                // Subcategories are ordered by name, which sets the order of child nodes under
                // each category.
                objView.Sort = "sSubCategoryName";

                // The DataSets come fresh from the load handler, so these tables become table 0.
                m_DataSetNewsCategory.Tables.Add(ObjDatatable);
                m_DataSetNewsSubCategory.Tables.Add(objView.ToTable());
            }
            catch (Exception)
            {                
            }
            return 0;
        }
        #endregion

        #region "Add News Category Treeview"
        /// <summary>
        /// Adds one top-level node for each category row, with the id as key and the name as text.
        /// Rows with an empty id or name are skipped.
        /// </summary>
        private void AddCategoryNodesInAddNews()
        {
            try
            {
                //Loop to add nodes in tree-view
                for (int i = 0; i < m_DataSetNewsCategory.Tables[0].Rows.Count; i++)
                {
                    string strCategoryId = m_DataSetNewsCategory.Tables[0].Rows[i]["sCategoryId"].ToString().Trim();
                    string strCategoryName = m_DataSetNewsCategory.Tables[0].Rows[i]["sCategoryName"].ToString().Trim();

                    if (strCategoryId != "" && strCategoryName != "")
                    {
                        m_TreeViewCategory.Nodes.Add(strCategoryId, strCategoryName);
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NORVINOR_CATEGORY, "AddCategoryNodesInAddNews()", "Add Category Failed", 3);
            }
        }

        /// <summary>
        /// For each category row, filters the subcategory view to that id and adds child nodes
        /// under the parent found by key. Children with an empty id or name are skipped.
        /// </summary>
        private void AddSubCategoryNodesInAddNews()
        {
            try
            {
                for (int i = 0; i < m_DataSetNewsCategory.Tables[0].Rows.Count; i++)
                {
                    DataView objView = new DataView();
                    objView = m_DataSetNewsSubCategory.Tables[0].DefaultView;
                    // The filter is set on the table's shared DefaultView for each category,
                    // replacing any filter set by an earlier step.
                    objView.RowFilter = "sCategoryId = '" + m_DataSetNewsCategory.Tables[0].Rows[i]["sCategoryId"].ToString().Trim() + "'";

                    if (objView.Count > 0)
                    {
                        for (int j = 0; j < objView.Count; j++)
                        {
                            string strSubCategoryId = objView[j]["sSubCategoryId"].ToString().Trim();
                            string strSubCategoryName = objView[j]["sSubCategoryName"].ToString().Trim();

                            if (strSubCategoryId != "" && strSubCategoryName != "")
                            {
                                m_TreeViewCategory.Nodes[m_DataSetNewsCategory.Tables[0].Rows[i]["sCategoryId"].ToString().Trim()].Nodes.Add(strSubCategoryId, strSubCategoryName);
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NORVINOR_CATEGORY, "AddSubCategoryNodesInAddNews()", "Add SubCategory Failed", 3);
            }
        }
        #endregion

        #region "Code For Fill Data Sets"
        /// <summary>
        /// Replaces the subcategory DataSet only when the file exists and yields a table. There is
        /// no try block here, so a read error reaches the caller.
        /// </summary>
        public short FillComboTickerWireSubCategory()
        {
            DataSet dataset = new DataSet();
            if (System.IO.File.Exists(m_strNorviNorSubCategoryFilePath) == true)
            {
                dataset.ReadXml(m_strNorviNorSubCategoryFilePath);
                if (dataset.Tables.Count > 0)
                {
                    m_DataSetNewsSubCategory = dataset.Copy();
                }
            }
            return 0;
        }
        /// <summary>
        /// Replaces the category DataSet with a copy of the TPContents category file when it has a
        /// table. Otherwise the DataSet from the load handler stays. Always returns 0.
        /// </summary>
        public short FillTPContentsCategoryMaster()
        {
            DataSet dataset = new DataSet();
            try
            {
                if (System.IO.File.Exists(m_strNorviNorCategoryFilePath) == true)
                {
                    dataset.ReadXml(m_strNorviNorCategoryFilePath);
                    if (dataset.Tables.Count > 0)
                    {
                        m_DataSetNewsCategory = dataset.Copy();
                    }
                }
            }
            catch (Exception Ex)
            {
            }
            return 0;
        }

        /// <summary>
        /// Same as the category fill, but for the TPContents subcategory file and the subcategory
        /// DataSet.
        /// </summary>
        public short FillTPContentsSubCategoryMaster()
        {
            DataSet dataset = new DataSet();
            try
            {
                if (System.IO.File.Exists(m_strNorviNorSubCategoryFilePath) == true)
                {
                    dataset.ReadXml(m_strNorviNorSubCategoryFilePath);
                    if (dataset.Tables.Count > 0)
                    {
                        m_DataSetNewsSubCategory = dataset.Copy();
                    }
                }
            }
            catch (Exception Ex)
            {
            }
            return 0;
        }

        /// <summary>
        /// Table 0 of the combined file holds both levels. Distinct projections split it into a
        /// category table and a subcategory table, and the subcategories are sorted by category id,
        /// then by name.
        /// </summary>
        public short FillAllNewsCommonCategoryMaster()
        {
            DataSet objDataset = new DataSet();
            try
            {
                if (System.IO.File.Exists(m_strAllNewsCategoryMappingFilePath) == true)
                {
                    objDataset.ReadXml(m_strAllNewsCategoryMappingFilePath);
                    if (objDataset.Tables.Count > 0)
                    {
                        DataView objDataView = objDataset.Tables[0].DefaultView;
                        

                        string[] m_columnNamesNewsCategory = new string[2] { "sCategoryId", "sCategoryName" };
                        string[] m_columnNamesNewsSubCategory = new string[3] { "sCategoryId", "sSubCategoryId", "sSubCategoryName" };

                        DataTable ObjDatatableCategory = objDataView.ToTable(true, m_columnNamesNewsCategory);
                        DataTable ObjDatatableSubCategory = objDataView.ToTable(true, m_columnNamesNewsSubCategory);
                        DataView objView = ObjDatatableSubCategory.DefaultView;
                        objView.Sort = "sCategoryId, sSubCategoryName";

                        // These tables are added to the DataSets the load handler created, not
                        // swapped in as copies.
                        m_DataSetNewsCategory.Tables.Add(ObjDatatableCategory);
                        m_DataSetNewsSubCategory.Tables.Add(objView.ToTable());
                    }
                }
            }
            catch (Exception Ex)
            {
            }
            return 0;
        }

        /// <summary>
        /// Copies the whole combined file into the subcategory DataSet without splitting it into
        /// distinct rows.
        /// </summary>
        public short FillAllNewsCommonSubCategoryMaster()
        {
            DataSet dataset = new DataSet();
            try
            {
                if (System.IO.File.Exists(m_strAllNewsCategoryMappingFilePath) == true)
                {
                    dataset.ReadXml(m_strAllNewsCategoryMappingFilePath);
                    if (dataset.Tables.Count > 0)
                    {
                        m_DataSetNewsSubCategory = dataset.Copy();

                    }
                }
            }
            catch (Exception Ex)
            {
            }
            return 0;
        }

        #endregion

        /// <summary>
        /// Keeps the tree and the text box in step. A subcategory node stands for the tag "parent
        /// key/child key", and ticking or unticking it adds or removes that tag. A category node
        /// passes its state down to every child, and each child change runs this handler again, so
        /// the text is updated one tag at a time.
        /// </summary>
        private void m_TreeViewCategory_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {              
                TreeNode objTreeNode = e.Node;

                if (objTreeNode.Parent != null)
                {
                    string strCategory = objTreeNode.Parent.Name.ToString().Trim() + "/" + objTreeNode.Name.ToString().Trim();

                    if (objTreeNode.Checked == true)
                    {
                        int nCount = 0;

                        for (int i = 0; i < objTreeNode.Parent.Nodes.Count; i++)
                        {
                            if (objTreeNode.Parent.Nodes[i].Checked == true)
                            {
                                nCount++;
                            }
                        }

                        // When every sibling is ticked, the parent is ticked with the handler
                        // detached so that the parent branch does not run and re-tick the
                        // children.
                        if (nCount == objTreeNode.Parent.Nodes.Count)
                        {
                            m_TreeViewCategory.AfterCheck -= new TreeViewEventHandler(this.m_TreeViewCategory_AfterCheck);
                            objTreeNode.Parent.Checked = true;
                            m_TreeViewCategory.AfterCheck += new TreeViewEventHandler(this.m_TreeViewCategory_AfterCheck);
                        }

                        // Contains is a substring test, so the tag is appended only when that text
                        // is not already in the box.
                        if (!m_TxtBoxCategory.Text.Contains(strCategory))
                        {
                            if (m_TxtBoxCategory.Text == "")
                            {
                                // The first tag gets a trailing space and later tags get a space
                                // on each side, so the text can hold doubled spaces such as "A/1
                                // B/2 ".
                                m_TxtBoxCategory.Text += strCategory + " ";
                            }
                            else
                            {
                                m_TxtBoxCategory.Text += " " + strCategory + " ";
                            }
                        }
                    }
                    else
                    {
                        // The parent is unticked with the handler detached, because running the
                        // parent branch would untick every sibling as well.
                        if (objTreeNode.Parent.Checked == true)
                        {
                            m_TreeViewCategory.AfterCheck -= new TreeViewEventHandler(this.m_TreeViewCategory_AfterCheck);
                            objTreeNode.Parent.Checked = false;
                            m_TreeViewCategory.AfterCheck += new TreeViewEventHandler(this.m_TreeViewCategory_AfterCheck);
                        }

                        // A tag at the start is removed with its trailing space, and any other tag
                        // with its leading space. For "A/1  B/2 ", unticking B/2 removes " B/2"
                        // and leaves "A/1  ".
                        if (m_TxtBoxCategory.Text.IndexOf(strCategory) != 0)
                        {
                            m_TxtBoxCategory.Text = m_TxtBoxCategory.Text.Replace(" " + strCategory, "");
                        }
                        else
                        {
                            m_TxtBoxCategory.Text = m_TxtBoxCategory.Text.Replace(strCategory + " ", "");
                        }
                    }
                }
                else
                {                    
                    TreeNodeCollection objTreeNodeCollection = objTreeNode.Nodes;

                    if (objTreeNode.Checked == true)
                    {
                        for (int i = 0; i < objTreeNodeCollection.Count; i++)
                        {
                            if (objTreeNodeCollection[i].Checked == false)
                            {
                                // Setting Checked here runs this handler again for the child,
                                // which adds its tag to the text.
                                objTreeNodeCollection[i].Checked = true;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < objTreeNodeCollection.Count; i++)
                        {
                            if (objTreeNodeCollection[i].Checked == true)
                            {
                                objTreeNodeCollection[i].Checked = false;
                            }
                        }
                    }                    
                }
                // Moves the caret to the end and scrolls, so the newest tag is in view.
                m_TxtBoxCategory.Select(m_TxtBoxCategory.Text.Length, 1);
                m_TxtBoxCategory.ScrollToCaret();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NORVINOR_CATEGORY, "AddSubCategoryNodesInAddNews()", "Add SubCategory Failed", 3);
            }
        }

        private void m_BtnOk_Click(object sender, EventArgs e)
        {
            // The static field is set before the limit check, so it keeps this text even when the
            // form stays open.
            m_strUserCategories = Convert.ToString(m_TxtBoxCategory.Text).Trim();
            string[] txtCategories = m_strUserCategories.Split('/');

            // The count of split parts minus one equals the number of slashes, which is one for
            // each tag. For example, "A/1 B/2" gives three parts, so two tags.
            if (txtCategories.Length - 1 > 50)
            {
                // Over the limit the message is shown and the form stays open, so the user can
                // untick tags.
                CTopMostMessageBox.Show("Categories Can not be More Than " + 50.ToString(), this.Text);
                return;
            }
            

            this.Close();
        }
    }
}
