/*
 * Shows the user's workspace folders as check-box trees, each folder a root node and each file in
 * it a sheet node, and lets the user apply, delete, reorder and copy those sheets. The constructor
 * builds the per-user workspace folder path, and Load calls PopulateTreeView to scan that folder.
 * Folders whose names start with TPDefault go to the default tab and all others to the user tab.
 * m_objTreeViewWorkSpace points at the active tab's tree, and most handlers return early while it
 * is null. Apply, delete and copy work on files under the folder, and on Preferences.dat and
 * WorkSpaceInfo.dat, then report each change to the owner through the four events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;

namespace TickerPlant_UI
{
    #region PROGRAM DESCRIPTION
    //******************************************PROGRAM DESCRIPTION***********************************************************
    //
    //      	NAME OF THE PROGRAM FILE     	     :   FrmWorkSheetManager.cs
    //      	DESCRIPTION          		         :   
    //        THIS FORM ENABLES THE USER TO VIEW AND MODIFY WORKSPACE/WORKSHEET.
    //      	CONTAINS THE FOLLOWING CONTROLS      :
    //                                               [ m_BtnDelete        - BUTTON         ]  
    //                                               [ m_BtnApply         - BUTTON         ]  
    //      	DATE WRITTEN                         :   15-NOV-2006       
    //                                          
    //
    //***********************************************************************************************************************
    #endregion PROGRAM DESCRIPTION

    public class CFrmWorkSpaceManager : Form
    {
        #region TERMINAL MESSAGE CONSTANTS
        /// <summary>
        /// Passed as the first argument of every CErrorLog.WriteLog call in this form to tag where
        /// the entry came from.
        /// </summary>
        public const string TERMINAL_FILE_NAME_WORK_SHEET_MANAGER = "FrmWorkSheetManager.cs";
        /// <summary>
        /// Logged by the constructor when the login response carries no user id.
        /// </summary>
        private const string TERMINAL_MSG__USERID_NULL = "User Id is Null.";
        #endregion TERMINAL MESSAGE CONSTANTS

        /// <summary>
        /// Win32 SendMessage import; DragScroll is the only caller, sending a scroll message to the
        /// active tree while a node is dragged near its edge.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        #region DELEGATES AND EVENTS
        /// <summary>
        /// Raised after a sheet's .wsp file is deleted, with the sheet name (no extension) and its
        /// workspace folder name.
        /// </summary>
        public delegate void m_objDeleteWorkSheet(string f_strWorkSheetName, string f_strWorkSpaceName);
        /// <summary>
        /// Raised with the workspace name after a workspace root node is removed, either by
        /// deleting it or by deleting its last sheet.
        /// </summary>
        public delegate void m_objDeleteWorkSpaceFromFileMenu(string f_strWorkSpaceName);
        /// <summary>
        /// Raised by CopyWorkSheet after a sheet file has been copied, with the sheet name and the
        /// destination workspace name.
        /// </summary>
        public delegate void m_objUpdateWorkSheetStatus(string f_strWorkSheetName, string f_strWorkSpaceName);
        /// <summary>
        /// Apply payload: the checked workspace name plus its checked sheet names joined by '|',
        /// for example "A|B".
        /// </summary>
        public delegate void m_objWorkSpacetApply(string f_strProfileName, StringBuilder f_objWorkSheetInfo);

        /// <summary>
        /// Invoked by m_BtnApply_Click without a null check, so with no subscriber the call throws,
        /// the catch logs it and ApplyWorkSpace is not set.
        /// </summary>
        public event m_objWorkSpacetApply m_eventWorkSpaceApply;
        /// <summary>
        /// Checked for null before each raise in DeleteWorkspaceOrWorkSheet.
        /// </summary>
        public event m_objDeleteWorkSpaceFromFileMenu m_eventDeleteWorkSpaceFromFileMenu;
        /// <summary>
        /// Raised only when the sheet file existed and was deleted, not when only the node is
        /// removed.
        /// </summary>
        public event m_objDeleteWorkSheet m_eventDeleteWorkSheet;
        /// <summary>
        /// Raised only after File.Copy succeeds in CopyWorkSheet.
        /// </summary>
        public event m_objUpdateWorkSheetStatus m_eventUpdateWorkSheetStatus;
        #endregion DELEGATES AND EVENTS

        #region CONTROLS
        /// <summary>
        /// Designer container that owns the context menu and tooltip; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CTickerPlantButton m_BtnDelete;
        private CTickerPlantButton m_BtnApply;
        /// <summary>
        /// Tab 0 tree; holds workspaces whose folder name starts with TPDefault in any letter case.
        /// Delete, paste and reordering are blocked for these.
        /// </summary>
        private System.Windows.Forms.TreeView m_TreeViewDefaultWorkSpaceList;
        private System.Windows.Forms.ToolTip m_ToolTipButtons;
        /// <summary>
        /// One menu shared by both trees; its Opening handler decides which items are enabled from
        /// the active tree's selected node.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStripTreeView;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPaste;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemDelete;
        private System.Windows.Forms.Panel m_PanelButtons;
        private System.Windows.Forms.TabControl m_TabControlWorkSpace;
        private System.Windows.Forms.TabPage m_TabPageDefaultWorkSpace;
        private System.Windows.Forms.TabPage m_TabPageUserWorkSpace;
        /// <summary>
        /// Tab 1 tree; holds every other workspace folder. PopulateTreeView removes any of its
        /// workspaces that ended up with no sheets.
        /// </summary>
        private System.Windows.Forms.TreeView m_TreeViewUserWorkSpaceList;
        /// <summary>
        /// Expands or collapses both trees together; EnableCheckBox enables it only when the active
        /// tab's tree has at least one workspace.
        /// </summary>
        private System.Windows.Forms.CheckBox m_CheckBoxExpandAll;
        #endregion CONTROLS

        #region INSTANCE VARIABLES
        /// <summary>
        /// Login response kept so that the delete paths can rebuild the Preferences.dat path from
        /// its UserId.
        /// </summary>
        private tagInfoFeedUserLogOnResponse m_stInfoFeedLogOnResponse;
        /// <summary>
        /// User id with trailing null characters removed; it names the per-user folder under the
        /// startup path.
        /// </summary>
        private string m_strUserId;
        /// <summary>
        /// Maps each workspace folder name to the ArrayList of sheet names found on disk. The first
        /// folder seen with a name wins, and user workspaces with no sheets are removed again at
        /// the end of PopulateTreeView.
        /// </summary>
        private Hashtable m_objWSPHashTable;
        /// <summary>
        /// Set just before AfterCheck checks a parent on behalf of a child, so the nested
        /// AfterCheck for that parent does not check all its sheets; each checked pass resets it to
        /// false.
        /// </summary>
        private bool m_bCheckParentNode;
        /// <summary>
        /// Workspace of the sheet last pressed with the mouse. It is the source folder for drag
        /// copies and menu pastes, and it blocks pasting or dropping back into that same workspace.
        /// </summary>
        private TreeNode m_objTreeNodeParentSource;
        /// <summary>
        /// Clone of the sheet chosen with Copy; the Paste menu item adds this node to the selected
        /// workspace.
        /// </summary>
        private TreeNode m_objCopiedNode;
        /// <summary>
        /// True after Copy. The Paste item is enabled only while it is set, and both a paste and
        /// opening the menu over a sheet clear it.
        /// </summary>
        private bool m_bEnablePaste;
        /// <summary>
        /// Caller's '|' separated sheet names; PopulateTreeView checks the matching sheets under
        /// m_strSelectedWorkSpace.
        /// </summary>
        private StringBuilder m_objStrWorkSheetList;
        /// <summary>
        /// Tab index as last reported by SelectedIndexChanged, 0 being the default tab;
        /// GetCheckedNode and GetCheckedNodes use it to pick the tree they scan.
        /// </summary>
        private int m_nTabIndex;
        /// <summary>
        /// Active tab's tree. It is null until PopulateTreeView or a tab change sets it, and most
        /// handlers do nothing while it is null.
        /// </summary>
        private TreeView m_objTreeViewWorkSpace;
        /// <summary>
        /// Static, so one flag is shared across all instances; it is set after Apply raises its
        /// event and is exposed through ApplyWorkSpace.
        /// </summary>
        private static bool m_bApplyWorkSpace;
        /// <summary>
        /// Starts as the startup path; the constructor appends \&lt;user id&gt;\WorkSpace, and
        /// every subfolder of that path is one workspace.
        /// </summary>
        private string m_strWorkSpaceFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH;
        /// <summary>
        /// Only read and written through WorkSpaceName within this form.
        /// </summary>
        private string m_strWorkSpaceName = "";
        /// <summary>
        /// Workspace to pre-check on load; an empty value means none, and the user tab is shown
        /// instead.
        /// </summary>
        private string m_strSelectedWorkSpace = "";
        /// <summary>
        /// Position of the pressed sheet under its workspace, recorded on MouseDown; a reorder drop
        /// removes the node at this index. It is -1 until a sheet is pressed.
        /// </summary>
        private int m_nIndexOfSourceNode = -1;
        #endregion INSTANCE VARIABLES

        #region PROPERTIES
        /// <summary>
        /// Plain accessor over m_strWorkSpaceName with no other logic.
        /// </summary>
        public string WorkSpaceName
        {
            get
            {
                return m_strWorkSpaceName;
            }
            set
            {
                m_strWorkSpaceName = value;
            }
        }

        /// <summary>
        /// Static accessor over the shared apply flag, so it reflects the last Apply made in any
        /// instance.
        /// </summary>
        public static bool ApplyWorkSpace
        {
            get
            {
                return m_bApplyWorkSpace;
            }
            set
            {
                m_bApplyWorkSpace = value;
            }
        }
        #endregion PROPERTIES

        #region CONSTRUCTOR
        /* CONSTRUCTOR                                 :   public CFrmWorkSheetManager()
         * 
         * DESCRIPTION                                 :   
          * 
          * INPUT(s)                                   :   None.
          * 
          * OUTPUT(s)                                  :   None.
          * 
          * RETURNS                                    :   None.
          * 
          * EXAMPLE(s)                                 :   
          */
        public CFrmWorkSpaceManager(tagInfoFeedUserLogOnResponse f_stInfoFeedUserLogOnResponse, 
            string f_strSelectedWorkSpace,StringBuilder f_objStrWorkSheetList)
        {
            //
            // Required for Windows Form Designer support.
            //
            InitializeComponent();


            //
            // Intialize Instance Variables.
            //

            m_stInfoFeedLogOnResponse = f_stInfoFeedUserLogOnResponse;
            // With no user id the constructor returns early, leaving the path at the bare startup
            // path and the hashtable and sheet list null, so later members that use them fail or
            // log.
            if (m_stInfoFeedLogOnResponse.UserId == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SHEET_MANAGER, "CFrmWorkSheetManager()", TERMINAL_MSG__USERID_NULL, CErrorLog.ERROR_LOG_ERROR_LEVEL03);
                return;
            }
            // The user id is trimmed of trailing null characters before it is used in file paths.
            m_strUserId = CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedLogOnResponse.UserId);
            m_strWorkSpaceFolderPath = m_strWorkSpaceFolderPath + "\\" + m_strUserId + "\\WorkSpace";
            m_objWSPHashTable = new Hashtable();
            m_strSelectedWorkSpace = f_strSelectedWorkSpace;
            m_objStrWorkSheetList = new StringBuilder();
            // The caller's builder replaces the fresh one and is kept by reference;
            // PopulateTreeView splits its contents on '|'.
            m_objStrWorkSheetList = f_objStrWorkSheetList;
            // Applies the application's shared icon to the form.
            this.Icon = CCommonFunctions.GetIcon();
        }
        #endregion CONSTRUCTOR

        #region DESIGNER
        /// <summary>
        /// Disposes the designer container, and with it the menu and tooltip, only on an explicit
        /// dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both trees are wired to the same AfterCheck, drag and mouse handlers, so those handlers
        /// work from the sender or from m_objTreeViewWorkSpace. KeyPreview lets the form see Escape
        /// whichever control has focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TreeViewDefaultWorkSpaceList = new System.Windows.Forms.TreeView();
            this.m_ContextMenuStripTreeView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelButtons = new System.Windows.Forms.Panel();
            this.m_BtnDelete = new FennoRel.CTickerPlantButton();
            this.m_BtnApply = new FennoRel.CTickerPlantButton();
            this.m_ToolTipButtons = new System.Windows.Forms.ToolTip(this.components);
            this.m_TabControlWorkSpace = new System.Windows.Forms.TabControl();
            this.m_TabPageDefaultWorkSpace = new System.Windows.Forms.TabPage();
            this.m_TabPageUserWorkSpace = new System.Windows.Forms.TabPage();
            this.m_TreeViewUserWorkSpaceList = new System.Windows.Forms.TreeView();
            this.m_CheckBoxExpandAll = new System.Windows.Forms.CheckBox();
            this.m_ContextMenuStripTreeView.SuspendLayout();
            this.m_PanelButtons.SuspendLayout();
            this.m_TabControlWorkSpace.SuspendLayout();
            this.m_TabPageDefaultWorkSpace.SuspendLayout();
            this.m_TabPageUserWorkSpace.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TreeViewDefaultWorkSpaceList
            // 
            this.m_TreeViewDefaultWorkSpaceList.AllowDrop = true;
            this.m_TreeViewDefaultWorkSpaceList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TreeViewDefaultWorkSpaceList.ContextMenuStrip = this.m_ContextMenuStripTreeView;
            this.m_TreeViewDefaultWorkSpaceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TreeViewDefaultWorkSpaceList.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TreeViewDefaultWorkSpaceList.LabelEdit = true;
            this.m_TreeViewDefaultWorkSpaceList.Location = new System.Drawing.Point(3, 3);
            this.m_TreeViewDefaultWorkSpaceList.Name = "m_TreeViewDefaultWorkSpaceList";
            this.m_TreeViewDefaultWorkSpaceList.Size = new System.Drawing.Size(217, 344);
            this.m_TreeViewDefaultWorkSpaceList.TabIndex = 7;
            this.m_TreeViewDefaultWorkSpaceList.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.m_objTreeViewWorkSpace_AfterCheck);
            this.m_TreeViewDefaultWorkSpaceList.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_objTreeViewWorkSpace_DragDrop);
            this.m_TreeViewDefaultWorkSpaceList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_objTreeViewWorkSpace_MouseDown);
            this.m_TreeViewDefaultWorkSpaceList.DragOver += new System.Windows.Forms.DragEventHandler(this.m_objTreeViewWorkSpace_DragOver);
            // 
            // m_ContextMenuStripTreeView
            // 
            this.m_ContextMenuStripTreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopy,
            this.m_ToolStripMenuItemPaste,
            this.m_ToolStripMenuItemDelete});
            this.m_ContextMenuStripTreeView.Name = "m_ContextMenuStripTreeView";
            this.m_ContextMenuStripTreeView.Size = new System.Drawing.Size(109, 70);
            this.m_ContextMenuStripTreeView.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStripTreeView_Opening);
            // 
            // m_ToolStripMenuItemCopy
            // 
            this.m_ToolStripMenuItemCopy.Enabled = false;
            this.m_ToolStripMenuItemCopy.Name = "m_ToolStripMenuItemCopy";
            this.m_ToolStripMenuItemCopy.Size = new System.Drawing.Size(108, 22);
            this.m_ToolStripMenuItemCopy.Text = "Copy";
            this.m_ToolStripMenuItemCopy.Click += new System.EventHandler(this.m_ToolStripMenuItemCopy_Click);
            // 
            // m_ToolStripMenuItemPaste
            // 
            this.m_ToolStripMenuItemPaste.Enabled = false;
            this.m_ToolStripMenuItemPaste.Name = "m_ToolStripMenuItemPaste";
            this.m_ToolStripMenuItemPaste.Size = new System.Drawing.Size(108, 22);
            this.m_ToolStripMenuItemPaste.Text = "Paste";
            this.m_ToolStripMenuItemPaste.Click += new System.EventHandler(this.m_ToolStripMenuItemPaste_Click);
            // 
            // m_ToolStripMenuItemDelete
            // 
            this.m_ToolStripMenuItemDelete.Name = "m_ToolStripMenuItemDelete";
            this.m_ToolStripMenuItemDelete.Size = new System.Drawing.Size(108, 22);
            this.m_ToolStripMenuItemDelete.Text = "Delete";
            this.m_ToolStripMenuItemDelete.Click += new System.EventHandler(this.m_ToolStripMenuItemDelete_Click);
            // 
            // m_PanelButtons
            // 
            this.m_PanelButtons.Controls.Add(this.m_CheckBoxExpandAll);
            this.m_PanelButtons.Controls.Add(this.m_BtnDelete);
            this.m_PanelButtons.Controls.Add(this.m_BtnApply);
            this.m_PanelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelButtons.Location = new System.Drawing.Point(0, 376);
            this.m_PanelButtons.Name = "m_PanelButtons";
            this.m_PanelButtons.Size = new System.Drawing.Size(231, 35);
            this.m_PanelButtons.TabIndex = 8;
            // 
            // m_BtnDelete
            // 
            this.m_BtnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnDelete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_BtnDelete.ImageIndex = 0;
            this.m_BtnDelete.Location = new System.Drawing.Point(164, 3);
            this.m_BtnDelete.Name = "m_BtnDelete";
            this.m_BtnDelete.Size = new System.Drawing.Size(62, 23);
            this.m_BtnDelete.TabIndex = 6;
            this.m_BtnDelete.Text = "   Delete";
            this.m_BtnDelete.UseVisualStyleBackColor = true;
            this.m_BtnDelete.Click += new System.EventHandler(this.m_BtnDelete_Click);
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnApply.Location = new System.Drawing.Point(95, 3);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(65, 23);
            this.m_BtnApply.TabIndex = 5;
            this.m_BtnApply.Text = "Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_ToolTipButtons
            // 
            this.m_ToolTipButtons.ShowAlways = true;
            // 
            // m_TabControlWorkSpace
            // 
            this.m_TabControlWorkSpace.Controls.Add(this.m_TabPageDefaultWorkSpace);
            this.m_TabControlWorkSpace.Controls.Add(this.m_TabPageUserWorkSpace);
            this.m_TabControlWorkSpace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TabControlWorkSpace.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TabControlWorkSpace.Location = new System.Drawing.Point(0, 0);
            this.m_TabControlWorkSpace.Name = "m_TabControlWorkSpace";
            this.m_TabControlWorkSpace.SelectedIndex = 0;
            this.m_TabControlWorkSpace.Size = new System.Drawing.Size(231, 376);
            this.m_TabControlWorkSpace.TabIndex = 9;
            this.m_TabControlWorkSpace.SelectedIndexChanged += new System.EventHandler(this.m_TabControlWorkSpace_SelectedIndexChanged);
            // 
            // m_TabPageDefaultWorkSpace
            // 
            this.m_TabPageDefaultWorkSpace.Controls.Add(this.m_TreeViewDefaultWorkSpaceList);
            this.m_TabPageDefaultWorkSpace.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageDefaultWorkSpace.Name = "m_TabPageDefaultWorkSpace";
            this.m_TabPageDefaultWorkSpace.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPageDefaultWorkSpace.Size = new System.Drawing.Size(223, 350);
            this.m_TabPageDefaultWorkSpace.TabIndex = 0;
            this.m_TabPageDefaultWorkSpace.Text = "Default WSP";
            this.m_TabPageDefaultWorkSpace.UseVisualStyleBackColor = true;
            // 
            // m_TabPageUserWorkSpace
            // 
            this.m_TabPageUserWorkSpace.Controls.Add(this.m_TreeViewUserWorkSpaceList);
            this.m_TabPageUserWorkSpace.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageUserWorkSpace.Name = "m_TabPageUserWorkSpace";
            this.m_TabPageUserWorkSpace.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPageUserWorkSpace.Size = new System.Drawing.Size(223, 350);
            this.m_TabPageUserWorkSpace.TabIndex = 1;
            this.m_TabPageUserWorkSpace.Text = "User WSP";
            this.m_TabPageUserWorkSpace.UseVisualStyleBackColor = true;
            // 
            // m_TreeViewUserWorkSpaceList
            // 
            this.m_TreeViewUserWorkSpaceList.AllowDrop = true;
            this.m_TreeViewUserWorkSpaceList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TreeViewUserWorkSpaceList.ContextMenuStrip = this.m_ContextMenuStripTreeView;
            this.m_TreeViewUserWorkSpaceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TreeViewUserWorkSpaceList.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TreeViewUserWorkSpaceList.LabelEdit = true;
            this.m_TreeViewUserWorkSpaceList.Location = new System.Drawing.Point(3, 3);
            this.m_TreeViewUserWorkSpaceList.Name = "m_TreeViewUserWorkSpaceList";
            this.m_TreeViewUserWorkSpaceList.Size = new System.Drawing.Size(217, 344);
            this.m_TreeViewUserWorkSpaceList.TabIndex = 8;
            this.m_TreeViewUserWorkSpaceList.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.m_objTreeViewWorkSpace_AfterCheck);
            this.m_TreeViewUserWorkSpaceList.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_objTreeViewWorkSpace_DragDrop);
            this.m_TreeViewUserWorkSpaceList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_objTreeViewWorkSpace_MouseDown);
            this.m_TreeViewUserWorkSpaceList.DragOver += new System.Windows.Forms.DragEventHandler(this.m_objTreeViewWorkSpace_DragOver);
            // 
            // m_CheckBoxExpandAll
            // 
            this.m_CheckBoxExpandAll.AutoSize = true;
            this.m_CheckBoxExpandAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_CheckBoxExpandAll.Location = new System.Drawing.Point(7, 7);
            this.m_CheckBoxExpandAll.Name = "m_CheckBoxExpandAll";
            this.m_CheckBoxExpandAll.Size = new System.Drawing.Size(86, 17);
            this.m_CheckBoxExpandAll.TabIndex = 7;
            this.m_CheckBoxExpandAll.Text = "Expand All";
            this.m_CheckBoxExpandAll.UseVisualStyleBackColor = true;
            this.m_CheckBoxExpandAll.CheckedChanged += new System.EventHandler(this.m_CheckBoxExpandAll_CheckedChanged);
            // 
            // CFrmWorkSpaceManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(231, 411);
            this.Controls.Add(this.m_TabControlWorkSpace);
            this.Controls.Add(this.m_PanelButtons);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmWorkSpaceManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WorkSpace Manager";
            this.Load += new System.EventHandler(this.CFrmWorkSpaceManager_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmWorkSpaceManager_KeyDown);
            this.m_ContextMenuStripTreeView.ResumeLayout(false);
            this.m_PanelButtons.ResumeLayout(false);
            this.m_PanelButtons.PerformLayout();
            this.m_TabControlWorkSpace.ResumeLayout(false);
            this.m_TabPageDefaultWorkSpace.ResumeLayout(false);
            this.m_TabPageUserWorkSpace.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion DESIGNER

        #region EVENT HANDLERS

        /* EVENT HANDLER       :   m_BtnDelete_Click
         * 
         * DESCRIPTION         :
         *                     :
         * INPUT(s)            :   None
         *                     :   
         * OUTPUT(s)           :   None
         *                     :   
         * RETURNS             :   None.
         * 
         */
        private void m_BtnDelete_Click(object sender, System.EventArgs e)
        {
            // With no active tree, or an empty one, there is nothing to collect or delete.
            if (m_objTreeViewWorkSpace == null || m_objTreeViewWorkSpace.Nodes.Count == 0)
            {
                return;
            }
            try
            {
                //Code Change for Delete WorkSpace
                ArrayList objAryLstCheckedNodes = GetCheckedNodes();
                // -1 means no node was checked (a message has already been shown) or the active
                // tree vanished mid-delete; the handler just stops.
                if (-1 == DeleteWorkspaceOrWorkSheet(objAryLstCheckedNodes))
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the delete is logged here instead of reaching the UI.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SHEET_MANAGER, "m_BtnDelete_Click()", ex.Message.ToString(), CErrorLog.ERROR_LOG_ERROR_LEVEL03);
            }
        }

        /* EVENT HANDLER       :   m_BtnApply_Click
         * 
         * DESCRIPTION         :
         *                     :
         * INPUT(s)            :   None
         *                     :   
         * OUTPUT(s)           :   None
         *                     :   
         * RETURNS             :   None.
         * 
         */
        private void m_BtnApply_Click(object sender, System.EventArgs e)
        {
            try
            {
                // GetCheckedNode returns the last checked root of the active tab's tree, or null.
                TreeNode objCheckedNode = GetCheckedNode();
                // Apply needs a checked workspace root; a sheet alone is not enough.
                if (objCheckedNode == null || objCheckedNode.Parent != null)
                {
                    CTopMostMessageBox.Show("Please Select WorkSpace to Apply!", "WorkSpace Manager", MessageBoxButtons.OK);
                    return;
                }
                //Code Chenge for Apply WorkSpace
                string strCheckedNode = objCheckedNode.Text;
                StringBuilder objCheckedNodes = new StringBuilder();
                int nCheckCount = 0;
                // Joins the checked sheets. For sheets A and B checked and C unchecked this builds
                // "A|B|", and the trailing '|' is then removed to give "A|B".
                for (int i = 0; i < objCheckedNode.Nodes.Count; i++)
                {
                    if (objCheckedNode.Nodes[i].Checked == true)
                    {
                        objCheckedNodes.Append(objCheckedNode.Nodes[i].Text);
                        objCheckedNodes.Append("|");
                        nCheckCount++;
                    }
                }
                // With no sheet checked the builder stays empty and an empty list is sent.
                if (nCheckCount > 0)
                {
                    objCheckedNodes = objCheckedNodes.Remove((objCheckedNodes.ToString().LastIndexOf('|')),1);
                }
                // The owner receives the workspace name and sheet list and does the actual
                // loading.
                m_eventWorkSpaceApply(strCheckedNode, objCheckedNodes);

                // Set only after the event returns without throwing.
                m_bApplyWorkSpace = true;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SHEET_MANAGER, "m_BtnApply_Click()", ex.Message.ToString(), CErrorLog.ERROR_LOG_ERROR_LEVEL03);
            }
        }

        /// <summary>
        /// Sorts the given nodes into sheets (names collected, last parent kept) and a root (last
        /// one kept). A root selects the workspace delete, otherwise the sheet delete runs, each
        /// after a Yes/No prompt. Returns -1 for an empty list or when no active tree remains after
        /// a removal, and 0 otherwise, including after a caught exception.
        /// </summary>
        private short DeleteWorkspaceOrWorkSheet(ArrayList f_objArrLstCheckedNodes)
        {
            try
            {
                ArrayList objAryLstCheckedNodes = f_objArrLstCheckedNodes;
                ArrayList objAryWorkSheetNames = new ArrayList();
                TreeNode objParentNode = null;
                TreeNode objWorkSpaceNode = null;

                // Empty input shows a prompt and returns -1 without touching disk.
                if (objAryLstCheckedNodes == null || objAryLstCheckedNodes.Count == 0)
                {
                    CTopMostMessageBox.Show("Please Select WorkSpace/WorkSheet(s) to Delete!", "WorkSpace Manager", MessageBoxButtons.OK);
                    return -1;
                }
                // A node with a parent is a sheet; a node without one is a workspace root.
                for (int i = 0; i < objAryLstCheckedNodes.Count; i++)
                {
                    TreeNode objSourceNode = (TreeNode)objAryLstCheckedNodes[i];
                    if ( objSourceNode.Parent != null)
                    {
                        objAryWorkSheetNames.Add(objSourceNode.Text);
                        objParentNode = objSourceNode.Parent;
                    }
                    else
                    {
                        objWorkSpaceNode = objSourceNode;
                    }
                }

                string strDeleteWorkSheet = "";
                // Any root in the list makes this a whole-workspace delete, even when sheets were
                // also listed.
                if (objWorkSpaceNode != null && objWorkSpaceNode.Parent == null)
                {
                    strDeleteWorkSheet = objWorkSpaceNode.Text;
                    DialogResult Response;
                    // On No, no files are touched, the buttons stay enabled and 0 is returned.
                    Response = CTopMostMessageBox.Show("Do You Want to Delete Selected WorkSpace?", "WorkSpace Manager", MessageBoxButtons.YesNo);
                    if (Response == DialogResult.Yes)
                    {
                        // When the folder exists, its files are deleted, references in
                        // Preferences.dat are reset, and the folder is removed. When it does not
                        // exist, only the node is removed.
                        if (Directory.Exists(m_strWorkSpaceFolderPath + "\\" + strDeleteWorkSheet))
                        {
                            // Lists the files inside the folder by passing its parent as the
                            // directory and "<name>\*" as the pattern; for example ...\WorkSpace
                            // with "W1\*".
                            string[] filesInDir = Directory.GetFiles(Path.GetDirectoryName(m_strWorkSpaceFolderPath + "\\" + strDeleteWorkSheet), Path.GetFileName(m_strWorkSpaceFolderPath + "\\" + strDeleteWorkSheet) + "\\*");
                            foreach (string strfiles in filesInDir)
                            {
                                File.Delete(strfiles);
                            }

                             //replace WorkSpaceFile = none

                             XmlDocument objXmlDoc = new XmlDocument();
                              // No resolver, so loading the preferences XML does not fetch
                              // external DTDs or entities.
                              objXmlDoc.XmlResolver = null;
                              // Preferences.dat sits in the per-user folder beside WorkSpace.
                              string strPreferencePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedLogOnResponse.UserId) + "\\Preferences.dat";
                              // A missing or malformed file throws into the catch after the sheet
                              // files are gone but before the folder and node are removed.
                              objXmlDoc.LoadXml(File.ReadAllText(strPreferencePath));
                              if (objXmlDoc.HasChildNodes)
                              {
                                  XmlNodeList childNodes = objXmlDoc.ChildNodes;
                                  if (childNodes.Count > 0)
                                  {
                                      // Walks the children of the document's first node looking
                                      // for the WorkSpace element.
                                      foreach (XmlNode children in childNodes.Item(0))
                                      {
                                          // Only the first WorkSpace element is examined; the
                                          // break below stops the walk after it.
                                          if (children.Name == "WorkSpace")
                                          {
                                              if (!children.HasChildNodes)
                                              {
                                                  break;
                                              }
                                              // The first entry whose WorkSpaceFile equals the
                                              // workspace name, or else whose WorkSheetFile does,
                                              // is set to NONE and saved. An entry missing either
                                              // attribute throws into the catch.
                                              for (int i = 0; i < children.ChildNodes.Count; i++)
                                              {
                                                  if (children.ChildNodes.Item(i).Attributes["WorkSpaceFile"].Value == strDeleteWorkSheet)
                                                  {
                                                      children.ChildNodes.Item(i).Attributes["WorkSpaceFile"].Value = "NONE";
                                                      objXmlDoc.Save(strPreferencePath);
                                                      break;
                                                  }
                                                  else if (children.ChildNodes.Item(i).Attributes["WorkSheetFile"].Value == strDeleteWorkSheet)
                                                  {
                                                      children.ChildNodes.Item(i).Attributes["WorkSheetFile"].Value = "NONE";
                                                      objXmlDoc.Save(strPreferencePath);
                                                      break;
                                                  }
                                              }
                                              break;
                                          }
                                      }

                                  }
                              }

                            // Non-recursive delete, so it succeeds only when the folder is empty
                            // after the file deletes.
                            Directory.Delete(m_strWorkSpaceFolderPath + "\\" + strDeleteWorkSheet);
                        }
                        // The node is removed whether or not a folder existed on disk.
                        objWorkSpaceNode.Remove();
                        // Lets the owner drop the workspace from its own lists.
                        if (m_eventDeleteWorkSpaceFromFileMenu != null)
                        {
                            m_eventDeleteWorkSpaceFromFileMenu(strDeleteWorkSheet);
                        }

                        // Without an active tree the check reset cannot run, so -1 is returned.
                        if (m_objTreeViewWorkSpace == null)
                        {
                            return -1;
                        }
                        TreeNodeCollection objCol = m_objTreeViewWorkSpace.Nodes;
                        // Unchecks every remaining root; each change raises AfterCheck, which also
                        // clears that workspace's sheets.
                        for (int i = 0; i < objCol.Count; i++)
                        {
                            TreeNode objTreeNode = objCol[i];
                            objTreeNode.Checked = false;
                        }
                        // Check boxes are re-enabled on both trees before the buttons are reset.
                        m_TreeViewDefaultWorkSpaceList.CheckBoxes = true;
                        m_TreeViewUserWorkSpaceList.CheckBoxes = true;
                        m_BtnApply.Enabled = false;
                        m_BtnDelete.Enabled = false;
                        // Expand All stays usable only while the active tree still has workspaces.
                        m_CheckBoxExpandAll.Enabled = EnableCheckBox(); 
                        return 0;
                    }

                    else
                    {
                        // On No the selection is kept, so both buttons stay enabled.
                        m_BtnApply.Enabled = true;
                        m_BtnDelete.Enabled = true;
                        m_CheckBoxExpandAll.Enabled = EnableCheckBox(); 
                    }
                }
                else
                {
                    DialogResult Response;
                    // Sheet delete path: the list holds only sheet nodes here, all resolved
                    // against the last parent seen.
                    Response = CTopMostMessageBox.Show("Do You Want to Delete Selected WorkSheet(s)?", "WorkSpace Manager", MessageBoxButtons.YesNo);

                    if (Response == DialogResult.Yes)
                    {

                        for (int i = 0; i < objAryWorkSheetNames.Count; i++)
                        {
                            // The file name is the node text plus ".wsp"; sheet "Sheet1" maps to
                            // Sheet1.wsp in its workspace folder.
                            strDeleteWorkSheet = objAryWorkSheetNames[i].ToString() + ".wsp";
                            // objParentNode is the parent of the last sheet classified, so every
                            // name is looked up in that one folder.
                            string strPath = m_strWorkSpaceFolderPath + "\\" + objParentNode.Text + "\\" + strDeleteWorkSheet;

                            // A missing file skips the preferences update and the event, but the
                            // node below is still removed.
                            if (File.Exists(strPath))
                            {
                                //replace = none

                                XmlDocument objXmlDoc = new XmlDocument();
                                objXmlDoc.XmlResolver = null;
                                string strPreferencePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedLogOnResponse.UserId) + "\\Preferences.dat";
                                objXmlDoc.LoadXml(File.ReadAllText(strPreferencePath));
                                if (objXmlDoc.HasChildNodes)
                                {
                                    XmlNodeList childNodes = objXmlDoc.ChildNodes;
                                    if (childNodes.Count > 0)
                                    {
                                        foreach (XmlNode children in childNodes.Item(0))
                                        {
                                            if (children.Name == "WorkSpace")
                                            {
                                                if (!children.HasChildNodes)
                                                {
                                                    break;
                                                }
                                                for (int nSheetIndex = 0; nSheetIndex < children.ChildNodes.Count; nSheetIndex++)
                                                {
                                                    // Only WorkSheetFile is compared here, against the
                                                    // name including ".wsp"; the first match becomes
                                                    // NONE and is saved.
                                                    if (children.ChildNodes.Item(nSheetIndex).Attributes["WorkSheetFile"].Value == strDeleteWorkSheet)
                                                    {
                                                        children.ChildNodes.Item(nSheetIndex).Attributes["WorkSheetFile"].Value = "NONE";
                                                        objXmlDoc.Save(strPreferencePath);
                                                        break;
                                                    }
                                                }
                                                break;
                                            }
                                        }

                                    }
                                }
                                
                                // The file is deleted only after the preferences entry has been
                                // reset and saved.
                                File.Delete(strPath);
                                if (m_eventDeleteWorkSheet != null)
                                {
                                    m_eventDeleteWorkSheet(objAryWorkSheetNames[i].ToString(), objParentNode.Text);
                                }
                            }

                            // With no roots in the list, position i in the node list is the same
                            // sheet whose name is at position i.
                            TreeNode nodefordelete = (TreeNode)objAryLstCheckedNodes[i];
                            nodefordelete.Remove();

                            // Once the last sheet is gone, the workspace's order file, folder and
                            // root node are removed, checks are reset and 0 is returned, which
                            // ends the loop.
                            if (objParentNode.Nodes.Count == 0)
                            {
                                // WorkSpaceInfo.dat holds the saved sheet order written by
                                // SaveWorkSheetOrder.
                                string strDelteSheetInfoPath = m_strWorkSpaceFolderPath + "\\" + objParentNode.Text + "\\WorkSpaceInfo.dat";
                               
                                if (File.Exists(strDelteSheetInfoPath))
                                {
                                    File.Delete(strDelteSheetInfoPath);
                                }
                                // Non-recursive, so any other file left in the folder makes this
                                // throw into the catch.
                                if (Directory.Exists(m_strWorkSpaceFolderPath + "\\" + objParentNode.Text))
                                {
                                    Directory.Delete(m_strWorkSpaceFolderPath + "\\" + objParentNode.Text);
                                }
                                objParentNode.Remove();
                                if (m_eventDeleteWorkSpaceFromFileMenu != null)
                                {
                                    // The removed node still carries its text, so the name is
                                    // still available for the event.
                                    m_eventDeleteWorkSpaceFromFileMenu(objParentNode.Text);
                                }
                              
                                if (m_objTreeViewWorkSpace == null)
                                {
                                    return -1;
                                }
                                TreeNodeCollection objCol = m_objTreeViewWorkSpace.Nodes;
                                for (int j = 0; j < objCol.Count; j++)
                                {
                                    TreeNode objTreeNode = objCol[j];
                                    objTreeNode.Checked = false;
                                }
                                m_TreeViewDefaultWorkSpaceList.CheckBoxes = true;
                                m_TreeViewUserWorkSpaceList.CheckBoxes = true;
                                m_BtnApply.Enabled = false;
                                m_BtnDelete.Enabled = false;
                                m_CheckBoxExpandAll.Enabled = EnableCheckBox();
                                return 0;
                            }
                        }
                        // Unchecking the parent raises AfterCheck, which clears any sheets still
                        // checked under it.
                        if (objParentNode != null)
                        {
                            objParentNode.Checked = false;
                        }
                        m_BtnApply.Enabled = false;
                        m_BtnDelete.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged under a name that differs in letter case from the method name.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SHEET_MANAGER, "DeleteWorkSpaceOrWorksheet()", ex.Message.ToString(), CErrorLog.ERROR_LOG_ERROR_LEVEL03);
            }
            return 0;
        }

        /// <summary>
        /// Adds one root per workspace folder to the default or user tree. Sheets go in the order
        /// saved in WorkSpaceInfo.dat, with files not listed there appended after them. It then
        /// checks the preselected workspace and its sheets and drops user workspaces that have no
        /// sheets. The trees are not cleared first. Returns 0 in every path.
        /// </summary>
        public short PopulateTreeView()
        {
            try
            {
                int nDefaultCount = 0;
                int nUserCount = 0;
                string[] arrSplitPath = null;
                string strSplitPath = "";
                string strWorkSpaceName = "";
                string strWorkSheetName = "";
                // With no workspace folder the trees stay empty and m_objTreeViewWorkSpace stays
                // null until a tab change.
                if (!Directory.Exists(m_strWorkSpaceFolderPath))
                {
                    return 0;
                }
                // The pattern "WorkSpace\*" against the parent directory lists the subfolders of
                // the workspace folder.
                string[] arrDirectoryPath = Directory.GetDirectories(Path.GetDirectoryName(m_strWorkSpaceFolderPath), Path.GetFileName(m_strWorkSpaceFolderPath) + "\\*");
                for (int i = 0; i < arrDirectoryPath.Length; i++)
                {
                    ArrayList objAryLstWorkSheetNames = new ArrayList();
                    ArrayList objAryLstWorkSheetFiles = new ArrayList();
                    String strWorkSpacePath = arrDirectoryPath[i];
                    // Every file in this workspace folder, including WorkSpaceInfo.dat, which is
                    // skipped below.
                    string[] filesInDir = Directory.GetFiles(Path.GetDirectoryName(strWorkSpacePath), Path.GetFileName(strWorkSpacePath) + "\\*");
                    // The last part of the path, whichever separator the system gives it with.
                    string[] arrPathSplit = strWorkSpacePath.Split('\\', '/');
                    bool bDefaultWSP = false;
                    // The last path segment is the folder name and becomes the root text.
                    strWorkSpaceName = arrPathSplit[arrPathSplit.Length - 1];
                    if (strWorkSpaceName != "")
                    {
                        // Prefix test ignores case, so "tpdefault_Eq" and "TPDefault1" both go to
                        // the default tree.
                        if (strWorkSpaceName.ToUpper().StartsWith("TPDefault".ToUpper()))
                        {
                            m_TreeViewDefaultWorkSpaceList.Nodes.Add(strWorkSpaceName);
                            bDefaultWSP = true;
                        }
                        else
                        {
                            m_TreeViewUserWorkSpaceList.Nodes.Add(strWorkSpaceName);
                            bDefaultWSP = false;
                        }
                    }
                    // Yields zero or one path, the workspace's WorkSpaceInfo.dat.
                    string[] singleFile = Directory.GetFiles(Path.GetDirectoryName(arrDirectoryPath[i]), Path.GetFileName(arrDirectoryPath[i]) + "\\WorkSpaceInfo.dat");
                    ArrayList objAryLstWorkSheetOrder = new ArrayList();
                    if (singleFile.Length > 0)
                    {
                        XmlDocument objWorkSheetXMlDoc = new XmlDocument();
                        objWorkSheetXMlDoc.XmlResolver = null;
                        try
                        {
                            // The WORKSHEETORDER text is split on '~'; "B~A~C" gives [B, A, C]. A
                            // parse failure is logged and leaves the order empty, so all sheets
                            // are appended in file order.
                            objWorkSheetXMlDoc.LoadXml(File.ReadAllText(singleFile[0]));
                            XmlNode objWorkSheetOrderNode = objWorkSheetXMlDoc.GetElementsByTagName("WORKSHEETORDER")[0];
                            objAryLstWorkSheetOrder.AddRange(objWorkSheetOrderNode.InnerText.Split('~'));
                        }
                        catch (Exception ex)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SHEET_MANAGER, "PopulateTreeView():" + strWorkSpaceName + " ", ex.Message.ToString(), CErrorLog.ERROR_LOG_ERROR_LEVEL03);

                        }
                    }


                    for (int j = 0; j < filesInDir.Length; j++)
                    {
                        // The order file itself is not a sheet; both paths come from the same
                        // folder listing, so they compare equal.
                        if ((singleFile.Length > 0) && (filesInDir[j] == singleFile[0]))
                        {
                            continue;
                        }
                        arrSplitPath = null;
                        strWorkSheetName = "";
                        arrSplitPath = filesInDir[j].Split('\\', '/');
                        strSplitPath = arrSplitPath[arrSplitPath.Length - 1];
                        string[] arrDoc;
                        arrDoc = strSplitPath.Split('.');
                        // The sheet name is the file name without its last extension. A file named
                        // "a.b.wsp" therefore shows as "a.b", and any extension is treated as a sheet.
                        strWorkSheetName = Path.GetFileNameWithoutExtension(strSplitPath);

                        // Both lists get the name: the first is stored in the hashtable, and the
                        // second is consumed as sheets are placed.
                        objAryLstWorkSheetNames.Add(strWorkSheetName);
                        objAryLstWorkSheetFiles.Add(strWorkSheetName);
                    }
                    // Without an order file, the directory listing order is used as the order.
                    if (singleFile.Length == 0)
                    {
                        objAryLstWorkSheetOrder = (ArrayList)objAryLstWorkSheetFiles.Clone();
                    }
                    // Names from the order that have a file are added and removed from the pending
                    // list; names without a file are skipped. Order [B, A, X] with files [A, B, C]
                    // adds B then A, skips X, and leaves C pending.
                    for (int k = 0; k < objAryLstWorkSheetOrder.Count; k++)
                    {
                        if (objAryLstWorkSheetFiles.Contains(objAryLstWorkSheetOrder[k]))
                        {
                            TreeNode objTreeNode = new TreeNode();
                            if (bDefaultWSP)
                            {
                                // The root just added sits at the running count for its tree,
                                // because each folder adds one root and advances one counter.
                                objTreeNode = m_TreeViewDefaultWorkSpaceList.Nodes[nDefaultCount];
                            }
                            else
                            {
                                objTreeNode = m_TreeViewUserWorkSpaceList.Nodes[nUserCount];
                            }
                            objTreeNode.Nodes.Add(objAryLstWorkSheetOrder[k].ToString());
                            objAryLstWorkSheetFiles.Remove(objAryLstWorkSheetOrder[k]);
                        }
                    }
                    // Files missing from the saved order go after the ordered ones; in the
                    // example, C is appended last.
                    if (objAryLstWorkSheetFiles.Count > 0)
                    {
                        foreach (string strTrack in objAryLstWorkSheetFiles)
                        {

                            TreeNode objTreeNode = new TreeNode();
                            if (bDefaultWSP)
                            {
                                objTreeNode = m_TreeViewDefaultWorkSpaceList.Nodes[nDefaultCount];
                            }
                            else
                            {
                                objTreeNode = m_TreeViewUserWorkSpaceList.Nodes[nUserCount];
                            }
                            objTreeNode.Nodes.Add(strTrack);
                          }

                    }
                    // Advances the counter of the tree that received this folder's root.
                    if (bDefaultWSP)
                    {
                        nDefaultCount++;
                    }
                    else
                    {
                        nUserCount++;
                    }
                    // The first folder with a given name keeps its entry; later duplicates are not
                    // added.
                    if (!m_objWSPHashTable.ContainsKey(strWorkSpaceName))
                    {
                        m_objWSPHashTable.Add(strWorkSpaceName,objAryLstWorkSheetNames);
                    }
                }
                // Pre-selects the workspace passed to the constructor and checks the sheets from
                // the caller's list.
                if (m_strSelectedWorkSpace != "")
                {
                    // "A|B" splits into [A, B] for the membership test below.
                    string[] arrWorkSheets = m_objStrWorkSheetList.ToString().Split('|');
                    ArrayList objAryLstWorkSheets = new ArrayList();
                    objAryLstWorkSheets.AddRange(arrWorkSheets);
                    // The tab is chosen by the same TPDefault prefix rule used when the roots were
                    // added.
                    if (m_strSelectedWorkSpace.ToUpper().StartsWith("TPDefault".ToUpper()))
                    {
                        m_TabControlWorkSpace.SelectedIndex = 0;
                        m_objTreeViewWorkSpace = m_TreeViewDefaultWorkSpaceList;
                    }
                    else
                    {
                        m_TabControlWorkSpace.SelectedIndex = 1;
                        m_objTreeViewWorkSpace = m_TreeViewUserWorkSpaceList;
                    }
                    foreach (TreeNode objWorkspace in m_objTreeViewWorkSpace.Nodes)
                    {
                        if (objWorkspace.Text == m_strSelectedWorkSpace)
                        {
                            // Checking the root raises AfterCheck, which checks all its sheets;
                            // the loop below then unchecks the ones not in the list. If none
                            // match, unchecking the last one also unchecks the root.
                            objWorkspace.Checked = true;
                            foreach (TreeNode objWorkSheet in objWorkspace.Nodes)
                            {
                                if (objAryLstWorkSheets.Contains(objWorkSheet.Text))
                                {
                                    objWorkSheet.Checked = true;
                                }
                                else
                                {
                                    objWorkSheet.Checked = false;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With no preselection the user tab is shown and becomes the active tree.
                    m_TabControlWorkSpace.SelectedIndex = 1;
                    m_objTreeViewWorkSpace = m_TreeViewUserWorkSpaceList;
                }

                // Runs backwards so removals do not shift the indexes still to be visited; a user
                // workspace with zero descendants is removed through the active tree's collection
                // and dropped from the hashtable.
                for (int nNodeIndex = m_TreeViewUserWorkSpaceList.Nodes.Count - 1; nNodeIndex >= 0; nNodeIndex--)
                {
                    TreeNode objNodeCol = m_TreeViewUserWorkSpaceList.Nodes[nNodeIndex];
                    if (objNodeCol.GetNodeCount(true) == 0)
                    {
                        m_objTreeViewWorkSpace.Nodes.Remove(objNodeCol);
                       
                        if (m_objWSPHashTable.ContainsKey(objNodeCol.Text))
                            {
                                m_objWSPHashTable.Remove(objNodeCol.Text);
                            }
                    }

                }
                
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SHEET_MANAGER, "PopulateTreeView()", ex.Message.ToString(), CErrorLog.ERROR_LOG_ERROR_LEVEL03);
            }
            return 0;
        }

        /// <summary>
        /// Checks each direct child; every assignment raises AfterCheck for that sheet.
        /// </summary>
        private void CheckChildNodes(TreeNode f_objParentNode)
        {
            IEnumerator e = f_objParentNode.Nodes.GetEnumerator();
            while (e.MoveNext())
            {
                TreeNode objTreeNode = (TreeNode)e.Current;
                objTreeNode.Checked = true;
            }
        }

        /// <summary>
        /// Copies &lt;source&gt;\&lt;sheet&gt;.wsp over &lt;destination&gt;\&lt;sheet&gt;.wsp and
        /// raises the status event. Returns -1 only when the source file is missing; a copy that
        /// throws is logged and still returns 0.
        /// </summary>
        private short CopyWorkSheet(string f_strDestinationWorkSpace, string f_strSourceWorkSpace, TreeNode f_TreeNodeWorkSheet)
        {
            try
            {
                string strWorkSheetName = f_TreeNodeWorkSheet.Text;
                string strFileLocationSource = m_strWorkSpaceFolderPath + "\\" + f_strSourceWorkSpace + "\\" + strWorkSheetName + ".wsp";
                string strFileLocationDestination = m_strWorkSpaceFolderPath + "\\" + f_strDestinationWorkSpace + "\\" + strWorkSheetName + ".wsp";

                // A missing source file is logged and reported with -1, which PasteWorkSheet logs
                // again.
                if (!File.Exists(strFileLocationSource))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SHEET_MANAGER, "CopyWorkSheet()", "File Not Exists in Source Workspace.", CErrorLog.ERROR_LOG_ERROR_LEVEL03);
                    return -1;
                }
                // The old destination file is deleted first, because File.Copy without the
                // overwrite flag throws when the target exists.
                if (File.Exists(strFileLocationDestination))
                {
                    File.Delete(strFileLocationDestination);
                }

                File.Copy(strFileLocationSource, strFileLocationDestination);
                // The event fires only after the copy succeeds.
                if (m_eventUpdateWorkSheetStatus != null)
                {
                    m_eventUpdateWorkSheetStatus(strWorkSheetName,f_strDestinationWorkSpace);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SHEET_MANAGER, "CopyWorkSheet()", ex.Message.ToString(), CErrorLog.ERROR_LOG_ERROR_LEVEL03);
            }
            return 0;
        }

        /// <summary>
        /// Rewrites the workspace's WorkSpaceInfo.dat from its current child nodes, creating the
        /// folder if needed. Sheets A, B, C under W1 give
        /// &lt;W1&gt;&lt;WORKSHEETORDER&gt;A~B~C&lt;/WORKSHEETORDER&gt;&lt;/W1&gt;. Returns 0 on
        /// success and -1 after logging a failure.
        /// </summary>
        private short SaveWorkSheetOrder(TreeNode f_objWorkSpaceNode)
        {
            try
            {
                string strDestWorkSpace = f_objWorkSpaceNode.Text;
                string strSheetInfoPath = m_strWorkSpaceFolderPath + "\\" + strDestWorkSpace;
                if (!Directory.Exists(strSheetInfoPath))
                {
                    Directory.CreateDirectory(strSheetInfoPath);
                }
                string strUserInfoFilePath = m_strWorkSpaceFolderPath + "\\" + strDestWorkSpace + "\\" + "WorkSpaceInfo.dat";
                XmlDocument objXmlDoc = new XmlDocument();
                // FileMode.Create creates or truncates the file, and the stream is closed at once
                // so the writer below can open the same path.
                FileStream File = new FileStream(strUserInfoFilePath, FileMode.Create);
                File.Close();
                StreamWriter xmlWriter = new StreamWriter(strUserInfoFilePath);
                // The file is truncated and then seeded with an empty root element named after the
                // workspace, encoded so that a name with spaces or a leading digit still gives a
                // valid XML element name.
                xmlWriter.Write("<" + XmlConvert.EncodeLocalName(strDestWorkSpace) + "></" + XmlConvert.EncodeLocalName(strDestWorkSpace) + ">");
                xmlWriter.Close();
                // The seeded file is read back into the document so the order element can be added
                // under its root.
                objXmlDoc.LoadXml(System.IO.File.ReadAllText(strUserInfoFilePath));
                // Looks up the root by the same encoded name that was just written.
                XmlNodeList workSheetInfo = objXmlDoc.GetElementsByTagName(XmlConvert.EncodeLocalName(strDestWorkSpace));
                XmlNode nodeUserInfo = workSheetInfo.Item(0);

                // The order element is created even for a workspace with no sheets, in which case
                // it stays empty.
                XmlNode nodeWorkSheetOrder = objXmlDoc.CreateNode(XmlNodeType.Element, "WORKSHEETORDER", "");
                for (int i = 0; i < f_objWorkSpaceNode.Nodes.Count; i++)
                {
                    // Names are joined with '~', the separator PopulateTreeView splits on when it
                    // reads the order back.
                    if (i == 0)
                    {
                        nodeWorkSheetOrder.InnerText = f_objWorkSpaceNode.Nodes[i].Text;
                    }
                    else
                    {
                        nodeWorkSheetOrder.InnerText += '~' + f_objWorkSpaceNode.Nodes[i].Text;
                    }
                }
                // The document is saved over the seeded file, replacing any earlier order.
                nodeUserInfo.AppendChild(nodeWorkSheetOrder);
                objXmlDoc.Save(strUserInfoFilePath);

                return 0;

            }
            catch (Exception ex)
            {
                // Returns -1 so callers can log the failure; the tree keeps its new order either
                // way.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SHEET_MANAGER, " WriteWorkSheetOrderInfo()", ex.Message.ToString(), CErrorLog.ERROR_LOG_ERROR_LEVEL01);
                return -1;
            }

        }

        /// <summary>
        /// Adds a sheet node to a workspace and copies its file there from
        /// m_objTreeNodeParentSource. A workspace already holding 20 sheets is refused with -1. A
        /// name clash in any letter case asks whether to replace; No leaves both node and file
        /// unchanged. Otherwise returns 0.
        /// </summary>
        private short PasteWorkSheet(TreeNode f_objDestWorkSpace, TreeNode f_objWorkSheetToPaste)
        {
            try
            {
                TreeNode objPasteNode = f_objDestWorkSpace;

                bool bReplaceWorkSheet = false;
                // The count is checked before any replacement, so even a replace into a full
                // workspace is refused, and the paste flag stays set.
                if (objPasteNode.Nodes.Count == 20)
                {
                    CTopMostMessageBox.Show("No. of WorkSheet Exceeding.", "WorkSpace Manager", MessageBoxButtons.OK);
                    return -1;
                }
                foreach (TreeNode objDestNode in objPasteNode.Nodes)
                {
                    // Comparison ignores case, so "sheet1" clashes with "Sheet1".
                    if (objDestNode.Text.ToUpper().Equals(f_objWorkSheetToPaste.Text.ToUpper()))
                    {
                        DialogResult information = CTopMostMessageBox.Show("WorkSheet Already Exists,Do You want to Replace?", "WorkSpace Manager", MessageBoxButtons.YesNo);
                        if (information == DialogResult.No)
                        {
                            bReplaceWorkSheet = true;
                        }
                        else
                        {
                            // The break is needed because the collection being enumerated has just
                            // changed.
                            objPasteNode.Nodes.Remove(objDestNode);
                            break;
                        }
                    }
                }
                if (bReplaceWorkSheet == false)
                {
                    // The pasted node starts unchecked, so it does not join the current selection.
                    f_objWorkSheetToPaste.Checked = false;
                    objPasteNode.Nodes.Add(f_objWorkSheetToPaste);
                    objPasteNode.Expand();
                    // The source folder is the workspace of the sheet last pressed; pressing a
                    // root does not change it, so right-clicking the destination keeps the copied
                    // sheet's workspace as the source.
                    if (-1 == CopyWorkSheet(objPasteNode.Text, m_objTreeNodeParentSource.Text, f_objWorkSheetToPaste))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SHEET_MANAGER, "PasteWorkSheet()", "Exception caught in CopyWorkSheet() function.", CErrorLog.ERROR_LOG_ERROR_LEVEL03);
                    }
                }
                // Each paste that gets past the limit check consumes the pending copy, whether or
                // not it was replaced.
                m_bEnablePaste = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SHEET_MANAGER, "PasteWorkSheet()", ex.Message.ToString(), CErrorLog.ERROR_LOG_ERROR_LEVEL03);
            }
            return 0;
        }
      
        #endregion EVENT HANDLERS

        #region FORM EVENTS

        /* EVENT HANDLER       :   CFrmWorkSpaceManager_Load
         * 
         * DESCRIPTION         :
         *                     :   This is a call-back method for the Form Load Event of "CFrmWorkSpaceManager" Form.
         *                     :   Also this is a call-back method for the Load Event of the form
         * INPUT(s)            :   sender - Source of Event
         *                     :   e      - Data sent with Event.    SYSTEM REF<<EventArgs>>
         * OUTPUT(s)           :   None.
         *                     :   
         * RETURNS             :   None.
         * 
         * EXAMPLE(s)          :
         */
        private void CFrmWorkSpaceManager_Load(object sender, System.EventArgs e)
        {
            // Label editing, enabled by the designer, is turned off here so names always match
            // folder and file names.
            m_TreeViewDefaultWorkSpaceList.CheckBoxes = true;
            m_TreeViewDefaultWorkSpaceList.LabelEdit = false;

            m_TreeViewUserWorkSpaceList.CheckBoxes = true;
            m_TreeViewUserWorkSpaceList.LabelEdit = false;

            m_BtnApply.Enabled = false;
            m_BtnDelete.Enabled = false;

            // Buttons start disabled; the check events raised while PopulateTreeView preselects
            // can enable them.
            PopulateTreeView();
            // Collapses the trees after filling them, so the preselection stays checked but hidden
            // until expanded.
            m_TreeViewDefaultWorkSpaceList.CollapseAll();
            m_TreeViewDefaultWorkSpaceList.ShowPlusMinus = true;
            m_TreeViewDefaultWorkSpaceList.ShowRootLines = true;
            m_TreeViewDefaultWorkSpaceList.AllowDrop = true;

            m_TreeViewUserWorkSpaceList.CollapseAll();
            m_TreeViewUserWorkSpaceList.ShowPlusMinus = true;
            m_TreeViewUserWorkSpaceList.ShowRootLines = true;
            m_TreeViewUserWorkSpaceList.AllowDrop = true;
            // Scrolls each tree back to its first workspace.
            if (m_TreeViewUserWorkSpaceList.Nodes.Count > 0)
            {
                m_TreeViewUserWorkSpaceList.Nodes[0].EnsureVisible();
            }
            if (m_TreeViewDefaultWorkSpaceList.Nodes.Count > 0)
            {
                m_TreeViewDefaultWorkSpaceList.Nodes[0].EnsureVisible();
            }
           
        }
        /// <summary>
        /// Collects checked nodes from the active tab's tree. For a checked root, its checked
        /// sheets are added, and the root too when every sheet is checked (also when it has none).
        /// Checked sheets are then added again. Root W with A and B checked gives [A, B, W, A, B].
        /// </summary>
        private ArrayList GetCheckedNodes()
        {
            ArrayList objCheckedNode = new ArrayList();
            int nCount = 0;
            TreeView objTreeView;
            // Besides choosing the tree, this sets the Delete button: off on the default tab, on
            // on the user tab.
            if (m_nTabIndex == 0)
            {
                objTreeView = m_TreeViewDefaultWorkSpaceList;
                m_BtnDelete.Enabled = false;
            }
            else
            {
                objTreeView = m_TreeViewUserWorkSpaceList;
                m_BtnDelete.Enabled = true;
            }

            foreach (TreeNode objTreeNode in objTreeView.Nodes)
            {

                // Tree.Nodes holds only roots, so this test always passes.
                if (objTreeNode.Parent == null)
                {
                    if (objTreeNode.Checked)
                    {
                        int nChild = 0;
                        foreach (TreeNode objTreeNodeChild in objTreeNode.Nodes)
                        {

                            if (objTreeNodeChild.Checked)
                            {
                                objCheckedNode.Add(objTreeNodeChild);
                                nChild++;
                            }
                        }
                        // A checked root with zero sheets passes this test (0 == 0) and is added.
                        if (nChild == objTreeNode.Nodes.Count)
                        {
                            objCheckedNode.Add(objTreeNode);
                            nCount++;
                        }
                    }
                    // Runs for every root, checked or not, so sheets listed above appear twice.
                    foreach (TreeNode objTreeNodeChild in objTreeNode.Nodes)
                    {

                        if (objTreeNodeChild.Checked)
                        {
                            objCheckedNode.Add(objTreeNodeChild);
                            nCount++;
                        }
                    }
                }

            }
            return objCheckedNode;
        }

        /// <summary>
        /// Returns the last checked root of the active tab's tree, or null; AfterCheck keeps
        /// normally one root checked at a time.
        /// </summary>
        private TreeNode GetCheckedNode()
        {
            TreeNode objCheckedNode = null;
            TreeView objTreeView;
            if (m_nTabIndex == 0)
            {
                objTreeView = m_TreeViewDefaultWorkSpaceList;
                m_BtnDelete.Enabled = false;
            }
            else
            {
                objTreeView = m_TreeViewUserWorkSpaceList;
                m_BtnDelete.Enabled = true;
            }

            // Only roots are scanned; a checked sheet whose root is unchecked is ignored.
            foreach (TreeNode objTreeNode in objTreeView.Nodes)
            {
                if (objTreeNode.Parent == null)
                {
                    if (objTreeNode.Checked)
                    {
                        objCheckedNode = objTreeNode;
                    }
                }

            }
            return objCheckedNode;

        }

        /// <summary>
        /// Keeps the check boxes consistent in the active tree: one workspace at a time, and a
        /// checked sheet implies a checked workspace. Checking a root directly checks all its
        /// sheets, and unchecking the last sheet or the root clears the rest. Apply is enabled with
        /// any checked root, Delete only for non-TPDefault workspaces.
        /// </summary>
        private void m_objTreeViewWorkSpace_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Check changes made before PopulateTreeView picks a tree are ignored.
                if (m_objTreeViewWorkSpace == null)
                {
                    return;
                }
                if (e.Node.Checked)
                {
                    TreeNode objCheckedNode = e.Node;
                    if (objCheckedNode.Parent == null)
                    {

                        // Unchecks one other checked root and stops, since normally at most one
                        // other can be checked.
                        for (int i = 0; i < m_objTreeViewWorkSpace.Nodes.Count; i++)
                        {
                            if ((m_objTreeViewWorkSpace.Nodes[i] != objCheckedNode) &&
                            (m_objTreeViewWorkSpace.Nodes[i].Parent == null) &&
                            (m_objTreeViewWorkSpace.Nodes[i].Checked == true))
                            {
                                m_objTreeViewWorkSpace.Nodes[i].Checked = false;
                                break;
                            }

                        }
                    }
                    // Enables Apply for any checked workspace, and Delete unless it is a TPDefault
                    // one.
                    if (objCheckedNode.Parent == null)
                    {
                        m_BtnApply.Enabled = true;
                        if (!objCheckedNode.Text.ToUpper().StartsWith("TPDefault".ToUpper()))
                        {
                            m_BtnDelete.Enabled = true;
                        }
                        else
                        {
                            m_BtnDelete.Enabled = false;
                        }

                    }
                    if (objCheckedNode.Parent != null)
                    {
                        if (!objCheckedNode.Parent.Checked)
                        {
                            // The flag is set before the assignment because the assignment raises
                            // a nested AfterCheck for the parent, which must not check all the
                            // sheets.
                            m_bCheckParentNode = true;
                            objCheckedNode.Parent.Checked = true;
                            m_BtnApply.Enabled = true;
                            if (!objCheckedNode.Parent.Text.ToUpper().StartsWith("TPDefault".ToUpper()))
                            {
                                m_BtnDelete.Enabled = true;
                            }
                            else
                            {
                                m_BtnDelete.Enabled = false;
                            }
                        }

                        foreach (TreeNode objTreeNode in m_objTreeViewWorkSpace.Nodes)
                        {
                            if (objTreeNode.Parent == null)
                            {
                                foreach (TreeNode objTreeNodeChild in objTreeNode.Nodes)
                                {
                                    // Sheets in other workspaces are unchecked, so checked sheets
                                    // all share one parent.
                                    if ((objTreeNodeChild.Checked) && (objTreeNodeChild.Parent != objCheckedNode.Parent))
                                    {
                                        objTreeNodeChild.Checked = false;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Runs only for a direct root check. Checking root W with sheets A and B
                        // checks both, and each raises AfterCheck in the sheet branch.
                        if (!m_bCheckParentNode)
                        {
                            CheckChildNodes(objCheckedNode);
                            m_BtnApply.Enabled = true;
                            if (!objCheckedNode.Text.ToUpper().StartsWith("TPDefault".ToUpper()))
                            {
                                m_BtnDelete.Enabled = true;
                            }
                        }
                    }
                    // Reset on every checked pass, including the nested one raised for the parent.
                    m_bCheckParentNode = false;
                }
                else
                {
                    TreeNode objNode = e.Node;
                    bool bCheck = false;
                    if (objNode.Parent != null)
                    {
                        TreeNode objParent = objNode.Parent;
                        // The node that triggered this is already unchecked, so only its siblings
                        // can set bCheck.
                        for (int nIndex = 0; nIndex < objParent.Nodes.Count; nIndex++)
                        {
                            if (objParent.Nodes[nIndex].Checked == true)
                            {
                                bCheck = true;
                            }
                        }
                        // Unchecking the last sheet unchecks its workspace and disables both
                        // buttons.
                        if (!bCheck)
                        {
                            objParent.Checked = false;
                            m_BtnApply.Enabled = false;
                            m_BtnDelete.Enabled = false;
                        }

                    }
                    else
                    {
                        // Unchecking a workspace clears each of its checked sheets, and each
                        // change raises AfterCheck.
                        for (int i = 0; i < objNode.Nodes.Count; i++)
                        {
                            if (objNode.Nodes[i].Checked)
                            {
                                objNode.Nodes[i].Checked = false;
                            }
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SHEET_MANAGER, "m_objTreeViewWorkSpace_AfterCheck()", ex.Message.ToString(), CErrorLog.ERROR_LOG_ERROR_LEVEL03);
            }
        }

        /// <summary>
        /// Allows a Copy drop anywhere; over a sheet it also selects that sheet and scrolls when
        /// the cursor nears the tree's edge.
        /// </summary>
        private void m_objTreeViewWorkSpace_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                TreeView objTree = (TreeView)sender;
                // Set before the data check, so dropping on a root or on empty space is also
                // offered.
                e.Effect = DragDropEffects.Copy;
                if (e.Data.GetData(typeof(TreeNode)) != null)
                {
                    //get mouse position
                    Point objPt = new Point(e.X, e.Y);
                    //convert screen coordinates to client coordinates
                    objPt = objTree.PointToClient(objPt);
                    //Get treenode at the give position
                    TreeNode objNode = objTree.GetNodeAt(objPt);
                    // Only sheet targets are highlighted and trigger scrolling; a root target
                    // keeps its current selection.
                    if (objNode != null && objNode.Parent != null)
                    {
                        //Set Efect
                        e.Effect = DragDropEffects.Copy; //this means you are doing copying
                        //Preform self drag and drop scrolling
                        objTree.SelectedNode = objNode;
                        DragScroll(objTree, e);
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SHEET_MANAGER, "m_objTreeViewWorkSpace_DragOver()", ex.Message.ToString(), CErrorLog.ERROR_LOG_ERROR_LEVEL03);
            }
        }

        /// <summary>
        /// Selects the node under the cursor for either button, so the context menu and menu Delete
        /// act on it. For a sheet it records its index and workspace, and a left press starts a
        /// drag of a clone of that sheet.
        /// </summary>
        private void m_objTreeViewWorkSpace_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                TreeView objTree = (TreeView)sender;
                //Get the selected TreeNode's (treeNode) information
                TreeNode objNode = objTree.GetNodeAt(e.X, e.Y);

                // A press on empty space sets the selection to null.
                objTree.SelectedNode = objNode;

                if (objNode != null && objNode.Parent != null)
                {
                    // Recorded before the drag starts; the drop handler uses this index and parent
                    // to reorder or copy.
                    m_nIndexOfSourceNode = objNode.Index;
                    m_objTreeNodeParentSource = objNode.Parent;
                    //do the dragdrop
                    if (e.Button == MouseButtons.Left)
                    {
                        // DoDragDrop does not return until the drop ends, so DragOver and DragDrop
                        // run within this call.
                        objTree.DoDragDrop(objNode.Clone(), DragDropEffects.Copy);
                    }
                }
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SHEET_MANAGER, "m_objTreeViewWorkSpace_MouseDown()", ex.Message.ToString(), CErrorLog.ERROR_LOG_ERROR_LEVEL03);
            }

        }

        /// <summary>
        /// Handles two drops. A sheet dropped on a sheet of its own workspace reorders it, except
        /// in TPDefault workspaces. A sheet dropped on a non-default root other than its own
        /// workspace is pasted there. Other targets are ignored, and each change is saved with
        /// SaveWorkSheetOrder.
        /// </summary>
        private void m_objTreeViewWorkSpace_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                //get treeview object
                TreeView objTree = (TreeView)sender;
                //get objColattives position
                Point pt = new Point(e.X, e.Y);
                //convert screen coordinates to client coordinates
                pt = objTree.PointToClient(pt);
                //get drag node at the current position
                TreeNode objTargetNode = objTree.GetNodeAt(pt);
                //get drag node's data
                TreeNode sourceNode = (TreeNode)e.Data.GetData(typeof(TreeNode));

                if ((objTargetNode == null) || (sourceNode == null))
                {
                    return;
                }
                // Null when the target is a root, which routes the drop to the copy branch below.
                TreeNode objDestParentNode = objTargetNode.Parent;
                // The same parent as the pressed sheet means both nodes are in one workspace, so
                // the drop is a reorder.
                if (m_objTreeNodeParentSource == objDestParentNode)
                {

                    // TPDefault workspaces keep their order; the drop is ignored.
                    if (objDestParentNode.Text.ToUpper().StartsWith("TPDefault".ToUpper()))
                    {
                        return;
                    }
                    // The target index is read before the removal. [A, B, C] with A (0) dropped on
                    // C (2) gives [B, C, A]; C (2) dropped on A (0) gives [C, A, B].
                    int nIndexDest = m_nIndexOfSourceNode;
                    int nIndexInsert = objDestParentNode.Nodes.IndexOf(objTargetNode);
                    // The original node is removed by index and a fresh clone of the dragged node
                    // is inserted in its place.
                    objDestParentNode.Nodes.RemoveAt(nIndexDest);
                    objDestParentNode.Nodes.Insert(nIndexInsert, (TreeNode)sourceNode.Clone());
                    objTargetNode.Expand();
                    // The new order is written to WorkSpaceInfo.dat; a failure is only logged.
                    if (-1 == SaveWorkSheetOrder(objDestParentNode))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SHEET_MANAGER, "m_objTreeViewWorkSpace_DragDrop()", "Exception caught in SaveWorkSheetOrder() function.", CErrorLog.ERROR_LOG_ERROR_LEVEL03);
                    }
                }
                else if (objDestParentNode == null && (objTargetNode.Parent == null) && !objTargetNode.Text.ToUpper().StartsWith("TPDefault".ToUpper()))
                {
                    // Dropping a sheet onto its own workspace root does nothing.
                    if (objTargetNode == m_objTreeNodeParentSource)
                    {
                        return;
                    }
                        // The paste result is not checked, so the order is saved even when the
                        // paste was refused or declined.
                        PasteWorkSheet(objTargetNode, sourceNode);
                        // The order is saved from the destination's current nodes, including the
                        // pasted one.
                        if (-1 == SaveWorkSheetOrder(objTargetNode))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SHEET_MANAGER, "m_objTreeViewWorkSpace_DragDrop()", "Exception caught in SaveWorkSheetOrder() function.", CErrorLog.ERROR_LOG_ERROR_LEVEL03);
                        }
                 
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SHEET_MANAGER, "m_objTreeViewWorkSpace_DragDrop()", ex.Message.ToString(), CErrorLog.ERROR_LOG_ERROR_LEVEL03);
            }
        }
        /// <summary>
        /// Sends the selected node, root or sheet, to DeleteWorkspaceOrWorkSheet, which prompts
        /// before deleting. A tree has at most one selected node, so the list holds at most one.
        /// </summary>
        private void m_ToolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            ArrayList objAryLstCheckedNodes = new ArrayList();
            if (m_objTreeViewWorkSpace == null)
            {
                return;
            }
            // A selected root is taken first; otherwise each root's children are searched for the
            // selected sheet.
            foreach (TreeNode objTreeNode in m_objTreeViewWorkSpace.Nodes)
            {
                if (objTreeNode.IsSelected)
                {
                    objAryLstCheckedNodes.Add(objTreeNode);
                    break;
                }
                if (objTreeNode.Parent == null)
                {
                    foreach (TreeNode objChildNode in objTreeNode.Nodes)
                    {
                        if (objChildNode.IsSelected)
                        {
                            objAryLstCheckedNodes.Add(objChildNode);
                            break;
                        }
                    }
                }
            }
            // With nothing selected nothing is deleted, and only the Expand All state is
            // refreshed.
            if (objAryLstCheckedNodes.Count > 0)
            {
                if (-1 == DeleteWorkspaceOrWorkSheet(objAryLstCheckedNodes))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SHEET_MANAGER, "m_ToolStripMenuItemDelete_Click()", "Exception Caught in DeleteWorkspaceOrWorkSheet()", CErrorLog.ERROR_LOG_ERROR_LEVEL03);
                    return;
                }

            }
            // Refreshes Expand All, since a delete may have emptied the active tree.
            m_CheckBoxExpandAll.Enabled = EnableCheckBox(); 
              
        }

        /// <summary>
        /// Pastes the copied sheet into the selected workspace root; the menu item is enabled only
        /// when Opening allowed it.
        /// </summary>
        private void m_ToolStripMenuItemPaste_Click(object sender, EventArgs e)
        {
            if (m_objTreeViewWorkSpace == null)
            {
                return;
            }
            // Only roots are checked, so a selected sheet is never a paste target.
            foreach (TreeNode objTreeNode in m_objTreeViewWorkSpace.Nodes)
            {
                if (objTreeNode.IsSelected)
                {
                    PasteWorkSheet(objTreeNode, m_objCopiedNode);
                    break;
                }
            }
        }

        /// <summary>
        /// Copies the selected sheet as a clone and arms the Paste item.
        /// </summary>
        private void m_ToolStripMenuItemCopy_Click(object sender, EventArgs e)
        {
            if (m_objTreeViewWorkSpace == null)
            {
                return;
            }
            foreach (TreeNode objTreeNode in m_objTreeViewWorkSpace.Nodes)
            {
                if (objTreeNode.Parent == null)
                {
                    foreach (TreeNode objChildNode in objTreeNode.Nodes)
                    {
                        if (objChildNode.IsSelected)
                        {
                            // Stores a clone, so a later paste adds a detached node rather than
                            // moving the original.
                            m_objCopiedNode = (TreeNode)objChildNode.Clone();
                        }
                    }
                }
            }
            // Set even when no sheet is selected, in which case m_objCopiedNode keeps its previous
            // value.
            m_bEnablePaste = true;
        }

        /// <summary>
        /// Recomputes the three items each time the menu opens, from the active tree's selected
        /// node.
        /// </summary>
        private void m_ContextMenuStripTreeView_Opening(object sender, CancelEventArgs e)
        {
            if (m_objTreeViewWorkSpace == null)
            {
                return;
            }
            // Every item starts disabled; only the rules below turn items back on.
            m_ToolStripMenuItemPaste.Enabled = false;
            m_ToolStripMenuItemCopy.Enabled = false;
            m_ToolStripMenuItemDelete.Enabled = false;
            foreach (TreeNode objTreeNode in m_objTreeViewWorkSpace.Nodes)
            {
                if (objTreeNode.Parent == null)
                {

                    // A selected non-TPDefault root can be deleted, and pasted into when a copy is
                    // pending.
                    if ((objTreeNode.IsSelected) && (!(objTreeNode.Text.ToUpper().StartsWith("TPDefault".ToUpper()))))
                    {
                        // Paste is refused into the workspace the copied sheet came from.
                        if ((m_objTreeNodeParentSource != objTreeNode) && (m_bEnablePaste))
                        {
                            m_ToolStripMenuItemPaste.Enabled = true;
                        }
                        m_ToolStripMenuItemDelete.Enabled = true;
                    }
                    foreach (TreeNode objChildNode in objTreeNode.Nodes)
                    {
                        if (objChildNode.IsSelected)
                        {
                            m_ToolStripMenuItemCopy.Enabled = true;
                            // Opening the menu over a sheet discards any pending copy, so a paste
                            // must follow a Copy without reopening the menu on a sheet.
                            m_bEnablePaste = false;
                            if (!(objChildNode.Parent.Text.ToUpper().StartsWith("TPDefault".ToUpper())))
                            {
                                m_ToolStripMenuItemDelete.Enabled = true;
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// For key value 93, shows the shared menu at the selected node's top-left corner in the
        /// active tree's coordinates; it needs a selected node.
        /// </summary>
        private void m_TreeViewWorkSpaceAndSheet_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyValue == 93)
            {

                m_ContextMenuStripTreeView.Show(m_objTreeViewWorkSpace, m_objTreeViewWorkSpace.SelectedNode.Bounds.X, m_objTreeViewWorkSpace.SelectedNode.Bounds.Y);

            }
        }

        /// <summary>
        /// With KeyPreview set, Escape closes the form from any focused control.
        /// </summary>
        private void CFrmWorkSpaceManager_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();  
            }
        }

        /// <summary>
        /// Records the new tab, disables both buttons, makes that tab's tree active and clears
        /// every check in the other tree, so only one tree ever holds a selection.
        /// </summary>
        private void m_TabControlWorkSpace_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_nTabIndex = m_TabControlWorkSpace.SelectedIndex;
            m_BtnDelete.Enabled = false;
            m_BtnApply.Enabled = false;
            if (m_TabControlWorkSpace.SelectedIndex == 0)
            {
                m_objTreeViewWorkSpace = m_TreeViewDefaultWorkSpaceList;
                // Each uncheck raises AfterCheck, which now runs against the newly active tree.
                foreach (TreeNode objUserWorkspace in m_TreeViewUserWorkSpaceList.Nodes)
                {
                    if (objUserWorkspace.Checked)
                    {
                        objUserWorkspace.Checked = false;
                    }
                    if (objUserWorkspace.Nodes.Count > 0)
                    {
                        foreach (TreeNode objUserWorkSheet in objUserWorkspace.Nodes)
                        {
                            if (objUserWorkSheet.Checked)
                            {
                                objUserWorkSheet.Checked = false;
                            }
                        }
                    }
                }
                m_CheckBoxExpandAll.Enabled = EnableCheckBox();
            }
            else
            {
                m_objTreeViewWorkSpace = m_TreeViewUserWorkSpaceList;
                foreach (TreeNode objDefaultWorkspace in m_TreeViewDefaultWorkSpaceList.Nodes)
                {
                    if (objDefaultWorkspace.Checked)
                    {
                        objDefaultWorkspace.Checked = false;
                    }
                    if (objDefaultWorkspace.Nodes.Count > 0)
                    {
                        foreach (TreeNode objDefaultWorkSheet in objDefaultWorkspace.Nodes)
                        {
                            if (objDefaultWorkSheet.Checked)
                            {
                                objDefaultWorkSheet.Checked = false;
                            }
                        }
                    }
                }
                m_CheckBoxExpandAll.Enabled = EnableCheckBox();
            }
            // Drops stay enabled on whichever tree becomes active.
            m_objTreeViewWorkSpace.AllowDrop = true;
        }

        /// <summary>
        /// Scrolls the active tree when the cursor is within 20 pixels of its edge. With height
        /// 344, a cursor at y 330 gives 350 &gt; 344 and scrolls down; with Top at 3, a cursor at y
        /// 10 is below 23 and scrolls up.
        /// </summary>
        private void DragScroll(Object sender, DragEventArgs e)
        {
         // Uses the live cursor position in the active tree's coordinates, not the event's point
         // or the sender.
         Point FormPoint = m_objTreeViewWorkSpace.PointToClient(Cursor.Position);
         // The lower edge is tested against the height, the upper edge against the tree's Top
         // offset in its tab page.
         if (FormPoint.Y + 20 > m_objTreeViewWorkSpace.Height) //move down
         {
             SendMessage(m_objTreeViewWorkSpace.Handle, 277, 1, 0);
         }
         else if (FormPoint.Y < m_objTreeViewWorkSpace.Top + 20)  //move up
         {
             SendMessage(m_objTreeViewWorkSpace.Handle, 277, 0, 0);
         }   
        }




        #endregion FORM EVENTS

        /// <summary>
        /// Applies the box state to both trees at once, not only the active one.
        /// </summary>
        private void m_CheckBoxExpandAll_CheckedChanged(object sender, EventArgs e)
        {
            if (m_CheckBoxExpandAll.Checked)
            {
                m_TreeViewDefaultWorkSpaceList.ExpandAll();
                m_TreeViewUserWorkSpaceList.ExpandAll();
            }
            else
            {
                m_TreeViewDefaultWorkSpaceList.CollapseAll();
                m_TreeViewUserWorkSpaceList.CollapseAll();
            }
            // Scrolls each tree back so its first workspace is in view after the expand or
            // collapse.
            if (m_TreeViewDefaultWorkSpaceList.Nodes.Count > 0)
            {
                 m_TreeViewDefaultWorkSpaceList.Nodes[0].EnsureVisible();
            }
            if (m_TreeViewUserWorkSpaceList.Nodes.Count > 0)
            {
                m_TreeViewUserWorkSpaceList.Nodes[0].EnsureVisible();
            }

        }

        /// <summary>
        /// True when the tree on the currently selected tab has at least one workspace; it reads
        /// the tab control directly, not m_nTabIndex.
        /// </summary>
        private bool EnableCheckBox()
        {
            if (m_TabControlWorkSpace.SelectedIndex == 0)
            {
                if (m_TreeViewDefaultWorkSpaceList.Nodes.Count == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                if (m_TreeViewUserWorkSpaceList.Nodes.Count == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
    }
}
