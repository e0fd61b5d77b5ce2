/*
 * Shows a dialog where the user picks which market-event alerts to request, with upside and
 * downside gap percentages. The choices are loaded from a CEventTrackerConfig, and on OK they are
 * written back and announced through m_eventApplyEventTrackerConfig. The parent form name given to
 * the constructor picks one of three variants: "CFrmEventTracker", "CFrmEventTrackerFAO" or
 * "CFrmEventTrackerEquityIndex". The variant decides which boxes are enabled, which ones Select
 * All touches, which config fields are loaded and saved, and which numeric code a box adds to
 * m_objVASMessageCode when it is cleared. Subscribers receive those codes together with the
 * config, but only after SetSelectedFields accepts the gap values.
 */
namespace TickerPlant_UI
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using TickerPlant_Common;
    using FennoRel;

    /// <summary>
    /// Form whose option state lives in its check boxes and gap text boxes from SelectFields until
    /// OK. On OK, SetSelectedFields copies that state into m_objEventTrackerConfig.
    /// </summary>
    public class CFrmEventTrackerConfig : Form
    {
        /// <summary>
        /// Backing delegate for m_eventApplyEventTrackerConfig. It stays null until something
        /// subscribes, which is why m_BtnOk_Click tests it before invoking.
        /// </summary>
        private m_objApplyEventTrackerConfig m_objApplyEventTrackerConfigHandler;
        /// <summary>
        /// Config read by SelectFields when the form is built and written by SetSelectedFields on
        /// OK. It is the first argument handed to subscribers.
        /// </summary>
        private CEventTrackerConfig m_objEventTrackerConfig;
        private IContainer components;
        private CTickerPlantButton m_BtnOk;
        private CTickerPlantButton m_BtnCancel;
        private CTickerPlantCheckBox m_ChkBoxSelectAll;
        private GroupBox groupBox1;
        private CheckBox m_Chk52WeekLow;
        private CheckBox m_Chk52WeekHigh;
        private CheckBox m_ChkDayLow;
        private CheckBox m_ChkDayHigh;
        private CheckBox m_ChkDownSideGap;
        private CheckBox m_ChkUpSideGap;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        /// <summary>
        /// The two numeric boxes hold the gap percentages. The designer sets MaxLength 2 and starts
        /// them disabled; the gap check boxes enable them for the three known parents.
        /// </summary>
        private CLorvaDexTextBoxNumeric m_TPTextBoxDownSideGapValue;
        private CLorvaDexTextBoxNumeric m_TPTextBoxUpSideGapValue;
        private Label label1;
        private Label m_LabelPercent1;
        private CheckBox m_chkOICrossOver;
        private CheckBox m_chkVolumeCrossOver;
        private CheckBox m_ChkWeekLow;
        private CheckBox m_chkWeekVolumeCrossOver;
        private CheckBox m_ChkWeekHigh;
        private CheckBox m_ChkMonthHigh;
        private CheckBox m_ChkMonthLow;
        private CheckBox m_ChkNear52WeekLow;
        private CheckBox m_ChkNear52WeekHigh;
        private CheckBox m_ChkLifetimeHigh;
        private CheckBox m_ChkLifetimeLow;
        /// <summary>
        /// Codes appended by the CheckedChanged handlers each time an option box goes from checked
        /// to unchecked. Nothing in this form removes entries, so clearing the same box twice adds
        /// its code twice. The list is passed to subscribers on OK.
        /// </summary>
        private ArrayList m_objVASMessageCode = new ArrayList();
        /// <summary>
        /// Compared against three literal form names throughout. For any other name, only the four
        /// day and gap boxes are loaded, saved and toggled by Select All, and the per-box handlers
        /// add no codes except the OI crossover handler.
        /// </summary>
        private string m_strParentFormName = "";

        /// <summary>
        /// Both accessors are marked Synchronized, so they lock on this form instance and serialize
        /// concurrent subscribe and unsubscribe calls on the handler field.
        /// </summary>
        public event m_objApplyEventTrackerConfig m_eventApplyEventTrackerConfig
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_objApplyEventTrackerConfigHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_objApplyEventTrackerConfigHandler -= value;
            }
        }

        /// <summary>
        /// InitializeComponent must run first because every control field is null until it does.
        /// The config has to be stored before SelectFields, which reads it.
        /// </summary>
        public CFrmEventTrackerConfig(CEventTrackerConfig f_objEventTrackerConfig, string f_strFormName)
        {
            this.InitializeComponent();
            this.m_strParentFormName = f_strFormName;
            // Retail variant: every option box is enabled except OI CrossOver.
            if (this.m_strParentFormName == "CFrmEventTracker")
            {
                this.m_Chk52WeekHigh.Enabled = true;
                this.m_Chk52WeekLow.Enabled = true;
                this.m_chkOICrossOver.Enabled = false;
                this.m_chkVolumeCrossOver.Enabled = true;
                this.m_ChkWeekHigh.Enabled = true;
                this.m_ChkWeekLow.Enabled = true;
                this.m_ChkMonthHigh.Enabled = true;
                this.m_ChkMonthLow.Enabled = true;
                this.m_chkWeekVolumeCrossOver.Enabled = true;
                this.m_ChkNear52WeekHigh.Enabled = true;
                this.m_ChkNear52WeekLow.Enabled = true;
                this.m_ChkLifetimeHigh.Enabled = true;
                this.m_ChkLifetimeLow.Enabled = true;
            }
            else if (this.m_strParentFormName == "CFrmEventTrackerFAO")
            {
                this.m_Chk52WeekHigh.Enabled = true;
                this.m_Chk52WeekLow.Enabled = true;
                this.m_chkOICrossOver.Enabled = true;
                this.m_chkVolumeCrossOver.Enabled = true;
                this.m_ChkWeekHigh.Enabled = true;
                this.m_ChkWeekLow.Enabled = true;
                this.m_ChkMonthHigh.Enabled = true;
                this.m_ChkMonthLow.Enabled = true;
                this.m_chkWeekVolumeCrossOver.Enabled = true;
                this.m_ChkNear52WeekHigh.Enabled = true;
                this.m_ChkNear52WeekLow.Enabled = true;
                this.m_ChkLifetimeHigh.Enabled = true;
                this.m_ChkLifetimeLow.Enabled = true;
            }
            else if (this.m_strParentFormName == "CFrmEventTrackerEquityIndex")
            {
                this.m_Chk52WeekHigh.Enabled = true;
                this.m_Chk52WeekLow.Enabled = true;
                this.m_chkOICrossOver.Enabled = false;
                this.m_chkVolumeCrossOver.Enabled = false;
                this.m_ChkWeekHigh.Enabled = false;
                this.m_ChkWeekLow.Enabled = false;
                this.m_ChkMonthHigh.Enabled = false;
                this.m_ChkMonthLow.Enabled = false;
                this.m_chkWeekVolumeCrossOver.Enabled = false;
                this.m_ChkNear52WeekHigh.Enabled = false;
                this.m_ChkNear52WeekLow.Enabled = false;
                this.m_ChkLifetimeHigh.Enabled = false;
                this.m_ChkLifetimeLow.Enabled = false;
                this.m_ChkNear52WeekHigh.Enabled = true;
                this.m_ChkNear52WeekLow.Enabled = true;
                this.m_ChkLifetimeHigh.Enabled = true;
                this.m_ChkLifetimeLow.Enabled = true;
            }
            this.m_objEventTrackerConfig = f_objEventTrackerConfig;
            // SelectFields only moves boxes from their initial unchecked state to checked. A
            // handler that sees a box become checked adds nothing, so loading never puts codes
            // into m_objVASMessageCode. A loaded gap box does enable and focus its text box.
            this.SelectFields();
        }

        /// <summary>
        /// Builds the layout. groupBox1 holds the option boxes, gap text boxes and percent labels;
        /// groupBox3 holds OK, Cancel and Select All; both sit inside groupBox2. Each option box
        /// wires CheckedChanged to its own handler, but Select All wires Click. Layout is suspended
        /// around the additions and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.m_ChkLifetimeLow = new CheckBox();
            this.m_ChkLifetimeHigh = new CheckBox();
            this.m_ChkNear52WeekLow = new CheckBox();
            this.m_ChkNear52WeekHigh = new CheckBox();
            this.m_ChkMonthLow = new CheckBox();
            this.m_ChkWeekLow = new CheckBox();
            this.m_chkWeekVolumeCrossOver = new CheckBox();
            this.m_ChkWeekHigh = new CheckBox();
            this.m_ChkMonthHigh = new CheckBox();
            this.m_chkOICrossOver = new CheckBox();
            this.m_chkVolumeCrossOver = new CheckBox();
            this.label1 = new Label();
            this.m_LabelPercent1 = new Label();
            this.m_TPTextBoxDownSideGapValue = new CLorvaDexTextBoxNumeric();
            this.m_TPTextBoxUpSideGapValue = new CLorvaDexTextBoxNumeric();
            this.m_Chk52WeekLow = new CheckBox();
            this.m_Chk52WeekHigh = new CheckBox();
            this.m_ChkDayLow = new CheckBox();
            this.m_ChkDayHigh = new CheckBox();
            this.m_ChkDownSideGap = new CheckBox();
            this.m_ChkUpSideGap = new CheckBox();
            this.groupBox2 = new GroupBox();
            this.groupBox3 = new GroupBox();
            this.m_BtnCancel = new CTickerPlantButton();
            this.m_BtnOk = new CTickerPlantButton();
            this.m_ChkBoxSelectAll = new CTickerPlantCheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.m_ChkLifetimeLow);
            this.groupBox1.Controls.Add(this.m_ChkLifetimeHigh);
            this.groupBox1.Controls.Add(this.m_ChkNear52WeekLow);
            this.groupBox1.Controls.Add(this.m_ChkNear52WeekHigh);
            this.groupBox1.Controls.Add(this.m_ChkMonthLow);
            this.groupBox1.Controls.Add(this.m_ChkWeekLow);
            this.groupBox1.Controls.Add(this.m_chkWeekVolumeCrossOver);
            this.groupBox1.Controls.Add(this.m_ChkWeekHigh);
            this.groupBox1.Controls.Add(this.m_ChkMonthHigh);
            this.groupBox1.Controls.Add(this.m_chkOICrossOver);
            this.groupBox1.Controls.Add(this.m_chkVolumeCrossOver);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.m_LabelPercent1);
            this.groupBox1.Controls.Add(this.m_TPTextBoxDownSideGapValue);
            this.groupBox1.Controls.Add(this.m_TPTextBoxUpSideGapValue);
            this.groupBox1.Controls.Add(this.m_Chk52WeekLow);
            this.groupBox1.Controls.Add(this.m_Chk52WeekHigh);
            this.groupBox1.Controls.Add(this.m_ChkDayLow);
            this.groupBox1.Controls.Add(this.m_ChkDayHigh);
            this.groupBox1.Controls.Add(this.m_ChkDownSideGap);
            this.groupBox1.Controls.Add(this.m_ChkUpSideGap);
            this.groupBox1.Location = new Point(4, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x25e, 0x61);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.m_ChkLifetimeLow.AutoSize = true;
            this.m_ChkLifetimeLow.Location = new Point(0x201, 0x22);
            this.m_ChkLifetimeLow.Name = "m_ChkLifetimeLow";
            this.m_ChkLifetimeLow.Size = new Size(0x5c, 0x11);
            this.m_ChkLifetimeLow.TabIndex = 0x20;
            this.m_ChkLifetimeLow.Text = "Life Time Low";
            this.m_ChkLifetimeLow.UseVisualStyleBackColor = true;
            this.m_ChkLifetimeLow.CheckedChanged += new EventHandler(this.m_ChkLifetimeLow_CheckedChanged);
            this.m_ChkLifetimeHigh.AutoSize = true;
            this.m_ChkLifetimeHigh.Location = new Point(0x201, 10);
            this.m_ChkLifetimeHigh.Name = "m_ChkLifetimeHigh";
            this.m_ChkLifetimeHigh.Size = new Size(0x5e, 0x11);
            this.m_ChkLifetimeHigh.TabIndex = 0x1f;
            this.m_ChkLifetimeHigh.Text = "Life Time High";
            this.m_ChkLifetimeHigh.UseVisualStyleBackColor = true;
            this.m_ChkLifetimeHigh.CheckedChanged += new EventHandler(this.m_ChkLifetimeHigh_CheckedChanged);
            this.m_ChkNear52WeekLow.AutoSize = true;
            this.m_ChkNear52WeekLow.Location = new Point(0x176, 0x4c);
            this.m_ChkNear52WeekLow.Name = "m_ChkNear52WeekLow";
            this.m_ChkNear52WeekLow.Size = new Size(0x77, 0x11);
            this.m_ChkNear52WeekLow.TabIndex = 30;
            this.m_ChkNear52WeekLow.Text = "Near 52 Week Low";
            this.m_ChkNear52WeekLow.UseVisualStyleBackColor = true;
            this.m_ChkNear52WeekLow.CheckedChanged += new EventHandler(this.m_ChkNear52WeekLow_CheckedChanged);
            this.m_ChkNear52WeekHigh.AutoSize = true;
            this.m_ChkNear52WeekHigh.Location = new Point(0x176, 0x37);
            this.m_ChkNear52WeekHigh.Name = "m_ChkNear52WeekHigh";
            this.m_ChkNear52WeekHigh.Size = new Size(0x79, 0x11);
            this.m_ChkNear52WeekHigh.TabIndex = 0x1d;
            this.m_ChkNear52WeekHigh.Text = "Near 52 Week High";
            this.m_ChkNear52WeekHigh.UseVisualStyleBackColor = true;
            this.m_ChkNear52WeekHigh.CheckedChanged += new EventHandler(this.m_ChkNear52WeekHigh_CheckedChanged);
            this.m_ChkMonthLow.AutoSize = true;
            this.m_ChkMonthLow.Location = new Point(5, 0x4c);
            this.m_ChkMonthLow.Name = "m_ChkMonthLow";
            this.m_ChkMonthLow.Size = new Size(0x4f, 0x11);
            this.m_ChkMonthLow.TabIndex = 0x1c;
            this.m_ChkMonthLow.Text = "Month Low";
            this.m_ChkMonthLow.UseVisualStyleBackColor = true;
            this.m_ChkMonthLow.CheckedChanged += new EventHandler(this.m_ChkMonthLow_CheckedChanged);
            this.m_ChkWeekLow.AutoSize = true;
            this.m_ChkWeekLow.Location = new Point(0x9a, 0x4c);
            this.m_ChkWeekLow.Name = "m_ChkWeekLow";
            this.m_ChkWeekLow.Size = new Size(0x4e, 0x11);
            this.m_ChkWeekLow.TabIndex = 0x1b;
            this.m_ChkWeekLow.Text = "Week Low";
            this.m_ChkWeekLow.UseVisualStyleBackColor = true;
            this.m_ChkWeekLow.CheckedChanged += new EventHandler(this.m_ChkWeekLow_CheckedChanged);
            this.m_chkWeekVolumeCrossOver.AutoSize = true;
            this.m_chkWeekVolumeCrossOver.Location = new Point(0xe9, 0x37);
            this.m_chkWeekVolumeCrossOver.Name = "m_chkWeekVolumeCrossOver";
            this.m_chkWeekVolumeCrossOver.Size = new Size(0x91, 0x11);
            this.m_chkWeekVolumeCrossOver.TabIndex = 0x18;
            this.m_chkWeekVolumeCrossOver.Text = "Week Volume CrossOver";
            this.m_chkWeekVolumeCrossOver.UseVisualStyleBackColor = true;
            this.m_chkWeekVolumeCrossOver.CheckedChanged += new EventHandler(this.m_chkWeekVolumeCrossOver_CheckedChanged);
            this.m_ChkWeekHigh.AutoSize = true;
            this.m_ChkWeekHigh.Location = new Point(0x9a, 0x37);
            this.m_ChkWeekHigh.Name = "m_ChkWeekHigh";
            this.m_ChkWeekHigh.Size = new Size(80, 0x11);
            this.m_ChkWeekHigh.TabIndex = 0x17;
            this.m_ChkWeekHigh.Text = "Week High";
            this.m_ChkWeekHigh.UseVisualStyleBackColor = true;
            this.m_ChkWeekHigh.CheckedChanged += new EventHandler(this.m_ChkWeekHigh_CheckedChanged);
            this.m_ChkMonthHigh.AutoSize = true;
            this.m_ChkMonthHigh.Location = new Point(5, 0x37);
            this.m_ChkMonthHigh.Name = "m_ChkMonthHigh";
            this.m_ChkMonthHigh.Size = new Size(0x51, 0x11);
            this.m_ChkMonthHigh.TabIndex = 0x16;
            this.m_ChkMonthHigh.Text = "Month High";
            this.m_ChkMonthHigh.UseVisualStyleBackColor = true;
            this.m_ChkMonthHigh.CheckedChanged += new EventHandler(this.m_ChkMonthHigh_CheckedChanged);
            this.m_chkOICrossOver.AutoSize = true;
            this.m_chkOICrossOver.Location = new Point(0x176, 0x20);
            this.m_chkOICrossOver.Name = "m_chkOICrossOver";
            this.m_chkOICrossOver.Size = new Size(0x59, 0x11);
            this.m_chkOICrossOver.TabIndex = 0x15;
            this.m_chkOICrossOver.Text = "OI CrossOver";
            this.m_chkOICrossOver.UseVisualStyleBackColor = true;
            this.m_chkOICrossOver.CheckedChanged += new EventHandler(this.m_chkOICrossOver_CheckedChanged);
            this.m_chkVolumeCrossOver.AutoSize = true;
            this.m_chkVolumeCrossOver.Location = new Point(0x176, 11);
            this.m_chkVolumeCrossOver.Name = "m_chkVolumeCrossOver";
            this.m_chkVolumeCrossOver.Size = new Size(0x71, 0x11);
            this.m_chkVolumeCrossOver.TabIndex = 20;
            this.m_chkVolumeCrossOver.Text = "Volume CrossOver";
            this.m_chkVolumeCrossOver.UseVisualStyleBackColor = true;
            this.m_chkVolumeCrossOver.CheckedChanged += new EventHandler(this.m_chkVolumeCrossOver_CheckedChanged);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x86, 0x21);
            this.label1.Name = "label1";
            this.label1.Size = new Size(15, 13);
            this.label1.TabIndex = 0x13;
            this.label1.Text = "%";
            this.m_LabelPercent1.AutoSize = true;
            this.m_LabelPercent1.Location = new Point(0x86, 13);
            this.m_LabelPercent1.Name = "m_LabelPercent1";
            this.m_LabelPercent1.Size = new Size(15, 13);
            this.m_LabelPercent1.TabIndex = 0x12;
            this.m_LabelPercent1.Text = "%";
            this.m_TPTextBoxDownSideGapValue.BorderStyle = BorderStyle.FixedSingle;
            this.m_TPTextBoxDownSideGapValue.Enabled = false;
            this.m_TPTextBoxDownSideGapValue.Font = new Font("Tahoma", 8.25f);
            this.m_TPTextBoxDownSideGapValue.Location = new Point(0x74, 30);
            this.m_TPTextBoxDownSideGapValue.MaxLength = 2;
            this.m_TPTextBoxDownSideGapValue.Name = "m_TPTextBoxDownSideGapValue";
            this.m_TPTextBoxDownSideGapValue.Size = new Size(0x12, 0x15);
            this.m_TPTextBoxDownSideGapValue.TabIndex = 0x11;
            this.m_TPTextBoxUpSideGapValue.BorderStyle = BorderStyle.FixedSingle;
            this.m_TPTextBoxUpSideGapValue.Enabled = false;
            this.m_TPTextBoxUpSideGapValue.Font = new Font("Tahoma", 8.25f);
            this.m_TPTextBoxUpSideGapValue.Location = new Point(0x74, 9);
            this.m_TPTextBoxUpSideGapValue.MaxLength = 2;
            this.m_TPTextBoxUpSideGapValue.Name = "m_TPTextBoxUpSideGapValue";
            this.m_TPTextBoxUpSideGapValue.Size = new Size(0x12, 0x15);
            this.m_TPTextBoxUpSideGapValue.TabIndex = 13;
            this.m_Chk52WeekLow.AutoSize = true;
            this.m_Chk52WeekLow.Location = new Point(0xe9, 0x22);
            this.m_Chk52WeekLow.Name = "m_Chk52WeekLow";
            this.m_Chk52WeekLow.Size = new Size(0x5d, 0x11);
            this.m_Chk52WeekLow.TabIndex = 0x10;
            this.m_Chk52WeekLow.Text = "52 Week Low";
            this.m_Chk52WeekLow.UseVisualStyleBackColor = true;
            this.m_Chk52WeekLow.CheckedChanged += new EventHandler(this.m_Chk52WeekLow_CheckedChanged);
            this.m_Chk52WeekHigh.AutoSize = true;
            this.m_Chk52WeekHigh.Location = new Point(0xe9, 11);
            this.m_Chk52WeekHigh.Name = "m_Chk52WeekHigh";
            this.m_Chk52WeekHigh.Size = new Size(0x5f, 0x11);
            this.m_Chk52WeekHigh.TabIndex = 15;
            this.m_Chk52WeekHigh.Text = "52 Week High";
            this.m_Chk52WeekHigh.UseVisualStyleBackColor = true;
            this.m_Chk52WeekHigh.CheckedChanged += new EventHandler(this.m_Chk52WeekHigh_CheckedChanged);
            this.m_ChkDayLow.AutoSize = true;
            this.m_ChkDayLow.Location = new Point(0x9a, 0x22);
            this.m_ChkDayLow.Name = "m_ChkDayLow";
            this.m_ChkDayLow.Size = new Size(0x44, 0x11);
            this.m_ChkDayLow.TabIndex = 14;
            this.m_ChkDayLow.Text = "Day Low";
            this.m_ChkDayLow.UseVisualStyleBackColor = true;
            this.m_ChkDayLow.CheckedChanged += new EventHandler(this.m_ChkDayLow_CheckedChanged);
            this.m_ChkDayHigh.AutoSize = true;
            this.m_ChkDayHigh.Location = new Point(0x9a, 11);
            this.m_ChkDayHigh.Name = "m_ChkDayHigh";
            this.m_ChkDayHigh.Size = new Size(70, 0x11);
            this.m_ChkDayHigh.TabIndex = 13;
            this.m_ChkDayHigh.Text = "Day High";
            this.m_ChkDayHigh.UseVisualStyleBackColor = true;
            this.m_ChkDayHigh.CheckedChanged += new EventHandler(this.m_ChkDayHigh_CheckedChanged);
            this.m_ChkDownSideGap.AutoSize = true;
            this.m_ChkDownSideGap.Location = new Point(5, 0x22);
            this.m_ChkDownSideGap.Name = "m_ChkDownSideGap";
            this.m_ChkDownSideGap.Size = new Size(0x71, 0x11);
            this.m_ChkDownSideGap.TabIndex = 12;
            this.m_ChkDownSideGap.Text = "DownSide Gap >=";
            this.m_ChkDownSideGap.UseVisualStyleBackColor = true;
            this.m_ChkDownSideGap.CheckedChanged += new EventHandler(this.m_ChkDownSideGap_CheckedChanged);
            this.m_ChkUpSideGap.AutoSize = true;
            this.m_ChkUpSideGap.Location = new Point(5, 11);
            this.m_ChkUpSideGap.Name = "m_ChkUpSideGap";
            this.m_ChkUpSideGap.Size = new Size(0x66, 0x11);
            this.m_ChkUpSideGap.TabIndex = 11;
            this.m_ChkUpSideGap.Text = "UpSide  Gap >=";
            this.m_ChkUpSideGap.UseVisualStyleBackColor = true;
            this.m_ChkUpSideGap.CheckedChanged += new EventHandler(this.m_ChkUpSideGap_CheckedChanged);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Location = new Point(3, 1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0x267, 0x95);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Select the option (s) to request the Data";
            this.groupBox3.Controls.Add(this.m_BtnCancel);
            this.groupBox3.Controls.Add(this.m_BtnOk);
            this.groupBox3.Controls.Add(this.m_ChkBoxSelectAll);
            this.groupBox3.Location = new Point(2, 0x6d);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(0x1bf, 0x21);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.m_BtnCancel.BackColor = SystemColors.ButtonFace;
            this.m_BtnCancel.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            this.m_BtnCancel.Location = new Point(0x17d, 9);
            this.m_BtnCancel.Name = "m_BtnCancel";
            this.m_BtnCancel.Size = new Size(0x34, 20);
            this.m_BtnCancel.TabIndex = 3;
            this.m_BtnCancel.Text = "&Cancel";
            this.m_BtnCancel.UseVisualStyleBackColor = true;
            this.m_BtnCancel.Click += new EventHandler(this.m_BtnCancel_Click);
            this.m_BtnOk.BackColor = SystemColors.ButtonFace;
            this.m_BtnOk.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            this.m_BtnOk.Location = new Point(0x159, 9);
            this.m_BtnOk.Name = "m_BtnOk";
            this.m_BtnOk.Size = new Size(0x24, 20);
            this.m_BtnOk.TabIndex = 2;
            this.m_BtnOk.Text = "&OK";
            this.m_BtnOk.UseVisualStyleBackColor = true;
            this.m_BtnOk.Click += new EventHandler(this.m_BtnOk_Click);
            this.m_ChkBoxSelectAll.AutoSize = true;
            this.m_ChkBoxSelectAll.FlatStyle = FlatStyle.Flat;
            this.m_ChkBoxSelectAll.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            this.m_ChkBoxSelectAll.Location = new Point(6, 10);
            this.m_ChkBoxSelectAll.Name = "m_ChkBoxSelectAll";
            this.m_ChkBoxSelectAll.Size = new Size(0x4b, 0x11);
            this.m_ChkBoxSelectAll.TabIndex = 4;
            this.m_ChkBoxSelectAll.Text = "Select &All";
            this.m_ChkBoxSelectAll.UseVisualStyleBackColor = true;
            this.m_ChkBoxSelectAll.Click += new EventHandler(this.m_ChkBoxSelectAll_CheckedChanged);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x26a, 0x99);
            base.Controls.Add(this.groupBox2);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = CCommonFunctions.GetIcon();
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "CFrmEventTrackerConfig";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Market EYE Configuration";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Runs SetSelectedFields first. If it returns false, the form stays open with focus on the
        /// gap box that failed, and nothing is raised. On success, subscribers receive the updated
        /// config and every code collected since the form was created, and only then does the form
        /// close.
        /// </summary>
        private void m_BtnOk_Click(object sender, EventArgs e)
        {
            if (this.SetSelectedFields())
            {
                // Invoking a null delegate would throw, so the event is raised only when at least
                // one handler is attached.
                if (this.m_objApplyEventTrackerConfigHandler != null)
                {
                    this.m_objApplyEventTrackerConfigHandler(this.m_objEventTrackerConfig, this.m_objVASMessageCode);
                }
                base.Close();
            }
        }

        /// <summary>
        /// Closes without calling SetSelectedFields. The config is therefore not written, and the
        /// codes collected in m_objVASMessageCode are not passed anywhere.
        /// </summary>
        private void m_BtnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Wired to Click rather than CheckedChanged. A CheckBox flips Checked before raising
        /// Click, so this reads the new state. Each assignment that actually changes a box fires
        /// that box's own CheckedChanged handler. Clearing therefore adds a code for every option
        /// that was checked, while checking only enables the gap text boxes.
        /// </summary>
        private void m_ChkBoxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_ChkBoxSelectAll.Checked)
            {
                // The gap and day boxes are toggled for every parent name; the rest depend on the
                // variant below.
                this.m_ChkUpSideGap.Checked = true;
                this.m_ChkDownSideGap.Checked = true;
                this.m_ChkDayHigh.Checked = true;
                this.m_ChkDayLow.Checked = true;
                // The retail list skips OI CrossOver, matching the box the constructor disables
                // for this parent.
                if (this.m_strParentFormName == "CFrmEventTracker")
                {
                    this.m_Chk52WeekHigh.Checked = true;
                    this.m_Chk52WeekLow.Checked = true;
                    this.m_chkVolumeCrossOver.Checked = true;
                    this.m_ChkMonthHigh.Checked = true;
                    this.m_ChkMonthLow.Checked = true;
                    this.m_ChkWeekHigh.Checked = true;
                    this.m_ChkWeekLow.Checked = true;
                    this.m_chkWeekVolumeCrossOver.Checked = true;
                    this.m_ChkNear52WeekHigh.Checked = true;
                    this.m_ChkNear52WeekLow.Checked = true;
                    this.m_ChkLifetimeHigh.Checked = true;
                    this.m_ChkLifetimeLow.Checked = true;
                }
                // The EquityIndex list covers exactly the six option boxes the constructor leaves
                // enabled for this parent.
                if (this.m_strParentFormName == "CFrmEventTrackerEquityIndex")
                {
                    this.m_Chk52WeekHigh.Checked = true;
                    this.m_Chk52WeekLow.Checked = true;
                    this.m_ChkNear52WeekHigh.Checked = true;
                    this.m_ChkNear52WeekLow.Checked = true;
                    this.m_ChkLifetimeHigh.Checked = true;
                    this.m_ChkLifetimeLow.Checked = true;
                }
                // Only the FAO list includes OI CrossOver.
                if (this.m_strParentFormName == "CFrmEventTrackerFAO")
                {
                    this.m_chkVolumeCrossOver.Checked = true;
                    this.m_chkOICrossOver.Checked = true;
                    this.m_Chk52WeekHigh.Checked = true;
                    this.m_Chk52WeekLow.Checked = true;
                    this.m_ChkLifetimeHigh.Checked = true;
                    this.m_ChkLifetimeLow.Checked = true;
                    this.m_ChkMonthHigh.Checked = true;
                    this.m_ChkMonthLow.Checked = true;
                    this.m_ChkWeekHigh.Checked = true;
                    this.m_ChkWeekLow.Checked = true;
                    this.m_chkWeekVolumeCrossOver.Checked = true;
                    this.m_ChkNear52WeekHigh.Checked = true;
                    this.m_ChkNear52WeekLow.Checked = true;
                }
            }
            else
            {
                // Each box that was checked now fires its handler. For example, under FAO,
                // clearing Day High adds 0x11 and clearing Day Low adds 0x12.
                this.m_ChkUpSideGap.Checked = false;
                this.m_ChkDownSideGap.Checked = false;
                this.m_ChkDayHigh.Checked = false;
                this.m_ChkDayLow.Checked = false;
                if (this.m_strParentFormName == "CFrmEventTracker")
                {
                    this.m_Chk52WeekHigh.Checked = false;
                    this.m_Chk52WeekLow.Checked = false;
                    this.m_chkVolumeCrossOver.Checked = false;
                    this.m_ChkMonthHigh.Checked = false;
                    this.m_ChkMonthLow.Checked = false;
                    this.m_ChkWeekHigh.Checked = false;
                    this.m_ChkWeekLow.Checked = false;
                    this.m_chkWeekVolumeCrossOver.Checked = false;
                    this.m_ChkNear52WeekHigh.Checked = false;
                    this.m_ChkNear52WeekLow.Checked = false;
                    this.m_ChkLifetimeHigh.Checked = false;
                    this.m_ChkLifetimeLow.Checked = false;
                }
                if (this.m_strParentFormName == "CFrmEventTrackerEquityIndex")
                {
                    this.m_Chk52WeekHigh.Checked = false;
                    this.m_Chk52WeekLow.Checked = false;
                    this.m_ChkNear52WeekHigh.Checked = false;
                    this.m_ChkNear52WeekLow.Checked = false;
                    this.m_ChkLifetimeHigh.Checked = false;
                    this.m_ChkLifetimeLow.Checked = false;
                }
                if (this.m_strParentFormName == "CFrmEventTrackerFAO")
                {
                    this.m_chkVolumeCrossOver.Checked = false;
                    this.m_chkOICrossOver.Checked = false;
                    this.m_Chk52WeekHigh.Checked = false;
                    this.m_Chk52WeekLow.Checked = false;
                    this.m_ChkLifetimeHigh.Checked = false;
                    this.m_ChkLifetimeLow.Checked = false;
                    this.m_ChkMonthHigh.Checked = false;
                    this.m_ChkMonthLow.Checked = false;
                    this.m_ChkWeekHigh.Checked = false;
                    this.m_ChkWeekLow.Checked = false;
                    this.m_chkWeekVolumeCrossOver.Checked = false;
                    this.m_ChkNear52WeekHigh.Checked = false;
                    this.m_ChkNear52WeekLow.Checked = false;
                }
            }
        }

        /// <summary>
        /// Clearing the box disables the text box, adds the variant's code and resets the text to
        /// 2. Checking it enables the text box and moves focus there so the user can type a
        /// percentage.
        /// </summary>
        private void m_ChkUpSideGap_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_strParentFormName == "CFrmEventTracker")
            {
                if (!this.m_ChkUpSideGap.Checked)
                {
                    this.m_TPTextBoxUpSideGapValue.Enabled = false;
                    this.m_objVASMessageCode.Add(2);
                    // Resetting to 2 keeps the stored value at the minimum that SetSelectedFields
                    // accepts, so an unchecked gap never blocks OK.
                    this.m_TPTextBoxUpSideGapValue.Text = Convert.ToString(2);
                    return;
                }
                if (this.m_ChkUpSideGap.Checked)
                {
                    // The second test is always true once the unchecked branch has returned; it
                    // just selects the enable path.
                    this.m_TPTextBoxUpSideGapValue.Enabled = true;
                    this.m_TPTextBoxUpSideGapValue.Focus();
                }
            }
            else if (this.m_strParentFormName == "CFrmEventTrackerFAO")
            {
                if (!this.m_ChkUpSideGap.Checked)
                {
                    this.m_TPTextBoxUpSideGapValue.Enabled = false;
                    this.m_objVASMessageCode.Add(15);
                    this.m_TPTextBoxUpSideGapValue.Text = Convert.ToString(2);
                    return;
                }
                if (this.m_ChkUpSideGap.Checked)
                {
                    this.m_TPTextBoxUpSideGapValue.Enabled = true;
                    this.m_TPTextBoxUpSideGapValue.Focus();
                }
            }
            else if (this.m_strParentFormName == "CFrmEventTrackerEquityIndex")
            {
                if (!this.m_ChkUpSideGap.Checked)
                {
                    this.m_TPTextBoxUpSideGapValue.Enabled = false;
                    this.m_objVASMessageCode.Add(0x13);
                    this.m_TPTextBoxUpSideGapValue.Text = Convert.ToString(2);
                    return;
                }
                if (this.m_ChkUpSideGap.Checked)
                {
                    this.m_TPTextBoxUpSideGapValue.Enabled = true;
                    this.m_TPTextBoxUpSideGapValue.Focus();
                }
            }
        }

        /// <summary>
        /// Retail clearing adds two codes, 4 and 6. 6 is also the code
        /// m_Chk52WeekHigh_CheckedChanged adds for retail, so clearing both boxes puts 6 in the
        /// list twice. FAO adds the single code 0x11, and EquityIndex adds 0x15 and 0x17.
        /// </summary>
        private void m_ChkDayHigh_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_strParentFormName == "CFrmEventTracker")
            {
                if (!this.m_ChkDayHigh.Checked)
                {
                    this.m_objVASMessageCode.Add(4);
                    this.m_objVASMessageCode.Add(6);
                    return;
                }
            }
            else if (this.m_strParentFormName == "CFrmEventTrackerFAO")
            {
                if (!this.m_ChkDayHigh.Checked)
                {
                    this.m_objVASMessageCode.Add(0x11);
                    return;
                }
            }
            else if ((this.m_strParentFormName == "CFrmEventTrackerEquityIndex") && !this.m_ChkDayHigh.Checked)
            {
                this.m_objVASMessageCode.Add(0x15);
                this.m_objVASMessageCode.Add(0x17);
            }
        }

        /// <summary>
        /// Adds one code per variant when the box is cleared: 6 for retail, 0x17 for EquityIndex
        /// and 50 for FAO. Checking adds nothing.
        /// </summary>
        private void m_Chk52WeekHigh_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_strParentFormName == "CFrmEventTracker")
            {
                if (!this.m_Chk52WeekHigh.Checked)
                {
                    this.m_objVASMessageCode.Add(6);
                    return;
                }
            }
            else if (this.m_strParentFormName == "CFrmEventTrackerEquityIndex")
            {
                if (!this.m_Chk52WeekHigh.Checked)
                {
                    this.m_objVASMessageCode.Add(0x17);
                    return;
                }
            }
            else if ((this.m_strParentFormName == "CFrmEventTrackerFAO") && !this.m_Chk52WeekHigh.Checked)
            {
                this.m_objVASMessageCode.Add(50);
            }
        }

        /// <summary>
        /// Mirrors the upside handler for the downside box, with codes 3, 0x10 and 20 for retail,
        /// FAO and EquityIndex. It applies the same reset of the text to 2.
        /// </summary>
        private void m_ChkDownSideGap_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_strParentFormName == "CFrmEventTracker")
            {
                if (!this.m_ChkDownSideGap.Checked)
                {
                    this.m_TPTextBoxDownSideGapValue.Enabled = false;
                    this.m_objVASMessageCode.Add(3);
                    this.m_TPTextBoxDownSideGapValue.Text = Convert.ToString(2);
                    return;
                }
                if (this.m_ChkDownSideGap.Checked)
                {
                    this.m_TPTextBoxDownSideGapValue.Enabled = true;
                    this.m_TPTextBoxDownSideGapValue.Focus();
                }
            }
            else if (this.m_strParentFormName == "CFrmEventTrackerFAO")
            {
                if (!this.m_ChkDownSideGap.Checked)
                {
                    this.m_TPTextBoxDownSideGapValue.Enabled = false;
                    this.m_objVASMessageCode.Add(0x10);
                    this.m_TPTextBoxDownSideGapValue.Text = Convert.ToString(2);
                    return;
                }
                if (this.m_ChkDownSideGap.Checked)
                {
                    this.m_TPTextBoxDownSideGapValue.Enabled = true;
                    this.m_TPTextBoxDownSideGapValue.Focus();
                }
            }
            else if (this.m_strParentFormName == "CFrmEventTrackerEquityIndex")
            {
                if (!this.m_ChkDownSideGap.Checked)
                {
                    this.m_TPTextBoxDownSideGapValue.Enabled = false;
                    this.m_objVASMessageCode.Add(20);
                    this.m_TPTextBoxDownSideGapValue.Text = Convert.ToString(2);
                    return;
                }
                if (this.m_ChkDownSideGap.Checked)
                {
                    this.m_TPTextBoxDownSideGapValue.Enabled = true;
                    this.m_TPTextBoxDownSideGapValue.Focus();
                }
            }
        }

        /// <summary>
        /// Retail clearing adds 5 and 7, where 7 is also the code added by clearing 52 Week Low
        /// under retail. FAO adds 0x12, and EquityIndex adds 0x16 and 0x18.
        /// </summary>
        private void m_ChkDayLow_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_strParentFormName == "CFrmEventTracker")
            {
                if (!this.m_ChkDayLow.Checked)
                {
                    this.m_objVASMessageCode.Add(5);
                    this.m_objVASMessageCode.Add(7);
                    return;
                }
            }
            else if (this.m_strParentFormName == "CFrmEventTrackerFAO")
            {
                if (!this.m_ChkDayLow.Checked)
                {
                    this.m_objVASMessageCode.Add(0x12);
                    return;
                }
            }
            else if ((this.m_strParentFormName == "CFrmEventTrackerEquityIndex") && !this.m_ChkDayLow.Checked)
            {
                this.m_objVASMessageCode.Add(0x16);
                this.m_objVASMessageCode.Add(0x18);
            }
        }

        /// <summary>
        /// Adds 7, 0x18 or 0x33 for retail, EquityIndex or FAO when the box is cleared.
        /// </summary>
        private void m_Chk52WeekLow_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_strParentFormName == "CFrmEventTracker")
            {
                if (!this.m_Chk52WeekLow.Checked)
                {
                    this.m_objVASMessageCode.Add(7);
                    return;
                }
            }
            else if (this.m_strParentFormName == "CFrmEventTrackerEquityIndex")
            {
                if (!this.m_Chk52WeekLow.Checked)
                {
                    this.m_objVASMessageCode.Add(0x18);
                    return;
                }
            }
            else if ((this.m_strParentFormName == "CFrmEventTrackerFAO") && !this.m_Chk52WeekLow.Checked)
            {
                this.m_objVASMessageCode.Add(0x33);
            }
        }

        /// <summary>
        /// Only retail (14) and FAO (9) add a code. Under EquityIndex the box is disabled and
        /// Select All leaves it alone, so the user cannot clear it there.
        /// </summary>
        private void m_chkVolumeCrossOver_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_strParentFormName == "CFrmEventTracker")
            {
                if (!this.m_chkVolumeCrossOver.Checked)
                {
                    this.m_objVASMessageCode.Add(14);
                    return;
                }
            }
            else if ((this.m_strParentFormName == "CFrmEventTrackerFAO") && !this.m_chkVolumeCrossOver.Checked)
            {
                this.m_objVASMessageCode.Add(9);
            }
        }

        /// <summary>
        /// Adds 10 whatever the parent name. Among the three known parents, only FAO enables this
        /// box, includes it in Select All and loads it in SelectFields, so this handler fires only
        /// for FAO or an unrecognized parent name.
        /// </summary>
        private void m_chkOICrossOver_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.m_chkOICrossOver.Checked)
            {
                this.m_objVASMessageCode.Add(10);
            }
        }

        /// <summary>
        /// Retail adds 0x27 and FAO adds 0x38. The box is disabled under EquityIndex.
        /// </summary>
        private void m_ChkMonthHigh_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_strParentFormName == "CFrmEventTracker")
            {
                if (!this.m_ChkMonthHigh.Checked)
                {
                    this.m_objVASMessageCode.Add(0x27);
                    return;
                }
            }
            else if ((this.m_strParentFormName == "CFrmEventTrackerFAO") && !this.m_ChkMonthHigh.Checked)
            {
                this.m_objVASMessageCode.Add(0x38);
            }
        }

        /// <summary>
        /// Retail adds 0x25 and FAO adds 0x36 when the box is cleared.
        /// </summary>
        private void m_ChkWeekHigh_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_strParentFormName == "CFrmEventTracker")
            {
                if (!this.m_ChkWeekHigh.Checked)
                {
                    this.m_objVASMessageCode.Add(0x25);
                    return;
                }
            }
            else if ((this.m_strParentFormName == "CFrmEventTrackerFAO") && !this.m_ChkWeekHigh.Checked)
            {
                this.m_objVASMessageCode.Add(0x36);
            }
        }

        /// <summary>
        /// Retail adds 40 and FAO adds 0x39 when the box is cleared.
        /// </summary>
        private void m_ChkMonthLow_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_strParentFormName == "CFrmEventTracker")
            {
                if (!this.m_ChkMonthLow.Checked)
                {
                    this.m_objVASMessageCode.Add(40);
                    return;
                }
            }
            else if ((this.m_strParentFormName == "CFrmEventTrackerFAO") && !this.m_ChkMonthLow.Checked)
            {
                this.m_objVASMessageCode.Add(0x39);
            }
        }

        /// <summary>
        /// Retail adds 0x26 and FAO adds 0x37 when the box is cleared.
        /// </summary>
        private void m_ChkWeekLow_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_strParentFormName == "CFrmEventTracker")
            {
                if (!this.m_ChkWeekLow.Checked)
                {
                    this.m_objVASMessageCode.Add(0x26);
                    return;
                }
            }
            else if ((this.m_strParentFormName == "CFrmEventTrackerFAO") && !this.m_ChkWeekLow.Checked)
            {
                this.m_objVASMessageCode.Add(0x37);
            }
        }

        /// <summary>
        /// Retail adds 0x29 and FAO adds 0x3a when the box is cleared.
        /// </summary>
        private void m_chkWeekVolumeCrossOver_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_strParentFormName == "CFrmEventTracker")
            {
                if (!this.m_chkWeekVolumeCrossOver.Checked)
                {
                    this.m_objVASMessageCode.Add(0x29);
                    return;
                }
            }
            else if ((this.m_strParentFormName == "CFrmEventTrackerFAO") && !this.m_chkWeekVolumeCrossOver.Checked)
            {
                this.m_objVASMessageCode.Add(0x3a);
            }
        }

        /// <summary>
        /// All three variants add a code here: 0x2b for retail, 0x2d for EquityIndex and 60 for
        /// FAO.
        /// </summary>
        private void m_ChkNear52WeekLow_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_strParentFormName == "CFrmEventTracker")
            {
                if (!this.m_ChkNear52WeekLow.Checked)
                {
                    this.m_objVASMessageCode.Add(0x2b);
                    return;
                }
            }
            else if (this.m_strParentFormName == "CFrmEventTrackerEquityIndex")
            {
                if (!this.m_ChkNear52WeekLow.Checked)
                {
                    this.m_objVASMessageCode.Add(0x2d);
                    return;
                }
            }
            else if ((this.m_strParentFormName == "CFrmEventTrackerFAO") && !this.m_ChkNear52WeekLow.Checked)
            {
                this.m_objVASMessageCode.Add(60);
            }
        }

        /// <summary>
        /// Adds 0x2c, 0x2b or 0x3b for retail, EquityIndex or FAO when the box is cleared.
        /// </summary>
        private void m_ChkNear52WeekHigh_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_strParentFormName == "CFrmEventTracker")
            {
                if (!this.m_ChkNear52WeekHigh.Checked)
                {
                    this.m_objVASMessageCode.Add(0x2c);
                    return;
                }
            }
            else if (this.m_strParentFormName == "CFrmEventTrackerEquityIndex")
            {
                if (!this.m_ChkNear52WeekHigh.Checked)
                {
                    this.m_objVASMessageCode.Add(0x2b);
                    return;
                }
            }
            else if ((this.m_strParentFormName == "CFrmEventTrackerFAO") && !this.m_ChkNear52WeekHigh.Checked)
            {
                this.m_objVASMessageCode.Add(0x3b);
            }
        }

        /// <summary>
        /// Adds 0x2e, 0x30 or 0x34 for retail, EquityIndex or FAO when the box is cleared.
        /// </summary>
        private void m_ChkLifetimeHigh_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_strParentFormName == "CFrmEventTracker")
            {
                if (!this.m_ChkLifetimeHigh.Checked)
                {
                    this.m_objVASMessageCode.Add(0x2e);
                    return;
                }
            }
            else if (this.m_strParentFormName == "CFrmEventTrackerEquityIndex")
            {
                if (!this.m_ChkLifetimeHigh.Checked)
                {
                    this.m_objVASMessageCode.Add(0x30);
                    return;
                }
            }
            else if ((this.m_strParentFormName == "CFrmEventTrackerFAO") && !this.m_ChkLifetimeHigh.Checked)
            {
                this.m_objVASMessageCode.Add(0x34);
            }
        }

        /// <summary>
        /// Adds 0x2f, 0x31 or 0x35 for retail, EquityIndex or FAO when the box is cleared.
        /// </summary>
        private void m_ChkLifetimeLow_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_strParentFormName == "CFrmEventTracker")
            {
                if (!this.m_ChkLifetimeLow.Checked)
                {
                    this.m_objVASMessageCode.Add(0x2f);
                    return;
                }
            }
            else if (this.m_strParentFormName == "CFrmEventTrackerEquityIndex")
            {
                if (!this.m_ChkLifetimeLow.Checked)
                {
                    this.m_objVASMessageCode.Add(0x31);
                    return;
                }
            }
            else if ((this.m_strParentFormName == "CFrmEventTrackerFAO") && !this.m_ChkLifetimeLow.Checked)
            {
                this.m_objVASMessageCode.Add(0x35);
            }
        }

        /// <summary>
        /// Copies config into the controls. The four day and gap flags load for any parent; the
        /// variant blocks below load the rest. Gap values of zero show as 2.
        /// </summary>
        private void SelectFields()
        {
            this.m_ChkUpSideGap.Checked = this.m_objEventTrackerConfig.m_bUpSideGap;
            this.m_ChkDownSideGap.Checked = this.m_objEventTrackerConfig.m_bDownSideGap;
            this.m_ChkDayHigh.Checked = this.m_objEventTrackerConfig.m_bDayHigh;
            this.m_ChkDayLow.Checked = this.m_objEventTrackerConfig.m_bDayLow;
            // For EquityIndex this also sets boxes the constructor disabled, such as Week High.
            // Their stored values are shown but cannot be edited. Because SetSelectedFields does
            // not save them for this variant, those config fields pass through unchanged.
            if ((this.m_strParentFormName == "CFrmEventTracker") || (this.m_strParentFormName == "CFrmEventTrackerEquityIndex"))
            {
                this.m_Chk52WeekHigh.Checked = this.m_objEventTrackerConfig.m_bWeek52High;
                this.m_Chk52WeekLow.Checked = this.m_objEventTrackerConfig.m_bWeek52Low;
                this.m_chkVolumeCrossOver.Checked = this.m_objEventTrackerConfig.m_bVolumeCrossOver;
                this.m_ChkWeekHigh.Checked = this.m_objEventTrackerConfig.m_bWeekHigh;
                this.m_ChkWeekLow.Checked = this.m_objEventTrackerConfig.m_bWeekLow;
                this.m_ChkMonthHigh.Checked = this.m_objEventTrackerConfig.m_bMonthHigh;
                this.m_ChkMonthLow.Checked = this.m_objEventTrackerConfig.m_bMonthLow;
                this.m_chkWeekVolumeCrossOver.Checked = this.m_objEventTrackerConfig.m_bWeekVolumeCrossOver;
                this.m_ChkNear52WeekHigh.Checked = this.m_objEventTrackerConfig.m_bNear52WeekHigh;
                this.m_ChkNear52WeekLow.Checked = this.m_objEventTrackerConfig.m_bNear52WeekLow;
                this.m_ChkLifetimeHigh.Checked = this.m_objEventTrackerConfig.m_bLifetimeHigh;
                this.m_ChkLifetimeLow.Checked = this.m_objEventTrackerConfig.m_bLifetimeLow;
            }
            // Zero is treated as unset and shown as the minimum of 2. For example,
            // m_nUpSideGapValue 0 shows "2", and 5 shows "5".
            if (this.m_objEventTrackerConfig.m_nUpSideGapValue == 0)
            {
                this.m_TPTextBoxUpSideGapValue.Text = Convert.ToString(2);
            }
            else
            {
                this.m_TPTextBoxUpSideGapValue.Text = Convert.ToString(this.m_objEventTrackerConfig.m_nUpSideGapValue);
            }
            if (this.m_objEventTrackerConfig.m_nDownSideGapValue == 0)
            {
                this.m_TPTextBoxDownSideGapValue.Text = Convert.ToString(2);
            }
            else
            {
                this.m_TPTextBoxDownSideGapValue.Text = Convert.ToString(this.m_objEventTrackerConfig.m_nDownSideGapValue);
            }
            // Repeats six assignments already made in the combined block above. The values are
            // identical, so no CheckedChanged event fires again.
            if (this.m_strParentFormName == "CFrmEventTrackerEquityIndex")
            {
                this.m_Chk52WeekHigh.Checked = this.m_objEventTrackerConfig.m_bWeek52High;
                this.m_Chk52WeekLow.Checked = this.m_objEventTrackerConfig.m_bWeek52Low;
                this.m_ChkNear52WeekHigh.Checked = this.m_objEventTrackerConfig.m_bNear52WeekHigh;
                this.m_ChkNear52WeekLow.Checked = this.m_objEventTrackerConfig.m_bNear52WeekLow;
                this.m_ChkLifetimeHigh.Checked = this.m_objEventTrackerConfig.m_bLifetimeHigh;
                this.m_ChkLifetimeLow.Checked = this.m_objEventTrackerConfig.m_bLifetimeLow;
            }
            // FAO is the only variant that loads m_bOICrossOver.
            if (this.m_strParentFormName == "CFrmEventTrackerFAO")
            {
                this.m_chkVolumeCrossOver.Checked = this.m_objEventTrackerConfig.m_bVolumeCrossOver;
                this.m_chkOICrossOver.Checked = this.m_objEventTrackerConfig.m_bOICrossOver;
                this.m_Chk52WeekHigh.Checked = this.m_objEventTrackerConfig.m_bWeek52High;
                this.m_Chk52WeekLow.Checked = this.m_objEventTrackerConfig.m_bWeek52Low;
                this.m_ChkLifetimeHigh.Checked = this.m_objEventTrackerConfig.m_bLifetimeHigh;
                this.m_ChkLifetimeLow.Checked = this.m_objEventTrackerConfig.m_bLifetimeLow;
                this.m_ChkWeekHigh.Checked = this.m_objEventTrackerConfig.m_bWeekHigh;
                this.m_ChkWeekLow.Checked = this.m_objEventTrackerConfig.m_bWeekLow;
                this.m_ChkMonthHigh.Checked = this.m_objEventTrackerConfig.m_bMonthHigh;
                this.m_ChkMonthLow.Checked = this.m_objEventTrackerConfig.m_bMonthLow;
                this.m_chkWeekVolumeCrossOver.Checked = this.m_objEventTrackerConfig.m_bWeekVolumeCrossOver;
                this.m_ChkNear52WeekHigh.Checked = this.m_objEventTrackerConfig.m_bNear52WeekHigh;
                this.m_ChkNear52WeekLow.Checked = this.m_objEventTrackerConfig.m_bNear52WeekLow;
            }
        }

        /// <summary>
        /// Copies the check boxes into the config first, then validates and stores the gap values.
        /// On a false return the boolean fields have already been written, but the gap values have
        /// not. Each gap text is first replaced by 2 if it is empty or below 2. The result is false
        /// only if that gap's box is checked.
        /// </summary>
        private bool SetSelectedFields()
        {
            this.m_objEventTrackerConfig.m_bUpSideGap = this.m_ChkUpSideGap.Checked;
            this.m_objEventTrackerConfig.m_bDownSideGap = this.m_ChkDownSideGap.Checked;
            this.m_objEventTrackerConfig.m_bDayHigh = this.m_ChkDayHigh.Checked;
            this.m_objEventTrackerConfig.m_bDayLow = this.m_ChkDayLow.Checked;
            // The retail block saves twelve flags but not m_bOICrossOver, so that field is left as
            // it was.
            if (this.m_strParentFormName == "CFrmEventTracker")
            {
                this.m_objEventTrackerConfig.m_bWeek52High = this.m_Chk52WeekHigh.Checked;
                this.m_objEventTrackerConfig.m_bWeek52Low = this.m_Chk52WeekLow.Checked;
                this.m_objEventTrackerConfig.m_bVolumeCrossOver = this.m_chkVolumeCrossOver.Checked;
                this.m_objEventTrackerConfig.m_bMonthHigh = this.m_ChkMonthHigh.Checked;
                this.m_objEventTrackerConfig.m_bMonthLow = this.m_ChkMonthLow.Checked;
                this.m_objEventTrackerConfig.m_bWeekHigh = this.m_ChkWeekHigh.Checked;
                this.m_objEventTrackerConfig.m_bWeekLow = this.m_ChkWeekLow.Checked;
                this.m_objEventTrackerConfig.m_bWeekVolumeCrossOver = this.m_chkWeekVolumeCrossOver.Checked;
                this.m_objEventTrackerConfig.m_bNear52WeekHigh = this.m_ChkNear52WeekHigh.Checked;
                this.m_objEventTrackerConfig.m_bNear52WeekLow = this.m_ChkNear52WeekLow.Checked;
                this.m_objEventTrackerConfig.m_bLifetimeHigh = this.m_ChkLifetimeHigh.Checked;
                this.m_objEventTrackerConfig.m_bLifetimeLow = this.m_ChkLifetimeLow.Checked;
            }
            // EquityIndex saves only the six boxes it enables, leaving the week, month and
            // crossover fields untouched.
            if (this.m_strParentFormName == "CFrmEventTrackerEquityIndex")
            {
                this.m_objEventTrackerConfig.m_bWeek52High = this.m_Chk52WeekHigh.Checked;
                this.m_objEventTrackerConfig.m_bWeek52Low = this.m_Chk52WeekLow.Checked;
                this.m_objEventTrackerConfig.m_bNear52WeekHigh = this.m_ChkNear52WeekHigh.Checked;
                this.m_objEventTrackerConfig.m_bNear52WeekLow = this.m_ChkNear52WeekLow.Checked;
                this.m_objEventTrackerConfig.m_bLifetimeHigh = this.m_ChkLifetimeHigh.Checked;
                this.m_objEventTrackerConfig.m_bLifetimeLow = this.m_ChkLifetimeLow.Checked;
            }
            if (this.m_strParentFormName == "CFrmEventTrackerFAO")
            {
                this.m_objEventTrackerConfig.m_bVolumeCrossOver = this.m_chkVolumeCrossOver.Checked;
                this.m_objEventTrackerConfig.m_bOICrossOver = this.m_chkOICrossOver.Checked;
                this.m_objEventTrackerConfig.m_bWeek52High = this.m_Chk52WeekHigh.Checked;
                this.m_objEventTrackerConfig.m_bWeek52Low = this.m_Chk52WeekLow.Checked;
                this.m_objEventTrackerConfig.m_bLifetimeHigh = this.m_ChkLifetimeHigh.Checked;
                this.m_objEventTrackerConfig.m_bLifetimeLow = this.m_ChkLifetimeLow.Checked;
                this.m_objEventTrackerConfig.m_bMonthHigh = this.m_ChkMonthHigh.Checked;
                this.m_objEventTrackerConfig.m_bMonthLow = this.m_ChkMonthLow.Checked;
                this.m_objEventTrackerConfig.m_bWeekHigh = this.m_ChkWeekHigh.Checked;
                this.m_objEventTrackerConfig.m_bWeekLow = this.m_ChkWeekLow.Checked;
                this.m_objEventTrackerConfig.m_bWeekVolumeCrossOver = this.m_chkWeekVolumeCrossOver.Checked;
                this.m_objEventTrackerConfig.m_bNear52WeekHigh = this.m_ChkNear52WeekHigh.Checked;
                this.m_objEventTrackerConfig.m_bNear52WeekLow = this.m_ChkNear52WeekLow.Checked;
            }
            // Blank text must be replaced before the Convert.ToInt32 below, which cannot parse an
            // empty string. The replacement happens even when the gap box is unchecked, so the
            // later parse and store always see a value.
            if (this.m_TPTextBoxUpSideGapValue.Text.Trim() == "")
            {
                this.m_TPTextBoxUpSideGapValue.Text = Convert.ToString(2);
                if (this.m_ChkUpSideGap.Checked)
                {
                    // Only a checked gap blocks OK. Focus returns to the text box, which now shows
                    // 2, so pressing OK again succeeds.
                    CTopMostMessageBox.Show("UpSide must be >= " + Convert.ToString(2) + "%", "LorvaDex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.m_TPTextBoxUpSideGapValue.Focus();
                    return false;
                }
            }
            // For example, with text "1": if UpSide is unchecked, the text silently becomes 2 and
            // validation continues. If it is checked, the text becomes 2, the message appears and
            // false is returned.
            if (Convert.ToInt32(this.m_TPTextBoxUpSideGapValue.Text) < 2)
            {
                this.m_TPTextBoxUpSideGapValue.Text = Convert.ToString(2);
                if (this.m_ChkUpSideGap.Checked)
                {
                    CTopMostMessageBox.Show("UpSide must be >= " + Convert.ToString(2) + "%", "LorvaDex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.m_TPTextBoxUpSideGapValue.Focus();
                    return false;
                }
            }
            // Same two-step check as the upside value, applied to the downside text box and check
            // box.
            if (this.m_TPTextBoxDownSideGapValue.Text.Trim() == "")
            {
                this.m_TPTextBoxDownSideGapValue.Text = Convert.ToString(2);
                if (this.m_ChkDownSideGap.Checked)
                {
                    CTopMostMessageBox.Show("DownSide must be >= " + Convert.ToString(2) + "%", "LorvaDex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.m_TPTextBoxDownSideGapValue.Focus();
                    return false;
                }
            }
            if (Convert.ToInt32(this.m_TPTextBoxDownSideGapValue.Text) < 2)
            {
                this.m_TPTextBoxDownSideGapValue.Text = Convert.ToString(2);
                if (this.m_ChkDownSideGap.Checked)
                {
                    CTopMostMessageBox.Show("DownSide must be >= " + Convert.ToString(2) + "%", "LorvaDex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.m_TPTextBoxDownSideGapValue.Focus();
                    return false;
                }
            }
            // By this point each text is either a value the user entered that is at least 2, or
            // the replacement 2. Both are stored whether or not their gap boxes are checked.
            this.m_objEventTrackerConfig.m_nUpSideGapValue = Convert.ToInt32(this.m_TPTextBoxUpSideGapValue.Text);
            this.m_objEventTrackerConfig.m_nDownSideGapValue = Convert.ToInt32(this.m_TPTextBoxDownSideGapValue.Text);
            return true;
        }

        /// <summary>
        /// Disposes the designer container when disposing from code, then lets Form release the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Signature of m_eventApplyEventTrackerConfig handlers. The second argument receives
        /// m_objVASMessageCode, the codes collected from boxes cleared while the form was open.
        /// </summary>
        public delegate void m_objApplyEventTrackerConfig(CEventTrackerConfig f_objEventTrackerConfig, ArrayList f_objVASDeleteMessage);
    }
}
