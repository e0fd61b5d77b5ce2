/*
 * Shows a month calendar as a small dialog that hands the picked day back through shared static
 * fields, not a return value. A mouse pick, or Enter on the form or the calendar, writes the day
 * as uppercased ddMMMyyyy text to CUIFunctions.CalenderDate and sets frmUIBase.m_bCalenderDate
 * before closing; Escape closes without writing. DateChanged keeps the pending text in step with
 * keyboard moves, and every close sets frmUIBase.m_bCalenderDateFrom.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TickerPlant_UI
{
    public class CFrmCalender : System.Windows.Forms.Form
    {
        private System.Windows.Forms.MonthCalendar m_MonthCalender;
		/// <summary>
		/// Last day moved to or picked, as short-date text in the current culture; the Enter
		/// handlers write nothing while it is empty.
		/// </summary>
		private string m_strSelectedDate ="";
        private DateTime m_dtSelectedDate;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Anchor point from the positioning constructor; Load uses it only when f_bLocationSet is
		/// true.
		/// </summary>
		private System.Drawing.Point m_objLocation= new Point();
		private bool f_bLocationSet ;

        #region " DISPOSE "
            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            protected override void Dispose( bool disposing )
            {
                if( disposing )
                {
                    if (components != null) 
                    {
                        components.Dispose();
                    }
                }
                base.Dispose( disposing );
            }
        #endregion

        #region "Component Designer generated code"

        #region "Windows Form Designer generated code"
			/// <summary>
			/// Required method for Designer support - do not modify
			/// the contents of this method with the code editor.
			/// </summary>
			private void InitializeComponent()
			{
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmCalender));
				this.m_MonthCalender = new System.Windows.Forms.MonthCalendar();
				this.SuspendLayout();
				// 
				// m_MonthCalender
				// 
				this.m_MonthCalender.Dock = System.Windows.Forms.DockStyle.Fill;
				// 8.5 pt, not the default 8.25 (both 11 px on Windows): Mono makes each day's cell as high as the font
				// (13 px for the font standing in at 8.25), one pixel less than the line it draws there, so it drew no day
				this.m_MonthCalender.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont.FontFamily, 8.5F);
				this.m_MonthCalender.Location = new System.Drawing.Point(0, 0);
				this.m_MonthCalender.Name = "m_MonthCalender";
				this.m_MonthCalender.TabIndex = 0;
				this.m_MonthCalender.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.m_MonthCalender_DateSelected);
				this.m_MonthCalender.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.m_MonthCalender_DateChanged);
				this.m_MonthCalender.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_MonthCalender_KeyDown);
				// 
				// CFrmCalender
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.BackColor = System.Drawing.Color.White;
				this.ClientSize = new System.Drawing.Size(226, 161);
				this.Controls.Add(this.m_MonthCalender);
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
				this.Icon = TickerPlant_Common.CCommonFunctions.GetIcon();
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				this.Name = "CFrmCalender";
				this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
				this.Text = "Calendar";
				this.Load += new System.EventHandler(this.CFrmCalender_Load);
				this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmCalender_FormClosing);
				this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmCalender_KeyDown);
				this.ResumeLayout(false);

			}
			#endregion

        #endregion
        #region " CUSTOM CTORS "
        public CFrmCalender()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Preselects the date and also seeds the pending text, so pressing Enter without moving
        /// still returns that date.
        /// </summary>
        public CFrmCalender(int f_nXPos, int f_nYPos, DateTime f_dtDate)
        {
            InitializeComponent();
            this.m_objLocation = new Point(f_nXPos, f_nYPos);
            f_bLocationSet = true;

            m_dtSelectedDate = f_dtDate;
            m_MonthCalender.SetDate(m_dtSelectedDate);
            m_strSelectedDate = m_dtSelectedDate.ToShortDateString();
        }
        public CFrmCalender(DateTime f_dtDate)
        {
            InitializeComponent();
            m_dtSelectedDate = f_dtDate;
            m_MonthCalender.SetDate(m_dtSelectedDate);
        }
        #endregion
        #region " GUI EVENT HANDLERS "
        /// <summary>
        /// e.End is the last day of the selected range, so a dragged range yields its final day.
        /// </summary>
        private void m_MonthCalender_DateSelected(object sender, System.Windows.Forms.DateRangeEventArgs e)
		{
			m_strSelectedDate = e.End.ToShortDateString();

            if ( m_strSelectedDate.Trim() != "" )
            {
                // The short-date text is parsed back with the same current culture that produced
                // it, then reformatted as a two-digit day, the upper-case abbreviated month name
                // and a four-digit year.
                DateTime dtPreserve = Convert.ToDateTime(m_strSelectedDate);
                if (dtPreserve.ToString("ddMMMyyyy") != null)
                    CUIFunctions.CalenderDate = Convert.ToDateTime(m_strSelectedDate).ToString("ddMMMyyyy").ToUpper();
                frmUIBase.m_bCalenderDate = true;
            }

			this.Close();
        }
		private void CFrmCalender_FormClosing(object sender, FormClosingEventArgs e)
		{
			frmUIBase.m_bCalenderDateFrom = true;
		}
		private void CFrmCalender_KeyDown(object sender, KeyEventArgs e)
		{
			if( e.KeyCode == Keys.Escape )
			{
				this.Close();
			}
			else if( e.KeyCode == Keys.Return )
			{
				if ( m_strSelectedDate.Trim() != "" )
				{
					DateTime dtPreserve = Convert.ToDateTime(m_strSelectedDate);
					if (dtPreserve.ToString("ddMMMyyyy") != null)
						CUIFunctions.CalenderDate = Convert.ToDateTime( m_strSelectedDate ).ToString( "ddMMMyyyy" ).ToUpper();
					frmUIBase.m_bCalenderDate = true;
				}
				this.Close();
			}
		}
		/// <summary>
		/// Without KeyPreview set, keys pressed while the calendar has focus arrive here, not at
		/// the form's own KeyDown handler.
		/// </summary>
		private void m_MonthCalender_KeyDown(object sender, KeyEventArgs e)
		{
			if( e.KeyCode == Keys.Return )
			{
				if( m_strSelectedDate.Trim() != "" )
				{
					DateTime dtPreserve = Convert.ToDateTime(m_strSelectedDate);
					if(dtPreserve.ToString("ddMMMyyyy") != null)
					{
						CUIFunctions.CalenderDate = Convert.ToDateTime( m_strSelectedDate ).ToString( "ddMMMyyyy" ).ToUpper();
					}

					frmUIBase.m_bCalenderDate = true;
				}
				this.Close();
			}
			else if( e.KeyCode == Keys.Escape )
			{
				this.Close();
			}
		}
	    private void m_MonthCalender_DateChanged(object sender, System.Windows.Forms.DateRangeEventArgs e)
		{
			m_strSelectedDate = e.End.ToShortDateString();
		}
		private void CFrmCalender_Load(object sender, System.EventArgs e)
		{
			// Undocking lets the calendar report its own size before the form is fitted to it, 30
			// px taller; docking is then restored so the calendar fills the client area.
			this.m_MonthCalender.Dock = System.Windows.Forms.DockStyle.None;
			this.Size = m_MonthCalender.Size;
			this.Height = this.m_MonthCalender.Height + 30;
			this.m_MonthCalender.Dock = System.Windows.Forms.DockStyle.Fill;
			// The form goes one form-width right of the anchor and a quarter of its height lower:
			// anchor (100, 200) with a 230×190 form gives (330, 247).
			if (f_bLocationSet )
				this.Location = new Point ( m_objLocation.X + this.Width ,  m_objLocation.Y + this.Height/4);
		}
        #endregion
    }
}
