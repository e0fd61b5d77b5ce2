/*
 * Runs a top-most dialog where the user picks a symbol in the embedded search panel and chooses
 * which columns, duration, start date, record count and cell to use for writing to Excel. The
 * search panel raises two events, wired in the constructor and in InitializeComponent. The
 * data-process event checks user privileges from a two-part key and then adds the symbol. The
 * enter-press event checks the workbook, key, options and column list before passing the key to
 * ProcessExcelWhileOpening. Most handlers catch exceptions and either ignore them or return -1, so
 * failures do not reach the caller.
 */
using System;
using System.Timers;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using Excel = Microsoft.Office.Interop.Excel ;
using TickerPlant_Common;


namespace NorbeRa
{
    public partial class CFrmQuickWatch : CFormBase
    {
        #region "Private/Public data"

        private const string CURRENTDAY_STRING = "Current Day";
        private const string PREVIOUSDAY_STRING = "Previous Day";
        private const string DAILY_STRING = "DAILY";
        private const string WEEKLY_STRING = "WEEKLY";
        private const string MONTHLY_STRING = "MONTHLY";
        private const string MINUTES_STRING = "MINUTES";
        /// <summary>
        /// Messages for the minutes duration box, whose text box takes at most two characters
        /// (MaxLength = 2 in InitializeComponent).
        /// </summary>
        private const string MINUTES_TEXTBOX_VALUE_RANGE_BETWEEN = "Please enter Duration value between 1 to 60";
        private const string MINUTES_TEXTBOX_BLANK_STRING = "Please Enter Duration Value";

        private System.ComponentModel.IContainer components;
        public CLorvaDexPanelSymblSearch m_objLorvaDexPanelSymblSearch;
        public CFrmQuickWatch m_objfrmQuickWatch;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private ArrayList m_objExcelKeys = new ArrayList();
        private System.Windows.Forms.ListView m_ListViewAvailableCols;
        private System.Windows.Forms.ListView m_ListViewSelectedCols;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button m_BtnRemove;
        private CListViewControl m_ListViewControl;
        private ArrayList m_objSelectedColumnInfo = new ArrayList();
        private Hashtable m_objExcelRowCollection = new Hashtable();

        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// QuickWatch ComboBox
        /// </summary>
        private System.Windows.Forms.ComboBox m_ComboSelectField;
        private System.Windows.Forms.TextBox m_txtNoOfRecords;
        private System.Windows.Forms.Label m_lblNoOfRecords;
        private System.Windows.Forms.TextBox m_txtExcelCellNo;
        private System.Windows.Forms.Label m_lblExcelCellNo;
        private System.Windows.Forms.CheckBox m_ChkActiveCell;
        private System.Windows.Forms.ComboBox m_ComboBoxDays;
        private System.Windows.Forms.Label m_LblStartsFrom;
        private System.Windows.Forms.Label m_LblDuration;
       
        /// <summary>
        /// QuickWatch ComboBox
        /// </summary>
        private System.Windows.Forms.ComboBox m_ComboDuration;
        private System.Windows.Forms.TextBox m_TextBoxDuration;
        private System.Windows.Forms.DateTimePicker m_DateTimePickerFromDate;
        private System.Windows.Forms.ColumnHeader Columns;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button m_BtnMoveUp;
        private System.Windows.Forms.Button m_BtnMoveDown;
        
        
        private System.Windows.Forms.CheckBox m_CheckBoxSelAllAvailCol;
        private System.Windows.Forms.CheckBox m_ChkBoxSelAllSelectedCol;

        private int m_nDurationValue = 0;
        /// <summary>
        /// Defaults to 500, the same value the records text box starts with.
        /// </summary>
        private int m_NOOFDAYS = 500;

        private string m_strDurationString = "";
        private System.Windows.Forms.Label m_lblFrom;

        private string m_strSymbolDescription = "";

        //Asynchronously we can insert symbols in excel if quickwatch gets open.
        //So for that to work we have to link the data and columns with symbols.
        public QuickWatchEventArgs l_objQuickWatch = new QuickWatchEventArgs();

