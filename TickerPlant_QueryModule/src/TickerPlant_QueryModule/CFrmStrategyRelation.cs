/*
 * Loads a user's saved strategy report file as DataSet XML and shows its condition tables and
 * stored relations. Tables whose names start with "R" become checkable conditions, and the first
 * row of each other table supplies one relation string. On load, the relation passed to the
 * constructor is checked against the known conditions and, if it is still valid, selected.
 * Selecting a relation checks the conditions it names, sets the AND/OR buttons, and splits a
 * grouped "Name(expression)" relation into the two text boxes. m_strRelation and the condition
 * table are shared state, and both must be set up before the file is read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;

using TickerPlant_Common;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyRelation : Form
    {
        #region Constants
        public const int COUNT_TWO              = 2;
        private const string QUERY_MODULE_NO_OF_RELATIONS_ALLOWED = "No of Relations Allowed is 10.";
        private const string QUERY_MODULE_RELATION_EXISTS = "Relation already Exists.";
        private const string RELATION_DELETE = "Do you want to Delete Relation ";
        private const string RELATION_MIN_COUNT = "Minimum 2 Conditions are Required.";
        private const string INCORRECT_RELATION = "Incorrect Relation.";
        #endregion

        #region Variables
        /// <summary>
        /// Holds a copy of each condition table, renamed to its description, so its table names
        /// must be unique.
        /// </summary>
        private System.Data.DataSet m_DataSetReportConditionNames;
        /// <summary>
        /// One row per condition: its code such as "R3", its description, and the numeric part of
        /// the code. AddInRelationListBox checks relation codes against the Condition column.
        /// </summary>
        private System.Data.DataTable m_DataTableReportAddCondition;

        /// <summary>
        /// Starts as the relation given to the constructor, then follows whichever relation is
        /// selected in the list.
        /// </summary>
        private string m_strRelation            = "";
        public  string m_strFormName            = "CFrmStrategyRelation";

        /// <summary>
        /// Per-user folder that holds Strategy_Report.dat. It is set once in the constructor and
        /// read by every file and directory call.
        /// </summary>
        private string m_strFolderPath = "";
        private string m_strFileNameStudyTypeX = "";
        private string m_strFileNameStudyTypeY = "";
        private string m_strFileNameFieldType = "";
        private string m_strFileNameInputX = "";
        private string m_strFileNameInputY = "";
        private string m_strFileNamePeriod = "";
        private string m_strFileNameWilliamsPeriod = "";
        private string m_strFileNameWilliamsOverBought = "";
        private string m_strFileNameWilliamsOverSold = "";
        private string m_strFileNameWilliamsValue = "";
        private string m_strFileNamePeriodX = "";
        private string m_strFileNamePeriodY = "";
        private string m_strFileNamePercentageZ = "";
        private string m_strFileNameBollingerExactDay = "";
        private string m_strFileNameBolStdDev = String.Empty;
        private string m_strFileNameCMFPeriod = String.Empty;
        private string m_strFileNameDataFreq = "";
        private string m_strFileNameQueryIndicator = "";
        private string m_strReportOperation = "";
        private string m_strFileNameVolumePeriodX = "";
        private string m_strFileNameVolumePeriodY = "";
        private string m_strFileNameMovAvgX = "";
        private string m_strFileNameMovAvgY = "";        
        private string m_strFileNameCondition = "";
        private string m_strFileNameApplyOn = "";
        private string m_strFileNameMultiplier = "";

        private string m_strFileNameRSIPeriod = "";
        private string m_strFileNameRSIOverBought = "";
        private string m_strFileNameRSIOverSold = "";
        private string m_strFileNameRSIValue = "";
        private string m_strFileNamePivotPointFieldType = "";
        private string m_strFileNameFormulaType = "";
        private string m_strFileNameMACDLong = "";
        private string m_strFileNameMACDShort = "";
        private string m_strFileNameMACDSignal = "";
        private string m_strFileNameMinAcc = "";
        private string m_strFileNameAccStep = "";
        private string m_strFileNameMaxAcc = "";
        private string m_strFileNameADXPeriod = "";
        private string m_strFileNameADXValue = "";
        private string m_strFileNameMinValue = "";
        private string m_strFileNameMaxValue = "";
        private string m_strFileNameAROONPeriod = "";
        private string m_strFileNameAROONOverBought = "";
        private string m_strFileNameAROONOverSold = "";
        private string m_strFileNameAROONValue = "";
        private string m_strFileNamePeriodY2 = "";
        private string m_strFileNamePeriodX2 = "";
        private string m_strUserId = "";

        public string m_strFileNameROCPeriod = "";
        public string m_strFileNameROCValue = "";
        public string m_strFileNameROCFieldType = "";
        #endregion

        #region Constructor
        public CFrmStrategyRelation(string f_strUserId, string f_strRelation)
        {
            try
            {
                InitializeComponent();
                m_strRelation = f_strRelation;
                m_strUserId = f_strUserId;
                m_strFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\Strategy";
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmStrategyRelation", e.Message);
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Form Load Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmStrategyRelation_Load(object sender, EventArgs e)
        {
            try
            {
                m_DataSetReportConditionNames = new System.Data.DataSet();
                // The table must exist before ReadReportFromFile runs, because that method clears
                // its rows first.
                m_DataTableReportAddCondition = new DataTable();
                m_DataTableReportAddCondition.Columns.Add("Condition");
                m_DataTableReportAddCondition.Columns.Add("Condition Description");
                m_DataTableReportAddCondition.Columns.Add("RowCount", typeof(int));
                ReadReportFromFile();
                // Runs after the file is read, since it needs both the condition rows and the
                // relation list to be filled.
                AddInRelationListBox();
                // OR is the default operator unless the selected relation already set AND. Setting
                // it here also triggers a display refresh.
                if (!m_RBAnd.Checked)
                    m_RBOr.Checked = true;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmStrategyRelation_Load", ex.Message);
            }
        }

        /// <summary>
        /// RBOr Checked CheckedChanged Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_RBOr_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_RBOr.Checked)
                {
                    // Unchecking AND raises AND's own CheckedChanged, which refreshes again, so
                    // one switch can run the refresh more than once.
                    m_RBAnd.Checked = false;
                }
                // Called with null sender and args, so that handler must not depend on either.
                m_CheckedListBoxConditions_SelectedValueChanged(null, null);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_RBOr_CheckedChanged", ex.Message);
            }
        }

        /// <summary>
        /// RBAnd Checked Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_RBAnd_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_RBAnd.Checked)
                {
                    // Mirrors the OR handler. Each button clears the other, and the change fires
                    // the other's handler in turn.
                    m_RBOr.Checked = false;
                }
                m_CheckedListBoxConditions_SelectedValueChanged(null, null);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_RBAnd_CheckedChanged", ex.Message);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// to add the relation name in list box
        /// </summary>
        private void AddInRelationListBox()
        {
            try
            {
                // Does nothing unless the constructor's relation is among the relations read from
                // the file. An empty or unknown relation leaves the list unselected.
                if (m_ListBoxRelations.Items.Contains(m_strRelation))
                {
                    // Relation text is split on the keywords, spaces and parentheses, leaving only
                    // the condition codes. A grouped relation such as "G1(R1 AND R2)" yields "G1",
                    // "R1", "R2", so only the text after the first '(' is split, leaving the group
                    // name out before the codes are checked.
                    String[] strCondition = m_strRelation.Substring(m_strRelation.IndexOf('(') + 1).Split(new string[] { "AND", "OR", " ", "(", ")" }, StringSplitOptions.RemoveEmptyEntries);
                    // Copies the split result into a list and back, which leaves the codes and
                    // their order unchanged.
                    List<String> array = new List<string>(strCondition);
                    strCondition = array.ToArray();
                    
                    int iFlag = 0;
                    // Each code must match a Condition row exactly after trimming. For "R1 OR R3"
                    // with only R1 and R2 on file, "R3" fails, so a message is shown and the
                    // relation is removed.
                    foreach (String strCond in strCondition)
                    {
                        iFlag = 0;
                        for (int iCnt = 0; iCnt < m_DataTableReportAddCondition.Rows.Count; iCnt++)
                        {
                            if (m_DataTableReportAddCondition.Rows[iCnt]["Condition"].ToString() == strCond.Trim())
                            {
                                iFlag = 1;
                                break;
                            }
                        }
                        if(iFlag == 0)
                        {
                            CTopMostMessageBox.Show("Relation " + strCond + " has been Changed", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // A second missing code shows another message, and this Remove then
                            // finds nothing to remove.
                            m_ListBoxRelations.Items.Remove(m_strRelation);
                        }                           
                    }
                    // Selecting the relation raises SelectedValueChanged, which fills in the
                    // checks, the operator and the text boxes.
                    if(m_ListBoxRelations.Items.Contains(m_strRelation))
                        m_ListBoxRelations.SelectedItem = m_strRelation;
                }                    
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "AddInRelationListBox", ex.Message);
            }
        }

        /// <summary>
        /// SelectedValueChanged Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ListBoxRelations_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // All checks are cleared first, so only the conditions of the new selection stay
                // checked.
                for (int iCnt = 0; iCnt < m_CheckedListBoxConditions.Items.Count; iCnt++)
                {
                    m_CheckedListBoxConditions.SetItemChecked(iCnt, false);
                }
                bool bAnd = false;
                bool bOr = false;
                if (m_ListBoxRelations.SelectedItem != null)
                {
                    m_strRelation = m_ListBoxRelations.SelectedItem.ToString();

                    // Only the text after the first '(' is searched, so a group name that contains
                    // "AND" or "OR" does not set the operator. Without '(' the whole string is
                    // searched. AND is tested first and wins when both appear.
                    string strExpression = m_strRelation.Substring(m_strRelation.IndexOf('(') + 1);
                    if (strExpression.Contains("AND"))
                    {
                        // The radio button is set before the conditions are rechecked, so the
                        // refresh it triggers runs while every item is still unchecked.
                        bAnd = true; m_RBAnd.Checked = true;
                    }
                    else if (strExpression.Contains("OR"))
                    {
                        bOr = true; m_RBOr.Checked = true;
                    }
                    // The whole relation, group name included, is split here. A group name equal
                    // to a condition code would therefore check that condition too.
                    String[] strCondition = m_strRelation.Split(new string[] { "AND", "OR", " ",")","(" }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (String strCond in strCondition)
                    {
                        for (int iCnt = 0; iCnt < m_CheckedListBoxConditions.Items.Count; iCnt++)
                        {
                            // Each list item reads "code : description", as ReadReportFromFile
                            // builds it. Only the code before the first ':' is compared.
                            if (Convert.ToString(m_CheckedListBoxConditions.Items[iCnt]).Split(':')[0].Trim() == strCond.Trim())
                            {
                                m_CheckedListBoxConditions.SetItemChecked(iCnt, true);
                            }
                        }
                    }
                }
                // This runs even when nothing is selected, and then shows the last relation held
                // in m_strRelation.
                if (m_strRelation.Contains("("))
                {
                        // "G1(R1 AND R2)" splits into "G1" and "R1 AND R2)". Removing ")" leaves
                        // "R1 AND R2" for the relation box and "G1" for the name box.
                        string[] conditionGrouping = m_strRelation.Split('(');
                        string TPGroupName = conditionGrouping[0].ToString();
                        string Condition = conditionGrouping[1].ToString().Replace(")", "").Trim();
                        m_TextBoxRelations.Text = Condition;
                        m_TextBoxStrategyName.Text = TPGroupName;
                        m_CheckedListBoxConditions.ClearSelected();
                    
                }
                else
                {
                    // A relation without a group has no name, so the name box is emptied.
                    m_TextBoxRelations.Text = m_strRelation;
                    m_TextBoxStrategyName.Text = String.Empty;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ListBoxRelations_SelectedValueChanged", ex.Message);
            }
        }

        /// <summary>
        /// To read Reports from file.
        /// </summary>
        public void ReadReportFromFile()
        {
            try
            {
                DataTable dtReports;
                DataRow iDataRow;
                DataSet ReportDataSet = new DataSet();
                // Rebuilt on each call, together with the condition rows and the checklist. The
                // relations list is not cleared, so a second call appends to it.
                m_DataSetReportConditionNames = new DataSet();
                m_DataTableReportAddCondition.Rows.Clear();
                string strCondition = "";
                string strConditionName = "";
                m_CheckedListBoxConditions.Items.Clear();
                ReportDataSet.DataSetName = "Strategy_Report";
                CheckDirectoryExists();
                if (File.Exists(m_strFolderPath + "\\Strategy_Report.dat"))
                {
                    // through a stream, as WriteXml wrote it: ReadXml(path) takes the path as a URI, where "\\" is a separator
                    using (FileStream l_objStream = File.OpenRead(m_strFolderPath + "\\Strategy_Report.dat"))
                    {
                        ReportDataSet.ReadXml(l_objStream);
                    }
                }
                else
                {
                    // If the file is missing, an empty DataSet named "Strategy_Report" is written
                    // first, so the read below always has a file to read.
                    ReportDataSet.WriteXml(m_strFolderPath + "\\Strategy_Report.dat");
                    // through a stream, as WriteXml wrote it: ReadXml(path) takes the path as a URI, where "\\" is a separator
                    using (FileStream l_objStream = File.OpenRead(m_strFolderPath + "\\Strategy_Report.dat"))
                    {
                        ReportDataSet.ReadXml(l_objStream);
                    }
                }
                foreach (DataTable dt in ReportDataSet.Tables)
                {
                   
                    strCondition = dt.TableName.ToString();
                    // A table name starting with "R" marks a condition. Any other table is taken
                    // to hold a relation.
                    if (strCondition.StartsWith("R"))
                    {
                        // Conditions whose description comes back empty are skipped and never
                        // reach the table or the checklist.
                        GetReportConditionName(dt, ref strConditionName);
                        if (strConditionName != "")
                        {
                            dtReports = new DataTable();
                            dtReports = dt.Clone();
                            // The clone is discarded here, so dtReports is dt itself. The rename
                            // below therefore changes the table inside ReportDataSet, while
                            // strCondition still holds the original code.
                            dtReports = dt;
                            dtReports.TableName = strConditionName;

                            iDataRow = m_DataTableReportAddCondition.NewRow();
                            iDataRow["Condition"] = strCondition;
                            iDataRow["Condition Description"] = strConditionName;
                            // Every 'R' is removed: "R12" becomes "12" and is stored as the int
                            // 12. A name whose remainder is not a number throws, and the rest of
                            // the tables are then not read.
                            iDataRow["RowCount"] = strCondition.Replace("R", "");
                            // Inserting at Rows.Count appends, so the rows keep the file's table
                            // order.
                            m_DataTableReportAddCondition.Rows.InsertAt(iDataRow, m_DataTableReportAddCondition.Rows.Count);

                            m_CheckedListBoxConditions.Items.Add(strCondition + " : " + strConditionName);
                            // Adding a second table with the same description throws a
                            // duplicate-name error, which is logged and ends the loop.
                            m_DataSetReportConditionNames.Tables.Add(dtReports.Copy());
                        }
                    }
                    else
                    {
                        // Only the first row's Condition value is used. A relation table with no
                        // rows throws, and the tables after it are not read.
                        m_ListBoxRelations.Items.Add(Convert.ToString(dt.Rows[0]["Condition"]));
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ReadReportFromFile", ex.Message);
            }
        }

        /// <summary>
        /// checking a directory is present or not..if not then creating a directory.
        /// </summary>
        public void CheckDirectoryExists()
            {
            try { 
            // Called before the file is read, so the write of a new empty file has a folder to go
            // into.
            if (!Directory.Exists(m_strFolderPath))
            {
                Directory.CreateDirectory(m_strFolderPath);
            }
             }
            catch (Exception e) { CErrorLog.WriteLog(m_strFormName, "CheckDirectoryExists ",e.Message); }
         }

        #endregion
    }
}
