/*
 * Shows a small dialog where the user picks a day on a month calendar and an hour and minute on an
 * up-down time picker. The chosen day is cached as short-date text in m_strSelectedDate by the
 * calendar's DateChanged and DateSelected events. Clicking a day, pressing Enter or clicking the X
 * button then re-parses that text and combines it with the picker's time into an upper-cased
 * "dd-MMM-yyyy HH:mm" string in CUIFunctions.CalenderDate, and sets frmUIBase.m_bCalenderDate.
 * Under an English culture, 5 Jan 2010 at 09:30 becomes "05-JAN-2010 09:30". Every close path also
 * sets frmUIBase.m_bCalenderDateFrom through FormClosing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TickerPlant_UI
{
    public class CFrmDateTimePicker : Form
    {
        #region Constructor

        /// <summary>
        /// Owns the tooltip, so Dispose releases it through this container.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Default Constructor of CFrmDateTimePicker
        /// </summary>
        public CFrmDateTimePicker()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor of CFrmDateTimePicker with an initial date
        /// </summary>
        /// <param name="f_dtDate"></param>
        public CFrmDateTimePicker(DateTime f_dtDate)
        {
            InitializeComponent();

            //Set the date
            m_dtSelectedDate = f_dtDate;
            // Seeds both the calendar and the time picker, so the published time defaults to the
            // time part of the given date.
            m_MonthCalender.SetDate(m_dtSelectedDate);
            m_DateTimePicker.Value = m_dtSelectedDate;
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Designer generated code

        MonthCalendar m_MonthCalender;
        DateTimePicker m_DateTimePicker;
        Label m_LblTime;
        Button m_btnClose;
        ToolTip m_ToolTip;
        Panel m_PanelCloseButtonContainer;
        /// <summary>
        /// An empty value means no day has been chosen yet, and the close button and Enter handlers
        /// then skip writing CalenderDate.
        /// </summary>
        private string m_strSelectedDate = "";
        private string m_strSelectedTime = "";

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmDateTimePicker));
            this.m_MonthCalender = new System.Windows.Forms.MonthCalendar();
            this.m_DateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.m_LblTime = new System.Windows.Forms.Label();
            this.m_btnClose = new System.Windows.Forms.Button();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_PanelCloseButtonContainer = new System.Windows.Forms.Panel();
            this.m_PanelCloseButtonContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_MonthCalender
            // 
            this.m_MonthCalender.Location = new System.Drawing.Point(7, -12);
            this.m_MonthCalender.Name = "m_MonthCalender";
            this.m_MonthCalender.TabIndex = 0;
            this.m_MonthCalender.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.m_MonthCalender_DateSelected);
            this.m_MonthCalender.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.m_MonthCalender_DateChanged);
            this.m_MonthCalender.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_MonthCalender_KeyDown);
            // 
            // m_DateTimePicker
            // 
            this.m_DateTimePicker.CustomFormat = "HH:mm";
            this.m_DateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_DateTimePicker.Location = new System.Drawing.Point(37, 1);
            this.m_DateTimePicker.Name = "m_DateTimePicker";
            this.m_DateTimePicker.ShowUpDown = true;
            this.m_DateTimePicker.Size = new System.Drawing.Size(53, 20);
            this.m_DateTimePicker.TabIndex = 1;
            this.m_DateTimePicker.Value = new System.DateTime(2009, 12, 29, 11, 46, 0, 0);
            // 
            // m_LblTime
            // 
            this.m_LblTime.AutoSize = true;
            this.m_LblTime.Location = new System.Drawing.Point(4, 4);
            this.m_LblTime.Name = "m_LblTime";
            this.m_LblTime.Size = new System.Drawing.Size(30, 13);
            this.m_LblTime.TabIndex = 2;
            this.m_LblTime.Text = "Time";
            // 
            // m_btnClose
            // 
            this.m_btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnClose.Location = new System.Drawing.Point(206, 0);
            this.m_btnClose.Name = "m_btnClose";
            this.m_btnClose.Size = new System.Drawing.Size(20, 22);
            this.m_btnClose.TabIndex = 3;
            this.m_btnClose.Text = "X";
            this.m_btnClose.UseVisualStyleBackColor = true;
            this.m_btnClose.Click += new System.EventHandler(this.m_btnClose_Click);
            // 
            // m_PanelCloseButtonContainer
            // 
            this.m_PanelCloseButtonContainer.Controls.Add(this.m_DateTimePicker);
            this.m_PanelCloseButtonContainer.Controls.Add(this.m_btnClose);
            this.m_PanelCloseButtonContainer.Controls.Add(this.m_LblTime);
            this.m_PanelCloseButtonContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelCloseButtonContainer.Location = new System.Drawing.Point(0, 143);
            this.m_PanelCloseButtonContainer.Name = "m_PanelCloseButtonContainer";
            this.m_PanelCloseButtonContainer.Size = new System.Drawing.Size(226, 22);
            this.m_PanelCloseButtonContainer.TabIndex = 4;
            // 
            // CFrmDateTimePicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(226, 165);
            this.ControlBox = false;
            this.Controls.Add(this.m_PanelCloseButtonContainer);
            this.Controls.Add(this.m_MonthCalender);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmDateTimePicker";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Calender";
            this.m_ToolTip.SetToolTip(this.m_btnClose, "Close");
            this.Load += new System.EventHandler(this.CFrmDateTimePicker_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmDateTimePicker_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmDateTimePicker_KeyDown);
            this.m_PanelCloseButtonContainer.ResumeLayout(false);
            this.m_PanelCloseButtonContainer.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Date selection events
        /// <summary>
        /// Only assigned by the dated constructor, and used there to seed the controls.
        /// </summary>
        DateTime m_dtSelectedDate;
        
        /// <summary>
        /// On selecting date from calender, function stores the selected date and time and closes the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MonthCalender_DateSelected(object sender, DateRangeEventArgs e)
        {
            // Takes e.End, so when a range is selected the last day is used; ToShortDateString and
            // Convert.ToDateTime both follow the current culture, so the text parses back to the
            // same day.
            m_strSelectedDate = e.End.ToShortDateString();
            if (Convert.ToDateTime(m_strSelectedDate).ToString("dd-MMM-yyyy") != null)
            {
                CUIFunctions.CalenderDate = Convert.ToDateTime(m_strSelectedDate).ToString("dd-MMM-yyyy").ToUpper() + " " + m_DateTimePicker.Value.ToString("HH:mm");
            }

            frmUIBase.m_bCalenderDate = true;
            // Close Form on selection
            Close();
        }

        private void CFrmDateTimePicker_FormClosing(object sender, FormClosingEventArgs e)
        {
                // Runs on every close, including Escape and the X button with no date picked.
                frmUIBase.m_bCalenderDateFrom = true;
        }

        private void CFrmDateTimePicker_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
                return;
            }
            // Enter publishes the date and time but leaves the form open.
            if (e.KeyCode == Keys.Return)
            {
                if (m_strSelectedDate != null && m_strSelectedDate != "" && Convert.ToDateTime(m_strSelectedDate).ToString("dd-MMM-yyyy") != null)
                {
                    CUIFunctions.CalenderDate = Convert.ToDateTime(m_strSelectedDate).ToString("dd-MMM-yyyy").ToUpper() + " " + m_DateTimePicker.Value.ToString("HH:mm");
                }
                frmUIBase.m_bCalenderDate = true;
            }
        }

        /// <summary>
        /// Because KeyPreview is true, the form's KeyDown handler sees keys pressed on the calendar
        /// before this handler runs.
        /// </summary>
        private void m_MonthCalender_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (m_strSelectedDate != null && m_strSelectedDate != "" && Convert.ToDateTime(m_strSelectedDate).ToString("dd-MMM-yyyy") != null)
                {
                    CUIFunctions.CalenderDate = Convert.ToDateTime(m_strSelectedDate).ToString("dd-MMM-yyyy").ToUpper() + " " + m_DateTimePicker.Value.ToString("HH:mm");
                }

                frmUIBase.m_bCalenderDate = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        //Fires everytime Date selected change event
        private void m_MonthCalender_DateChanged(object sender, DateRangeEventArgs e)
        {
            // Store the new date, when selection end date has been changed
            m_strSelectedDate = e.End.ToShortDateString();
        }
        #endregion

        #region Calender close-button click event
        /// <summary>
        /// Function called on close button's click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnClose_Click(object sender, EventArgs e)
        {
            // Unlike the Enter handlers, m_bCalenderDate is set here only when a date has been
            // chosen.
            if (m_strSelectedDate != null && m_strSelectedDate != "")
            {
                CUIFunctions.CalenderDate = Convert.ToDateTime(m_strSelectedDate).ToString("dd-MMM-yyyy").ToUpper() + " " + m_DateTimePicker.Value.ToString("HH:mm");
                frmUIBase.m_bCalenderDate = true;
            }
            Close();
        }

        #endregion

        private void CFrmDateTimePicker_Load(object sender, EventArgs e)
        {
            // Undocking first lets the form read the calendar's own size before docking it back to
            // fill the form.
            m_MonthCalender.Dock = DockStyle.None;
            this.Size = m_MonthCalender.Size;
            // Height includes the window frame, so the extra 53 pixels have to cover the 22-pixel
            // bottom panel as well as the caption and borders.
            this.Height = m_MonthCalender.Height + 53;
            m_MonthCalender.Dock = DockStyle.Fill;
        }
    }
}