        Excel.Workbook m_objWorkbook;
        Excel.Sheets m_objWorkSheets;
        Excel.Worksheet m_objWorkSheet;
        Random m_objRand = new Random();
        int rowno;
        int colno;
        List<int> m_objExcelIdList = new List<int>();
        int count;
        /// <summary>
        /// True only while AddItemsInMarketWatchListView runs from the data-process event; it is
        /// reset to false right after that call.
        /// </summary>
        public bool m_bIsComingFromSymbolSearch;
        private System.Windows.Forms.Button m_btnSubmit;
        /// <summary>
        /// Static, so a single value is shared by every instance of this form.
        /// </summary>
        public static bool m_bCloseForcefully = false;

        #endregion

        #region "Member functions"

        public CFrmQuickWatch()
        {
            try
            {
                // Must run first: the lines below subscribe to events on
                // m_objLorvaDexPanelSymblSearch, which InitializeComponent creates, and a null
                // panel would throw into the empty catch and leave the form half set up.
                InitializeComponent();
                // The same handler runs on Deactivate, Leave and Activated, alongside TopMost
                // below, so focus changes all route through BringWindowOnTop.
                this.Deactivate += new System.EventHandler(BringWindowOnTop);
                this.Leave += new System.EventHandler(BringWindowOnTop);
                this.Activated += new System.EventHandler(BringWindowOnTop);
                m_objLorvaDexPanelSymblSearch.SymbolSearchTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(SymbolSearchTextBox_KeyDown);
                m_objLorvaDexPanelSymblSearch.m_EventDataProcess += new CLorvaDexPanelSymblSearch.m_DelDataProcess(m_objLorvaDexPanelSymblSearch_m_EventDataProcess);
                this.TopMost = true;
                this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
                this.MaximizeBox = false;
                SetButtonStatus(false);
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer supported code to modify the contents 
        /// of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_objLorvaDexPanelSymblSearch = new CLorvaDexPanelSymblSearch();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.m_ListViewAvailableCols = new System.Windows.Forms.ListView();
            this.Columns = new System.Windows.Forms.ColumnHeader();
            this.m_ListViewSelectedCols = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.button2 = new System.Windows.Forms.Button();
            this.m_BtnRemove = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_lblFrom = new System.Windows.Forms.Label();
            this.m_DateTimePickerFromDate = new System.Windows.Forms.DateTimePicker();
            this.m_TextBoxDuration = new System.Windows.Forms.TextBox();
            this.m_ComboDuration = new System.Windows.Forms.ComboBox();
            this.m_LblDuration = new System.Windows.Forms.Label();
            this.m_LblStartsFrom = new System.Windows.Forms.Label();
            this.m_ComboBoxDays = new System.Windows.Forms.ComboBox();
            this.m_ChkActiveCell = new System.Windows.Forms.CheckBox();
            this.m_txtExcelCellNo = new System.Windows.Forms.TextBox();
            this.m_lblExcelCellNo = new System.Windows.Forms.Label();
            this.m_lblNoOfRecords = new System.Windows.Forms.Label();
            this.m_txtNoOfRecords = new System.Windows.Forms.TextBox();
            this.m_ComboSelectField = new System.Windows.Forms.ComboBox();
            this.m_BtnMoveUp = new System.Windows.Forms.Button();
            this.m_BtnMoveDown = new System.Windows.Forms.Button();
            this.m_CheckBoxSelAllAvailCol = new System.Windows.Forms.CheckBox();
            this.m_ChkBoxSelAllSelectedCol = new System.Windows.Forms.CheckBox();
            this.m_btnSubmit = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.onEnterPressEvent += new onEnterPress(this.m_objLorvaDexPanelSymblSearch_onEnterPressEvent);
            // 
            // m_objLorvaDexPanelSymblSearch
            // 
            this.m_objLorvaDexPanelSymblSearch.BackColor = System.Drawing.SystemColors.Control;
            this.m_objLorvaDexPanelSymblSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_objLorvaDexPanelSymblSearch.LabelHeight_ParentForm = 0;
            this.m_objLorvaDexPanelSymblSearch.Location = new System.Drawing.Point(10, 12);
            this.m_objLorvaDexPanelSymblSearch.Name = "m_objLorvaDexPanelSymblSearch";
            this.m_objLorvaDexPanelSymblSearch.Size = new System.Drawing.Size(277, 27);
            this.m_objLorvaDexPanelSymblSearch.TabIndex = 0;
            this.m_objLorvaDexPanelSymblSearch.onEnterPressEvent += new CLorvaDexPanelSymblSearch.onEnterPress(this.m_objLorvaDexPanelSymblSearch_onEnterPressEvent);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 160;
            // 
            // m_ListViewAvailableCols
            // 
            this.m_ListViewAvailableCols.AutoArrange = false;
            this.m_ListViewAvailableCols.BackColor = System.Drawing.Color.White;
            this.m_ListViewAvailableCols.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Columns});
            this.m_ListViewAvailableCols.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ListViewAvailableCols.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_ListViewAvailableCols.FullRowSelect = true;
            this.m_ListViewAvailableCols.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.m_ListViewAvailableCols.Location = new System.Drawing.Point(10, 138);
            this.m_ListViewAvailableCols.Name = "m_ListViewAvailableCols";
            this.m_ListViewAvailableCols.Size = new System.Drawing.Size(110, 118);
            this.m_ListViewAvailableCols.TabIndex = 10;
            this.m_ListViewAvailableCols.UseCompatibleStateImageBehavior = false;
            this.m_ListViewAvailableCols.View = System.Windows.Forms.View.Details;
            this.m_ListViewAvailableCols.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_ListViewAvailableCols_MouseClick);
            // 
            // Columns
            // 
            this.Columns.Text = "Colmns";
            this.Columns.Width = 85;
            // 
            // m_ListViewSelectedCols
            // 
            this.m_ListViewSelectedCols.AutoArrange = false;
            this.m_ListViewSelectedCols.BackColor = System.Drawing.Color.White;
            this.m_ListViewSelectedCols.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.m_ListViewSelectedCols.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ListViewSelectedCols.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_ListViewSelectedCols.FullRowSelect = true;
            this.m_ListViewSelectedCols.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.m_ListViewSelectedCols.Location = new System.Drawing.Point(216, 138);
            this.m_ListViewSelectedCols.Name = "m_ListViewSelectedCols";
            this.m_ListViewSelectedCols.Size = new System.Drawing.Size(110, 118);
            this.m_ListViewSelectedCols.TabIndex = 14;
            this.m_ListViewSelectedCols.UseCompatibleStateImageBehavior = false;
            this.m_ListViewSelectedCols.View = System.Windows.Forms.View.Details;
            this.m_ListViewSelectedCols.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_ListViewSelectedCols_MouseClick);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 85;
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new System.Drawing.Point(126, 168);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(85, 23);
            this.button2.TabIndex = 12;
            this.button2.Text = "Add >";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // m_BtnRemove
            // 
            this.m_BtnRemove.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnRemove.Location = new System.Drawing.Point(126, 210);
            this.m_BtnRemove.Name = "m_BtnRemove";
            this.m_BtnRemove.Size = new System.Drawing.Size(85, 23);
            this.m_BtnRemove.TabIndex = 13;
            this.m_BtnRemove.Text = "< Remove";
            this.m_BtnRemove.UseVisualStyleBackColor = true;
            this.m_BtnRemove.Click += new System.EventHandler(this.m_BtnRemove_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.m_lblFrom);
            this.panel1.Controls.Add(this.m_DateTimePickerFromDate);
            this.panel1.Controls.Add(this.m_TextBoxDuration);
            this.panel1.Controls.Add(this.m_ComboDuration);
            this.panel1.Controls.Add(this.m_LblDuration);
            this.panel1.Controls.Add(this.m_LblStartsFrom);
            this.panel1.Controls.Add(this.m_ComboBoxDays);
            this.panel1.Controls.Add(this.m_ChkActiveCell);
            this.panel1.Controls.Add(this.m_txtExcelCellNo);
            this.panel1.Controls.Add(this.m_lblExcelCellNo);
            this.panel1.Controls.Add(this.m_lblNoOfRecords);
            this.panel1.Controls.Add(this.m_txtNoOfRecords);
            this.panel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(9, 47);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(417, 81);
            this.panel1.TabIndex = 2;
            // 
            // m_lblFrom
            // 
            this.m_lblFrom.AutoSize = true;
            this.m_lblFrom.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblFrom.Location = new System.Drawing.Point(5, 62);
            this.m_lblFrom.Name = "m_lblFrom";
            this.m_lblFrom.Size = new System.Drawing.Size(38, 13);
            this.m_lblFrom.TabIndex = 27;
            this.m_lblFrom.Text = "From :";
            // 
            // m_DateTimePickerFromDate
            // 
            this.m_DateTimePickerFromDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_DateTimePickerFromDate.CustomFormat = "dd-MMM-yyyy HH:mm";
            this.m_DateTimePickerFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_DateTimePickerFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_DateTimePickerFromDate.Location = new System.Drawing.Point(77, 56);
            this.m_DateTimePickerFromDate.Name = "m_DateTimePickerFromDate";
            this.m_DateTimePickerFromDate.ShowUpDown = true;
            this.m_DateTimePickerFromDate.Size = new System.Drawing.Size(118, 21);
            this.m_DateTimePickerFromDate.TabIndex = 6;
            this.m_DateTimePickerFromDate.Value = new System.DateTime(2013, 10, 18, 0, 0, 0, 0);
            // 
            // m_TextBoxDuration
            // 
            this.m_TextBoxDuration.Location = new System.Drawing.Point(158, 30);
            this.m_TextBoxDuration.MaxLength = 2;
            this.m_TextBoxDuration.Name = "m_TextBoxDuration";
            this.m_TextBoxDuration.Size = new System.Drawing.Size(35, 21);
            this.m_TextBoxDuration.TabIndex = 5;
            this.m_TextBoxDuration.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxDuration_KeyPress);
            // 
            // m_ComboDuration
            // 
            this.m_ComboDuration.FormattingEnabled = true;
            this.m_ComboDuration.Location = new System.Drawing.Point(77, 30);
            this.m_ComboDuration.Name = "m_ComboDuration";
            this.m_ComboDuration.Size = new System.Drawing.Size(76, 21);
            this.m_ComboDuration.TabIndex = 4;
            this.m_ComboDuration.SelectedIndexChanged += new System.EventHandler(this.m_ComboDuration_SelectedIndexChanged);
            // 
            // m_LblDuration
            // 
            this.m_LblDuration.AutoSize = true;
            this.m_LblDuration.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblDuration.Location = new System.Drawing.Point(5, 33);
            this.m_LblDuration.Name = "m_LblDuration";
            this.m_LblDuration.Size = new System.Drawing.Size(55, 13);
            this.m_LblDuration.TabIndex = 24;
            this.m_LblDuration.Text = "Duration :";
            // 
            // m_LblStartsFrom
            // 
            this.m_LblStartsFrom.AutoSize = true;
            this.m_LblStartsFrom.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblStartsFrom.Location = new System.Drawing.Point(5, 6);
            this.m_LblStartsFrom.Name = "m_LblStartsFrom";
            this.m_LblStartsFrom.Size = new System.Drawing.Size(70, 13);
            this.m_LblStartsFrom.TabIndex = 23;
            this.m_LblStartsFrom.Text = "Starts From :";
            // 
            // m_ComboBoxDays
            // 
            this.m_ComboBoxDays.FormattingEnabled = true;
            this.m_ComboBoxDays.Location = new System.Drawing.Point(77, 3);
            this.m_ComboBoxDays.Name = "m_ComboBoxDays";
            this.m_ComboBoxDays.Size = new System.Drawing.Size(97, 21);
            this.m_ComboBoxDays.TabIndex = 3;
            // 
            // m_ChkActiveCell
            // 
            this.m_ChkActiveCell.AutoSize = true;
            this.m_ChkActiveCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ChkActiveCell.Location = new System.Drawing.Point(232, 61);
            this.m_ChkActiveCell.Name = "m_ChkActiveCell";
            this.m_ChkActiveCell.Size = new System.Drawing.Size(76, 17);
            this.m_ChkActiveCell.TabIndex = 9;
            this.m_ChkActiveCell.Text = "Active Cell";
            this.m_ChkActiveCell.UseVisualStyleBackColor = true;
            this.m_ChkActiveCell.CheckedChanged += new System.EventHandler(this.m_ChkActiveCell_CheckedChanged);
            // 
            // m_txtExcelCellNo
            // 
            this.m_txtExcelCellNo.Location = new System.Drawing.Point(320, 30);
            this.m_txtExcelCellNo.MaxLength = 7;
            this.m_txtExcelCellNo.Name = "m_txtExcelCellNo";
            this.m_txtExcelCellNo.Size = new System.Drawing.Size(64, 21);
            this.m_txtExcelCellNo.TabIndex = 8;
            this.m_txtExcelCellNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtExcelCellNo_KeyPress);
            // 
            // m_lblExcelCellNo
            // 
            this.m_lblExcelCellNo.AutoSize = true;
            this.m_lblExcelCellNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblExcelCellNo.Location = new System.Drawing.Point(229, 33);
            this.m_lblExcelCellNo.Name = "m_lblExcelCellNo";
            this.m_lblExcelCellNo.Size = new System.Drawing.Size(79, 13);
            this.m_lblExcelCellNo.TabIndex = 30;
            this.m_lblExcelCellNo.Text = "Excel Cell No. :";
            // 
            // m_lblNoOfRecords
            // 
            this.m_lblNoOfRecords.AutoSize = true;
            this.m_lblNoOfRecords.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblNoOfRecords.Location = new System.Drawing.Point(229, 6);
            this.m_lblNoOfRecords.Name = "m_lblNoOfRecords";
            this.m_lblNoOfRecords.Size = new System.Drawing.Size(88, 13);
            this.m_lblNoOfRecords.TabIndex = 29;
            this.m_lblNoOfRecords.Text = "No. Of Records :";
            // 
            // m_txtNoOfRecords
            // 
            this.m_txtNoOfRecords.Location = new System.Drawing.Point(320, 3);
            this.m_txtNoOfRecords.MaxLength = 5;
            this.m_txtNoOfRecords.Name = "m_txtNoOfRecords";
            this.m_txtNoOfRecords.Size = new System.Drawing.Size(64, 21);
            this.m_txtNoOfRecords.TabIndex = 7;
            this.m_txtNoOfRecords.Text = "500";
            this.m_txtNoOfRecords.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtNoOfRecords_KeyPress);
            // 
            // m_ComboSelectField
            // 
            this.m_ComboSelectField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboSelectField.FormattingEnabled = true;
            this.m_ComboSelectField.Location = new System.Drawing.Point(296, 13);
            this.m_ComboSelectField.Name = "m_ComboSelectField";
            this.m_ComboSelectField.Size = new System.Drawing.Size(118, 21);
            this.m_ComboSelectField.TabIndex = 1;
            this.m_ComboSelectField.SelectedIndexChanged += new System.EventHandler(this.m_ComboSelectField_SelectedIndexChanged);
            // 
            // m_BtnMoveUp
            // 
            this.m_BtnMoveUp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnMoveUp.Location = new System.Drawing.Point(331, 168);
            this.m_BtnMoveUp.Name = "m_BtnMoveUp";
            this.m_BtnMoveUp.Size = new System.Drawing.Size(83, 23);
            this.m_BtnMoveUp.TabIndex = 16;
            this.m_BtnMoveUp.Text = "Move &Up";
            this.m_BtnMoveUp.UseVisualStyleBackColor = true;
            this.m_BtnMoveUp.Click += new System.EventHandler(this.m_BtnMoveUp_Click);
            // 
            // m_BtnMoveDown
            // 
            this.m_BtnMoveDown.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnMoveDown.Location = new System.Drawing.Point(331, 210);
            this.m_BtnMoveDown.Name = "m_BtnMoveDown";
            this.m_BtnMoveDown.Size = new System.Drawing.Size(83, 23);
            this.m_BtnMoveDown.TabIndex = 17;
            this.m_BtnMoveDown.Text = "Move D&own";
            this.m_BtnMoveDown.UseVisualStyleBackColor = true;
            this.m_BtnMoveDown.Click += new System.EventHandler(this.m_BtnMoveDown_Click);
            // 
            // m_CheckBoxSelAllAvailCol
            // 
            this.m_CheckBoxSelAllAvailCol.AutoSize = true;
            this.m_CheckBoxSelAllAvailCol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_CheckBoxSelAllAvailCol.Location = new System.Drawing.Point(25, 262);
            this.m_CheckBoxSelAllAvailCol.Name = "m_CheckBoxSelAllAvailCol";
            this.m_CheckBoxSelAllAvailCol.Size = new System.Drawing.Size(78, 17);
            this.m_CheckBoxSelAllAvailCol.TabIndex = 11;
            this.m_CheckBoxSelAllAvailCol.Text = "Select All";
            this.m_CheckBoxSelAllAvailCol.UseVisualStyleBackColor = true;
            this.m_CheckBoxSelAllAvailCol.CheckedChanged += new System.EventHandler(this.m_CheckBoxSelAllAvailCol_CheckedChanged);
            // 
            // m_ChkBoxSelAllSelectedCol
            // 
            this.m_ChkBoxSelAllSelectedCol.AutoSize = true;
            this.m_ChkBoxSelAllSelectedCol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ChkBoxSelAllSelectedCol.Location = new System.Drawing.Point(228, 262);
            this.m_ChkBoxSelAllSelectedCol.Name = "m_ChkBoxSelAllSelectedCol";
            this.m_ChkBoxSelAllSelectedCol.Size = new System.Drawing.Size(78, 17);
            this.m_ChkBoxSelAllSelectedCol.TabIndex = 15;
            this.m_ChkBoxSelAllSelectedCol.Text = "Select All";
            this.m_ChkBoxSelAllSelectedCol.UseVisualStyleBackColor = true;
            this.m_ChkBoxSelAllSelectedCol.CheckedChanged += new System.EventHandler(this.m_ChkBoxSelAllSelectedCol_CheckedChanged);
            // 
            // m_btnSubmit
            // 
            this.m_btnSubmit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnSubmit.Location = new System.Drawing.Point(331, 256);
            this.m_btnSubmit.Name = "m_btnSubmit";
            this.m_btnSubmit.Size = new System.Drawing.Size(83, 23);
            this.m_btnSubmit.TabIndex = 17;
            this.m_btnSubmit.Text = "Submit";
            this.m_btnSubmit.UseVisualStyleBackColor = true;
            this.m_btnSubmit.Click += new System.EventHandler(this.m_btnSubmit_Click);
            // 
            // CFrmQuickWatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(433, 288);
            this.Controls.Add(this.m_btnSubmit);
            this.Controls.Add(this.m_objLorvaDexPanelSymblSearch);
            this.Controls.Add(this.m_ChkBoxSelAllSelectedCol);
            this.Controls.Add(this.m_CheckBoxSelAllAvailCol);
            this.Controls.Add(this.m_BtnMoveDown);
            this.Controls.Add(this.m_BtnMoveUp);
            this.Controls.Add(this.m_ComboSelectField);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.m_BtnRemove);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.m_ListViewSelectedCols);
            this.Controls.Add(this.m_ListViewAvailableCols);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "CFrmQuickWatch";
            this.Text = "Symbol Search";
            this.Load += new System.EventHandler(this.CFrmQuickWatch_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmQuickWatch_Close);
            this.HandleDestroyed += new System.EventHandler(this.CFrmQuickWatch_HandleDestroyed);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Pushes the options panel behind other controls on every key press in the search box; the
        /// enter handler brings it back to the front only after a successful submit.
        /// </summary>
        private void SymbolSearchTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            panel1.SendToBack();
        }

        /// <summary>
        /// Expects f_strKey as two integers joined by '|', for example "12|345" yields 12 and 345,
        /// which go to IsUserPrivilegesAllowed; a result of 0 stops the add. An empty key or one
        /// without '|' returns at once, and a non-numeric part makes Convert.ToInt32 throw into the
        /// empty catch.
        /// </summary>
        private void m_objLorvaDexPanelSymblSearch_m_EventDataProcess(string f_strKey, string f_strSymbol)
        {
            try
            {
                int l_nFirstKeyPart = 0;
                int l_nSecondKeyPart = 0;
                if (f_strKey == "" || !f_strKey.Contains("|"))
                    return;

                string[] l_strKeyParts = f_strKey.Split(new char[] { '|' });
                l_nFirstKeyPart = Convert.ToInt32(l_strKeyParts[0].ToString());
                l_nSecondKeyPart = Convert.ToInt32(l_strKeyParts[1].ToString());
                if (CCommonFunctions.IsUserPrivilegesAllowed(l_nFirstKeyPart, l_nSecondKeyPart) == 0)
                    return;

                // The flag is raised only around this call so AddItemsInMarketWatchListView can
                // tell it was reached from the search panel.
                m_bIsComingFromSymbolSearch = true;
                AddItemsInMarketWatchListView(f_strKey, f_strSymbol);
                m_bIsComingFromSymbolSearch = false;
            }
            catch (Exception)
            {
            }
        }

        private void CFrmQuickWatch_Load(object sender, EventArgs e)
        {
            try
            {
                // Order matters here: the master path request and combo filling run before the
                // search box gets its placeholder text and focus, so the user starts typing in the
                // search box.
                CCommonFunctions.FirstTime = false;
                CGlobal.SendMasterPathRequest();
                SetCenterScreen();
                setMenuItemDefaultProperties();
                fillm_ComboSelectFieldComboBox();
                panel1.SendToBack();
                m_objLorvaDexPanelSymblSearch.SymbolSearchTextBox.Text = "Symbol Search";
                m_objLorvaDexPanelSymblSearch.SetBooleanValues(true);
                m_objLorvaDexPanelSymblSearch.Focus();
                m_objLorvaDexPanelSymblSearch.SymbolSearchTextBox.Focus();
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, a load failure is shown to the user rather than
                // swallowed.
                MessageBox.Show("CFrmQuickWatch_Load" + ex.Message);
            }
        }

        private void CFrmQuickWatch_HandleDestroyed(object sender, EventArgs e)
        {
            CErrorLog.WriteLog("CFrmQuickWatch.cs", "CFrmQuickWatch_HandleDestroyed()", "  ", 1);
        }

        /// <summary>
        /// Returns -1 when no workbook is open, the symbol or key is empty, field option index 2 is
        /// chosen and Validation returns -1, no columns are selected, or anything throws, including
        /// a null Excel application; returns 0 after ProcessExcelWhileOpening.
        /// </summary>
        public short m_objLorvaDexPanelSymblSearch_onEnterPressEvent(QuickWatchEventArgs f_objKey)
        {
            try
            {
                string l_strSymbol = f_objKey.m_sSymbol;
                string l_strKey = f_objKey.m_strKey;
                if (CGlobal.m_objExcelApplication.Workbooks.Count == 0 || l_strSymbol == "" || l_strKey == "")
                    return -1;

                // Validation is checked only for the third field option; the other options skip
                // it.
                if (m_ComboSelectField.SelectedIndex == 2 && -1 == Validation())
                    return -1;

                if (m_ListViewSelectedCols.Items.Count != 0)
                {
                    ProcessExcelWhileOpening(l_strKey);
                }
                else if (m_ListViewSelectedCols.Items.Count == 0)
                {
                    // With no selected columns nothing is written; the message is shown and focus
                    // moves to the available list so the user can add columns.
                    MessageBox.Show("Select Proper Columns");
                    m_ListViewAvailableCols.Focus();
                    return -1;
                }
                // Restores the options panel that the search-box key handler sent to the back.
                panel1.BringToFront();
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        #endregion

        #region "Events"

        /// <summary>
        /// Handlers return 0 on success and -1 on failure, matching
        /// m_objLorvaDexPanelSymblSearch_onEnterPressEvent.
        /// </summary>
        public delegate short onEnterPress(QuickWatchEventArgs f_objKey);

        /// <summary>
        /// Wired in InitializeComponent to m_objLorvaDexPanelSymblSearch_onEnterPressEvent, the
        /// same handler the search panel's own enter event uses.
        /// </summary>
        public event onEnterPress onEnterPressEvent;
       
        #endregion

        #region "Properties"

        /// <summary>
        /// Read-only access to the field drop-down; a SelectedIndex of 2 is what makes the enter
        /// handler run Validation.
        /// </summary>
        public System.Windows.Forms.ComboBox ComboSelectField
        {
            get { return m_ComboSelectField; }
        }


        #endregion

    }
}
