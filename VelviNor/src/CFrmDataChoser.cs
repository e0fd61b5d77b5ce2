/*
 * Shows a small fixed-size dialog where the user picks one data field from a drop-down list. On OK
 * it reports the choice by writing a numeric code, and for the Col entries also a column name,
 * into static fields of CFrmCustomIndexChart, CFrmPerformanceChart or CFrmSpreadConfig. The
 * constructor decides which items the list holds. For the parameterless constructor the static
 * IsTicker flag picks the Col list. For the other constructor the parent-form string decides
 * whether ATP is offered and which forms the OK handler writes to.
 */
#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using FennoRel;

using TickerPlant_Common;

#endregion

namespace VelviNor
{
	public class CFrmDataChoser : System.Windows.Forms.Form
	{
        #region CFrmDataChoser GLOBAL Variables

            private System.ComponentModel.IContainer components;
            private FennoRel.CTickerPlantComboBox m_ComboDataFields;
            private System.Windows.Forms.Label m_LblData;
            private System.Windows.Forms.Button m_BtnOK;

        #endregion

        /// <summary>
        /// Shared by every instance and read only in the parameterless constructor, so it must be
        /// set before that constructor runs. Nothing in this class resets it, so a true value stays
        /// in effect for later dialogs.
        /// </summary>
        public static bool IsTicker = false;

		#region CFrmDataChoser Dispose

			/// <summary>
			/// Clean up any resources being used.
			/// </summary>
			protected override void Dispose( bool disposing )
			{
				// Designer components are released only on explicit disposal, while the base
				// cleanup runs in both cases.
				if( disposing )
				{
					if( components != null )
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
	
		#endregion

		#region CFrmDataChoser Windows Form Designer generated code

			private void InitializeComponent()
			{
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmDataChoser));
                this.m_ComboDataFields = new FennoRel.CTickerPlantComboBox();
                this.m_LblData = new System.Windows.Forms.Label();
                this.m_BtnOK = new System.Windows.Forms.Button();
                this.SuspendLayout();
                // 
                // m_ComboDataFields
                // 
                this.m_ComboDataFields.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.m_ComboDataFields.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.m_ComboDataFields.ForeColor = System.Drawing.SystemColors.WindowText;
                this.m_ComboDataFields.FormattingEnabled = true;
                this.m_ComboDataFields.Location = new System.Drawing.Point(19, 32);
                this.m_ComboDataFields.Name = "m_ComboDataFields";
                this.m_ComboDataFields.Size = new System.Drawing.Size(121, 21);
                this.m_ComboDataFields.TabIndex = 0;
                // 
                // m_LblData
                // 
                this.m_LblData.AutoSize = true;
                this.m_LblData.Location = new System.Drawing.Point(19, 10);
                this.m_LblData.Name = "m_LblData";
                this.m_LblData.Size = new System.Drawing.Size(96, 13);
                this.m_LblData.TabIndex = 1;
                this.m_LblData.Text = "Select Data to Plot";
                // 
                // m_BtnOK
                // 
                this.m_BtnOK.Location = new System.Drawing.Point(53, 59);
                this.m_BtnOK.Name = "m_BtnOK";
                this.m_BtnOK.Size = new System.Drawing.Size(53, 24);
                this.m_BtnOK.TabIndex = 2;
                this.m_BtnOK.Text = "OK";
                this.m_BtnOK.UseVisualStyleBackColor = true;
                this.m_BtnOK.Click += new System.EventHandler(this.m_BtnOK_Click);
                // 
                // CFrmDataChoser
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(159, 87);
                this.Controls.Add(this.m_BtnOK);
                this.Controls.Add(this.m_LblData);
                this.Controls.Add(this.m_ComboDataFields);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                this.Icon = TickerPlant_Common.CCommonFunctions.GetIcon();
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "CFrmDataChoser";
                this.Text = "Select Data Field";
                this.ResumeLayout(false);
                this.PerformLayout();

            }

			#endregion

        /// <summary>
        /// When empty, the choice goes to the two chart forms, and "CFrmSpreadConfig" routes it to
        /// that form instead. Any other name makes the OK handler write nothing for the price and
        /// yield fields.
        /// </summary>
        string  m_strParentForm = "";           

		#region CFrmDataChoser Constructor

			public CFrmDataChoser()
			{
				InitializeComponent();			
                m_BtnOK.Select();
                // IsTicker chooses between the five Col entries and the price/yield list. The
                // parent-form string stays empty here, so the price/yield list includes ATP.
                if (IsTicker)
                    LoadComboBoxTicker();
                else
                    LoadComboBox();
			}

            /// <summary>
            /// Always loads the price/yield list and ignores IsTicker.
            /// </summary>
            public CFrmDataChoser(String f_strParentForm)
			{
				InitializeComponent();
                // Must be stored before LoadComboBox runs, because that method checks it to decide
                // whether to add ATP.
                m_strParentForm = f_strParentForm; 
                LoadComboBox();
                m_BtnOK.Select();
			}

		#endregion
           
        #region LoadComboBoxTicker()
        private void LoadComboBoxTicker()
        {
            m_ComboDataFields.Items.Add("Col1");
            m_ComboDataFields.Items.Add("Col2");
            m_ComboDataFields.Items.Add("Col3");
            m_ComboDataFields.Items.Add("Col4");
            m_ComboDataFields.Items.Add("Col5");
            // Preselecting the first entry keeps the combo from ever being blank when OK is
            // clicked.
            m_ComboDataFields.SelectedIndex = 0;
        }
        #endregion LoadComboBoxTicker()

