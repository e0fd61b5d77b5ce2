/*
 * Lists the saved workspace names in a per-user folder and lets the user open one, save under a
 * typed name, or delete one. The form never reads or writes workspace files itself. It raises a
 * load, save or delete event carrying the bare name and leaves the work to subscribers. The
 * constructor builds the folder path from the logged-on user id and uses the view-type string to
 * pick the title and hide the save group. The Load handler then sizes the form and fills the list
 * through LoadListBox. Open and Save close the form after raising their event, while Delete stays
 * open and refills the list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;
using System.IO;
namespace TickerPlant_UI
{
    public class CFrmLoadWorkSpace : System.Windows.Forms.Form
    {
        #region NestedClasses

        /// <summary>
        /// The three delegates share one signature: the workspace name without folder or extension,
        /// plus the triggering event args. The args are null when the handler was reached through
        /// the double-click or key shortcuts.
        /// </summary>
        public delegate void m_objLoadWorkSpaceProcess(string f_strProfileName, EventArgs e);
        public delegate void m_objSaveWorkSpaceProcess(string f_strProfileName, EventArgs e);
        public delegate void m_objDeleteWorkSpaceProcess(string f_strProfileName, EventArgs e);
      
        #endregion NestedClasses

        #region Events

        /// <summary>
        /// With no subscriber attached, Open and Save do nothing and the form stays open, and
        /// Delete only refreshes the list.
        /// </summary>
        public event m_objLoadWorkSpaceProcess m_eventLoadWorkSpaceProcess;
        public event m_objSaveWorkSpaceProcess m_eventSaveWorkSpaceProcess;
        public event m_objDeleteWorkSpaceProcess m_eventDeleteWorkSpaceProcess;

        #endregion Events

        #region Members

        /// <summary>
        /// Passed as the source tag on every error-log entry this form writes.
        /// </summary>
        public const string TERMINAL_FILE_NAME_LOAD_WORK_SPACE = "FrmLoadWorkSpace.cs";

        private TickerPlant_Global.tagInfoFeedUserLogOnResponse m_stInfoFeedLogOnResponse;
        private string m_strUserId;
        private string m_strUserPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH;
        /// <summary>
        /// Holds the application startup path until the constructor appends the user sub-folder. If
        /// the user id is null, it stays at the startup path.
        /// </summary>
        private string m_strWorkSpaceFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH;

        #endregion Members

        #region AttachedData

        /// <summary>
        /// Compared against the exact literals "Load WorkSpace" and "Save WorkSpace". Any other
        /// value leaves both groups visible and keeps the designer title and size.
        /// </summary>
        public string m_strViewType;

        #endregion AttachedData

        public CFrmLoadWorkSpace(TickerPlant_Global.tagInfoFeedUserLogOnResponse f_stInfoFeedUserLogOnResponse,string f_strViewType)
        {
            InitializeComponent();

            m_stInfoFeedLogOnResponse = f_stInfoFeedUserLogOnResponse;
            m_strViewType = f_strViewType;

            // This early return also skips the view-type setup below, so the form keeps both
            // groups and its designer title.
            if (f_stInfoFeedUserLogOnResponse.UserId == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_LOAD_WORK_SPACE, "CFrmLoadWorkSpace()", "User Id is Null.", CErrorLog.ERROR_TYPE_ERROR);
                return;
            }

            m_strUserId = CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedLogOnResponse.UserId);

            // For example, a startup path of C:\App and user id U1 give C:\App\U1\WorkSpace.
            m_strWorkSpaceFolderPath = m_strWorkSpaceFolderPath + "\\" + m_strUserId + "\\WorkSpace";            

            if (f_strViewType == "Load WorkSpace")
            {
                // The Load handler also shrinks the form height to 230 so the space of the hidden
                // group is not shown.
                this.m_GroupBoxSaveWorkSpace.Visible = false;
                this.Text = "Load WorkSpace";
            }
            else if (f_strViewType == "Save WorkSpace")
            {
                this.Text = "Save WorkSpace";
            }
        }


        #region AttachedProcess

        private void CFrmLoadWorkSpace_Load(object sender, EventArgs e)
        {
            if (m_strViewType == "Load WorkSpace")
            {
                // The load group spans y 3 to 188, so 230 fits it plus the window frame. The save
                // group ends at 194 + 68 = 262, which is why save mode needs 301.
                Size = new System.Drawing.Size(229, 230);
            }
            else if (m_strViewType == "Save WorkSpace")
            {
                Size = new System.Drawing.Size(229, 301);
            }

            // Overrides the designer height of 21 set in InitializeComponent.
            this.m_TextBoxFileName.Size = new System.Drawing.Size(105, 25);

            LoadListBox();

            // LoadListBox returns before its own empty check when the folder is missing, so this
            // check covers that case.
            if (this.m_ListBoxWorkSpaceName.Items.Count <= 0)
            {
                m_BtnOpen.Enabled = false;
                m_BtnDelete.Enabled = false;
            }

        }

        /// <summary>
        /// Clears the list and refills it with at most 15 names from the workspace folder,
        /// selecting the first one. It always returns 0. It can disable Open and Delete but never
        /// enables them again. It is also called after a delete.
        /// </summary>
        public short LoadListBox()
        {
            int l_nCounter = 0;
            string[] l_arrstring = null;
            string l_szWorkSpaceFullName = "";
            m_ListBoxWorkSpaceName.Items.Clear();
            
            if(Directory.Exists(m_strWorkSpaceFolderPath) == true)
            {
                string[] l_FileList = Directory.GetFiles(m_strWorkSpaceFolderPath);
                foreach(string l_FileName in l_FileList)
                {
                    // The 16th file returns at once, which skips the empty-list check below; the
                    // list already holds 15 names at that point.
                    if (l_nCounter < 15)
                    {
                        string[] l_arrstring1 = null;
                        string l_szOnlyWorkSpaceName = "";

                        // Splitting on both separators leaves the file name last. For example,
                        // ...\WorkSpace\MYWS.ext becomes MYWS.ext and then MYWS. A name like
                        // A.B.ext becomes A, and a file with no dot passes through whole.
                        l_arrstring = l_FileName.Split('\\', '/');
                        l_szWorkSpaceFullName = l_arrstring[l_arrstring.Length - 1];

                        l_arrstring1 = l_szWorkSpaceFullName.Split('.');
                        l_szOnlyWorkSpaceName = l_arrstring1[0];

                        m_ListBoxWorkSpaceName.Items.Add(l_szOnlyWorkSpaceName);
                        // Selecting index 0 after each add keeps the first name selected, so Open
                        // works without a click.
                        m_ListBoxWorkSpaceName.SelectedIndex = 0;
                        l_nCounter++;
                    }
                    else
                    {                        
                        return 0;
                    }                 
                }
            }
            else
            {
                return 0;
            }
            
            if (this.m_ListBoxWorkSpaceName.Items.Count <= 0)
            {
                m_BtnOpen.Enabled = false;
                m_BtnDelete.Enabled = false;
            }
            else
            {
                this.m_BtnClose.Enabled = true;
            }
            return 0;
        }
      
        private void m_BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void m_BtnOpen_Click(object sender, EventArgs e)
        {
            if (m_ListBoxWorkSpaceName.SelectedItem == null)
            {
                CTopMostMessageBox.Show("Please Select WorkSpace", "WorkSpace", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The selected item is the bare name, exactly as LoadListBox added it.
            string l_szProfileName = (string)m_ListBoxWorkSpaceName.SelectedItem;

            if (m_eventLoadWorkSpaceProcess != null)
            {
                m_eventLoadWorkSpaceProcess.Invoke(l_szProfileName, e);
                Close();
                return;
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// The text box upper-cases input and caps it at 10 characters, so typed names arrive in
        /// that form. The Contains check below is an exact, case-sensitive match against the listed
        /// names.
        /// </summary>
        private void m_BtnSave_Click(object sender, EventArgs e)
        {

            string l_szProfileName = Convert.ToString(this.m_TextBoxFileName.Text);

            if (l_szProfileName == "")
            {
                CTopMostMessageBox.Show("Please Enter WorkSpace File Name", "WorkSpace", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_TextBoxFileName.Focus();
                return;

            }
            if (this.m_ListBoxWorkSpaceName.Items.Contains(l_szProfileName))
            {
                // Answering No returns without saving and leaves the form open.
                DialogResult l_DiaLogResult = CTopMostMessageBox.Show("Do You Want To Over Write WorkSpace ?", "WorkSpace", MessageBoxButtons.YesNo);

                if (l_DiaLogResult == DialogResult.Yes)
                {
                    if (m_eventSaveWorkSpaceProcess != null)
                    {
                        m_eventSaveWorkSpaceProcess.Invoke(l_szProfileName, e);
                        Close();
                    }
                }
                return;
            }
            else if (!m_ListBoxWorkSpaceName.Items.Contains(l_szProfileName))
            {
                if (m_eventSaveWorkSpaceProcess != null)
                {
                    m_eventSaveWorkSpaceProcess.Invoke(l_szProfileName, e);
                    Close();
                }
                return;
            }
            
        }

        private void m_ListBoxWorkSpaceName_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click with nothing selected shows the same warning as the Open button.
            m_BtnOpen_Click(null, null);
        }

        private void m_ListBoxWorkSpaceName_MouseClick(object sender, MouseEventArgs e)
        {
            if (m_strViewType == "Save WorkSpace")
            {
                string l_szWorkSpaceName = (string)m_ListBoxWorkSpaceName.SelectedItem;

                // The selection can be null when the click lands on empty space; null and "" are
                // skipped so the typed name stays.
                if (!string.IsNullOrEmpty(l_szWorkSpaceName))
                {
                    this.m_TextBoxFileName.Text = l_szWorkSpaceName;
                }
            }
        }

        private void m_TextBoxFileName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Pressing Enter in the name box runs the full save path, including the overwrite
                // prompt.
                m_BtnSave_Click(null, null);
            }
        }

        /// <summary>
        /// Asks for confirmation and requires the workspace folder to exist, logging and stopping
        /// if it does not. It then raises the delete event with the selected name and rebuilds the
        /// list from disk.
        /// </summary>
        private void m_BtnDelete_Click(object sender, EventArgs e)
        {
            if (this.m_ListBoxWorkSpaceName.Items.Count > 0)
            {
                DialogResult l_dlg = DialogResult.None;
                l_dlg = CTopMostMessageBox.Show("Do You Want To Delete the WorkSpace ?", "WorkSpace", MessageBoxButtons.YesNo);
                if (l_dlg == DialogResult.Yes)
                {
                    if (Directory.Exists(m_strWorkSpaceFolderPath) == false)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_LOAD_WORK_SPACE, "m_BtnDelete_Click()", "Work Space Folder does not Exist .", CErrorLog.ERROR_TYPE_ERROR);
                        return;
                    }
                    string l_szProfileName = (string)m_ListBoxWorkSpaceName.SelectedItem;
                    if (m_eventDeleteWorkSpaceProcess != null)
                    {
                        m_eventDeleteWorkSpaceProcess.Invoke(l_szProfileName, e);
                    }
                    // The rebuilt list shows the deletion only if the subscriber removed the file
                    // before returning.
                    this.LoadListBox();
                    
                }
            }         
        }

        private void m_ListBoxWorkSpaceName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // The Delete key goes through the same confirmation as the button.
                m_BtnDelete_Click(null, null);
            }
        }
        
        #endregion

        #region Dispose

        /// <summary>
        /// The components container is disposed only when it has been set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

        #region VisualStudioDesignerCode

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox m_GroupBoxLoadWorkspace;
        private FennoRel.CTickerPlantButton m_BtnClose;
        private FennoRel.CTickerPlantButton m_BtnOpen;
        private FennoRel.CLorvaDexListBox m_ListBoxWorkSpaceName;
        private System.Windows.Forms.GroupBox m_GroupBoxSaveWorkSpace;
        private FennoRel.CTickerPlantButton m_BtnSave;
        private FennoRel.CLorvaDexTextBoxAlphaNum m_TextBoxFileName;
        private FennoRel.CTickerPlantLabel m_LabelFileName;
        private FennoRel.CTickerPlantButton m_BtnDelete;

        /// <summary>
        /// The positions and heights set here are the figures the Load handler's form sizes are
        /// based on. This method also wires every control event used above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmLoadWorkSpace));
            this.m_GroupBoxLoadWorkspace = new System.Windows.Forms.GroupBox();
            this.m_BtnDelete = new FennoRel.CTickerPlantButton();
            this.m_BtnClose = new FennoRel.CTickerPlantButton();
            this.m_BtnOpen = new FennoRel.CTickerPlantButton();
            this.m_ListBoxWorkSpaceName = new FennoRel.CLorvaDexListBox();
            this.m_GroupBoxSaveWorkSpace = new System.Windows.Forms.GroupBox();
            this.m_BtnSave = new FennoRel.CTickerPlantButton();
            this.m_TextBoxFileName = new FennoRel.CLorvaDexTextBoxAlphaNum();
            this.m_LabelFileName = new FennoRel.CTickerPlantLabel();
            this.m_GroupBoxLoadWorkspace.SuspendLayout();
            this.m_GroupBoxSaveWorkSpace.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GroupBoxLoadWorkspace
            // 
            this.m_GroupBoxLoadWorkspace.Controls.Add(this.m_BtnDelete);
            this.m_GroupBoxLoadWorkspace.Controls.Add(this.m_BtnClose);
            this.m_GroupBoxLoadWorkspace.Controls.Add(this.m_BtnOpen);
            this.m_GroupBoxLoadWorkspace.Controls.Add(this.m_ListBoxWorkSpaceName);
            this.m_GroupBoxLoadWorkspace.Location = new System.Drawing.Point(5, 3);
            this.m_GroupBoxLoadWorkspace.Name = "m_GroupBoxLoadWorkspace";
            this.m_GroupBoxLoadWorkspace.Size = new System.Drawing.Size(211, 185);
            this.m_GroupBoxLoadWorkspace.TabIndex = 6;
            this.m_GroupBoxLoadWorkspace.TabStop = false;
            this.m_GroupBoxLoadWorkspace.Text = "Load workSpace";
            // 
            // m_BtnDelete
            // 
            this.m_BtnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnDelete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnDelete.Location = new System.Drawing.Point(138, 50);
            this.m_BtnDelete.Name = "m_BtnDelete";
            this.m_BtnDelete.Size = new System.Drawing.Size(67, 25);
            this.m_BtnDelete.TabIndex = 3;
            this.m_BtnDelete.Text = "&Delete";
            this.m_BtnDelete.UseVisualStyleBackColor = true;
            this.m_BtnDelete.Click += new System.EventHandler(this.m_BtnDelete_Click);
            // 
            // m_BtnClose
            // 
            this.m_BtnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnClose.Location = new System.Drawing.Point(139, 80);
            this.m_BtnClose.Name = "m_BtnClose";
            this.m_BtnClose.Size = new System.Drawing.Size(67, 25);
            this.m_BtnClose.TabIndex = 4;
            this.m_BtnClose.Text = "&Close";
            this.m_BtnClose.UseVisualStyleBackColor = true;
            this.m_BtnClose.Click += new System.EventHandler(this.m_BtnClose_Click);
            // 
            // m_BtnOpen
            // 
            this.m_BtnOpen.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnOpen.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnOpen.Location = new System.Drawing.Point(138, 19);
            this.m_BtnOpen.Name = "m_BtnOpen";
            this.m_BtnOpen.Size = new System.Drawing.Size(67, 25);
            this.m_BtnOpen.TabIndex = 2;
            this.m_BtnOpen.Text = "&Open";
            this.m_BtnOpen.UseVisualStyleBackColor = true;
            this.m_BtnOpen.Click += new System.EventHandler(this.m_BtnOpen_Click);
            // 
            // m_ListBoxWorkSpaceName
            // 
            this.m_ListBoxWorkSpaceName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ListBoxWorkSpaceName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ListBoxWorkSpaceName.FormattingEnabled = true;
            this.m_ListBoxWorkSpaceName.Location = new System.Drawing.Point(6, 16);
            this.m_ListBoxWorkSpaceName.Name = "m_ListBoxWorkSpaceName";
            this.m_ListBoxWorkSpaceName.Size = new System.Drawing.Size(126, 158);
            this.m_ListBoxWorkSpaceName.TabIndex = 1;
            this.m_ListBoxWorkSpaceName.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_ListBoxWorkSpaceName_MouseDoubleClick);
            this.m_ListBoxWorkSpaceName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_ListBoxWorkSpaceName_MouseClick);
            this.m_ListBoxWorkSpaceName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ListBoxWorkSpaceName_KeyDown);
            // 
            // m_GroupBoxSaveWorkSpace
            // 
            this.m_GroupBoxSaveWorkSpace.Controls.Add(this.m_BtnSave);
            this.m_GroupBoxSaveWorkSpace.Controls.Add(this.m_TextBoxFileName);
            this.m_GroupBoxSaveWorkSpace.Controls.Add(this.m_LabelFileName);
            this.m_GroupBoxSaveWorkSpace.Location = new System.Drawing.Point(5, 194);
            this.m_GroupBoxSaveWorkSpace.Name = "m_GroupBoxSaveWorkSpace";
            this.m_GroupBoxSaveWorkSpace.Size = new System.Drawing.Size(211, 68);
            this.m_GroupBoxSaveWorkSpace.TabIndex = 7;
            this.m_GroupBoxSaveWorkSpace.TabStop = false;
            this.m_GroupBoxSaveWorkSpace.Text = "Save WorkSpace";
            // 
            // m_BtnSave
            // 
            this.m_BtnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnSave.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnSave.Location = new System.Drawing.Point(138, 31);
            this.m_BtnSave.Name = "m_BtnSave";
            this.m_BtnSave.Size = new System.Drawing.Size(67, 25);
            this.m_BtnSave.TabIndex = 6;
            this.m_BtnSave.Text = "&Save";
            this.m_BtnSave.UseVisualStyleBackColor = true;
            this.m_BtnSave.Click += new System.EventHandler(this.m_BtnSave_Click);
            // 
            // m_TextBoxFileName
            // 
            this.m_TextBoxFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxFileName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TextBoxFileName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxFileName.Location = new System.Drawing.Point(27, 35);
            this.m_TextBoxFileName.MaxLength = 10;
            this.m_TextBoxFileName.Name = "m_TextBoxFileName";
            this.m_TextBoxFileName.Size = new System.Drawing.Size(105, 21);
            this.m_TextBoxFileName.TabIndex = 5;
            this.m_TextBoxFileName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TextBoxFileName_KeyDown);
            // 
            // m_LabelFileName
            // 
            this.m_LabelFileName.AutoSize = true;
            this.m_LabelFileName.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelFileName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelFileName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelFileName.Location = new System.Drawing.Point(7, 19);
            this.m_LabelFileName.Name = "m_LabelFileName";
            this.m_LabelFileName.Size = new System.Drawing.Size(67, 13);
            this.m_LabelFileName.TabIndex = 6;
            this.m_LabelFileName.Text = "File Name :";
            // 
            // CFrmLoadWorkSpace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(222, 269);
            this.Controls.Add(this.m_GroupBoxSaveWorkSpace);
            this.Controls.Add(this.m_GroupBoxLoadWorkspace);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmLoadWorkSpace";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.CFrmLoadWorkSpace_Load);
            this.m_GroupBoxLoadWorkspace.ResumeLayout(false);
            this.m_GroupBoxSaveWorkSpace.ResumeLayout(false);
            this.m_GroupBoxSaveWorkSpace.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion VisualStudioDesignerCode
    }
}
