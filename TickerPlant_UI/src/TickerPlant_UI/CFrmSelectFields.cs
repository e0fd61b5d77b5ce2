/*
 * Presents market watch columns as checkable items in a list view so the user can choose which
 * fields appear. The constructor takes a CColumnInfo, a market watch attribute and a user id.
 * InitializeComponent builds the list view above a bottom panel holding a Select All check box and
 * OK and Cancel buttons, and wires their handlers. On load the list is cleared, refilled from the
 * column info through AddItems, and the profile name is read from the attribute.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmSelectFields : Form, IGeneralUIWindow
    {
        public event UIPictureChange OnUIPictureChangeEvent;
        public event MDIChildrenZOrderChange MDIChildrenZOrderChangeEvent;
        public event m_objSelectFieldsProcess m_eventSelectFieldsProcess;

        // Class level declarations
        private System.ComponentModel.IContainer components;
        private CListViewControl m_ListViewControlSelectFields;
        System.Collections.Hashtable m_objColumnWidthHash = new System.Collections.Hashtable();
        private CColumnInfo m_objColumnInfo;
        private CMarketWatchAttribute m_objMarketWatchAttribute;
        private CTickerPlantLabel cTickerPlantLabel1;
        private System.Windows.Forms.ToolTip m_SelectFieldstoolTip;
        private System.Windows.Forms.Panel m_PanelMain;
        private System.Windows.Forms.Panel m_PanelBottom;
        private System.Windows.Forms.Panel m_PanelListView;
        private CTickerPlantCheckBox m_ChkBoxSelectFields;
        private CTickerPlantButton m_BtnCancel;
        private CTickerPlantButton m_BtnOK;
        private string m_strProfilieName;
        private string m_strUserId;
        System.Collections.Hashtable m_objFormulaHash = new System.Collections.Hashtable();
        private int m_nSortOnColumn = -1;
        private bool m_bColumnsChanged;
        public CColumnInfo ColumnInfo
        {
            get
            {
                return m_objColumnInfo;
            }
            set
            {
                m_objColumnInfo = value;
            }
        }
        /// <summary>
        /// Static reference to a form instance; Dispose sets it back to null after base disposal.
        /// </summary>
        private static CFrmSelectFields m_objFrmSelectFields;
        public CFrmSelectFields(CColumnInfo f_objColumnInfo, CMarketWatchAttribute f_objMarketWatchAttribute
            , string f_strUserId)
        {
            InitializeComponent();

            m_objColumnInfo = new CColumnInfo();
            // The object created on the previous line is discarded, because the field is then set
            // to the caller's instance.
            m_objColumnInfo = f_objColumnInfo;
            m_objMarketWatchAttribute = f_objMarketWatchAttribute;
            m_strUserId = f_strUserId;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmSelectFields));
            cTickerPlantLabel1 = new CTickerPlantLabel();
            m_SelectFieldstoolTip = new System.Windows.Forms.ToolTip(components);
            m_BtnCancel = new CTickerPlantButton();
            m_BtnOK = new CTickerPlantButton();
            m_PanelMain = new System.Windows.Forms.Panel();
            m_PanelListView = new System.Windows.Forms.Panel();
            m_PanelBottom = new System.Windows.Forms.Panel();
            m_ChkBoxSelectFields = new CTickerPlantCheckBox();
            m_ListViewControlSelectFields = new CListViewControl();
            m_PanelMain.SuspendLayout();
            m_PanelListView.SuspendLayout();
            m_PanelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // cTickerPlantLabel1
            // 
            cTickerPlantLabel1.AutoSize = true;
            cTickerPlantLabel1.BackColor = System.Drawing.SystemColors.ButtonFace;
            cTickerPlantLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cTickerPlantLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            cTickerPlantLabel1.Location = new System.Drawing.Point(12, 4);
            cTickerPlantLabel1.Name = "cTickerPlantLabel1";
            cTickerPlantLabel1.Size = new System.Drawing.Size(302, 13);
            cTickerPlantLabel1.TabIndex = 5;
            cTickerPlantLabel1.Text = "Select the fields that will appear on the MarketWatch Window";
            // 
            // m_BtnCancel
            // 
            m_BtnCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            m_BtnCancel.BackColor = System.Drawing.SystemColors.Window;
            m_BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            m_BtnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            m_BtnCancel.Location = new System.Drawing.Point(482, 27);
            m_BtnCancel.Name = "m_BtnCancel";
            m_BtnCancel.Size = new System.Drawing.Size(56, 22);
            m_BtnCancel.TabIndex = 6;
            m_BtnCancel.Text = "&Cancel";
            m_SelectFieldstoolTip.SetToolTip(this.m_BtnCancel, "Cancel");
            m_BtnCancel.UseVisualStyleBackColor = false;
            m_BtnCancel.Click += new System.EventHandler(m_BtnCancel_Click);
            // 
            // m_BtnOK
            // 
            m_BtnOK.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            m_BtnOK.BackColor = System.Drawing.SystemColors.Window;
            m_BtnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            m_BtnOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            m_BtnOK.Location = new System.Drawing.Point(422, 27);
            m_BtnOK.Name = "m_BtnOK";
            m_BtnOK.Size = new System.Drawing.Size(56, 22);
            m_BtnOK.TabIndex = 5;
            m_BtnOK.Text = "&OK";
            m_SelectFieldstoolTip.SetToolTip(this.m_BtnOK, "OK");
            m_BtnOK.UseVisualStyleBackColor = false;
            m_BtnOK.Click += new System.EventHandler(m_BtnOK_Click);
            // 
            // m_PanelMain
            // 
            m_PanelMain.Controls.Add(this.m_PanelListView);
            m_PanelMain.Controls.Add(this.m_PanelBottom);
            m_PanelMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            m_PanelMain.Location = new System.Drawing.Point(0, 20);
            m_PanelMain.Name = "m_PanelMain";
            m_PanelMain.Padding = new System.Windows.Forms.Padding(3, 3, 0, 3);
            m_PanelMain.Size = new System.Drawing.Size(543, 481);
            m_PanelMain.TabIndex = 6;
            // 
            // m_PanelListView
            // 
            m_PanelListView.Controls.Add(this.m_ListViewControlSelectFields);
            m_PanelListView.Dock = System.Windows.Forms.DockStyle.Fill;
            m_PanelListView.Location = new System.Drawing.Point(3, 3);
            m_PanelListView.Name = "m_PanelListView";
            m_PanelListView.Size = new System.Drawing.Size(540, 422);
            m_PanelListView.TabIndex = 7;
            // 
            // m_PanelBottom
            // 
            m_PanelBottom.Controls.Add(this.m_ChkBoxSelectFields);
            m_PanelBottom.Controls.Add(this.m_BtnCancel);
            m_PanelBottom.Controls.Add(this.m_BtnOK);
            m_PanelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            m_PanelBottom.Location = new System.Drawing.Point(3, 425);
            m_PanelBottom.Name = "m_PanelBottom";
            m_PanelBottom.Size = new System.Drawing.Size(540, 53);
            m_PanelBottom.TabIndex = 7;
            // 
            // m_ChkBoxSelectFields
            // 
            m_ChkBoxSelectFields.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            m_ChkBoxSelectFields.AutoSize = true;
            m_ChkBoxSelectFields.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            m_ChkBoxSelectFields.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            m_ChkBoxSelectFields.Location = new System.Drawing.Point(462, 3);
            m_ChkBoxSelectFields.Name = "m_ChkBoxSelectFields";
            m_ChkBoxSelectFields.Size = new System.Drawing.Size(75, 17);
            m_ChkBoxSelectFields.TabIndex = 7;
            m_ChkBoxSelectFields.Text = "Select All";
            m_ChkBoxSelectFields.UseVisualStyleBackColor = true;
            m_ChkBoxSelectFields.CheckedChanged += new System.EventHandler(m_ChkBoxSelectFields_CheckedChanged);
            // 
            // m_ListViewControlSelectFields
            // 
            m_ListViewControlSelectFields.AllowColumnReorder = true;
            m_ListViewControlSelectFields.AllowDrop = true;
            m_ListViewControlSelectFields.AllowReorder = true;
            m_ListViewControlSelectFields.AllowRowReorder = true;
            m_ListViewControlSelectFields.AutoArrange = false;
            m_ListViewControlSelectFields.BackColor = System.Drawing.SystemColors.Control;
            m_ListViewControlSelectFields.BorderStyle = System.Windows.Forms.BorderStyle.None;
            m_ListViewControlSelectFields.CheckBoxes = true;
            m_ListViewControlSelectFields.Dock = System.Windows.Forms.DockStyle.Fill;
            m_ListViewControlSelectFields.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            m_ListViewControlSelectFields.ForeColor = System.Drawing.Color.Black;
            m_ListViewControlSelectFields.FullRowSelect = true;
            m_ListViewControlSelectFields.GridLines = true;
            m_ListViewControlSelectFields.Location = new System.Drawing.Point(0, 0);
            m_ListViewControlSelectFields.MultiSelect = false;
            m_ListViewControlSelectFields.Name = "m_ListViewControlSelectFields";
            m_ListViewControlSelectFields.Size = new System.Drawing.Size(540, 422);
            m_ListViewControlSelectFields.SortedColumn = -1;
            m_ListViewControlSelectFields.TabIndex = 1;
            m_ListViewControlSelectFields.UseCompatibleStateImageBehavior = false;
            m_ListViewControlSelectFields.View = System.Windows.Forms.View.List;
            m_ListViewControlSelectFields.DragDrop += new System.Windows.Forms.DragEventHandler(m_ListViewControlSelectFields_DragDrop);
            m_ListViewControlSelectFields.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(m_ListViewControlSelectFields_ItemChecked);
            m_ListViewControlSelectFields.SelectedIndexChanged += new System.EventHandler(m_ListViewControlSelectFields_SelectedIndexChanged);

            // 
            // CFrmSelectFields
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(543, 501);
            this.Controls.Add(m_PanelMain);
            this.Controls.Add(cTickerPlantLabel1);
            this.Icon = CCommonFunctions.GetIcon();
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(110, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmSelectFields";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Fields";
            this.Activated += new System.EventHandler(this.CFrmSelectFields_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmSelectFields_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmSelectFields_KeyDown);
            this.Load += new System.EventHandler(this.CFrmSelectFields_Load);
            m_PanelMain.ResumeLayout(false);
            m_PanelListView.ResumeLayout(false);
            m_PanelBottom.ResumeLayout(false);
            m_PanelBottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            //Issue No: 144400
            m_objFrmSelectFields = null;
        }

        /// <summary>
        /// Returns the class name as a fixed string literal, so renaming the class leaves this
        /// value unchanged.
        /// </summary>
        public static string GetSelectFieldsString()
        {
            return "CFrmSelectFields";
        }

        /// <summary>
        /// Form Load 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void CFrmSelectFields_Load(object sender, System.EventArgs e)
        {
            m_ListViewControlSelectFields.View = System.Windows.Forms.View.List;
            // Clearing first keeps a repeated load from adding the same columns twice.
            m_ListViewControlSelectFields.Items.Clear();
            AddItems(m_objColumnInfo);
            m_strProfilieName = m_objMarketWatchAttribute.ColumnProfileName;
            // The changed flag is reset only after AddItems has run, so the form starts out marked
            // unchanged.
            m_bColumnsChanged = false;
            // Select All is ticked only when the selected count is exactly 37. Setting Checked
            // here raises CheckedChanged and runs its handler.
            if (37 == m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns)
            {
                m_ChkBoxSelectFields.Checked = true;
            }
        }
    }
}
