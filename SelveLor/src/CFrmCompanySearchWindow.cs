/*
 * Runs a company search window: the user types a prefix, and Go or Enter checks it, builds a
 * pipe-delimited filter request and passes it to the base class through RaiseBaseEvent. The first
 * table of the returned DataSet is bound to the grid. The grid's columns come from a fixed
 * three-column profile built in Load, so they must exist before any results are bound.
 * Double-clicking a row, or pressing Enter on it, reads the company name and the hidden FTCode and
 * raises the profile event together with the credit rating form given to the constructor.
 * Activation and closing are passed on to the host through their own events.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime;
using System.Drawing;
using System.Data;

using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

namespace SelveLor
{
    public class CFrmCompanySearchWindow : frmUIBase
    {
        /// <summary>
        /// Raised with this window from FormClosing.
        /// </summary>
        public delegate void MDIChildrenZOrderChange(Object f_objWindow);
        /// <summary>
        /// Raised with this window from Activated.
        /// </summary>
        public delegate void UIPictureChange(Object f_objWindow);

        public event MDIChildrenZOrderChange MDIChildrenZOrderChangeEvent;
        public event UIPictureChange OnUIPictureChangeEvent;

        public delegate void m_objDelegateCompInfoSearch
        (CFrmCompanySearchWindow f_objCompanySearchWindow,
        CTickerPlantPortFolioInfo f_objTickerPlantPortfolioInfo);

        /// <summary>
        /// Handlers get the credit rating form held by this window, the window itself, the FTCode
        /// read from the hidden column and the company name from the selected row.
        /// </summary>
        public delegate void m_objDelegateCompanyProfileProcess
            (CFrmCreditRating l_objCreditRating, CFrmCompanySearchWindow f_objCompanySearchWindow, int f_nFTCode,string f_strCompanyName);
       
        public event m_objDelegateCompInfoSearch m_objEventCompInfoSearch;
        /// <summary>
        /// Raised from both the grid double-click and the Enter key, with the same arguments.
        /// </summary>
        public event m_objDelegateCompanyProfileProcess m_objEventCompanyProfileProcess;
        private System.Windows.Forms.Panel m_panelHeader;
        private System.Windows.Forms.GroupBox m_GrpBoxSearchCtrl;

        private FennoRel.CTickerPlantLabel m_LabelStartsWith;
        private System.Windows.Forms.Button m_BtnGO;
        /// <summary>
        /// Holds the "SEARCH COMPANY" placeholder when idle; input is forced to upper case and
        /// capped at 20 characters.
        /// </summary>
        private FennoRel.CLorvaDexTextBoxCaps m_TextBoxSrchSymbol;
        /// <summary>
        /// Checked by default; checked sends filter value 0 in the request, unchecked sends 1.
        /// </summary>
        private System.Windows.Forms.CheckBox m_ChkBoxFilteration;
        private System.Windows.Forms.DataGridView m_dgvGridView;
      
        /// <summary>
        /// Forwarded unchanged to every profile event.
        /// </summary>
        private CFrmCreditRating m_objCreditRating;

        /// <summary>
        /// Filled by reference through RaiseBaseEvent; only its first table is shown.
        /// </summary>
        private DataSet m_objDataSet;
        private DataTable m_objDatatable;
        private System.ComponentModel.IContainer components;
        public String m_strFormName;
        public String m_strFormTitle;
        /// <summary>
        /// Index of the last grid row entered, or -1 when none; read by the grid's Enter key.
        /// </summary>
        int m_nRowNumber;
      

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Designer layout; it also wires every event handler below, so a handler that is removed
        /// here stops firing.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmCompanySearchWindow));
            this.m_panelHeader = new System.Windows.Forms.Panel();
            this.m_GrpBoxSearchCtrl = new System.Windows.Forms.GroupBox();
            this.m_LabelStartsWith = new FennoRel.CTickerPlantLabel();
            this.m_BtnGO = new System.Windows.Forms.Button();
            this.m_TextBoxSrchSymbol = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_ChkBoxFilteration = new System.Windows.Forms.CheckBox();
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
            this.m_panelHeader.SuspendLayout();
            this.m_GrpBoxSearchCtrl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_panelHeader
            // 
            this.m_panelHeader.BackColor = System.Drawing.SystemColors.Control;
            this.m_panelHeader.Controls.Add(this.m_GrpBoxSearchCtrl);
            this.m_panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_panelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_panelHeader.Name = "m_panelHeader";
            this.m_panelHeader.Size = new System.Drawing.Size(344, 33);
            this.m_panelHeader.TabIndex = 0;
            // 
            // m_GrpBoxSearchCtrl
            // 
            this.m_GrpBoxSearchCtrl.BackColor = System.Drawing.SystemColors.Control;
            this.m_GrpBoxSearchCtrl.Controls.Add(this.m_LabelStartsWith);
            this.m_GrpBoxSearchCtrl.Controls.Add(this.m_BtnGO);
            this.m_GrpBoxSearchCtrl.Controls.Add(this.m_TextBoxSrchSymbol);
            this.m_GrpBoxSearchCtrl.Controls.Add(this.m_ChkBoxFilteration);
            this.m_GrpBoxSearchCtrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GrpBoxSearchCtrl.Location = new System.Drawing.Point(4, -3);
            this.m_GrpBoxSearchCtrl.Margin = new System.Windows.Forms.Padding(2);
            this.m_GrpBoxSearchCtrl.Name = "m_GrpBoxSearchCtrl";
            this.m_GrpBoxSearchCtrl.Padding = new System.Windows.Forms.Padding(2);
            this.m_GrpBoxSearchCtrl.Size = new System.Drawing.Size(335, 32);
            this.m_GrpBoxSearchCtrl.TabIndex = 1;
            this.m_GrpBoxSearchCtrl.TabStop = false;
            // 
            // m_LabelStartsWith
            // 
            this.m_LabelStartsWith.AutoSize = true;
            this.m_LabelStartsWith.BackColor = System.Drawing.SystemColors.Control;
            this.m_LabelStartsWith.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelStartsWith.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelStartsWith.Location = new System.Drawing.Point(43, 12);
            this.m_LabelStartsWith.Name = "m_LabelStartsWith";
            this.m_LabelStartsWith.Size = new System.Drawing.Size(75, 13);
            this.m_LabelStartsWith.TabIndex = 3;
            this.m_LabelStartsWith.Text = "Starts with :";
            // 
            // m_BtnGO
            // 
            this.m_BtnGO.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnGO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnGO.ForeColor = System.Drawing.Color.Black;
            this.m_BtnGO.Location = new System.Drawing.Point(237, 9);
            this.m_BtnGO.Margin = new System.Windows.Forms.Padding(2);
            this.m_BtnGO.Name = "m_BtnGO";
            this.m_BtnGO.Size = new System.Drawing.Size(43, 20);
            this.m_BtnGO.TabIndex = 2;
            this.m_BtnGO.Text = "Go";
            this.m_BtnGO.UseVisualStyleBackColor = false;
            this.m_BtnGO.Click += new System.EventHandler(this.m_BtnGO_Click);
            // 
            // m_TextBoxSrchSymbol
            // 
            this.m_TextBoxSrchSymbol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxSrchSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TextBoxSrchSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxSrchSymbol.Location = new System.Drawing.Point(135, 8);
            this.m_TextBoxSrchSymbol.Margin = new System.Windows.Forms.Padding(2);
            this.m_TextBoxSrchSymbol.MaxLength = 20;
            this.m_TextBoxSrchSymbol.Name = "m_TextBoxSrchSymbol";
            this.m_TextBoxSrchSymbol.Size = new System.Drawing.Size(99, 21);
            this.m_TextBoxSrchSymbol.TabIndex = 0;
            this.m_TextBoxSrchSymbol.Text = "SEARCH COMPANY";
            this.m_TextBoxSrchSymbol.Click += new System.EventHandler(this.m_TextBoxSrchSymbol_Click);
            this.m_TextBoxSrchSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TextBoxSrchSymbol_KeyDown);
            // 
            // m_ChkBoxFilteration
            // 
            this.m_ChkBoxFilteration.AutoSize = true;
            this.m_ChkBoxFilteration.Checked = true;
            this.m_ChkBoxFilteration.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ChkBoxFilteration.Location = new System.Drawing.Point(118, 12);
            this.m_ChkBoxFilteration.Margin = new System.Windows.Forms.Padding(2);
            this.m_ChkBoxFilteration.Name = "m_ChkBoxFilteration";
            this.m_ChkBoxFilteration.Size = new System.Drawing.Size(15, 14);
            this.m_ChkBoxFilteration.TabIndex = 1;
            this.m_ChkBoxFilteration.UseVisualStyleBackColor = true;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.AllowUserToAddRows = false;
            this.m_dgvGridView.AllowUserToDeleteRows = false;
            this.m_dgvGridView.AllowUserToOrderColumns = true;
            this.m_dgvGridView.AllowUserToResizeRows = false;
            this.m_dgvGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 33);
            this.m_dgvGridView.MultiSelect = false;
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.ReadOnly = true;
            this.m_dgvGridView.RowHeadersVisible = false;
            this.m_dgvGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.m_dgvGridView.Size = new System.Drawing.Size(344, 335);
            this.m_dgvGridView.TabIndex = 1;
            this.m_dgvGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_RowEnter);
            this.m_dgvGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellDoubleClick);
            this.m_dgvGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvGridView_KeyDown);
            // 
            // CFrmCompanySearchWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(344, 368);
            this.Controls.Add(this.m_dgvGridView);
            this.Controls.Add(this.m_panelHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmCompanySearchWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Search Company";
            this.Load += new System.EventHandler(this.CFrmCompanySearchWindow_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmCompanySearchWindow_FormClosing);
            this.Activated += new System.EventHandler(this.CFrmCompanySearchWindow_Activated);
            this.m_panelHeader.ResumeLayout(false);
            this.m_GrpBoxSearchCtrl.ResumeLayout(false);
            this.m_GrpBoxSearchCtrl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The order matters: InitializeComponent must run before the grid is styled, and the fixed
        /// 350x400 size replaces the designer's client size.
        /// </summary>
        public CFrmCompanySearchWindow(CFrmCreditRating l_objCreditRating)
        {
            components = null;
            m_strFormName = "CFrmCompanySearchWindow";
            m_strFormTitle = "Company Search";
            m_nRowNumber = -1;

            InitializeComponent();
            this.Size = new Size(350, 400);
            m_objCreditRating = new CFrmCreditRating();
            m_objCreditRating = l_objCreditRating;


            m_objVisualSetting = new CVisualSettingStructure();
            // Fills m_objVisualSetting by reference, keyed by the form name
            // "CFrmCompanySearchWindow".
            ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
            SetGridProperties(m_dgvGridView, true);
            SetVisualSetting(m_objVisualSetting);
            // Set after SetGridProperties so column reordering stays off whatever that call sets.
            m_dgvGridView.AllowUserToOrderColumns = false;
        }

        /// <summary>
        /// Even-row colour is used for the grid background too, so the empty area under the last
        /// row matches it; both row kinds share one fore colour, and the font is built from the
        /// stored name, size and style.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            System.Drawing.Font l_objForTheGripFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = l_objForTheGripFont;
        }

        public String GetWindowName()
        {
            return "CFrmCompanySearchWindow";
        }

        /// <summary>
        /// Clears the box only while it shows the exact placeholder, so text the user typed is kept
        /// on later clicks.
        /// </summary>
        private void m_TextBoxSrchSymbol_Click(object sender, EventArgs e)
        {
            if (this.m_TextBoxSrchSymbol.Text == "SEARCH COMPANY")
            {
                this.m_TextBoxSrchSymbol.Text = "";
            }
        }

        /// <summary>
        /// Enter reuses the Go handler; its sender and arguments are unused, so passing null is
        /// enough.
        /// </summary>
        private void m_TextBoxSrchSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.m_BtnGO_Click(null, null);
            }
        }

        /// <summary>
        /// Checks run in order: empty or placeholder text first, then the trimmed length. Any
        /// exception is only logged as critical, and the user sees nothing.
        /// </summary>
        private void m_BtnGO_Click(object sender, EventArgs e)
        {
            try
            {
                CTickerPlantPortFolioInfo l_objCTickerPlantPortFolioInfo = new CTickerPlantPortFolioInfo();
                String l_strFilterCriteria = "";

                if (m_TextBoxSrchSymbol.Text == "" || m_TextBoxSrchSymbol.Text == "SEARCH COMPANY")
                {
                    CTopMostMessageBox.Show("Please Enter Symbol", m_strFormTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TextBoxSrchSymbol.Focus();
                    return;
                }

                // Trimmed length is checked, but the untrimmed text is sent: " A " trims to "A"
                // (length 1) and is rejected, while " AB" passes and is sent with its leading
                // space.
                if (m_TextBoxSrchSymbol.Text.Trim().Length < 2)
                {
                    CTopMostMessageBox.Show("Symbol Length Can Not be Less Than 2 Characters", m_strFormTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TextBoxSrchSymbol.Focus();
                    return;
                }
              
                FormAndProcessRequest();
                // Restoring the placeholder lets the next click on the box clear it again.
                m_TextBoxSrchSymbol.Text = "SEARCH COMPANY";
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnGO_Click()", ex.Message, CAlert.enumAlertType.ENUM_CRITICAL);
            }
        }

        /// <summary>
        /// Returns 0 on success and -1 on any exception. It assumes m_objDatatable already exists
        /// with Symbol, CompanyName and FTCode columns. Every node is cast to
        /// CTickerPlantFTMasterRecord, and a node of another type ends the loop with -1 while
        /// keeping the rows already added.
        /// </summary>
        public short DisplaySearchInfo(CLINKLIST f_objLinkList)
        {
           
            try
            {
                int l_nCnt = 0;
                m_objDatatable.Rows.Clear();
                String l_strSymbol = "";
                String l_strCompanyName = "";
                String l_strFTCode = "";

                for (l_nCnt = 0; l_nCnt < f_objLinkList.GetNoOfNodes(); l_nCnt++)
                {
                    DataRow l_objDataRow;
                    Object l_objNode = f_objLinkList.GetNode(l_nCnt);
                    CTickerPlantFTMasterRecord l_objFTMasterRecord = new CTickerPlantFTMasterRecord();
                    l_objFTMasterRecord = (CTickerPlantFTMasterRecord)l_objNode;

                    // Records with FTCode 0 are skipped, so they never reach the table.
                    if (l_objFTMasterRecord.m_nFTCode != 0)
                    {
                        l_objDataRow = m_objDatatable.NewRow();
                        // The byte fields are turned into strings with trailing nulls removed
                        // before display.
                        l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objFTMasterRecord.m_btFTSymbol);
                        l_strCompanyName = CCommonFunctions.RemoveTrailingNullChar(l_objFTMasterRecord.m_btFTDescription);
                        l_strFTCode = l_objFTMasterRecord.m_nFTCode.ToString();
                        l_objDataRow["Symbol"] = l_strSymbol;
                        l_objDataRow["CompanyName"] = l_strCompanyName;
                        l_objDataRow["FTCode"] = l_strFTCode;
                        m_objDatatable.Rows.Add(l_objDataRow);
                    }
                }

                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "DisplaySearchInfo()", ex.Message, CAlert.enumAlertType.ENUM_CRITICAL);
                return -1;
            }
        }

   

        /// <summary>
        /// ReturnColumnProfile must run first, because UpdateColumnProfileInGridView reads the
        /// column count it sets.
        /// </summary>
        private void CFrmCompanySearchWindow_Load(object sender, EventArgs e)
        {
            try
            {
                m_objColumnInfo = new CUIColumnInfo();
                ReturnColumnProfile();
                UpdateColumnProfileInGridView();               
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmCompanySearchWindow_Load()", ex.Message, CAlert.enumAlertType.ENUM_CRITICAL);
            }
        }

        /// <summary>
        /// Rebuilds the columns from m_objColumnInfo. Each column's name is also its
        /// DataPropertyName, so it binds to the data table column of the same name.
        /// </summary>
        private void UpdateColumnProfileInGridView()
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                // With auto-generation off, only profile columns appear when a DataSource is
                // assigned, and extra table columns are not shown.
                this.m_dgvGridView.AutoGenerateColumns = false;
                for (int l_nCount = 0; l_nCount < m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nCount++)
                {
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[l_nCount].m_btName),
                        Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[l_nCount].m_btDisplayName));

                    m_dgvGridView.Columns[Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].DataPropertyName
                        = Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[l_nCount].m_btName);

                    m_dgvGridView.Columns[Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].Width
                        = m_objColumnInfo.m_objColumnAttr[l_nCount].m_nWidth;


                    m_dgvGridView.Columns[Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].DefaultCellStyle.Alignment
                        = m_objColumnInfo.m_objColumnAttr[l_nCount].m_Alignment;

                    this.m_dgvGridView.Columns[Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].HeaderCell.Style.Alignment
                       = m_objColumnInfo.m_objColumnAttr[l_nCount].m_Alignment;

                    // Every profile column is made non-sortable.
                    this.m_dgvGridView.Columns[l_nCount].SortMode = DataGridViewColumnSortMode.NotSortable;

                    if (!m_bIsSortingAllowed)
                    {
                        this.m_dgvGridView.Columns[l_nCount].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }

                }

               // FTCode stays in the grid but hidden, so the row handlers can still read it by
               // name.
               if(m_dgvGridView.Columns.Contains("FTCode"))
                {
                    m_dgvGridView.Columns["FTCode"].Visible = false;
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", ex.Message, CAlert.enumAlertType.ENUM_CRITICAL);
            }
        }

        /// <summary>
        /// Fills slots 0 to 2 in display order: Symbol (width 120), CompanyName (width 220) and
        /// FTCode (width 10, right-aligned). The count is stored last as 3, so adding a column
        /// means adding a block before it.
        /// </summary>
        private void ReturnColumnProfile()
        {  
            try
            {
                int l_nSector = 0;
                m_objColumnInfo.m_objColumnAttr[l_nSector].m_btName = Encoding.ASCII.GetBytes("Symbol");
                m_objColumnInfo.m_objColumnAttr[l_nSector].m_nColoumnId = 1;
                m_objColumnInfo.m_objColumnAttr[l_nSector].m_btDisplayName = Encoding.ASCII.GetBytes("Symbol");
                m_objColumnInfo.m_objColumnAttr[l_nSector].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                m_objColumnInfo.m_objColumnAttr[l_nSector].m_nWidth = 120;
                l_nSector++;

                m_objColumnInfo.m_objColumnAttr[l_nSector].m_btName = Encoding.ASCII.GetBytes("CompanyName");
                m_objColumnInfo.m_objColumnAttr[l_nSector].m_nColoumnId = 2;
                m_objColumnInfo.m_objColumnAttr[l_nSector].m_btDisplayName = Encoding.ASCII.GetBytes("CompanyName");
                m_objColumnInfo.m_objColumnAttr[l_nSector].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                m_objColumnInfo.m_objColumnAttr[l_nSector].m_nWidth = 220;
                l_nSector++;

                m_objColumnInfo.m_objColumnAttr[l_nSector].m_btName = Encoding.ASCII.GetBytes("FTCode");
                m_objColumnInfo.m_objColumnAttr[l_nSector].m_nColoumnId = 3;
                m_objColumnInfo.m_objColumnAttr[l_nSector].m_btDisplayName = Encoding.ASCII.GetBytes("FTCode");
                m_objColumnInfo.m_objColumnAttr[l_nSector].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                m_objColumnInfo.m_objColumnAttr[l_nSector].m_nWidth = 10;
                l_nSector++;

                // The loop in UpdateColumnProfileInGridView uses this count, so slots beyond it
                // are ignored.
                m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = (short)l_nSector;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ReturnColumnProfile()", ex.Message, CAlert.enumAlertType.ENUM_CRITICAL);
            }
        }

        /// <summary>
        /// Index -1 means a header cell, which raises no event. Convert turns a null FTCode into 0
        /// and a null name into an empty string.
        /// </summary>
        private void m_dgvGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex != -1 && e.RowIndex != -1)
                {
                    String l_strCompanyName =Convert.ToString( m_dgvGridView.Rows[e.RowIndex].Cells["CompanyName"].Value);
                    int l_nFTCode = Convert.ToInt32(m_dgvGridView.Rows[e.RowIndex].Cells["FTCode"].Value);
                    if (m_objEventCompanyProfileProcess != null)
                    {
                        m_objEventCompanyProfileProcess(m_objCreditRating, this, l_nFTCode, l_strCompanyName);
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellDoubleClick()", ex.Message, CAlert.enumAlertType.ENUM_CRITICAL);
            }
        }
        /// <summary>
        /// Header entries (-1) leave the last data row unchanged.
        /// </summary>
        private void m_dgvGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
                return;
            m_nRowNumber = e.RowIndex;
        }

        /// <summary>
        /// The bounds check guards against a stale index: if row 5 was entered and a new search
        /// then binds only 3 rows, Enter does nothing.
        /// </summary>
        private void m_dgvGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (m_nRowNumber == -1 || m_nRowNumber >= m_dgvGridView.Rows.Count)
                    return;
                String l_strCompanyName = Convert.ToString(m_dgvGridView.Rows[m_nRowNumber].Cells["CompanyName"].Value);
                int l_nFTCode = Convert.ToInt32(m_dgvGridView.Rows[m_nRowNumber].Cells["FTCode"].Value);
                if (m_objEventCompanyProfileProcess != null)
                {
                    m_objEventCompanyProfileProcess(m_objCreditRating, this, l_nFTCode, l_strCompanyName);
                }
            }
          
        }

        private void CFrmCompanySearchWindow_Activated(object sender, EventArgs e)
        {
            OnUIPictureChangeEvent(this);
        }

        private void CFrmCompanySearchWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            MDIChildrenZOrderChangeEvent(this);
        }

        /// <summary>
        /// Builds the company search request: segment 1, instrument type 1, null user id and key,
        /// and the COMPANY_SEARCH message code. Being public, it can be called without the checks
        /// done in the Go handler. Failures are logged as info.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                String l_strFilterCriteria = "";
                short l_nFilteration = 1;
                tagInfoFeedRequestStructure l_stInfoFeedRequest = new tagInfoFeedRequestStructure();
                l_stInfoFeedRequest.l_nSegmentId = 1;
                l_stInfoFeedRequest.l_nInstrumentType = 1;
                l_stInfoFeedRequest.l_btUserId = null;
                l_stInfoFeedRequest.l_btUserKey = null;
                l_stInfoFeedRequest.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.COMPANY_SEARCH);

                if (m_ChkBoxFilteration.Checked)
                {
                    l_nFilteration = 0;
                }

                // With the box checked and text "AB", this gives "|1129=0|1119=AB|"; unchecked
                // gives "|1129=1|1119=AB|".
                l_strFilterCriteria = '|'.ToString() + 1129 + "=" + Convert.ToString(l_nFilteration)
                    + '|'.ToString() + 1119 + "=" + m_TextBoxSrchSymbol.Text + '|'.ToString();

                // ASCII encoding turns any non-ASCII character into '?' in the request.
                l_stInfoFeedRequest.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilterCriteria);
                ProcessWebRequest(this, l_stInfoFeedRequest);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", ex.Message, CAlert.enumAlertType.ENUM_INFO);
            }
        }

        /// <summary>
        /// Clearing DataSource first empties the grid, so old results never stay on screen when the
        /// request fails or returns no tables.
        /// </summary>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                m_dgvGridView.DataSource = null;
                // The base class fills m_objDataSet by reference; a null result or one with no
                // tables leaves the grid empty.
                RaiseBaseEvent(f_objWindow, f_stInfoFeedRequestStructure, ref m_objDataSet);
                if (m_objDataSet != null && m_objDataSet.Tables.Count != 0)
                {
                    // Binding works through the profile columns' DataPropertyName values, so the
                    // table must use the column names Symbol, CompanyName and FTCode.
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", ex.Message, CAlert.enumAlertType.ENUM_INFO);
            }
        }
    }
}
