/*
 * Lets the user pick a symbol text colour for each of six bands of percentage change, with the
 * bands bounded by ten NumericUpDown boxes, and hands the result back through an event. The caller
 * fills the public m_nMin/m_nMax fields and the FontColor properties before the form is shown, and
 * the Load handler copies them into the boxes and colour buttons. Colour buttons write each pick
 * straight into the backing fields, while the ValueChanged handlers keep the ten bounds in
 * ascending order by pushing neighbouring boxes. OK copies the boxes back into the fields and
 * raises m_eventSymbolSettings with the form itself, so subscribers read the settings from its
 * members; Cancel and Reset do neither.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class FrmSymbolColor : Form
    {

        #region Private members
        /// <summary>
        /// One dialog serves all six buttons, so each click opens it preselected with the colour
        /// last picked on any button, not the colour of the button clicked.
        /// </summary>
        private System.Windows.Forms.ColorDialog l_objColorDialog = new System.Windows.Forms.ColorDialog();
        /// <summary>
        /// Backing stores for the six band colours, exposed as FontColor1 to FontColor6; index N
        /// pairs with m_BtnLblBackColorN. Colour clicks and Reset write here at once, not on OK.
        /// </summary>
        private System.Drawing.Color m_FontColor1;
        private System.Drawing.Color m_FontColor2;
        private System.Drawing.Color m_FontColor3;
        private System.Drawing.Color m_FontColor4;
        private System.Drawing.Color m_FontColor5;
        private System.Drawing.Color m_FontColor6;
        #endregion

        #region Public members
        /// <summary>
        /// On screen, row 1 reads "less than Max1", rows 2 to 5 read "at least MinN and less than
        /// MaxN+1", and row 6 reads "at least Min5", so these fields hold the band edges as
        /// doubles.
        /// </summary>
        public double m_nMax1;
        public double m_nMax2;
        public double m_nMax3;
        public double m_nMax4;
        public double m_nMax5;
        public double m_nMax6;
        public double m_nMin1;
        public double m_nMin2;
        public double m_nMin3;
        public double m_nMin4;
        public double m_nMin5;
        public double m_nMin6;
        #endregion

        #region Public Structures and Delegates

        /// <summary>
        /// The handler gets the form itself rather than the values, and reads the public bound
        /// fields and FontColor properties from it.
        /// </summary>
        public delegate void m_objFrmSymbolSettings(FrmSymbolColor f_objsymbolColor);
        public event m_objFrmSymbolSettings m_eventSymbolSettings;
          
        #endregion

        #region Constructor

        public FrmSymbolColor()
        {
            InitializeComponent();
        }
        #endregion

        #region Control Events Handling


        /// <summary>
        /// Runs once on first show, so the caller must set the fields and colours before that;
        /// later changes to them are not copied into the controls.
        /// </summary>
        private void FrmSymbolColor_Load(object sender, EventArgs e)
        {
            // Each Value assignment raises ValueChanged, so the ordering handlers run during this
            // copy: setting Min1 to 5 while every box is still 0 lifts Max2 and each higher box to
            // 5 until their own assignments below run. Stored values that break the ascending
            // order are therefore adjusted, and a value outside the designer's range of -1000 to
            // 1000 makes the Value setter throw ArgumentOutOfRangeException.
            m_UpDwnMin1.Value = System.Convert.ToDecimal(m_nMin1);
            m_UpDwnMin2.Value = System.Convert.ToDecimal(m_nMin2);
            m_UpDwnMin3.Value = System.Convert.ToDecimal(m_nMin3);
            m_UpDwnMin4.Value = System.Convert.ToDecimal(m_nMin4);
            m_UpDwnMin5.Value = System.Convert.ToDecimal(m_nMin5);
            m_UpDwnMax1.Value = System.Convert.ToDecimal(m_nMax1);
            m_UpDwnMax2.Value = System.Convert.ToDecimal(m_nMax2);
            m_UpDwnMax3.Value = System.Convert.ToDecimal(m_nMax3);
            m_UpDwnMax4.Value = System.Convert.ToDecimal(m_nMax4);
            m_UpDwnMax5.Value = System.Convert.ToDecimal(m_nMax5);

            // Fore and back colour are both set to the band colour, so the button shows as a solid
            // swatch of it.
            m_BtnLblBackColor1.ForeColor = FontColor1;                                                                                                        
            m_BtnLblBackColor1.BackColor = FontColor1;
            m_BtnLblBackColor2.ForeColor = FontColor2;
            m_BtnLblBackColor2.BackColor = FontColor2;
            m_BtnLblBackColor3.ForeColor = FontColor3;
            m_BtnLblBackColor3.BackColor = FontColor3;
            m_BtnLblBackColor4.ForeColor = FontColor4;
            m_BtnLblBackColor4.BackColor = FontColor4;
            m_BtnLblBackColor5.ForeColor = FontColor5;                                                                                                        
            m_BtnLblBackColor5.BackColor = FontColor5;
            m_BtnLblBackColor6.ForeColor = FontColor6;
            m_BtnLblBackColor6.BackColor = FontColor6;

        }
        /// <summary>
        /// On OK the pick is shown on the swatch and stored in the backing field right away, so a
        /// later Cancel does not undo it; on any other dialog result nothing changes.
        /// </summary>
        private void m_BtnLblBackColor1_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult l_objResult = l_objColorDialog.ShowDialog(this );
            if (l_objResult == System.Windows.Forms.DialogResult.OK)
            {
                m_BtnLblBackColor1.ForeColor = l_objColorDialog.Color;
                m_BtnLblBackColor1.BackColor = l_objColorDialog.Color;
                m_FontColor1 = l_objColorDialog.Color;
            }
        }
        /// <summary>
        /// Same steps as button 1, for band 2.
        /// </summary>
        private void m_BtnLblBackColor2_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult l_objResult = l_objColorDialog.ShowDialog(this);
            if (l_objResult == System.Windows.Forms.DialogResult.OK)
            {
                m_BtnLblBackColor2.ForeColor = l_objColorDialog.Color;
                m_BtnLblBackColor2.BackColor = l_objColorDialog.Color;
                m_FontColor2 = l_objColorDialog.Color;
            }
        }
        /// <summary>
        /// Same steps as button 1, for band 3.
        /// </summary>
        private void m_BtnLblBackColor3_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult l_objResult = l_objColorDialog.ShowDialog(this);
            if (l_objResult == System.Windows.Forms.DialogResult.OK)
            {
                m_BtnLblBackColor3.ForeColor = l_objColorDialog.Color;
                m_BtnLblBackColor3.BackColor = l_objColorDialog.Color;
                m_FontColor3 = l_objColorDialog.Color;
            }
        }
        /// <summary>
        /// Same steps as button 1, for band 4.
        /// </summary>
        private void m_BtnLblBackColor4_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult l_objResult = l_objColorDialog.ShowDialog(this);
            if (l_objResult == System.Windows.Forms.DialogResult.OK)
            {
                m_BtnLblBackColor4.ForeColor = l_objColorDialog.Color;
                m_BtnLblBackColor4.BackColor = l_objColorDialog.Color;
                m_FontColor4 = l_objColorDialog.Color;
            }
        }

        /// <summary>
        /// The decimal box values are converted to double before the event fires, so subscribers
        /// see the values as they are now.
        /// </summary>
        private void m_BtnOK_Click(object sender, EventArgs e)
        {
            m_nMax1 = System.Convert.ToDouble(m_UpDwnMax1.Value);
            m_nMax2 = System.Convert.ToDouble(m_UpDwnMax2.Value);
            m_nMax3 = System.Convert.ToDouble(m_UpDwnMax3.Value);
            m_nMax4 = System.Convert.ToDouble(m_UpDwnMax4.Value);
            m_nMax5 = System.Convert.ToDouble(m_UpDwnMax5.Value);
            m_nMin1 = System.Convert.ToDouble(m_UpDwnMin1.Value);
            m_nMin2 = System.Convert.ToDouble(m_UpDwnMin2.Value);
            m_nMin3 = System.Convert.ToDouble(m_UpDwnMin3.Value);
            m_nMin4 = System.Convert.ToDouble(m_UpDwnMin4.Value);
            m_nMin5 = System.Convert.ToDouble(m_UpDwnMin5.Value);

            // Subscribers run synchronously here, while the form is still open, with this form as
            // the argument; Close follows only after they return.
            m_eventSymbolSettings(this);
            this.Close();
        }
        /// <summary>
        /// Closes without copying the boxes into the m_nMin/m_nMax fields and without raising the
        /// event.
        /// </summary>
        private void m_BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
           /// <summary>
           /// Nothing changes unless the user answers Yes, and the form stays open afterwards so
           /// the user can still press OK or Cancel.
           /// </summary>
           private void m_BtnReset_Click(object sender, EventArgs e)
        {
            DialogResult l_objDialogResult = System.Windows.Forms.MessageBox.Show("Do you want to reset all the fields?", "Reset",
                System.Windows.Forms.MessageBoxButtons.YesNo);
            if (l_objDialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                // Each assignment raises ValueChanged, but whichever way the cascade runs, all ten
                // boxes end at 0: with Max1 3 and Min1 5, zeroing Max1 moves nothing, and zeroing
                // Min1 then leaves Max1 equal at 0.
                m_UpDwnMax1.Value = new Decimal(0);
                m_UpDwnMin1.Value = new Decimal(0);
                m_UpDwnMax2.Value = new Decimal(0);
                m_UpDwnMin2.Value = new Decimal(0);
                m_UpDwnMax3.Value = new Decimal(0);
                m_UpDwnMin3.Value = new Decimal(0);
                m_UpDwnMax4.Value = new Decimal(0);
                m_UpDwnMin4.Value = new Decimal(0);
                m_UpDwnMax5.Value = new Decimal(0);
                m_UpDwnMin5.Value = new Decimal(0);

                // All six swatches and backing fields go back to the one shared default,
                // CUIFunctions.SymbollForeColor.
                m_BtnLblBackColor1.ForeColor = CUIFunctions.SymbollForeColor;
                m_BtnLblBackColor1.BackColor = CUIFunctions.SymbollForeColor;
                m_BtnLblBackColor2.ForeColor = CUIFunctions.SymbollForeColor;
                m_BtnLblBackColor2.BackColor = CUIFunctions.SymbollForeColor;
                m_BtnLblBackColor3.ForeColor = CUIFunctions.SymbollForeColor;
                m_BtnLblBackColor3.BackColor = CUIFunctions.SymbollForeColor;
                m_BtnLblBackColor4.ForeColor = CUIFunctions.SymbollForeColor;
                m_BtnLblBackColor4.BackColor = CUIFunctions.SymbollForeColor;
                m_BtnLblBackColor5.ForeColor = CUIFunctions.SymbollForeColor;
                m_BtnLblBackColor5.BackColor = CUIFunctions.SymbollForeColor;
                m_BtnLblBackColor6.ForeColor = CUIFunctions.SymbollForeColor;
                m_BtnLblBackColor6.BackColor = CUIFunctions.SymbollForeColor;
                m_FontColor1 = CUIFunctions.SymbollForeColor;
                m_FontColor2 = CUIFunctions.SymbollForeColor;
                m_FontColor3 = CUIFunctions.SymbollForeColor;
                m_FontColor4 = CUIFunctions.SymbollForeColor;
                m_FontColor5 = CUIFunctions.SymbollForeColor;
                m_FontColor6 = CUIFunctions.SymbollForeColor;
            }
        }

        /// <summary>
        /// Same steps as button 1, for band 5.
        /// </summary>
        private void m_BtnLblBackColor5_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult l_objResult = l_objColorDialog.ShowDialog(this);
            if (l_objResult == System.Windows.Forms.DialogResult.OK)
            {
                m_BtnLblBackColor5.ForeColor = l_objColorDialog.Color;
                m_BtnLblBackColor5.BackColor = l_objColorDialog.Color;
                m_FontColor5 = l_objColorDialog.Color;
            }
        }

        /// <summary>
        /// Same steps as button 1, for band 6.
        /// </summary>
        private void m_BtnLblBackColor6_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult l_objResult = l_objColorDialog.ShowDialog(this);
            if (l_objResult == System.Windows.Forms.DialogResult.OK)
            {
                m_BtnLblBackColor6.ForeColor = l_objColorDialog.Color;
                m_BtnLblBackColor6.BackColor = l_objColorDialog.Color;
                m_FontColor6 = l_objColorDialog.Color;
            }
        }
        /// <summary>
        /// Min1 is raised to stay at or above Max1, and a Min1 above Max1 is kept. Setting
        /// Value raises the other box's ValueChanged. NumericUpDown raises it only when the value
        /// actually changes, so the chain between handlers stops once all boxes agree.
        /// </summary>
        private void m_UpDwnMax1_ValueChanged(object sender, EventArgs e)
        {
            if (m_UpDwnMin1.Value < m_UpDwnMax1.Value)
            {
                m_UpDwnMin1.Value = m_UpDwnMax1.Value;
            }
            if (m_UpDwnMax1.Value > m_UpDwnMin1.Value)
            {
                m_UpDwnMin1.Value = m_UpDwnMax1.Value;
            }
        }
        /// <summary>
        /// Keeps Max1 &lt;= Min1 &lt;= Max2: raising Min1 past Max2 lifts Max2, and lowering it
        /// below Max1 drops Max1. Together the handlers below hold the order Max1, Min1, Max2,
        /// Min2, Max3, Min3, Max4, Min4, Max5, Min5.
        /// </summary>
        private void m_UpDwnMin1_ValueChanged(object sender, EventArgs e)
        {
            if (m_UpDwnMax2.Value < m_UpDwnMin1.Value)
            {
                m_UpDwnMax2.Value = m_UpDwnMin1.Value;
            }
            if (m_UpDwnMin1.Value < m_UpDwnMax1.Value)
            {
                m_UpDwnMax1.Value = m_UpDwnMin1.Value;
            }
        }
        /// <summary>
        /// Keeps Min1 &lt;= Max2 &lt;= Min2: raising Max2 lifts Min2, and lowering it below Min1
        /// drops Min1, whose own handler may then drop Max1.
        /// </summary>
        private void m_UpDwnMax2_ValueChanged(object sender, EventArgs e)
        {
            if (m_UpDwnMin2.Value < m_UpDwnMax2.Value)
            {
                m_UpDwnMin2.Value = m_UpDwnMax2.Value;
            }
            if (m_UpDwnMax2.Value < m_UpDwnMin1.Value)
            {
                m_UpDwnMin1.Value = m_UpDwnMax2.Value;
            }
        }
        /// <summary>
        /// Keeps Max2 &lt;= Min2 &lt;= Max3, pulling Max2 down or pushing Max3 up, and each moved
        /// box then runs its own handler.
        /// </summary>
        private void m_UpDwnMin2_ValueChanged(object sender, EventArgs e)
        {
            if (m_UpDwnMin2.Value < m_UpDwnMax2.Value)
            {
                m_UpDwnMax2.Value = m_UpDwnMin2.Value;
            }
            if (m_UpDwnMin2.Value > m_UpDwnMax3.Value)
            {
                m_UpDwnMax3.Value = m_UpDwnMin2.Value;
            }
        }
        /// <summary>
        /// With Min2 at 1.00, Max3 at 1.50 and Min3 at 2.00, raising Max3 to 2.50 sets Min3 to
        /// 2.50, whose handler lifts Max4 if it is below 2.50, and so on upward; lowering Max3 to
        /// 0.50 drops Min2 to 0.50 instead.
        /// </summary>
        private void m_UpDwnMax3_ValueChanged(object sender, EventArgs e)
        {
            if (m_UpDwnMax3.Value < m_UpDwnMin2.Value)
            {
                m_UpDwnMin2.Value = m_UpDwnMax3.Value;
            }
            if (m_UpDwnMax3.Value > m_UpDwnMin3.Value)
            {
                m_UpDwnMin3.Value = m_UpDwnMax3.Value;
            }
        }
        /// <summary>
        /// Keeps Max3 &lt;= Min3 &lt;= Max4, pushing Max4 up or pulling Max3 down.
        /// </summary>
        private void m_UpDwnMin3_ValueChanged(object sender, EventArgs e)
        {
            if (m_UpDwnMin3.Value > m_UpDwnMax4.Value)
            {
                m_UpDwnMax4.Value = m_UpDwnMin3.Value;
            }
            if (m_UpDwnMin3.Value < m_UpDwnMax3.Value)
            {
                m_UpDwnMax3.Value = m_UpDwnMin3.Value;
            }
        }
        /// <summary>
        /// Keeps Min3 &lt;= Max4 &lt;= Min4, pulling Min3 down or pushing Min4 up.
        /// </summary>
        private void m_UpDwnMax4_ValueChanged(object sender, EventArgs e)
        {
            if (m_UpDwnMax4.Value < m_UpDwnMin3.Value)
            {
                m_UpDwnMin3.Value = m_UpDwnMax4.Value;
            }
            if (m_UpDwnMax4.Value > m_UpDwnMin4.Value)
            {
                m_UpDwnMin4.Value = m_UpDwnMax4.Value;
            }
        }
        /// <summary>
        /// Keeps Max4 &lt;= Min4 &lt;= Max5, pulling Max4 down or pushing Max5 up.
        /// </summary>
        private void m_UpDwnMin4_ValueChanged(object sender, EventArgs e)
        {
            if (m_UpDwnMin4.Value < m_UpDwnMax4.Value)
            {
                m_UpDwnMax4.Value = m_UpDwnMin4.Value;
            }
            if (m_UpDwnMin4.Value > m_UpDwnMax5.Value)
            {
                m_UpDwnMax5.Value = m_UpDwnMin4.Value;
            }
        }
        /// <summary>
        /// Keeps Min4 &lt;= Max5 &lt;= Min5, pulling Min4 down or pushing Min5 up.
        /// </summary>
        private void m_UpDwnMax5_ValueChanged(object sender, EventArgs e)
        {
            if (m_UpDwnMax5.Value < m_UpDwnMin4.Value)
            {
                m_UpDwnMin4.Value = m_UpDwnMax5.Value;
            }
            if (m_UpDwnMax5.Value > m_UpDwnMin5.Value)
            {
                m_UpDwnMin5.Value = m_UpDwnMax5.Value;
            }
        }
        /// <summary>
        /// Min5 is the top of the chain, so it has no higher box to push and only pulls Max5 down.
        /// </summary>
        private void m_UpDwnMin5_ValueChanged(object sender, EventArgs e)
        {
            if (m_UpDwnMin5.Value < m_UpDwnMax5.Value)
            {
                m_UpDwnMax5.Value = m_UpDwnMin5.Value;
            }
        }
        #endregion


        #region Property

        /// <summary>
        /// Plain get/set over the backing field; setting it after Load does not repaint the swatch,
        /// because only Load, the click handlers and Reset copy colours into the buttons.
        /// </summary>
        public System.Drawing.Color  FontColor1
        {
            get
            {
                return m_FontColor1;
            }
            set
            {
                m_FontColor1 = value;
            }
        }
        public System.Drawing.Color FontColor2
        {
            get
            {
                return this.m_FontColor2;
            }
            set
            {
                this.m_FontColor2 = value;
            }
        }
        public System.Drawing.Color FontColor3
        {
            get
            {
                return this.m_FontColor3;
            }
            set
            {
                this.m_FontColor3 = value;
            }
        }

        public System.Drawing.Color FontColor4
        {
            get
            {
                return this.m_FontColor4;
            }
            set
            {
                this.m_FontColor4 = value;
            }
        }

        public System.Drawing.Color FontColor5
        {
            get
            {
                return m_FontColor5;
            }
            set
            {
                m_FontColor5 = value;
            }
        }
        public System.Drawing.Color FontColor6
        {
            get
            {
                return this.m_FontColor6;
            }
            set
            {
                this.m_FontColor6 = value;
            }
        }
        #endregion
    }
}
