namespace TickerPlant_UI
{
    partial class CFrmColumnProfile
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmColumnProfile));
            this.m_GrpBoxColumnProfile = new System.Windows.Forms.GroupBox();
            this.m_BtnConfigureColumn = new FennoRel.CTickerPlantButton();
            this.m_ListViewSelectedCols = new TickerPlant_UI.CListViewControl();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.m_ListViewAvailableCols = new TickerPlant_UI.CListViewControl();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.m_BtnFreeze = new FennoRel.CTickerPlantButton();
            this.m_BtnSort = new FennoRel.CTickerPlantButton();
            this.m_BtnMoveDown = new FennoRel.CTickerPlantButton();
            this.m_BtnMoveUp = new FennoRel.CTickerPlantButton();
            this.m_BtnRemove = new FennoRel.CTickerPlantButton();
            this.m_BtnAdd = new FennoRel.CTickerPlantButton();
            this.m_ChkBoxSelAllSelectedCol = new FennoRel.CTickerPlantCheckBox();
            this.m_ChkBoxSelAllAvailCol = new FennoRel.CTickerPlantCheckBox();
            this.m_LabelSelectedCol = new FennoRel.CTickerPlantLabel();
            this.m_LabelAvailableCol = new FennoRel.CTickerPlantLabel();
            this.m_GrpBoxColProfile = new System.Windows.Forms.GroupBox();
            this.m_BtnDelete = new FennoRel.CTickerPlantButton();
            this.m_BtnSave = new FennoRel.CTickerPlantButton();
            this.m_BtnSetDefault = new FennoRel.CTickerPlantButton();
            this.m_ComboProfileName = new FennoRel.CTickerPlantComboBox();
            this.m_LabelColumnProfileNa = new FennoRel.CTickerPlantLabel();
            this.m_GrpBoxOk = new System.Windows.Forms.GroupBox();
            this.m_ChkBoxSortedOn = new FennoRel.CTickerPlantCheckBox();
            this.m_BtnApply = new FennoRel.CTickerPlantButton();
            this.m_BtnCancel = new FennoRel.CTickerPlantButton();
            this.m_TxtBoxSortedOn = new FennoRel.CTickerPlantTextBoxAlphabet();
            this.m_ColumnProfiletoolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_GrpBoxColumnProfile.SuspendLayout();
            this.m_GrpBoxColProfile.SuspendLayout();
            this.m_GrpBoxOk.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GrpBoxColumnProfile
            // 
            this.m_GrpBoxColumnProfile.Controls.Add(this.m_BtnConfigureColumn);
            this.m_GrpBoxColumnProfile.Controls.Add(this.m_ListViewSelectedCols);
            this.m_GrpBoxColumnProfile.Controls.Add(this.m_ListViewAvailableCols);
            this.m_GrpBoxColumnProfile.Controls.Add(this.m_BtnFreeze);
            this.m_GrpBoxColumnProfile.Controls.Add(this.m_BtnSort);
            this.m_GrpBoxColumnProfile.Controls.Add(this.m_BtnMoveDown);
            this.m_GrpBoxColumnProfile.Controls.Add(this.m_BtnMoveUp);
            this.m_GrpBoxColumnProfile.Controls.Add(this.m_BtnRemove);
            this.m_GrpBoxColumnProfile.Controls.Add(this.m_BtnAdd);
            this.m_GrpBoxColumnProfile.Controls.Add(this.m_ChkBoxSelAllSelectedCol);
            this.m_GrpBoxColumnProfile.Controls.Add(this.m_ChkBoxSelAllAvailCol);
            this.m_GrpBoxColumnProfile.Controls.Add(this.m_LabelSelectedCol);
            this.m_GrpBoxColumnProfile.Controls.Add(this.m_LabelAvailableCol);
            this.m_GrpBoxColumnProfile.Location = new System.Drawing.Point(1, 35);
            this.m_GrpBoxColumnProfile.Name = "m_GrpBoxColumnProfile";
            this.m_GrpBoxColumnProfile.Size = new System.Drawing.Size(470, 261);
            this.m_GrpBoxColumnProfile.TabIndex = 1;
            this.m_GrpBoxColumnProfile.TabStop = false;
            // 
            // m_BtnConfigureColumn
            // 
            this.m_BtnConfigureColumn.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnConfigureColumn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnConfigureColumn.Location = new System.Drawing.Point(377, 60);
            this.m_BtnConfigureColumn.Name = "m_BtnConfigureColumn";
            this.m_BtnConfigureColumn.Size = new System.Drawing.Size(83, 25);
            this.m_BtnConfigureColumn.TabIndex = 13;
            this.m_BtnConfigureColumn.Text = "Con&figure";
            this.m_BtnConfigureColumn.UseVisualStyleBackColor = true;
            this.m_BtnConfigureColumn.Click += new System.EventHandler(this.m_BtnConfigureColumn_Click);
            // 
            // m_ListViewSelectedCols
            // 
            this.m_ListViewSelectedCols.AllowColumnReorder = true;
            this.m_ListViewSelectedCols.AllowDrop = true;
            this.m_ListViewSelectedCols.AllowReorder = true;
            this.m_ListViewSelectedCols.AllowRowReorder = true;
            this.m_ListViewSelectedCols.BackColor = System.Drawing.Color.White;
            this.m_ListViewSelectedCols.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.m_ListViewSelectedCols.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ListViewSelectedCols.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_ListViewSelectedCols.FullRowSelect = true;
            this.m_ListViewSelectedCols.GridLines = true;
            this.m_ListViewSelectedCols.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.m_ListViewSelectedCols.Location = new System.Drawing.Point(234, 31);
            this.m_ListViewSelectedCols.MultiSelect = false;
            this.m_ListViewSelectedCols.Name = "m_ListViewSelectedCols";
            this.m_ListViewSelectedCols.Size = new System.Drawing.Size(137, 197);
            this.m_ListViewSelectedCols.SortedColumn = -1;
            this.m_ListViewSelectedCols.TabIndex = 12;
            this.m_ListViewSelectedCols.UseCompatibleStateImageBehavior = false;
            this.m_ListViewSelectedCols.View = System.Windows.Forms.View.Details;
            this.m_ListViewSelectedCols.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_ListViewSelectedCols_DragDrop);
            this.m_ListViewSelectedCols.SelectedIndexChanged += new System.EventHandler(this.m_ListViewSelectedCols_SelectedIndexChanged);
            this.m_ListViewSelectedCols.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.m_ListViewSelectedCols_ItemSelectionChanged);
            this.m_ListViewSelectedCols.MouseCaptureChanged += new System.EventHandler(this.m_ListViewSelectedCols_MouseCaptureChanged);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 180;
            // 
            // m_ListViewAvailableCols
            // 
            this.m_ListViewAvailableCols.AllowColumnReorder = true;
            this.m_ListViewAvailableCols.AllowDrop = true;
            this.m_ListViewAvailableCols.AllowReorder = false;
            this.m_ListViewAvailableCols.AllowRowReorder = false;
            this.m_ListViewAvailableCols.BackColor = System.Drawing.Color.White;
            this.m_ListViewAvailableCols.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.m_ListViewAvailableCols.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ListViewAvailableCols.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_ListViewAvailableCols.FullRowSelect = true;
            this.m_ListViewAvailableCols.GridLines = true;
            this.m_ListViewAvailableCols.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.m_ListViewAvailableCols.Location = new System.Drawing.Point(8, 31);
            this.m_ListViewAvailableCols.MaximumSize = new System.Drawing.Size(200, 600);
            this.m_ListViewAvailableCols.MultiSelect = false;
            this.m_ListViewAvailableCols.Name = "m_ListViewAvailableCols";
            this.m_ListViewAvailableCols.Size = new System.Drawing.Size(137, 199);
            this.m_ListViewAvailableCols.SortedColumn = -1;
            this.m_ListViewAvailableCols.TabIndex = 11;
            this.m_ListViewAvailableCols.UseCompatibleStateImageBehavior = false;
            this.m_ListViewAvailableCols.View = System.Windows.Forms.View.Details;
            this.m_ListViewAvailableCols.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.m_ListViewAvailableCols_ItemSelectionChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 160;
            // 
            // m_BtnFreeze
            // 
            this.m_BtnFreeze.BackColor = System.Drawing.Color.White;
            this.m_BtnFreeze.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnFreeze.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnFreeze.Location = new System.Drawing.Point(378, 178);
            this.m_BtnFreeze.Name = "m_BtnFreeze";
            this.m_BtnFreeze.Size = new System.Drawing.Size(83, 22);
            this.m_BtnFreeze.TabIndex = 7;
            this.m_BtnFreeze.Text = "&Freeze";
            this.m_ColumnProfiletoolTip.SetToolTip(this.m_BtnFreeze, "Feeze");
            this.m_BtnFreeze.UseVisualStyleBackColor = false;
            this.m_BtnFreeze.Visible = false;
            this.m_BtnFreeze.Click += new System.EventHandler(this.m_BtnFreeze_Click);
            // 
            // m_BtnSort
            // 
            this.m_BtnSort.BackColor = System.Drawing.Color.White;
            this.m_BtnSort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnSort.Enabled = false;
            this.m_BtnSort.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnSort.Location = new System.Drawing.Point(378, 149);
            this.m_BtnSort.Name = "m_BtnSort";
            this.m_BtnSort.Size = new System.Drawing.Size(83, 22);
            this.m_BtnSort.TabIndex = 6;
            this.m_BtnSort.Text = "So&rt On";
            this.m_ColumnProfiletoolTip.SetToolTip(this.m_BtnSort, "Sort On");
            this.m_BtnSort.UseVisualStyleBackColor = false;
            this.m_BtnSort.Click += new System.EventHandler(this.m_BtnSort_Click);
            // 
            // m_BtnMoveDown
            // 
            this.m_BtnMoveDown.BackColor = System.Drawing.Color.White;
            this.m_BtnMoveDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnMoveDown.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnMoveDown.Location = new System.Drawing.Point(378, 120);
            this.m_BtnMoveDown.Name = "m_BtnMoveDown";
            this.m_BtnMoveDown.Size = new System.Drawing.Size(83, 22);
            this.m_BtnMoveDown.TabIndex = 5;
            this.m_BtnMoveDown.Text = "Move D&own";
            this.m_ColumnProfiletoolTip.SetToolTip(this.m_BtnMoveDown, "Move Down");
            this.m_BtnMoveDown.UseVisualStyleBackColor = false;
            this.m_BtnMoveDown.Click += new System.EventHandler(this.m_BtnMoveDown_Click);
            // 
            // m_BtnMoveUp
            // 
            this.m_BtnMoveUp.BackColor = System.Drawing.Color.White;
            this.m_BtnMoveUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnMoveUp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnMoveUp.Location = new System.Drawing.Point(378, 91);
            this.m_BtnMoveUp.Name = "m_BtnMoveUp";
            this.m_BtnMoveUp.Size = new System.Drawing.Size(83, 22);
            this.m_BtnMoveUp.TabIndex = 4;
            this.m_BtnMoveUp.Text = "Move &Up";
            this.m_ColumnProfiletoolTip.SetToolTip(this.m_BtnMoveUp, "MoveUp");
            this.m_BtnMoveUp.UseVisualStyleBackColor = false;
            this.m_BtnMoveUp.Click += new System.EventHandler(this.m_BtnMoveUp_Click);
            // 
            // m_BtnRemove
            // 
            this.m_BtnRemove.BackColor = System.Drawing.Color.White;
            this.m_BtnRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnRemove.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnRemove.Location = new System.Drawing.Point(152, 130);
            this.m_BtnRemove.Name = "m_BtnRemove";
            this.m_BtnRemove.Size = new System.Drawing.Size(76, 22);
            this.m_BtnRemove.TabIndex = 2;
            this.m_BtnRemove.Text = "< &Remove";
            this.m_ColumnProfiletoolTip.SetToolTip(this.m_BtnRemove, "Remove");
            this.m_BtnRemove.UseVisualStyleBackColor = false;
            this.m_BtnRemove.Click += new System.EventHandler(this.m_BtnRemove_Click);
            // 
            // m_BtnAdd
            // 
            this.m_BtnAdd.BackColor = System.Drawing.Color.White;
            this.m_BtnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnAdd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnAdd.Location = new System.Drawing.Point(152, 103);
            this.m_BtnAdd.Name = "m_BtnAdd";
            this.m_BtnAdd.Size = new System.Drawing.Size(76, 22);
            this.m_BtnAdd.TabIndex = 1;
            this.m_BtnAdd.Text = "&Add >";
            this.m_ColumnProfiletoolTip.SetToolTip(this.m_BtnAdd, "Add");
            this.m_BtnAdd.UseVisualStyleBackColor = false;
            this.m_BtnAdd.Click += new System.EventHandler(this.m_BtnAdd_Click);
            // 
            // m_ChkBoxSelAllSelectedCol
            // 
            this.m_ChkBoxSelAllSelectedCol.AutoSize = true;
            this.m_ChkBoxSelAllSelectedCol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxSelAllSelectedCol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ChkBoxSelAllSelectedCol.Location = new System.Drawing.Point(270, 234);
            this.m_ChkBoxSelAllSelectedCol.Name = "m_ChkBoxSelAllSelectedCol";
            this.m_ChkBoxSelAllSelectedCol.Size = new System.Drawing.Size(75, 17);
            this.m_ChkBoxSelAllSelectedCol.TabIndex = 9;
            this.m_ChkBoxSelAllSelectedCol.Text = "Select All";
            this.m_ChkBoxSelAllSelectedCol.UseVisualStyleBackColor = true;
            this.m_ChkBoxSelAllSelectedCol.CheckedChanged += new System.EventHandler(this.m_ChkBoxSelAllSelectedCol_CheckedChanged);
            // 
            // m_ChkBoxSelAllAvailCol
            // 
            this.m_ChkBoxSelAllAvailCol.AutoSize = true;
            this.m_ChkBoxSelAllAvailCol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxSelAllAvailCol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ChkBoxSelAllAvailCol.Location = new System.Drawing.Point(37, 234);
            this.m_ChkBoxSelAllAvailCol.Name = "m_ChkBoxSelAllAvailCol";
            this.m_ChkBoxSelAllAvailCol.Size = new System.Drawing.Size(75, 17);
            this.m_ChkBoxSelAllAvailCol.TabIndex = 8;
            this.m_ChkBoxSelAllAvailCol.Text = "Select All";
            this.m_ChkBoxSelAllAvailCol.UseVisualStyleBackColor = true;
            this.m_ChkBoxSelAllAvailCol.CheckedChanged += new System.EventHandler(this.m_CheckBoxSelAllAvailCol_CheckedChanged);
            // 
            // m_LabelSelectedCol
            // 
            this.m_LabelSelectedCol.AutoSize = true;
            this.m_LabelSelectedCol.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelSelectedCol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSelectedCol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSelectedCol.Location = new System.Drawing.Point(234, 14);
            this.m_LabelSelectedCol.Name = "m_LabelSelectedCol";
            this.m_LabelSelectedCol.Size = new System.Drawing.Size(91, 13);
            this.m_LabelSelectedCol.TabIndex = 10;
            this.m_LabelSelectedCol.Text = "Selected Columns";
            // 
            // m_LabelAvailableCol
            // 
            this.m_LabelAvailableCol.AutoSize = true;
            this.m_LabelAvailableCol.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelAvailableCol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelAvailableCol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelAvailableCol.Location = new System.Drawing.Point(8, 13);
            this.m_LabelAvailableCol.Name = "m_LabelAvailableCol";
            this.m_LabelAvailableCol.Size = new System.Drawing.Size(93, 13);
            this.m_LabelAvailableCol.TabIndex = 9;
            this.m_LabelAvailableCol.Text = "Available Columns";
            // 
            // m_GrpBoxColProfile
            // 
            this.m_GrpBoxColProfile.Controls.Add(this.m_BtnDelete);
            this.m_GrpBoxColProfile.Controls.Add(this.m_BtnSave);
            this.m_GrpBoxColProfile.Controls.Add(this.m_BtnSetDefault);
            this.m_GrpBoxColProfile.Controls.Add(this.m_ComboProfileName);
            this.m_GrpBoxColProfile.Controls.Add(this.m_LabelColumnProfileNa);
            this.m_GrpBoxColProfile.Location = new System.Drawing.Point(1, -2);
            this.m_GrpBoxColProfile.Name = "m_GrpBoxColProfile";
            this.m_GrpBoxColProfile.Size = new System.Drawing.Size(470, 38);
            this.m_GrpBoxColProfile.TabIndex = 0;
            this.m_GrpBoxColProfile.TabStop = false;
            // 
            // m_BtnDelete
            // 
            this.m_BtnDelete.BackColor = System.Drawing.Color.White;
            this.m_BtnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnDelete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnDelete.Location = new System.Drawing.Point(400, 10);
            this.m_BtnDelete.Name = "m_BtnDelete";
            this.m_BtnDelete.Size = new System.Drawing.Size(63, 22);
            this.m_BtnDelete.TabIndex = 3;
            this.m_BtnDelete.Text = "&Delete";
            this.m_ColumnProfiletoolTip.SetToolTip(this.m_BtnDelete, "Delete");
            this.m_BtnDelete.UseVisualStyleBackColor = false;
            this.m_BtnDelete.Click += new System.EventHandler(this.m_BtnDelete_Click);
            // 
            // m_BtnSave
            // 
            this.m_BtnSave.BackColor = System.Drawing.Color.White;
            this.m_BtnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnSave.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnSave.Location = new System.Drawing.Point(334, 10);
            this.m_BtnSave.Name = "m_BtnSave";
            this.m_BtnSave.Size = new System.Drawing.Size(63, 22);
            this.m_BtnSave.TabIndex = 2;
            this.m_BtnSave.Text = "&Save";
            this.m_ColumnProfiletoolTip.SetToolTip(this.m_BtnSave, "Save");
            this.m_BtnSave.UseVisualStyleBackColor = false;
            this.m_BtnSave.Click += new System.EventHandler(this.m_BtnSave_Click);
            // 
            // m_BtnSetDefault
            // 
            this.m_BtnSetDefault.BackColor = System.Drawing.Color.White;
            this.m_BtnSetDefault.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnSetDefault.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnSetDefault.Location = new System.Drawing.Point(227, 10);
            this.m_BtnSetDefault.Name = "m_BtnSetDefault";
            this.m_BtnSetDefault.Size = new System.Drawing.Size(104, 22);
            this.m_BtnSetDefault.TabIndex = 1;
            this.m_BtnSetDefault.Text = "Se&t As Default";
            this.m_ColumnProfiletoolTip.SetToolTip(this.m_BtnSetDefault, "Set As Default");
            this.m_BtnSetDefault.UseVisualStyleBackColor = false;
            this.m_BtnSetDefault.Click += new System.EventHandler(this.m_BtnSetDefault_Click);
            // 
            // m_ComboProfileName
            // 
            this.m_ComboProfileName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_ComboProfileName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_ComboProfileName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboProfileName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboProfileName.FormattingEnabled = true;
            this.m_ComboProfileName.Location = new System.Drawing.Point(83, 10);
            this.m_ComboProfileName.MaxLength = 15;
            this.m_ComboProfileName.Name = "m_ComboProfileName";
            this.m_ComboProfileName.Size = new System.Drawing.Size(138, 21);
            this.m_ComboProfileName.TabIndex = 0;
            this.m_ColumnProfiletoolTip.SetToolTip(this.m_ComboProfileName, "Column Profile");
            this.m_ComboProfileName.SelectedIndexChanged += new System.EventHandler(this.m_ComboProfileName_SelectedIndexChanged);
            this.m_ComboProfileName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_ComboProfileName_KeyPress);
            this.m_ComboProfileName.TextChanged += new System.EventHandler(this.m_ComboProfileName_TextChanged);
            // 
            // m_LabelColumnProfileNa
            // 
            this.m_LabelColumnProfileNa.AutoSize = true;
            this.m_LabelColumnProfileNa.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelColumnProfileNa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelColumnProfileNa.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelColumnProfileNa.Location = new System.Drawing.Point(6, 15);
            this.m_LabelColumnProfileNa.Name = "m_LabelColumnProfileNa";
            this.m_LabelColumnProfileNa.Size = new System.Drawing.Size(75, 13);
            this.m_LabelColumnProfileNa.TabIndex = 6;
            this.m_LabelColumnProfileNa.Text = "Column Profile";
            // 
            // m_GrpBoxOk
            // 
            this.m_GrpBoxOk.Controls.Add(this.m_ChkBoxSortedOn);
            this.m_GrpBoxOk.Controls.Add(this.m_BtnApply);
            this.m_GrpBoxOk.Controls.Add(this.m_BtnCancel);
            this.m_GrpBoxOk.Controls.Add(this.m_TxtBoxSortedOn);
            this.m_GrpBoxOk.Location = new System.Drawing.Point(1, 295);
            this.m_GrpBoxOk.Name = "m_GrpBoxOk";
            this.m_GrpBoxOk.Size = new System.Drawing.Size(469, 38);
            this.m_GrpBoxOk.TabIndex = 2;
            this.m_GrpBoxOk.TabStop = false;
            // 
            // m_ChkBoxSortedOn
            // 
            this.m_ChkBoxSortedOn.AutoSize = true;
            this.m_ChkBoxSortedOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxSortedOn.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ChkBoxSortedOn.Location = new System.Drawing.Point(8, 15);
            this.m_ChkBoxSortedOn.Name = "m_ChkBoxSortedOn";
            this.m_ChkBoxSortedOn.Size = new System.Drawing.Size(72, 17);
            this.m_ChkBoxSortedOn.TabIndex = 14;
            this.m_ChkBoxSortedOn.Text = "Sorted On";
            this.m_ChkBoxSortedOn.UseVisualStyleBackColor = true;
            this.m_ChkBoxSortedOn.CheckedChanged += new System.EventHandler(this.m_ChkBoxSortedOn_CheckedChanged);
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.BackColor = System.Drawing.Color.White;
            this.m_BtnApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnApply.Location = new System.Drawing.Point(327, 11);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(68, 21);
            this.m_BtnApply.TabIndex = 16;
            this.m_BtnApply.Text = "A&pply";
            this.m_ColumnProfiletoolTip.SetToolTip(this.m_BtnApply, "Apply");
            this.m_BtnApply.UseVisualStyleBackColor = false;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_BtnCancel
            // 
            this.m_BtnCancel.BackColor = System.Drawing.Color.White;
            this.m_BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnCancel.Location = new System.Drawing.Point(402, 11);
            this.m_BtnCancel.Name = "m_BtnCancel";
            this.m_BtnCancel.Size = new System.Drawing.Size(61, 21);
            this.m_BtnCancel.TabIndex = 3;
            this.m_BtnCancel.Text = "&Cancel";
            this.m_ColumnProfiletoolTip.SetToolTip(this.m_BtnCancel, "Cancel");
            this.m_BtnCancel.UseVisualStyleBackColor = false;
            this.m_BtnCancel.Click += new System.EventHandler(this.m_BtnCancel_Click);
            // 
            // m_TxtBoxSortedOn
            // 
            this.m_TxtBoxSortedOn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxSortedOn.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxSortedOn.Location = new System.Drawing.Point(89, 11);
            this.m_TxtBoxSortedOn.Name = "m_TxtBoxSortedOn";
            this.m_TxtBoxSortedOn.ReadOnly = true;
            this.m_TxtBoxSortedOn.Size = new System.Drawing.Size(224, 21);
            this.m_TxtBoxSortedOn.TabIndex = 0;
            this.m_ColumnProfiletoolTip.SetToolTip(this.m_TxtBoxSortedOn, "SortedOn");
            // 
            // CFrmColumnProfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(471, 339);
            this.Controls.Add(this.m_GrpBoxOk);
            this.Controls.Add(this.m_GrpBoxColProfile);
            this.Controls.Add(this.m_GrpBoxColumnProfile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = TickerPlant_Common.CCommonFunctions.GetIcon();
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmColumnProfile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Market Watch-Column Selection";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmColumnProfile_FormClosed);
            this.Activated += new System.EventHandler(this.CFrmColumnProfile_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmColumnProfile_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmColumnProfile_KeyDown);
            this.Load += new System.EventHandler(this.CFrmColumnProfile_Load);
            this.m_GrpBoxColumnProfile.ResumeLayout(false);
            this.m_GrpBoxColumnProfile.PerformLayout();
            this.m_GrpBoxColProfile.ResumeLayout(false);
            this.m_GrpBoxColProfile.PerformLayout();
            this.m_GrpBoxOk.ResumeLayout(false);
            this.m_GrpBoxOk.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
