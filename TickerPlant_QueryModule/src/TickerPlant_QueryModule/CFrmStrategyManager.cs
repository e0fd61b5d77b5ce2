/*
 * Shows a check-box tree of strategies, each read from an XML DataSet file in the user's Strategy
 * folder, lets the user pick strategies and their expressions, and hands the picks back through an
 * event. On Load, PopulateTreeView adds one top-level node per file base name and one child per
 * table named "E" plus a digit. When the form was built with a map of earlier picks, it then
 * re-checks those nodes. The AfterCheck handler keeps parent and child check boxes consistent,
 * using m_bCheckParentNode to tell a code-driven parent check from a user one. The OK button
 * collects checked nodes through GetCheckedStrategies, raises m_eventStrategyApply, sets the
 * static ApplyStrategy flag and closes the form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data ;
using System.IO;
using System.Text ;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

namespace TickerPlant_QueryModule
{
	/// <summary>
	/// Summary description for CFrmStrategyManager.
	/// 
	/// Description: This class is used to maintain the strategy.
	/// </summary>
	public partial class CFrmStrategyManager : TickerPlant_UI.frmUIBase
	{
		
		#region File/Class Scope Member Variables

        /// <summary>
        /// Terminal separator, this is separator between the file paths
        /// </summary>
        public const String TERMINAL_QUERY_MODULE_SEPERATOR_DOUBLE_BACK_SLASH = "\\";

        /// <summary>
        /// This is used in the form of char type the above define type
        /// </summary>
        public const char TERMINAL_QUERY_MODULE_SEPERATOR_DOUBLE_BACK_SLASH_CHAR = '\\';

        /// <summary>
        /// Terminal separator, this is separator between the file names
        /// </summary>
        public const char TERMINAL_QUERY_MODULE_SEPERATOR_DOT = '.';

        /// <summary>
        /// Terminal number zero
        /// </summary>
        public const int TERMINAL_QUERY_MODULE_NUMBER_ZERO = 0;

        /// <summary>
        /// Terminal number one
        /// </summary>
        public const int TERMINAL_QUERY_MODULE_NUMBER_ONE = 1;

        /// <summary>
        /// The file name of this file, used to replace this value
        /// with the hard code filename
        /// </summary>
        public const string TERMINAL_FILE_NAME_WORK_SHEET_MANAGER = "FrmStrategyManager.cs";

        /// <summary>
        /// This is the name of the column name of the Strategy.
        /// </summary>
        public const string TERMINAL_QM_COLUMN_NAME_MESSAGE = "Message";

        /// <summary>
        /// Subscribers get a table from strategy name to a StringBuilder of its checked expression
        /// names joined by '|', e.g. "Alpha" → "E1|E3", plus the strategy names sorted ascending;
        /// m_BtnApply_Click is the only place here that raises it.
        /// </summary>
        public delegate void m_objStrategytApply(Hashtable f_objStrategyHash,
            ArrayList f_objAppliedStrats);
        public event m_objStrategytApply m_eventStrategyApply;

        public bool m_bCollapse = true;

        public bool m_bCheck = true;

        /// <summary>
        /// variable to store strategy folder path
        /// </summary>
        private string m_strStrategyFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH;

        private string m_strStrategyName = "";

        /// <summary>
        /// To know, if the parent node is checked and/or checking is from the code(Not by user).
        /// </summary>
        private bool m_bCheckParentNode = false;

        private string m_strSelectedStrategy = "";

        /// <summary>
        /// Index under its parent, and the parent itself, of the last expression node pressed with
        /// the mouse; written by m_objTreeViewStrategy_MouseDown and left at -1 and null until
        /// then.
        /// </summary>
        private int m_nIndexOfSourceNode = -1;

        private TreeNode m_objTreeNodeParentSource = null;

        private ToolTip m_objToolTip = new ToolTip();

        private Hashtable m_objWSPHashTable;

        private StringBuilder m_objStrWorkSheetList;

        [DllImport("user32.dll", 
            EntryPoint="SendMessage")]
        static extern int SendMessage(IntPtr hWnd,
            int wMsg,
            int wParam,
            int lParam);

        /// <summary>
        /// Assigned the default strategy tree by PopulateTreeView, and only when a table of earlier
        /// picks is being restored.
        /// </summary>
        private TreeView m_objTreeViewStrategy;

        /// <summary>
        /// Rebuilt on every OK click as strategy name to StringBuilder of '|'-joined expression
        /// names; this same table is passed to the event.
        /// </summary>
        private Hashtable m_objStrategyHash;

        /// <summary>
        /// Earlier picks given to the second constructor, in the name to '|'-list shape that
        /// m_BtnApply_Click produces, so a previous result can be passed back in; null with the
        /// first constructor, which skips restoring.
        /// </summary>
        private Hashtable m_objStrategyExpHash;

        /// <summary>
        /// Static, so shared by every instance; this form only sets it to true, after a successful
        /// OK click, and nothing here clears it.
        /// </summary>
        private static bool m_bApplyStrategy = false;

		#endregion File/Class Scope Variables
		

		#region Class Scope Variables
        
		private FennoRel.CTickerPlantButton m_BtnApply;
		private System.Windows.Forms.Panel m_PanelButtons;
        private System.Windows.Forms.ToolTip m_ToolTipButtons;

        private System.Windows.Forms.TreeView m_TreeViewDefaultStrategyList;
        private System.Windows.Forms.TabControl m_TabControlStrategy;
        private System.Windows.Forms.TabPage m_TabPageDefaultStrategy;
        private System.Windows.Forms.CheckBox m_CheckBoxExpandAll;
        private System.Windows.Forms.CheckBox m_CheckBoxCheckAll;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Variable to get the name of the Strategy.
        /// </summary>
        public string StrategyName
        {
            get { return m_strStrategyName; }
            set { m_strStrategyName = value; }
        }        

        public static bool ApplyStrategy
        {
            get{return m_bApplyStrategy;}
            set{m_bApplyStrategy = value;}
        }	
		
		#endregion Class Scope Variables
		

		#region Constructors.

        /// <summary>
        /// With this constructor m_objStrategyExpHash stays null, so PopulateTreeView only lists
        /// the files and checks nothing; InitializeComponent runs first so the controls exist
        /// before Load.
        /// </summary>
        public CFrmStrategyManager(string f_strSelectedStrategy,
            StringBuilder f_objStrWorkSheetList)

        {

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            m_strStrategyFolderPath = m_strStrategyFolderPath + "\\" +
                m_strUserId + "\\Strategy";
            m_objWSPHashTable = new Hashtable();
            m_strSelectedStrategy = f_strSelectedStrategy;

            m_objStrWorkSheetList = new StringBuilder();
            m_objStrWorkSheetList = f_objStrWorkSheetList;

        }
        
		#endregion Constructors.
		

		#region Component Designer generated code
		
        /// <summary>
        /// Reopens the manager with earlier picks: each key must equal a strategy node's text (a
        /// file base name) and each value, through Convert.ToString, a '|'-joined list of
        /// expression names.
        /// </summary>
        public CFrmStrategyManager(
            Hashtable f_objStrategyExpHash)

        {

            // Required for Windows Form Designer support
            //
            InitializeComponent();

            m_strStrategyFolderPath = m_strStrategyFolderPath + "\\" +
                m_strUserId + "\\Strategy";
            m_objStrategyExpHash = f_objStrategyExpHash;
            
        }     

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmStrategyManager));
            this.m_BtnApply = new FennoRel.CTickerPlantButton();
            this.m_PanelButtons = new System.Windows.Forms.Panel();
            this.m_CheckBoxExpandAll = new System.Windows.Forms.CheckBox();
            this.m_CheckBoxCheckAll = new System.Windows.Forms.CheckBox();
            this.m_ToolTipButtons = new System.Windows.Forms.ToolTip(this.components);
            this.m_TreeViewDefaultStrategyList = new System.Windows.Forms.TreeView();
            this.m_TabControlStrategy = new System.Windows.Forms.TabControl();
            this.m_TabPageDefaultStrategy = new System.Windows.Forms.TabPage();
            this.m_PanelButtons.SuspendLayout();
            this.m_TabControlStrategy.SuspendLayout();
            this.m_TabPageDefaultStrategy.SuspendLayout();
            this.SuspendLayout();

            // m_BtnApply
            this.m_BtnApply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnApply.Location = new System.Drawing.Point(190, 0);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(34, 22);
            this.m_BtnApply.TabIndex = 3;
            this.m_BtnApply.Text = "OK";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);

            // m_PanelButtons
            this.m_PanelButtons.Controls.Add(this.m_CheckBoxExpandAll);
            this.m_PanelButtons.Controls.Add(this.m_CheckBoxCheckAll);
            this.m_PanelButtons.Controls.Add(this.m_BtnApply);
            this.m_PanelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelButtons.Location = new System.Drawing.Point(0, 386);
            this.m_PanelButtons.Name = "m_PanelButtons";
            this.m_PanelButtons.Size = new System.Drawing.Size(231, 23);
            this.m_PanelButtons.TabIndex = 2;
            
            // m_CheckBoxExpandAll
            this.m_CheckBoxExpandAll.AutoSize = true;
            this.m_CheckBoxExpandAll.Location = new System.Drawing.Point(78, 4);
            this.m_CheckBoxExpandAll.Name = "m_CheckBoxExpandAll";
            this.m_CheckBoxExpandAll.Size = new System.Drawing.Size(76, 17);
            this.m_CheckBoxExpandAll.TabIndex = 5;
            this.m_CheckBoxExpandAll.Text = "Expand All";
            this.m_CheckBoxExpandAll.UseVisualStyleBackColor = true;
            this.m_CheckBoxExpandAll.CheckedChanged += new System.EventHandler(this.m_CheckBoxExpandAll_CheckedChanged);
            
            // m_CheckBoxCheckAll
            this.m_CheckBoxCheckAll.AutoSize = true;
            this.m_CheckBoxCheckAll.Location = new System.Drawing.Point(7, 4);
            this.m_CheckBoxCheckAll.Name = "m_CheckBoxCheckAll";
            this.m_CheckBoxCheckAll.Size = new System.Drawing.Size(71, 17);
            this.m_CheckBoxCheckAll.TabIndex = 4;
            this.m_CheckBoxCheckAll.Text = "Check All";
            this.m_CheckBoxCheckAll.UseVisualStyleBackColor = true;
            this.m_CheckBoxCheckAll.CheckedChanged += new System.EventHandler(this.m_CheckBoxCheckAll_CheckedChanged);

            // m_ToolTipButtons
            this.m_ToolTipButtons.ShowAlways = true;
            
            // m_TreeViewDefaultStrategyList
            this.m_TreeViewDefaultStrategyList.AllowDrop = true;
            this.m_TreeViewDefaultStrategyList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TreeViewDefaultStrategyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TreeViewDefaultStrategyList.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TreeViewDefaultStrategyList.LabelEdit = true;
            this.m_TreeViewDefaultStrategyList.Location = new System.Drawing.Point(3, 3);
            this.m_TreeViewDefaultStrategyList.Name = "m_TreeViewDefaultStrategyList";
            this.m_TreeViewDefaultStrategyList.Size = new System.Drawing.Size(217, 354);
            this.m_TreeViewDefaultStrategyList.TabIndex = 1;
            this.m_TreeViewDefaultStrategyList.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.m_objTreeViewStrategy_AfterCheck);
            this.m_TreeViewDefaultStrategyList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_objTreeViewStrategy_MouseDown);
            
            // m_TabControlStrategy
            this.m_TabControlStrategy.Controls.Add(this.m_TabPageDefaultStrategy);
            this.m_TabControlStrategy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TabControlStrategy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TabControlStrategy.Location = new System.Drawing.Point(0, 0);
            this.m_TabControlStrategy.Name = "m_TabControlStrategy";
            this.m_TabControlStrategy.SelectedIndex = 0;
            this.m_TabControlStrategy.Size = new System.Drawing.Size(231, 386);
            this.m_TabControlStrategy.TabIndex = 1;
            
            // m_TabPageDefaultStrategy
            this.m_TabPageDefaultStrategy.Controls.Add(this.m_TreeViewDefaultStrategyList);
            this.m_TabPageDefaultStrategy.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageDefaultStrategy.Name = "m_TabPageDefaultStrategy";
            this.m_TabPageDefaultStrategy.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPageDefaultStrategy.Size = new System.Drawing.Size(223, 360);
            this.m_TabPageDefaultStrategy.TabIndex = 0;
            this.m_TabPageDefaultStrategy.Text = "Strategy";
            this.m_TabPageDefaultStrategy.UseVisualStyleBackColor = true;

            // CFrmStrategyManager
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(231, 409);
            this.Controls.Add(this.m_TabControlStrategy);
            this.Controls.Add(this.m_PanelButtons);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmStrategyManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Strategy Manager";
            this.Load += new System.EventHandler(this.CFrmStrategyManager_Load);
            this.m_PanelButtons.ResumeLayout(false);
            this.m_PanelButtons.PerformLayout();
            this.m_TabControlStrategy.ResumeLayout(false);
            this.m_TabPageDefaultStrategy.ResumeLayout(false);
            this.ResumeLayout(false);
		}
		#endregion

		#region Events

        /// <summary>
        /// Turns the checked nodes into the name-to-expressions table, raises m_eventStrategyApply,
        /// then sets ApplyStrategy and closes; on any exception the error is logged and the form
        /// stays open with the flag unchanged.
        /// </summary>
        private void m_BtnApply_Click(object sender,
            EventArgs e)
        {
            try
            {
                ArrayList arrSelectedStrategies = new ArrayList();                
                // A fresh table on each click, so names from an earlier click never linger; node
                // keys are unique file base names, so Add sees each strategy name once.
                m_objStrategyHash = new Hashtable();
                TreeView objTreeViewStrategy = m_TreeViewDefaultStrategyList;

                ArrayList arrCheckedStrategies = GetCheckedStrategies();
                
                foreach (TreeNode objTreeNodeCheckedStrategy in arrCheckedStrategies)
                {
                    int nStrategyNodeIndex = objTreeViewStrategy.Nodes.IndexOf(objTreeNodeCheckedStrategy);
                    string strStrategyName = objTreeNodeCheckedStrategy.Text;
                    StringBuilder sbExps = new StringBuilder();
                    // Only checked children count; e.g. children "E1:Rise", "E2:Fall", "E3 : Gap"
                    // with E1 and E3 checked append "E1|E3|".
                    for (int nExpIndex = 0; nExpIndex < objTreeNodeCheckedStrategy.Nodes.Count;nExpIndex++)
                    {
                        if(objTreeNodeCheckedStrategy.Nodes[nExpIndex].Checked)
                        {
                            // Keeps the trimmed text before the first ':', which is the Name
                            // column PopulateTreeView put there; the message part is dropped.
                            string[] arrExp = objTreeNodeCheckedStrategy.Nodes[nExpIndex].Text.Split(':');
                            sbExps.Append(arrExp[0].Trim());
                            sbExps.Append(Convert.ToString('|'));
                        }
                    }
                    // Drops the trailing '|', turning "E1|E3|" into "E1|E3"; AfterCheck checks
                    // every child when the user checks a strategy and clears the strategy when its
                    // last child is cleared, so a checked strategy normally has a checked child
                    // here.
                    sbExps = sbExps.Remove(sbExps.ToString().LastIndexOf('|'), 1);
                    
                    m_objStrategyHash.Add(strStrategyName, sbExps);
                    arrSelectedStrategies.Add(strStrategyName);
                }
                // Sorted with the default comparer, so subscribers get names in order whatever the
                // tree order.
                arrSelectedStrategies.Sort();
                // Raised synchronously, so subscribers see the new table before the form closes.
                m_eventStrategyApply(m_objStrategyHash, arrSelectedStrategies);

                // Set only after the event returns without throwing.
                ApplyStrategy = true;
                // Close the popup window
                Close();                
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SHEET_MANAGER,
                    "m_BtnApply_Click()",
                    objException.Message.ToString(),
                    47);
            }
        }

        /// <summary>
        /// CheckBoxes is switched on before PopulateTreeView so the check states it restores show
        /// as check boxes and drive AfterCheck; label editing, enabled in the designer, is turned
        /// off; the tree starts collapsed whatever the Expand All box shows; PopulateTreeView logs
        /// its own errors and its return value is not used here.
        /// </summary>
        private void CFrmStrategyManager_Load(object sender,
            EventArgs e)
        {

            try
            {

                m_TreeViewDefaultStrategyList.CheckBoxes = true;
                m_TreeViewDefaultStrategyList.LabelEdit = false;
                PopulateTreeView();
                m_TreeViewDefaultStrategyList.CollapseAll();
                m_TreeViewDefaultStrategyList.ShowPlusMinus = true;
                m_TreeViewDefaultStrategyList.ShowRootLines = true;
                m_TreeViewDefaultStrategyList.AllowDrop = true;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SHEET_MANAGER,
                    "CFrmStrategyManager_Load()",
                    objException.Message.ToString(),
                    47);
            }
        }

        /// <summary>
        /// Adds nodes to the existing tree without clearing it. Returns
        /// TERMINAL_NUMERIC_CONSTANT_ZERO when the folder is missing (tree left empty) or when
        /// every file loads, and TERMINAL_NUMERIC_CONSTANT_NEGATIVE_ERROR_ONE after logging any
        /// exception, in which case nodes added before the failing file stay.
        /// </summary>
        public Int16 PopulateTreeView()
        {

            try
            {
                
                if (!Directory.Exists(m_strStrategyFolderPath))
                    return CConstants.TERMINAL_NUMERIC_CONSTANT_ZERO;
                // the builder writes each strategy as m_strStrategyFolderPath + "\\" + name; listed the same way, as the
                // builder names them (where "\\" is no separator they stand beside the folder, not in it)
                string[] arrStrFileList = Directory.GetFiles(Path.GetDirectoryName(m_strStrategyFolderPath), Path.GetFileName(m_strStrategyFolderPath) + "\\*");
                DataSet[] arrDataSet = new DataSet[arrStrFileList.Length];
                for (int nLoop = 0;
                    nLoop < arrStrFileList.Length; nLoop++)
                {
                    String strFileAbsoluteName = arrStrFileList[nLoop];
                    // Keeps the name after the last backslash, then the part before the first dot,
                    // e.g. "...\Strategy\Alpha.v2.xml" gives "Alpha"; files sharing that part feed
                    // the same node.
                    string[] strFileFolderName = strFileAbsoluteName.Split(TERMINAL_QUERY_MODULE_SEPERATOR_DOUBLE_BACK_SLASH_CHAR);

                    strFileAbsoluteName = strFileFolderName[strFileFolderName.Length - 1];

                    string[] strFileFragments = strFileAbsoluteName.Split(TERMINAL_QUERY_MODULE_SEPERATOR_DOT);
                    strFileAbsoluteName = strFileFragments[TERMINAL_QUERY_MODULE_NUMBER_ZERO];
                    arrDataSet[nLoop] = new DataSet();
                    // Each file in the folder is read as a DataSet XML document, whatever its
                    // extension.
                    // through a stream: ReadXml(path) takes the path as a URI
                    using (FileStream objStrategyStream = File.OpenRead(arrStrFileList[nLoop]))
                    {
                        arrDataSet[nLoop].ReadXml(objStrategyStream);
                    }
                    // Only tables named "E" followed by a digit, such as "E1" or "E12", become
                    // expression nodes; other tables are ignored, and a file with none adds no
                    // strategy node.
                    foreach (DataTable objTemp in arrDataSet[nLoop].Tables)
                    {
                        if (objTemp.TableName.StartsWith("E") && Char.IsDigit(objTemp.TableName[1]))
                        {
                            if (!m_TreeViewDefaultStrategyList.Nodes.ContainsKey(strFileAbsoluteName))
                            {
                                // Key and text are both the base name, so later tables and files
                                // with that name reuse the node, and m_BtnApply_Click can use Text
                                // as the strategy name.
                                m_TreeViewDefaultStrategyList.Nodes.Add(strFileAbsoluteName, strFileAbsoluteName);
                            }
                            TreeNode objTreeNodeReport = new TreeNode();
                            // Uses the top-level node keyed by the current file's base name.
                            objTreeNodeReport = m_TreeViewDefaultStrategyList.Nodes[strFileAbsoluteName];
                            if (objTemp.TableName.StartsWith("E") && Char.IsDigit(objTemp.TableName[1]))
                            {
                                // Child text is the first row's Name and Message columns joined by
                                // ':', e.g. "E1:Price above average"; m_BtnApply_Click and the
                                // restore loop below split it back at ':'.
                                objTreeNodeReport.Nodes.Add(objTemp.Rows[0]["Name"] + Convert.ToString(':') + objTemp.Rows[0][TERMINAL_QM_COLUMN_NAME_MESSAGE]);
                            }
                        }

                    }
                }
                // Restores earlier picks: the strategy is checked first, which through AfterCheck
                // checks all its children, then each child is set by whether its name is in the
                // saved list; e.g. "Alpha" → "E1|E3" over children E1, E2, E3 leaves E1 and E3
                // checked and E2 cleared.
                if (m_objStrategyExpHash != null)
                {
                    m_objTreeViewStrategy = m_TreeViewDefaultStrategyList;

                    foreach (DictionaryEntry m_objEntry in m_objStrategyExpHash)
                    {
                        string strExps = Convert.ToString(m_objEntry.Value);
                        // Split gives the pieces as stored, so they are matched untrimmed against
                        // the text before ':' in each child.
                        string[] arrExps = strExps.Split(Convert.ToChar('|'));
                        ArrayList arrStrExps = new ArrayList();
                        arrStrExps.AddRange(arrExps);
                        

                        foreach (TreeNode m_objTreeNodeStrategy in m_objTreeViewStrategy.Nodes)
                        {                            
                         
                            // Keys that match no strategy node are skipped without notice.
                            if (m_objTreeNodeStrategy.Text == Convert.ToString(m_objEntry.Key))
                            {
                                m_objTreeNodeStrategy.Checked = true;
                                foreach (TreeNode m_objTreeNodeExp in m_objTreeNodeStrategy.Nodes)
                                {
                                    string strExp = m_objTreeNodeExp.Text;
                                    string[] strValues = strExp.Split(':');                                    
                                    if (arrStrExps.Contains(strValues[0]))
                                    {
                                        m_objTreeNodeExp.Checked = true;                                        
                                    }
                                    else
                                    {
                                        // Clearing the last checked child unchecks the strategy
                                        // through AfterCheck, so a saved entry whose names match
                                        // no child leaves the strategy unchecked.
                                        m_objTreeNodeExp.Checked = false;
                                    }
                                }
                            }
                        }
                    }
                }

                return CConstants.TERMINAL_NUMERIC_CONSTANT_ZERO;
            }
            catch (Exception objException)
            {

                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SHEET_MANAGER,
                    "PopulateTreeView()",
                    objException.Message.ToString(),
                    47);
                return CConstants.TERMINAL_NUMERIC_CONSTANT_NEGATIVE_ERROR_ONE;
            }
            
        }

        /// <summary>
        /// Selects the node under the pointer, or clears the selection over empty space, for any
        /// button. For expression nodes it records index and parent and, on the left button, starts
        /// a copy drag with a clone, leaving the tree itself unchanged; DoDragDrop returns only
        /// when the drag ends. Strategy nodes never start a drag.
        /// </summary>
        private void m_objTreeViewStrategy_MouseDown(object sender,
            MouseEventArgs e)
        {

            try
            {
                TreeView objTreeView = ((TreeView)sender);
                TreeNode objTreeNode = objTreeView.GetNodeAt(e.X, e.Y);

                objTreeView.SelectedNode = objTreeNode;


                if ((objTreeNode != null)
                    && (objTreeNode.Parent != null))
                {
                    m_nIndexOfSourceNode = objTreeNode.Index;

                    m_objTreeNodeParentSource = objTreeNode.Parent;
                    
                    if (e.Button == MouseButtons.Left)
                    {
                        
                        objTreeView.DoDragDrop(
                            objTreeNode.Clone(), DragDropEffects.Copy);
                       
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SHEET_MANAGER,
                    "m_objTreeViewWorkSpace_MouseDown()",
                    objException.Message.ToString(),
                    47);
            }
        }

        /// <summary>
        /// Keeps the two levels in step: checking an expression checks its strategy, a user check
        /// on a strategy checks all its expressions, clearing the last checked expression clears
        /// its strategy, and clearing a strategy clears its expressions. Setting Checked inside
        /// this handler re-enters it, which the cascades below depend on.
        /// </summary>
        private void m_objTreeViewStrategy_AfterCheck(object sender,
            TreeViewEventArgs e)
        {

            try
            {
                if (e.Node.Checked)
                {

                    TreeNode objCheckedNode = e.Node;

                    if (objCheckedNode.Parent != null)
                    {
                        if (!objCheckedNode.Parent.Checked)
                        {
                            // The flag is set before checking the parent because that check
                            // re-enters this handler for the parent, where it stops
                            // CheckChildNodes; so checking one expression checks its strategy
                            // without checking its siblings.
                            m_bCheckParentNode = true;
                            objCheckedNode.Parent.Checked = true;
                        }
                      
                    }
                    else
                    {

                        if (!m_bCheckParentNode)
                        {
                            // Each child checked here re-enters this handler through the child
                            // branch and finds the parent already checked, so nothing further
                            // happens.
                            CheckChildNodes(objCheckedNode);
                        }

                        // Reset here so the next user check on a strategy cascades again.
                        m_bCheckParentNode = false;
                    }
                }
                else
                {

                    TreeNode objUnCheckedNode = e.Node;
                    bool bFlag = false;
                    if (objUnCheckedNode.Parent != null)
                    {
                        TreeNode objParentNode = objUnCheckedNode.Parent;
                        // Looks for any still-checked sibling; with none, the strategy is cleared,
                        // which re-enters this handler for the parent.
                        for (int nLoop = 0; 
                            nLoop < objParentNode.Nodes.Count; 
                            nLoop++)
                        {
                            if (objParentNode.Nodes[nLoop].Checked)
                            {
                                bFlag = true;
                            }
                        }
                        if (bFlag == false)
                        {
                            objParentNode.Checked = false;
                        }
                        // Second guard over the whole tree: with no checked node anywhere, the
                        // parent is cleared as well.
                        ArrayList arCheckedNodes = GetCheckedNodes();

                        if (arCheckedNodes.Count == 0)
                        {
                            objParentNode.Checked = false;
                        }

                    }
                    else
                    {
                        // Clearing a strategy clears each checked expression under it; each clear
                        // re-enters this handler through the child branch.
                        for (int nLoop = 0;
                            nLoop < objUnCheckedNode.Nodes.Count;
                            nLoop++)
                        {
                            if (objUnCheckedNode.Nodes[nLoop].Checked)
                            {

                                objUnCheckedNode.Nodes[nLoop].Checked = 
                                    false;
                            }
                        }
                    }

                }
            }
            catch (Exception objException)
            {

                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SHEET_MANAGER,
                    "m_objTreeViewWorkSpace_AfterCheck()",
                    objException.Message.ToString(),
                    47);
            }
        }

        /// <summary>
        /// Checks each direct child only; deeper levels are not visited, which fits the two-level
        /// tree PopulateTreeView builds. Each check raises AfterCheck for that child.
        /// </summary>
        private void CheckChildNodes(TreeNode f_objParentNode)
        {
            try
            {
                IEnumerator ieChildNodes = f_objParentNode.Nodes.GetEnumerator();
                while (ieChildNodes.MoveNext())
                {
                    TreeNode nodeCheckChild = (TreeNode)ieChildNodes.Current;
                    nodeCheckChild.Checked = true;
                    
                }
            }
            catch (Exception objException)
            {

                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SHEET_MANAGER,
                    "CheckChildNodes()",
                    objException.Message.ToString(),
                    47);
            }
        }

        /// <summary>
        /// Returns checked strategies and checked expressions in tree order, each strategy ahead of
        /// its own expressions; returns null after logging on error. Nodes of the tree's root
        /// collection have no parent, so every top node is visited.
        /// </summary>
        private ArrayList GetCheckedNodes()
        {
            try
            {

                ArrayList arrCheckedNodes = new ArrayList();
                int nCount=0;
                TreeView objTreeView = m_TreeViewDefaultStrategyList;
                foreach (TreeNode objTreeNode in objTreeView.Nodes)
                {
                    if (objTreeNode.Parent == null)
                    {
                        if (objTreeNode.Checked)
                        {
                            arrCheckedNodes.Add(objTreeNode);
                            nCount++;
                        }

                        foreach (TreeNode objtempTreeNode in objTreeNode.Nodes)
                        {
                            if (objtempTreeNode.Checked)
                            {
                                arrCheckedNodes.Add(objtempTreeNode);
                                nCount++;
                            }
                        }

                    }
                }

                return arrCheckedNodes;

            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SHEET_MANAGER,
                    "GetCheckedNodes()",
                    objException.Message.ToString(),
                    47);

                return null;
            }
        }

        /// <summary>
        /// Returns the last checked strategy in tree order, or null when none is checked or on
        /// error.
        /// </summary>
        private TreeNode GetCheckedNode()
        {
            try
            {
                TreeNode objNodeChecked = null;
                TreeView objTreeView = m_TreeViewDefaultStrategyList;
                foreach (TreeNode objTreeNode in objTreeView.Nodes)
                {
                    if (objTreeNode.Parent == null)
                    {
                        if (objTreeNode.Checked)
                        {
                            objNodeChecked = objTreeNode;
                        }
                    }
                }
                return objNodeChecked;

            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SHEET_MANAGER,
                    "GetCheckedNode()",
                    objException.Message.ToString(),
                    47);

                return null;
            }
        }

        /// <summary>
        /// Returns the checked strategies in tree order, an empty list when none is checked, and
        /// null after logging on error; m_BtnApply_Click reads each node's expressions itself.
        /// </summary>
        private ArrayList GetCheckedStrategies()
        {
            try
            {                
                TreeNode objNodeChecked = null;
                TreeView objTreeView;
                ArrayList m_ArCheckedNodes = new
                    ArrayList();
                objTreeView = m_TreeViewDefaultStrategyList;
                foreach (TreeNode objTreeNode in objTreeView.Nodes)
                {
                    if (objTreeNode.Parent == null)
                    {
                        if (objTreeNode.Checked)
                        {
                            objNodeChecked = objTreeNode;
                            m_ArCheckedNodes.Add(objNodeChecked);
                        }
                    }
                }

                return m_ArCheckedNodes;

            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SHEET_MANAGER,
                    "GetCheckedStrategies()",
                    objException.Message.ToString(),
                    47);

                return null;
            }
        }
        
        /// <summary>
        /// Acts on strategy nodes only and lets AfterCheck cascade the change to their expressions.
        /// </summary>
        private void m_CheckBoxCheckAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                int nNodeCount = m_TreeViewDefaultStrategyList.Nodes.Count;
                int nCounter = CConstants.TERMINAL_NUMERIC_CONSTANT_ZERO;

                if (m_CheckBoxCheckAll.CheckState == CheckState.Checked)
                {
                    for (nCounter = CConstants.TERMINAL_NUMERIC_CONSTANT_ZERO;
                        nCounter < nNodeCount; nCounter++)
                    {
                        if (!m_TreeViewDefaultStrategyList.Nodes[nCounter].Checked)
                        {
                            m_TreeViewDefaultStrategyList.Nodes[nCounter].Checked = true;
                        }

                        else
                        {
                            // An already checked strategy is cleared and checked again so the
                            // cascade runs once more: all its expressions end up checked,
                            // including any the user had cleared.
                            m_TreeViewDefaultStrategyList.Nodes[nCounter].Checked = false;
                            m_TreeViewDefaultStrategyList.Nodes[nCounter].Checked = true;
                        }
                    }
                }

                else
                {
                    // Clearing the box clears each checked strategy, and through AfterCheck all of
                    // its expressions.
                    for (nCounter = CConstants.TERMINAL_NUMERIC_CONSTANT_ZERO;
                        nCounter < nNodeCount; nCounter++)
                    {
                        if (m_TreeViewDefaultStrategyList.Nodes[nCounter].Checked)
                        {
                            m_TreeViewDefaultStrategyList.Nodes[nCounter].Checked = false;
                        }
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SHEET_MANAGER,
                    "m_CheckBoxCheckAll_CheckedChanged()",
                    objException.Message.ToString(),
                    47);
            }
        }

        private void m_CheckBoxExpandAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_CheckBoxExpandAll.CheckState == CheckState.Checked)
                {                    
                    m_TreeViewDefaultStrategyList.ExpandAll();
                    if (m_TreeViewDefaultStrategyList.Nodes.Count > 0)
                    {
                        // Expanding can scroll the view, so the first node is brought back into
                        // view to show the top of the tree.
                        m_TreeViewDefaultStrategyList.Nodes[0].EnsureVisible();
                    }
                }
                else
                {                   
                    m_TreeViewDefaultStrategyList.CollapseAll();
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SHEET_MANAGER,
                    "m_CheckBoxExpandAll_CheckedChanged()",
                    objException.Message.ToString(),
                    47);
            }
        }
        #endregion Events
    }
}