        #region LoadComboBox()
        /// <summary>
        /// Item order here is display order only, because the codes come from the switch in
        /// m_BtnOK_Click. For example, BID is shown second but stored as 3.
        /// </summary>
        private void LoadComboBox()
		{
			m_ComboDataFields.Items.Add ("LTP");
            m_ComboDataFields.Items.Add("BID");
            m_ComboDataFields.Items.Add("ASK");
            m_ComboDataFields.Items.Add("LTY");
            m_ComboDataFields.Items.Add("BID YIELD");
            m_ComboDataFields.Items.Add("ASK YIELD");
            // ATP is offered only when there is no parent form, which matches the handler, since
            // it writes the ATP code only in that case.
            if (m_strParentForm == "")
                m_ComboDataFields.Items.Add("ATP");

            m_ComboDataFields.SelectedIndex = 0;
        }
		#endregion LoadComboBox()

		#region DataChoser Button Events

        private void m_BtnOK_Click(object sender, System.EventArgs e)
        {
            // With DropDownList style, Text is the selected item's string, so each case must spell
            // an item exactly as loaded. A mismatch changes no field but the dialog still closes
            // with OK.
            switch (m_ComboDataFields.Text)
            {
                case "LTP":
                    // With no parent form, both chart forms receive the same code.
                    if (m_strParentForm == "")
                    {
                        CFrmCustomIndexChart.m_nTypeOfData = 1;
                        CFrmPerformanceChart.m_nTypeOfData = 1;
                    }
                    else if (m_strParentForm == "CFrmSpreadConfig")
                    {
                        CFrmSpreadConfig.m_nTypeOfData = 1;
                    }
                    break;
                case "LTY":
                    if (m_strParentForm == "")
                    {
                        CFrmCustomIndexChart.m_nTypeOfData = 2;
                        CFrmPerformanceChart.m_nTypeOfData = 2;
                    }
                    else if (m_strParentForm == "CFrmSpreadConfig")
                    {
                        CFrmSpreadConfig.m_nTypeOfData = 2;
                    }
                    break;
                case "ASK":
                    if (m_strParentForm == "")
                    {
                        CFrmCustomIndexChart.m_nTypeOfData = 4;
                        CFrmPerformanceChart.m_nTypeOfData = 4;
                    }
                    else if (m_strParentForm == "CFrmSpreadConfig")
                    {
                        CFrmSpreadConfig.m_nTypeOfData = 4;
                    }
                    break;
                case "BID":
                    if (m_strParentForm == "")
                    {
                        CFrmCustomIndexChart.m_nTypeOfData = 3;
                        CFrmPerformanceChart.m_nTypeOfData = 3;
                    }
                    else if (m_strParentForm == "CFrmSpreadConfig")
                    {
                        CFrmSpreadConfig.m_nTypeOfData = 3;
                    }
                    break;
                case "ASK YIELD":
                    if (m_strParentForm == "")
                    {
                        CFrmCustomIndexChart.m_nTypeOfData = 6;
                        CFrmPerformanceChart.m_nTypeOfData = 6;
                    }
                    else if (m_strParentForm == "CFrmSpreadConfig")
                    {
                        CFrmSpreadConfig.m_nTypeOfData = 6;
                    }
                    break;
                case "BID YIELD":
                    if (m_strParentForm == "")
                    {
                        CFrmCustomIndexChart.m_nTypeOfData = 5;
                        CFrmPerformanceChart.m_nTypeOfData = 5;
                    }
                    else if (m_strParentForm == "CFrmSpreadConfig")
                    {
                        CFrmSpreadConfig.m_nTypeOfData = 5;
                    }
                    break;
                case "ATP":
                    if (m_strParentForm == "")
                    {
                        CFrmCustomIndexChart.m_nTypeOfData = 7;
                        CFrmPerformanceChart.m_nTypeOfData = 7;
                    }
                    break;
                // Col entries set a column name as well as a code, running from Col1 → 8 up to
                // Col5 → 12, and they ignore the parent-form string.
                case "Col1":
                    CFrmCustomIndexChart.m_strColumnName = "Col1";
                    CFrmCustomIndexChart.m_nTypeOfData = 8;
                    CFrmPerformanceChart.m_strColumnName = "Col1";
                    CFrmPerformanceChart.m_nTypeOfData = 8;
                    break;
                case "Col2":
                    CFrmCustomIndexChart.m_strColumnName = "Col2";
                    CFrmCustomIndexChart.m_nTypeOfData = 9;
                    CFrmPerformanceChart.m_strColumnName = "Col2";
                    CFrmPerformanceChart.m_nTypeOfData = 9;
                    break;
                case "Col3":
                    CFrmCustomIndexChart.m_strColumnName = "Col3";
                    CFrmCustomIndexChart.m_nTypeOfData = 10;
                    CFrmPerformanceChart.m_strColumnName = "Col3";
                    CFrmPerformanceChart.m_nTypeOfData = 10;
                    break;
                case "Col4":
                    CFrmCustomIndexChart.m_strColumnName = "Col4";
                    CFrmCustomIndexChart.m_nTypeOfData = 11;
                    CFrmPerformanceChart.m_strColumnName = "Col4";
                    CFrmPerformanceChart.m_nTypeOfData = 11;
                    break;
                case "Col5":
                    CFrmCustomIndexChart.m_strColumnName = "Col5";
                    CFrmCustomIndexChart.m_nTypeOfData = 12;
                    CFrmPerformanceChart.m_strColumnName = "Col5";
                    CFrmPerformanceChart.m_nTypeOfData = 12;
                    break;
            }	
            // Setting DialogResult before Close lets a ShowDialog caller see OK, and it is set
            // whether or not any case matched.
            DialogResult = DialogResult.OK;
			Close();			
		}
		#endregion
	}
}
