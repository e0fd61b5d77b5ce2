/*
 * Shows a grid of the most active derivative underlyings for one of two segments, NSE or MCX-SX,
 * and refreshes it from a web-service snapshot while the window is visible. The segment comes from
 * the constructor argument or, when a workspace is loaded, from ReportTypeCode. SetAttributes
 * builds the columns, applies the visual settings and wires the refresh timer, then calls
 * FormAndProcessRequest. That method fills m_stRequestStructure and starts the base asynchronous
 * process, whose two overrides fill m_objDataSet and bind it to the grid. Each response's
 * MaxTimeStamp is saved in m_nLastUpdateTime and sent back in the next request's filter. The timer
 * stops on each tick and restarts after each response, so only one request is in flight at a time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Threading;

using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;

        
namespace BelbeNor
{
    public partial class CFrmMostActiveUnderlyings : TickerPlant_UI.frmUIBaseAsync
    {
        private DataGridView m_dgvGridView;
        ContextMenuStrip m_ContextMenuStrip;
        ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        ToolStripMenuItem m_ToolStripMenuItemPrint;
        ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        ToolStripMenuItem m_ToolStripMenuItemSelectField;
        ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        Panel m_PanelHeader;
        Panel m_PanelGridView;
        private Button m_btnZoomOut;
        private Button m_btnZoomIn;
        ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        Panel m_PanelLabel;
        private TextBox m_TxtBoxLabel;
        Panel m_PanelBody;
        ToolStripMenuItem m_ToolStripMenuItemShowHide;
        ToolStripMenuItem m_ToolStripMenuItemHeader;
        ToolStripMenuItem m_ToolStripMenuItemTitle;
        ToolStripMenuItem m_ToolStripMenuItemFloat;
        ToolStripMenuItem m_ToolStripMenuItemLabel;
        ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        ToolStripMenuItem m_ToolStripMenuItemClose;
        ToolStripMenuItem m_ToolStripMenuItemMinimize;
        ToolStripMenuItem m_ToolStripMenuItemMaximize;
        ToolStripMenuItem m_ToolStripMenuItemRestore;

        ToolStripMenuItem m_ToolStripMenuItemManageObject;
        ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        ToolStripMenuItem m_ToolStripMenuItemCutObject;

        object m_nLockVar=new object();
        /// <summary>
        /// Set to true only while SetAttributes runs and reset to false before it sends the first
        /// request.
        /// </summary>
        bool m_bIsFirstTime = false;
        string m_strSegmentID = "";
        /// <summary>
        /// Written by FillInstrumentComboBox, which leaves it as "F&amp;O" when the user holds the
        /// privilege for the segment.
        /// </summary>
        string l_strInstrumentType = "";
        int m_nSegmentID = 0;
        int m_nInstrumentType = 0;
		/// <summary>
		/// Segment selector. A value equal to INFOFEED_DERIVATIVE_SEGMENT.NSE picks NSE, and any
		/// other value picks MCX-SX in every branch that reads it.
		/// </summary>
		short m_nSelectNSEAndMCXSE=0;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Rebuilt on every FormAndProcessRequest and read by ProcessFunctionAsync when the base
        /// class runs the fetch.
        /// </summary>
        tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Filled by reference through RaiseBaseEvent. It is also the object that both asynchronous
        /// overrides lock on, so the fetch and the grid binding do not overlap.
        /// </summary>
        DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Last font size set by the zoom buttons, held as a whole number.
        /// </summary>
        int m_nCurrentFont = 0;
        /// <summary>
        /// Suffix of the form "   LUT : &lt;time&gt;" that is added to the title, the Tag and the
        /// export title. It stays empty until a response carries nMsgTimeStamp.
        /// </summary>
        string m_strLastUpdateTime = "";
        /// <summary>
        /// Returned by GetWindowName.
        /// </summary>
        public string m_strFormName = "CFrmMostActiveUnderlyings";

        CFrmUISelectFields m_objFrmUISelectFields;
        Size  l_ObjRestoreSize;
        /// <summary>
        /// Location that Maximize and Restore return the window to. Load sets it to the default
        /// location when a maximized workspace is opened.
        /// </summary>
        Point m_objLocation;

        /// <summary>
        /// Timestamp sent in the LASTUPDATETIME filter pair. A value of -1 means no earlier
        /// response, and CallBackOnMainThread replaces it with each response's MaxTimeStamp.
        /// </summary>
        long m_nLastUpdateTime = -1;

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer container, which owns the context menu strip, and then lets the
        /// base form dispose the rest.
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
        /// Builds the panels in the order label panel, body panel, header panel and grid panel, and
        /// wires every grid, menu, label and form event handler used below. The context menu items
        /// Save Column Profile, Window Option and Manage Object start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmMostActiveUnderlyings));
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSaveColumnProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBars = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarNone = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(703, 184);
            this.m_dgvGridView.TabIndex = 0;
            this.m_dgvGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dgvGridView_ColumnHeaderMouseClick);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_dgvGridView_KeyPress);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPrint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripMenuItemSaveColumnProfile,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(181, 246);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPrint
            // 
            this.m_ToolStripMenuItemPrint.Name = "m_ToolStripMenuItemPrint";
            this.m_ToolStripMenuItemPrint.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemPrint.Text = "Print";
            this.m_ToolStripMenuItemPrint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column Profile";
            this.m_ToolStripMenuItemSaveColumnProfile.Visible = false;
            this.m_ToolStripMenuItemSaveColumnProfile.Click += new System.EventHandler(this.m_MenuItemSaveColumnProfile_Click);
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            this.m_ToolStripMenuItemScrollBars.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBars_Click);
            // 
            // m_ToolStripMenuItemScrollBarNone
            // 
            this.m_ToolStripMenuItemScrollBarNone.Name = "m_ToolStripMenuItemScrollBarNone";
            this.m_ToolStripMenuItemScrollBarNone.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarNone.Text = "None";
            this.m_ToolStripMenuItemScrollBarNone.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarNone_Click);
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);
            // 
            // m_ToolStripMenuItemScrollBarVertical
            // 
            this.m_ToolStripMenuItemScrollBarVertical.Name = "m_ToolStripMenuItemScrollBarVertical";
            this.m_ToolStripMenuItemScrollBarVertical.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarVertical.Text = "Vertical";
            this.m_ToolStripMenuItemScrollBarVertical.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarVertical_Click);
            // 
            // m_ToolStripMenuItemScrollBarBoth
            // 
            this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
            this.m_ToolStripMenuItemScrollBarBoth.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarBoth.Text = "Both";
            this.m_ToolStripMenuItemScrollBarBoth.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarBoth_Click);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Click += new System.EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemTitle.Text = "Title";
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // m_ToolStripMenuItemMaximize
            // 
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.m_ToolStripMenuItemMaximize_Click);
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.m_ToolStripMenuItemRestore_Click);
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.m_ToolStripMenuItemClose_Click);
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            this.m_ToolStripMenuItemManageObject.Visible = false;
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            this.m_ToolStripMenuItemCopyObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCopyObject_Click);
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            this.m_ToolStripMenuItemCutObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCutObject_Click);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(703, 32);
            this.m_PanelHeader.TabIndex = 9;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(33, 5);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 17;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(4, 5);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 16;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 32);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(703, 184);
            this.m_PanelGridView.TabIndex = 10;
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(703, 23);
            this.m_PanelLabel.TabIndex = 11;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(703, 27);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelGridView);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 23);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(703, 216);
            this.m_PanelBody.TabIndex = 12;
            // 
            // CFrmMostActiveUnderlyings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(703, 239);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmMostActiveUnderlyings";
            this.Text = "Derivatives-Most Active Underlyings";
            this.Load += new System.EventHandler(this.CFrmMostActiveUnderlyings_Load);
            this.VisibleChanged += new System.EventHandler(this.CFrmMostActiveUnderlyings_VisibleChanged);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmMostActiveUnderlyings_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmMostActiveUnderlyings_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelGridView.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion


        /// <summary>
        /// The argument chooses the segment, but SetAttributes overrides it when the form is opened
        /// from a workspace.
        /// </summary>
        public CFrmMostActiveUnderlyings(short f_nSelectNSEAndMCXSE)
        {
            // Must run first, because every line below touches controls that it creates.
            InitializeComponent();
            m_nSelectNSEAndMCXSE=f_nSelectNSEAndMCXSE;

            // Sizes the window from the base class's stored width and height.
            this.Size = new System.Drawing.Size(this.m_nWidth,this.m_nHeight);
         
            // set default grid properties
            SetGridProperties(m_dgvGridView, false);

            // Records the grid's start Y position and the window size. The title toggle resizes
            // back to this size after it changes ControlBox.
            m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
            m_objWindowTitleSize = Size;      
        }

        /// <summary>
        /// Returns the fixed form name "CFrmMostActiveUnderlyings", whatever Name or Text currently
        /// hold.
        /// </summary>
        public string GetWindowName()
        {
            return m_strFormName;
        }

        /// <summary>
        /// Saves the docked location before detaching from the MDI parent, so that unchecking Float
        /// can put the window back where it was.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemFloat.Checked)
            {
                m_objDockLocation = this.Location;
                this.MdiParent = null;
                m_bIsFloatWindow = true;
                FloatChildWindow(true);
            }
            else
            {
                this.Location = m_objDockLocation;
                m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }
        }

        /// <summary>
        /// Shows the title from Tag, which holds the segment title plus the last-update suffix. It
        /// then resizes back to m_objWindowTitleSize, because hiding or showing ControlBox would
        /// otherwise change the window size.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemTitle.Checked)
            {
                ControlBox = true;
                this.Text = this.Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else
            {
                this.Text = "";
                ControlBox = false;
                m_bIsTitileVisible = false;
            }
            this.Size = m_objWindowTitleSize;
        }

        /// <summary>
        /// Toggles the zoom button panel and keeps the base flag in step, so a saved workspace
        /// remembers the choice.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemHeader.Checked)
            {
                m_PanelHeader.Visible = true;
                m_bIsHeaderVisible = true;
            }
            else
            {
                m_PanelHeader.Visible = false;
                m_bIsHeaderVisible = false;
            }
        }

        /// <summary>
        /// Description			: To fill the instrument type string for the given segment.
        /// Parameters Used		: int.
        /// Returns				: short
        /// </summary>
        private short FillInstrumentComboBox(int f_nSegmentId)
        {
            // Returns SUCCESS for any segment id, including ids outside the two handled cases,
            // which leave the field untouched. It returns FAILURE only when a call throws, and
            // FormAndProcessRequest does not read the return value.
            try
            {
                switch (f_nSegmentId)
                {
                    case (int)CNSEConstants.InfoFeedNSESegments.NSE_FNO:
                        if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)Common_UI_Constants.MenuNumber.NSE, (int)Common_UI_Constants.MenuNumberNSE.Deri_Snapshot_INDEX))
                        {
                            // The string that GetStringForInstrument writes into the field is
                            // replaced on the next line, so the field ends as "F&O".
                            CCommonFunctions.GetStringForInstrument((int)CNSEConstants.InfoFeedNSESegments.NSE_FNO, (int)CNSEConstants.InfoFeedNSEInstrumentTypes.INDEXFUT, ref l_strInstrumentType);
                            l_strInstrumentType = "F&O";
                        } break;
                    case (int)CMCX_SE_Constants.InfoFeedMCXSESegments.MCXSE_FNO:
                        if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)Common_UI_Constants.MenuNumber.MCXSE, (int)Common_UI_Constants.MenuNumberMCXSE.Deri_Snapshot_Commidty))
                        {
                            CCommonFunctions.GetStringForInstrument((int)CMCX_SE_Constants.InfoFeedMCXSESegments.MCXSE_FNO, (int)CMCX_SE_Constants.InfoFeedMCXSEInstrumentTypes.FUTCOM, ref l_strInstrumentType);
                            l_strInstrumentType = "F&O";
                        } break;
                }

                return CCommonConstants.SUCCESS;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmNewListing", "FillInstrumentComboBox()", Ex.Message, (short)CCommonConstants.TRACE_ERROR);
                return CCommonConstants.FAILURE;
            }
        }


		/// <summary>
		/// Chooses the segment and instrument type from m_nSelectNSEAndMCXSE. For NSE these are the
		/// F&amp;O segment with index futures, and otherwise the MCX-SX F&amp;O segment with
		/// commodity futures. It then builds a fresh request and starts the asynchronous fetch. The
		/// refresh timer, the visibility handler and SetAttributes all call it.
		/// </summary>
		public void FormAndProcessRequest()
		{
             int l_nSegmentId=0;
             int l_nInstrumentType=0;

             if (m_nSelectNSEAndMCXSE == Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
             {
                 l_nSegmentId = (int)CNSEConstants.InfoFeedNSESegments.NSE_FNO;
                 l_nInstrumentType = Convert.ToInt16(CNSEConstants.InfoFeedNSEInstrumentTypes.INDEXFUT);
             }
             else
             {
                 l_nSegmentId = (int)CMCX_SE_Constants.InfoFeedMCXSESegments.MCXSE_FNO;
                 l_nInstrumentType = Convert.ToInt16(CMCX_SE_Constants.InfoFeedMCXSEInstrumentTypes.FUTCOM);
             }
            

            
            //Call fill instrument
			FillInstrumentComboBox(l_nSegmentId);

			m_stRequestStructure = new tagInfoFeedRequestStructure();
			// No user id or key is put into the request.
			m_stRequestStructure.l_btUserId = null;
			m_stRequestStructure.l_btUserKey = null;
			m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FO_UNDERLYING_SNAPSHOT);
			m_stRequestStructure.l_nSegmentId = l_nSegmentId;
			m_stRequestStructure.l_nInstrumentType = l_nInstrumentType;
            // Builds an ASCII filter of the form "|<symbol criterion>=<near sort>|<last update
            // criterion>=<m_nLastUpdateTime>|", using the enum values as integers. On the first
            // request after SetAttributes the last pair ends in "=-1|", and later requests carry
            // the previous response's MaxTimeStamp.
            m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes('|'.ToString() + (int)WebServiceConstant.MdGblCriteria.SYMBOLNAME + '=' + (int)WebServiceConstant.Sorting.NEAR + '|' + (int)WebServiceConstant.MdGblCriteria.LASTUPDATETIME + '=' + m_nLastUpdateTime + '|');

            // Sets the title and Tag, then starts the fetch. The results arrive through
            // ProcessFunctionAsync and CallBackOnMainThread.
            ProcessWebRequest(this, m_stRequestStructure);
		}

        /// <summary>
        /// Refreshes the title only when the title is visible, but always refreshes Tag, because
        /// the title toggle and printing read Tag. Any exception is swallowed, so no fetch starts
        /// when one occurs.
        /// </summary>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                if (IsTitleVisible)
                {
                    if (m_nSelectNSEAndMCXSE == Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
                    {
                        this.Text = "Derivatives - Most Active NSE Underlyings" + m_strLastUpdateTime;
                    }
                    else
                    {
                        this.Text = "Derivatives - Most Active MCX-SX Underlyings" + m_strLastUpdateTime;
                    }
                }

                if (m_nSelectNSEAndMCXSE == Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
                {
                    this.Tag = "Derivatives - Most Active NSE Underlyings" + m_strLastUpdateTime;
                }
                else
                {
                    this.Tag = "Derivatives - Most Active MCX-SX Underlyings" + m_strLastUpdateTime;
                }

                // Starts the base asynchronous work. The two overrides at the end of this class
                // fetch the data and then bind it.
                base.StartAsyncProcess();
            }
            catch (Exception Ex)
            {
            }
        }

        /// <summary>
        /// Replaces every cell whose string form is exactly "0" with DBNull, so the grid shows a
        /// blank. Values such as "0.00" or "00" are kept.
        /// </summary>
        private void SetZeroToBlank()
        {
            if (m_objDataSet != null)
            {
                if (m_objDataSet.Tables.Count > 0)
                {
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                        {
                            for (int j = 0; j < m_objDataSet.Tables[0].Columns.Count; j++)
                            {
                                // The try is per cell, so a cell that cannot be read or written is
                                // skipped and the scan goes on to the next cell.
                                try
                                {
                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[i][j]) == "0")
                                    {
                                        m_objDataSet.Tables[0].Rows[i][j] = System.DBNull.Value;
                                    }
                                }
                                catch (Exception Ex)
                                {
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Blanks option-type cells that hold "XX" or "xx". Mixed case such as "Xx" is kept. A null
        /// cell value throws here, and the callers' catch blocks absorb the exception.
        /// </summary>
        private void RemoveOptionType()
        {
            for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
            {
                if ((m_dgvGridView.Rows[i].Cells["sOptionType"].Value.ToString() == "XX") ||
                    (m_dgvGridView.Rows[i].Cells["sOptionType"].Value.ToString() == "xx"))
                {
                    // The grid is bound to table 0, so this write also changes the underlying
                    // DataTable row.
                    m_dgvGridView.Rows[i].Cells["sOptionType"].Value = System.DBNull.Value;
                }
            }
        }

        private void m_dgvGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        #region Refresh Timer

        /// <summary>
        /// Subscribes the tick handler and sets the interval to 90000 ms, which is 90 seconds. It
        /// does not start the timer. CallBackOnMainThread starts it after each response, and the
        /// visibility handler starts it when the form is shown again.
        /// </summary>
        private void StartRefreshTimer()
        {
            m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
            m_objRefreshTimer.Interval = Convert.ToInt32(90000);
        }

        /// <summary>
        /// Stops the timer before requesting, so no tick fires while a request is in flight.
        /// </summary>
        void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            m_objRefreshTimer.Stop();
            FormAndProcessRequest();
        }

        #endregion

        // This method rebuilds the grid columns from the column profile.
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            // Clears the old columns and turns off auto-generation, so that binding table 0 shows
            // only the profile's columns.
            m_dgvGridView.Columns.Clear();
            m_dgvGridView.AutoGenerateColumns = false;

            // Only the first m_nNoOfSelectedColumns attribute entries are used. Each column's name
            // is its ASCII-decoded m_btName, and the column binds to the data column of the same
            // name through DataPropertyName.
            for (int f = 0; f < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; f++)
            {

                m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[f].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[f].m_btDisplayName));
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[f].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[f].m_btName);
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[f].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[f].m_nWidth;
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[f].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[f].m_Alignment;
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[f].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[f].m_Alignment;
            }
        }

        // This method will call the functionality of select fields.
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            // Captures the current layout as the active profile and loads the default profile for
            // this form's Name. It then opens the field chooser modally, and applying in the
            // chooser raises m_objFrmUISelectFields_m_eventApplySelectFields. Exceptions are
            // swallowed.
            try
            {
                // Local variable to select fields.
                CUIColumnInfo l_objCurrentColumnInfo = new CUIColumnInfo();

                // Fill current col width, name, displayname, ColumnBusinessCritical.
                FillColumnProfile(m_dgvGridView, ref l_objCurrentColumnInfo);
                m_objColumnInfo = l_objCurrentColumnInfo;

                CUIColumnInfo m_objDefaultColumInfo = new CUIColumnInfo();
                ReturnDefaultProfile(ref m_objDefaultColumInfo, Name);
                m_objFrmUISelectFields = new CFrmUISelectFields(m_objDefaultColumInfo, m_objColumnInfo);                
                
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                // ShowDialog blocks until the chooser closes, so it is safe to dispose the chooser
                // on the next line.
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();

            }
            catch (Exception Ex)
            {
            }
        }

        // This method will call the functionality of saving columnprofile.
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            // Saves the current widths and order under the form's Name. This menu item is hidden
            // by InitializeComponent.
            CUIColumnInfo l_objCurrentColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref l_objCurrentColumnInfo);
            m_objColumnInfo = l_objCurrentColumnInfo;
            WriteXmlUISettings(Name, m_objColumnInfo);
            CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Rebuilds the columns from the chosen profile and rebinds table 0, because clearing the
        /// columns drops the old binding. It then recomputes the last-update text from
        /// nMsgTimeStamp. It does not touch m_nLastUpdateTime, so the next request's filter is
        /// unchanged.
        /// </summary>
        void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_objColumnInfo = f_objColumnInfo;

                UpdateColumnProfileInGridView(m_objColumnInfo);
                // Rebinding re-reads the DataTable, so RemoveOptionType is run again on the new
                // columns.
                if (m_objDataSet.Tables.Count > 0)
                {
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                    if (m_dgvGridView.Columns.Contains("sOptionType"))
                    {
                        RemoveOptionType();
                    }
                }
                if (m_objDataSet.Tables.Count > 0)
                {
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        if (m_objDataSet.Tables.Count > 1)
                        {
                            if (m_objDataSet.Tables[1].Rows.Count > 0)
                            {
                                if (m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp"))
                                {
                                    if ((m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"] != null) && (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != ""))
                                    {
                                        // Parses the timestamp text, shifts it by
                                        // TICKERPLANT_TIME_ZONE_OFFSET seconds, and formats it as
                                        // a two-digit day, full month name, four-digit year and
                                        // 24-hour time.
                                        m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString()).AddSeconds((double)CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                        m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                        // " IST" is appended only when the offset is zero.
                                        if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                        {
                                            m_strLastUpdateTime += " IST";
                                        }
                                        if (IsTitleVisible)
                                        {
                                            if (m_nSelectNSEAndMCXSE == Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
                                            {
                                                this.Text = "Derivatives - Most Active NSE Underlyings" + m_strLastUpdateTime;
                                            }
                                            else
                                            {
                                                this.Text = "Derivatives - Most Active MCX-SX Underlyings" + m_strLastUpdateTime;
                                            }
                                        }

                                        if (m_nSelectNSEAndMCXSE == Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
                                        {
                                            this.Tag = "Derivatives - Most Active NSE Underlyings" + m_strLastUpdateTime;
                                        }
                                        else
                                        {
                                            this.Tag = "Derivatives - Most Active MCX-SX Underlyings" + m_strLastUpdateTime;
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            { }
        }

        // This methods create the excel of the grid.
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Export title for NSE, for example: "Derivatives>> Most Active NSE Underlyings>>
            // LUT : ...". The export works from the grid's current columns and rows.
            string l_strReportTitle="";
            
            if (m_nSelectNSEAndMCXSE == Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
            {
                l_strReportTitle = "Derivatives>> Most Active NSE Underlyings";
            }
            else
            {
                l_strReportTitle = "Derivatives>> Most Active MCX-SX Underlyings";
            }
          
            // call the functionality of csv to excel.
            OpenExcelForCsvvString(m_dgvGridView, this, "Most Active Underlyings", l_strReportTitle + ">>" + m_strLastUpdateTime, "");
        }

        // This method will open the visual Setting form.
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            // Seeds the dialog with the grid's current look from FillSettingStructure. The dialog
            // reports back through m_objVisualSettings_SetNewVisualSettings, which also closes it.
            if (m_dgvGridView != null)
            {               
                m_objVisualSettings = new CFrmUIVisualSettings();
                m_objVisualSettings.Owner = this;
                m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                m_objVisualSettings.TopMost = true;
                m_objVisualSettings.ShowDialog();
                m_objVisualSettings.Dispose();
            } 
        }

        // This method set the set the Visual setting data to the grid and it's related things.
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // Even rows use the even color and odd rows the odd color. The grid background also
            // uses the even color, so the empty area below the rows matches.
            this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            this.m_dgvGridView.Font = l_objFont;

            // An empty label color falls back to the market watch defaults, so an unset saved
            // setting still gives a visible label.
            if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
            {
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            }
            else
            {
                m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            }

            if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
            {
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            }
            else
            {
                m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            }

            Font l_objMyFont;
            // A missing font name or a size of 0 falls back to Tahoma 12 with FontStyle value 1,
            // which is Bold.
            if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
            {
                l_objMyFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)(Convert.ToInt32("1")));
                m_TxtBoxLabel.Font = l_objMyFont;
            }
            else
            {
                l_objMyFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = l_objMyFont;
            }

            // The header colors change only when the saved value is not empty. Otherwise the grid
            // keeps its current header colors.
            if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }
            if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }

            // A new label font changes the text box height, so the label panel is resized to fit
            // it.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
        }

        #region Fill Setting Structure and VisualSetting

        // This method Fill the Setting Structure.
        private CVisualSettingStructure FillSettingStructure()
        {
            // The font size comes from DefaultCellStyle, which the zoom buttons change, while the
            // name and style come from the grid Font. The dialog therefore opens at the zoomed
            // size.
            CVisualSettingStructure l_objVisualSettings = new CVisualSettingStructure();

            l_objVisualSettings.m_stColorEvenColor = this.m_dgvGridView.RowsDefaultCellStyle.BackColor;
            l_objVisualSettings.m_stColorOddColor = this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            l_objVisualSettings.m_stColorForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            l_objVisualSettings.m_strFontName = this.m_dgvGridView.Font.Name;
            l_objVisualSettings.m_nFontSize = this.m_dgvGridView.DefaultCellStyle.Font.Size;
            l_objVisualSettings.m_nFontStyle = this.m_dgvGridView.Font.Style;
            l_objVisualSettings.m_DataGridViewCellBorderStyleGridLines = this.m_dgvGridView.CellBorderStyle;
            l_objVisualSettings.m_stGridColor = this.m_dgvGridView.GridColor;
            l_objVisualSettings.m_objColumnForeColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            l_objVisualSettings.m_objColumnBackColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

            l_objVisualSettings.m_stLblBackColor = this.m_TxtBoxLabel.BackColor;
            l_objVisualSettings.m_stLblForeColor = this.m_TxtBoxLabel.ForeColor;
            l_objVisualSettings.m_strLblFontName = this.m_TxtBoxLabel.Font.Name;
            l_objVisualSettings.m_nLblFontSize = this.m_TxtBoxLabel.Font.Size;
            l_objVisualSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;

            return l_objVisualSettings;
        }

        // This method set the new VisualSetting.
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            // Unlike SetVisualSetting, this has no fallback for empty colors or fonts. It applies
            // the new font to the grid, the cells and the headers, which also resets any zoom.
            this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            this.m_dgvGridView.Font = l_objFont;
            this.m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            this.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
            // Kept as the workspace settings, which the zoom buttons and the label focus handlers
            // read later.
            this.m_objVisualSettingWorkSpace = f_objVisualSettings;
            // Closes the dialog from inside its own callback, which ends the ShowDialog call in
            // the menu handler.
            m_objVisualSettings.Close();

            // Saved to XML under the form's Name only when the dialog asks for it.
            if (f_bSave)
                base.WriteXMLVisualSettings(Name, f_objVisualSettings);
        }

        #endregion


        // This method will call the functionality of preview.
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            // Repaints before building the preview. Tag is used as both the title and the group
            // name, so it must already be set, which SetAttributes does.
            Refresh();
            string l_strGroupName = "";
            l_strGroupName = Tag.ToString();

            SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strGroupName);
            PrintPreview();
        }

        // This method will call the functionality of print.
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            string l_strGroupName = "";
            l_strGroupName = Tag.ToString();

            SetPrinterParameters(m_dgvGridView, this.Tag.ToString(),l_strGroupName);
            Print();
        }

        // This method call the initial form loading of the grid.
        private void CFrmMostActiveUnderlyings_Load(object sender, EventArgs e)
        {
            try
            {
                // Tells the VisibleChanged that follows Load not to send its own request, because
                // SetAttributes has just sent one.
                m_bIsFormLoad = true;
                m_objWindowTitleSize = Size;
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else
                {
                    // A window that was saved maximized restores to the default size and location.
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                CheckWorkSpaceLoad = false;
            }
            catch (Exception Ex)
            {
            }
        }


        // This method call the handling of the keyboard on the form's grid.
        private void CFrmMostActiveUnderlyings_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is true, so these keys reach the form before the grid sees them.
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
                if ((((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus)))) // for larger font, zoom in with Control key and + key
                {

                    m_btnZoomIn_Click(sender, e);
                }
                else if (((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))) // SMALLER FONT, ZOOM OUT with Control key and - key
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmMostActiveUnderlyings", "CFrmMostActiveUnderlyings_KeyDown()", Ex.Message, (short)CCommonConstants.TRACE_ERROR);
            }
        }

        //closed form
        public void CFrmMostActiveUnderlyings_FormClosed(Object sender, FormClosedEventArgs e)
        {
            // Stops the polling, so no tick after close sends a request for a closed form.
            m_objRefreshTimer.Stop();
        }

        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            BringToFront();
            // The size is truncated to an int. For example, 8.25 becomes 8, and the next line
            // raises it to 10.
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);

            // Grows by 2 only while the size is 20 or less, so the largest size reached is 22.
            if (m_nCurrentFont <= 20)
            {
                m_nCurrentFont = m_nCurrentFont + 2;
                m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

                if (null != m_objVisualSettingWorkSpace)
                {
                    // Records the zoom in the workspace settings, so a later save keeps it.
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;                   
                }
            }          
        }

        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            BringToFront();
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            // Shrinks by 2 only from 10 upward, so the smallest size reached is 8. A size of 9,
            // for example, stays at 9.
            if (m_nCurrentFont >= 10)
            {
                m_nCurrentFont = m_nCurrentFont - 2;
                m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

                if (null != m_objVisualSettingWorkSpace)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }            
        }

        /// <summary>
        /// Export is enabled only when all three hold: the user has the privilege checked here, the
        /// grid has rows, and the global ExportToExcel switch is on.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (0 == CUIFunctions.IsUserPrivilegesAllowed((int)Common_UI_Constants.MenuNumber.SnapShot, (int)Common_UI_Constants.MenuNumberSnapShot.UnusualVolume))
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
            {
                if (m_dgvGridView.RowCount == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (CUIFunctions.ExportToExcel==false)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                    else
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = true;
                    }
                }
            }
            
            // Refreshes the size that the title toggle restores.
            m_objWindowTitleSize = Size;
        }

        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Indexes the profile by the column's display position. This works only while the
            // profile's order matches the display order, which the display-index handler keeps
            // true. m_objColumnInfo must be set, as SetAttributes ensures before it builds the
            // columns.
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }

        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            BringToFront();
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            BringToFront();
        }

        /// <summary>
        /// Applies the choice to the grid, stores it in the base ScrollBars value that
        /// SetAttributes reapplies, and leaves exactly one submenu item checked.
        /// </summary>
        private void SetScrollBars(System.Windows.Forms.ScrollBars f_objScrollBar)
        {
            m_dgvGridView.ScrollBars = f_objScrollBar;
            foreach (ToolStripMenuItem l_objitem in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                l_objitem.Checked = false;
            }
            ScrollBars = f_objScrollBar;
            switch (f_objScrollBar)
            {
                case System.Windows.Forms.ScrollBars.Both:                   
                    m_ToolStripMenuItemScrollBarBoth.Checked = true;
                    break;
                case System.Windows.Forms.ScrollBars.None:
                    m_ToolStripMenuItemScrollBarNone.Checked = true;
                    break;
                case System.Windows.Forms.ScrollBars.Horizontal:
                    m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                    break;
                case System.Windows.Forms.ScrollBars.Vertical:
                    m_ToolStripMenuItemScrollBarVertical.Checked = true;
                    break;
            }
        }

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.None);
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Horizontal);
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Vertical);
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Both);
        }

        /// <summary>
        /// Rebuilds the profile in the new display order, so width changes are written to the right
        /// entry.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Local variable to select fields.
                CUIColumnInfo l_objCurrentColumnInfo = new CUIColumnInfo();

                // Fill current col width, name, displayname, ColumnBusinessCritical.
                FillColumnProfile(m_dgvGridView, ref l_objCurrentColumnInfo);
                m_objColumnInfo = l_objCurrentColumnInfo;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmMostActiveUnderlyings", "m_dgvGridView_ColumnDisplayIndexChanged()", Ex.Message, (short)CCommonConstants.TRACE_ERROR);
            }
        }

        #region setattribute

        /// <summary>
        /// Description			: Set All Windows properties
        ///						  and send the first request.
        /// Parameters Used		: none.
        /// Returns				: none.
        /// </summary>
        public void SetAttributes()
        {
            m_bIsFirstTime = true;
            // A generic title, which ProcessWebRequest replaces with the segment-specific one.
            this.Tag = "Derivatives - Most Active Underlyings";

            // The saved column profile is read only when none exists yet, so a profile already set
            // on the form is kept.
            if (m_objColumnInfo==null)
            {
                m_objColumnInfo = new CUIColumnInfo();
                ReadWebUISettings(Name, ref m_objColumnInfo);
            }

            UpdateColumnProfileInGridView(m_objColumnInfo);

            // The context menu is attached only here, not in the designer.
            this.ContextMenuStrip = m_ContextMenuStrip;
            StartRefreshTimer();

            // Setting Checked from code raises the CheckedChanged handlers, which apply the stored
            // header, title and float state to the window.
            m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

            // When VisualSettings is set, the workspace copy m_objVisualSettingWorkSpace is what
            // gets applied. Otherwise the settings are read by Name and become the workspace copy.
            if (VisualSettings != null)
            {
                CVisualSettingStructure l_objVisualSettings = m_objVisualSettingWorkSpace;
                
                SetVisualSetting(l_objVisualSettings);
            }
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                //set Property as per the XML
                SetVisualSetting(m_objVisualSetting);
            }
            SetScrollBars(ScrollBars);
            m_TxtBoxLabel.Text = m_strLabel;
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

            m_bIsFirstTime = false;

            // Resets the timestamp, so the first request after setup asks with -1.
            m_nLastUpdateTime = -1;

            // A workspace load takes the segment from ReportTypeCode: the MCXSE code picks MCX-SX,
            // and any other code picks NSE.
            if (CheckWorkSpaceLoad)
            {
                if (ReportTypeCode == (int)CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.MCXSE)
                {
                    m_nSelectNSEAndMCXSE = Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.MCXSE);
                } 
                else
                {
                    m_nSelectNSEAndMCXSE = Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE);
                }
            }

            //FillReportTypeCritera
            m_stFilterCriteria.m_nReportTypeCode = m_nSelectNSEAndMCXSE;

            // Sends the first request. Its response starts the refresh timer.
            FormAndProcessRequest();
        }

        #endregion

        /// <summary>
        /// Ends label editing by putting back the configured label colors.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor; ;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }

        /// <summary>
        /// Selects the placeholder text so typing replaces it, and switches to menu colors while
        /// the label is edited.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // CharacterCasing is Upper, so the text is compared with the upper-case placeholder.
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                m_TxtBoxLabel.SelectAll();
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // Kept in the base label field, which SetAttributes copies back into the box.
            m_strLabel = m_TxtBoxLabel.Text;
        }

        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            // Return moves focus to the body panel, which raises LostFocus and restores the label
            // colors. Any other key while the placeholder is shown clears it first.
            if (e.KeyData == Keys.Return)
            {
                m_PanelBody.Focus();
            }
            else if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                m_TxtBoxLabel.Text = "";
        }

        /// <summary>
        /// Toggles the label panel and keeps the base flag in step, so the choice is saved with the
        /// workspace.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemLabel.Checked)
            {
                m_PanelLabel.Visible = true;
                m_bIsLabelVisible = true;
            }
            else
            {
                m_PanelLabel.Visible = false;
                m_bIsLabelVisible = false;
            }
        }


        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Raises the base cut event with this window.
                fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMostActiveUnderlyings", "m_ToolStripMenuItemCutObject_Click()", ex.Message, (short)CCommonConstants.TRACE_ERROR);
            }
        }

        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Raises the base copy event with this window.
                fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMostActiveUnderlyings", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, (short)CCommonConstants.TRACE_ERROR);
            }
        }
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // Marks the window as minimized and no longer maximized, so Restore can tell how to
            // bring it back.
            WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // The flag is cleared before the check, so this handler always clears the minimized
            // flag, marks the window maximized and calls Maximise.
            m_bMaximize = false;
            if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                Maximise(this);
            }
            else
            {
                Size = m_objRestoreSize;
                Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // The first Restore after a workspace load goes to the default size and location once,
            // then clears the flag.
            if (m_bCheckWorkSpaceLoad)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                if (!m_bMaximize)
                {
                    // A window that was minimized but not maximized is brought back through
                    // Maximise.
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        Maximise(this);
                    }
                }
                else
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                    }
                    // A maximized window returns to the saved restore size and location.
                    Size = m_objRestoreSize;
                    Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }

        #region async call back methods
        public override void ProcessFunctionAsync()
        {
            // Holds the lock across the fetch and the blanking, so CallBackOnMainThread never
            // binds a half-filled DataSet.
            lock (m_objDataSet)
            {
                base.RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);

                if (m_objDataSet != null)
                {
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        // Blanking is done here, before binding, so the UI thread only has to bind
                        // the data.
                        SetZeroToBlank();
                    }
                }
            }        
        }

        public override void CallBackOnMainThread()
        {
            try
            {
                // Binds table 0 and records MaxTimeStamp as the filter value for the next request.
                // It then formats nMsgTimeStamp into the title and Tag, in the same way as the
                // select-fields handler.
                lock (m_objDataSet)
                {
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        if (m_dgvGridView.Columns.Contains("sOptionType"))
                        {
                            RemoveOptionType();
                        }
                        if (m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables.Count > 1)
                            {
                                if (m_objDataSet.Tables[1].Rows.Count > 0)
                                {
                                    if (m_objDataSet.Tables[1].Columns.Contains("MaxTimeStamp"))
                                    {
                                        // A DBNull MaxTimeStamp makes Convert throw. The catch
                                        // then logs the error and restarts the timer.
                                        m_nLastUpdateTime = Convert.ToInt64(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]);
                                    }
                                    if (m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp"))
                                    {
                                        if ((m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"] != null) && (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != ""))
                                        {
                                            m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString()).AddSeconds((double)CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                            m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                            if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                            {
                                                m_strLastUpdateTime += " IST";
                                            }
                                            if (IsTitleVisible)
                                            {
                                                if (m_nSelectNSEAndMCXSE == Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
                                                {
                                                    this.Text = "Derivatives - Most Active NSE Underlyings" + m_strLastUpdateTime;
                                                }
                                                else
                                                {
                                                    this.Text = "Derivatives - Most Active MCX-SX Underlyings" + m_strLastUpdateTime;
                                                }
                                            }

                                            if (m_nSelectNSEAndMCXSE == Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
                                            {
                                                this.Tag = "Derivatives - Most Active NSE Underlyings" + m_strLastUpdateTime;
                                            }
                                            else
                                            {
                                                this.Tag = "Derivatives - Most Active MCX-SX Underlyings" + m_strLastUpdateTime;
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                    // Restarting here, after the grid is rebound, closes the refresh loop that the
                    // tick handler opened. It runs even when the response is empty, so the window
                    // keeps polling. An exception earlier in this block is logged and the catch
                    // restarts the timer.
                    m_objRefreshTimer.Start();
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmMostActiveUnderlyings", "CallBackOnMainThread()", Ex.Message, (short)CCommonConstants.TRACE_ERROR);
                m_objRefreshTimer.Start();
            }
        } 
        #endregion

        /// <summary>
        /// When the window becomes visible again, outside the first showing after Load, it requests
        /// at once and resumes the timer. When it is hidden, polling stops.
        /// </summary>
        private void CFrmMostActiveUnderlyings_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (Visible)
                {
                    if (!m_bIsFormLoad)
                    {
                        FormAndProcessRequest();
                        m_objRefreshTimer.Start();
                    }
                }
                else
                {
                    m_objRefreshTimer.Stop();
                }

                // Cleared on every visibility change, so only the first change after Load skips
                // the request.
                m_bIsFormLoad = false;
            }
            catch (Exception Ex)
            {

            }
        }

        private void m_dgvGridView_KeyPress(Object sender, KeyPressEventArgs e)
        {
            try
            {
                // Typed characters search the sSymbol column, and search errors are ignored.
                CCommonFunctions.SearchSymbolInGrid(m_dgvGridView, e, "sSymbol");
            }
            catch (Exception Ex)
            {
            }
        }

    }
}
