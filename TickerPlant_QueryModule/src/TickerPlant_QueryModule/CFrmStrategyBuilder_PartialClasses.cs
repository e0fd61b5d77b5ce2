/*
 * Sets position, size, font and tab order for the ADX, MACD, pivot point, SuperTrend, price-query
 * and volume condition panels, and wires condition-selection and add/modify/delete/clear button
 * events to their handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Schema;
using TickerPlant_BSE;
using TickerPlant_Common;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_NSE;
using TickerPlant_UI;
using FennoRel;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder : frmUIBase
    {
        private void InitializeComponentPart14()
        {
            m_TextBoxReportADXPeriod.Location = new System.Drawing.Point(84, 63);
            m_TextBoxReportADXPeriod.MaxLength = 4;
            m_TextBoxReportADXPeriod.Name = "m_TextBoxReportADXPeriod";
            m_TextBoxReportADXPeriod.Size = new System.Drawing.Size(59, 21);
            m_TextBoxReportADXPeriod.TabIndex = 4;
            // 
            // m_LabelReportADXPercentage
            // 
            this.m_LabelReportADXPercentage.AutoSize = true;
            this.m_LabelReportADXPercentage.CausesValidation = false;
            this.m_LabelReportADXPercentage.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportADXPercentage.Location = new System.Drawing.Point(24, 90);
            this.m_LabelReportADXPercentage.Name = "m_LabelReportADXPercentage";
            this.m_LabelReportADXPercentage.Size = new System.Drawing.Size(25, 13);
            this.m_LabelReportADXPercentage.TabIndex = 54;
            this.m_LabelReportADXPercentage.Text = "Z %";
            // 
            // m_ComboBoxReportADXDataFreq
            // 
            this.m_ComboBoxReportADXDataFreq.CausesValidation = false;
            this.m_ComboBoxReportADXDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportADXDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportADXDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportADXDataFreq.FormattingEnabled = true;
            this.m_ComboBoxReportADXDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxReportADXDataFreq.Name = "m_ComboBoxReportADXDataFreq";
            this.m_ComboBoxReportADXDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxReportADXDataFreq.TabIndex = 2;
            // 
            // m_LabelReportADXPeriod
            // 
            this.m_LabelReportADXPeriod.AutoSize = true;
            this.m_LabelReportADXPeriod.CausesValidation = false;
            this.m_LabelReportADXPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportADXPeriod.Location = new System.Drawing.Point(24, 67);
            this.m_LabelReportADXPeriod.Name = "m_LabelReportADXPeriod";
            this.m_LabelReportADXPeriod.Size = new System.Drawing.Size(62, 13);
            this.m_LabelReportADXPeriod.TabIndex = 50;
            this.m_LabelReportADXPeriod.Text = "ADX Period";
            // 
            // m_LabelReportADXDataFreq
            // 
            this.m_LabelReportADXDataFreq.AutoSize = true;
            this.m_LabelReportADXDataFreq.CausesValidation = false;
            this.m_LabelReportADXDataFreq.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportADXDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelReportADXDataFreq.Name = "m_LabelReportADXDataFreq";
            this.m_LabelReportADXDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelReportADXDataFreq.TabIndex = 48;
            this.m_LabelReportADXDataFreq.Text = "Data Freq";
            // 
            // m_PanelReportMACD
            // 
            this.m_PanelReportMACD.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelReportMACD.Controls.Add(this.m_TextBoxReportMACDSignal);
            this.m_PanelReportMACD.Controls.Add(this.m_LabelReportMACDSignal);
            this.m_PanelReportMACD.Controls.Add(this.m_TextBoxReportMACDShortPeriod);
            this.m_PanelReportMACD.Controls.Add(this.m_LabelReportMACDShortTerm);
            this.m_PanelReportMACD.Controls.Add(this.m_TextBoxReportMACDLongPeriod);
            this.m_PanelReportMACD.Controls.Add(this.m_LabelReportMACDLongTerm);
            this.m_PanelReportMACD.Controls.Add(this.m_TextBoxReportMACDPercentageZ);
            this.m_PanelReportMACD.Controls.Add(this.m_LabelReportMACDPercentage);
            this.m_PanelReportMACD.Controls.Add(this.m_ComboBoxReportMACDDataFreq);
            this.m_PanelReportMACD.Controls.Add(this.m_ComboBoxReportMACDFieldType);
            this.m_PanelReportMACD.Controls.Add(this.m_LabelReportMACDDataFreq);
            this.m_PanelReportMACD.Controls.Add(this.m_LabelReportMACDFieldType);
            this.m_PanelReportMACD.Controls.Add(this.m_ComboBoxReportMACDConditions);
            this.m_PanelReportMACD.Location = new System.Drawing.Point(373, 1);
            this.m_PanelReportMACD.Name = "m_PanelReportMACD";
            this.m_PanelReportMACD.Size = new System.Drawing.Size(50, 26);
            this.m_PanelReportMACD.TabIndex = 8;
            // 
            // m_TextBoxReportMACDSignal
            // 
            this.m_TextBoxReportMACDSignal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportMACDSignal.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportMACDSignal.Location = new System.Drawing.Point(384, 40);
            this.m_TextBoxReportMACDSignal.MaxLength = 4;
            this.m_TextBoxReportMACDSignal.Name = "m_TextBoxReportMACDSignal";
            this.m_TextBoxReportMACDSignal.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportMACDSignal.TabIndex = 3;
            // 
            // m_LabelReportMACDSignal
            // 
            this.m_LabelReportMACDSignal.AutoSize = true;
            this.m_LabelReportMACDSignal.CausesValidation = false;
            this.m_LabelReportMACDSignal.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportMACDSignal.Location = new System.Drawing.Point(342, 44);
            this.m_LabelReportMACDSignal.Name = "m_LabelReportMACDSignal";
            this.m_LabelReportMACDSignal.Size = new System.Drawing.Size(36, 13);
            this.m_LabelReportMACDSignal.TabIndex = 69;
            this.m_LabelReportMACDSignal.Text = "Signal";
            // 
            // m_TextBoxReportMACDShortPeriod
            // 
            this.m_TextBoxReportMACDShortPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportMACDShortPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportMACDShortPeriod.Location = new System.Drawing.Point(84, 86);
            this.m_TextBoxReportMACDShortPeriod.MaxLength = 4;
            this.m_TextBoxReportMACDShortPeriod.Name = "m_TextBoxReportMACDShortPeriod";
            this.m_TextBoxReportMACDShortPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportMACDShortPeriod.TabIndex = 5;
            // 
            // m_LabelReportMACDShortTerm
            // 
            this.m_LabelReportMACDShortTerm.AutoSize = true;
            this.m_LabelReportMACDShortTerm.CausesValidation = false;
            this.m_LabelReportMACDShortTerm.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportMACDShortTerm.Location = new System.Drawing.Point(25, 90);
            this.m_LabelReportMACDShortTerm.Name = "m_LabelReportMACDShortTerm";
            this.m_LabelReportMACDShortTerm.Size = new System.Drawing.Size(56, 13);
            this.m_LabelReportMACDShortTerm.TabIndex = 67;
            this.m_LabelReportMACDShortTerm.Text = "ShortTerm";
            // 
            // m_TextBoxReportMACDLongPeriod
            // 
            this.m_TextBoxReportMACDLongPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportMACDLongPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportMACDLongPeriod.Location = new System.Drawing.Point(84, 63);
            this.m_TextBoxReportMACDLongPeriod.MaxLength = 4;
            this.m_TextBoxReportMACDLongPeriod.Name = "m_TextBoxReportMACDLongPeriod";
            this.m_TextBoxReportMACDLongPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportMACDLongPeriod.TabIndex = 4;
            // 
            // m_LabelReportMACDLongTerm
            // 
            this.m_LabelReportMACDLongTerm.AutoSize = true;
            this.m_LabelReportMACDLongTerm.CausesValidation = false;
            this.m_LabelReportMACDLongTerm.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportMACDLongTerm.Location = new System.Drawing.Point(25, 65);
            this.m_LabelReportMACDLongTerm.Name = "m_LabelReportMACDLongTerm";
            this.m_LabelReportMACDLongTerm.Size = new System.Drawing.Size(58, 13);
            this.m_LabelReportMACDLongTerm.TabIndex = 65;
            this.m_LabelReportMACDLongTerm.Text = "Long Term";
            // 
            // m_TextBoxReportMACDPercentageZ
            // 
            this.m_TextBoxReportMACDPercentageZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportMACDPercentageZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportMACDPercentageZ.Location = new System.Drawing.Point(84, 109);
            this.m_TextBoxReportMACDPercentageZ.MaxLength = 4;
            this.m_TextBoxReportMACDPercentageZ.Name = "m_TextBoxReportMACDPercentageZ";
            this.m_TextBoxReportMACDPercentageZ.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportMACDPercentageZ.TabIndex = 6;
            // 
            // m_LabelReportMACDPercentage
            // 
            this.m_LabelReportMACDPercentage.AutoSize = true;
            this.m_LabelReportMACDPercentage.CausesValidation = false;
            this.m_LabelReportMACDPercentage.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportMACDPercentage.Location = new System.Drawing.Point(24, 113);
            this.m_LabelReportMACDPercentage.Name = "m_LabelReportMACDPercentage";
            this.m_LabelReportMACDPercentage.Size = new System.Drawing.Size(25, 13);
            this.m_LabelReportMACDPercentage.TabIndex = 64;
            this.m_LabelReportMACDPercentage.Text = "Z %";
            // 
            // m_ComboBoxReportMACDDataFreq
            // 
            this.m_ComboBoxReportMACDDataFreq.CausesValidation = false;
            this.m_ComboBoxReportMACDDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportMACDDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportMACDDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportMACDDataFreq.FormattingEnabled = true;
            this.m_ComboBoxReportMACDDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxReportMACDDataFreq.Name = "m_ComboBoxReportMACDDataFreq";
            this.m_ComboBoxReportMACDDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxReportMACDDataFreq.TabIndex = 2;
            // 
            // m_ComboBoxReportMACDFieldType
            // 
            this.m_ComboBoxReportMACDFieldType.CausesValidation = false;
            this.m_ComboBoxReportMACDFieldType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportMACDFieldType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportMACDFieldType.FormattingEnabled = true;
            this.m_ComboBoxReportMACDFieldType.Location = new System.Drawing.Point(84, 63);
            this.m_ComboBoxReportMACDFieldType.Name = "m_ComboBoxReportMACDFieldType";
            this.m_ComboBoxReportMACDFieldType.Size = new System.Drawing.Size(59, 21);
            this.m_ComboBoxReportMACDFieldType.TabIndex = 4;
            this.m_ComboBoxReportMACDFieldType.Visible = false;
            // 
            // m_LabelReportMACDDataFreq
            // 
            this.m_LabelReportMACDDataFreq.AutoSize = true;
            this.m_LabelReportMACDDataFreq.CausesValidation = false;
            this.m_LabelReportMACDDataFreq.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportMACDDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelReportMACDDataFreq.Name = "m_LabelReportMACDDataFreq";
            this.m_LabelReportMACDDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelReportMACDDataFreq.TabIndex = 61;
            this.m_LabelReportMACDDataFreq.Text = "Data Freq";
            // 
            // m_LabelReportMACDFieldType
            // 
            this.m_LabelReportMACDFieldType.AutoSize = true;
            this.m_LabelReportMACDFieldType.CausesValidation = false;
            this.m_LabelReportMACDFieldType.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportMACDFieldType.Location = new System.Drawing.Point(24, 67);
            this.m_LabelReportMACDFieldType.Name = "m_LabelReportMACDFieldType";
            this.m_LabelReportMACDFieldType.Size = new System.Drawing.Size(64, 13);
            this.m_LabelReportMACDFieldType.TabIndex = 62;
            this.m_LabelReportMACDFieldType.Text = "Macd Input ";
            this.m_LabelReportMACDFieldType.Visible = false;
            // 
            // m_ComboBoxReportMACDConditions
            // 
            this.m_ComboBoxReportMACDConditions.CausesValidation = false;
            this.m_ComboBoxReportMACDConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportMACDConditions.FormattingEnabled = true;
            this.m_ComboBoxReportMACDConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxReportMACDConditions.Name = "m_ComboBoxReportMACDConditions";
            this.m_ComboBoxReportMACDConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxReportMACDConditions.TabIndex = 1;
            this.m_ComboBoxReportMACDConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxReportMACDConditions_SelectedValueChanged);
            // 
            // m_PanelReportPivotPoint
            // 
            this.m_PanelReportPivotPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelReportPivotPoint.Controls.Add(this.m_TextBoxReportPivotPointPeriod);
            this.m_PanelReportPivotPoint.Controls.Add(this.m_LabelReportPivotPointPeriod);
            this.m_PanelReportPivotPoint.Controls.Add(this.m_ComboBoxReportPivotPointFieldType);
            this.m_PanelReportPivotPoint.Controls.Add(this.m_LabelReportPivotPointFieldType);
            this.m_PanelReportPivotPoint.Controls.Add(this.m_ComboBoxReportPivotPointFormulaType);
            this.m_PanelReportPivotPoint.Controls.Add(this.m_LabelReportPivotPointFormulaType);
            this.m_PanelReportPivotPoint.Controls.Add(this.m_TextBoxReportPivotPointPercentageZ);
            this.m_PanelReportPivotPoint.Controls.Add(this.m_LabelReportPivotPointPercentage);
            this.m_PanelReportPivotPoint.Controls.Add(this.m_ComboBoxReportPivotPointDataFreq);
            this.m_PanelReportPivotPoint.Controls.Add(this.m_LabelReportPivotPointDataFreq);
            this.m_PanelReportPivotPoint.Controls.Add(this.m_ComboBoxReportPivotPointConditions);
            this.m_PanelReportPivotPoint.Location = new System.Drawing.Point(433, 28);
            this.m_PanelReportPivotPoint.Name = "m_PanelReportPivotPoint";
            this.m_PanelReportPivotPoint.Size = new System.Drawing.Size(50, 26);
            this.m_PanelReportPivotPoint.TabIndex = 1;
            // 
            // m_TextBoxReportPivotPointPeriod
            // 
            this.m_TextBoxReportPivotPointPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportPivotPointPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportPivotPointPeriod.Location = new System.Drawing.Point(84, 63);
            this.m_TextBoxReportPivotPointPeriod.MaxLength = 4;
            this.m_TextBoxReportPivotPointPeriod.Name = "m_TextBoxReportPivotPointPeriod";
            this.m_TextBoxReportPivotPointPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportPivotPointPeriod.TabIndex = 4;
            // 
            // m_LabelReportPivotPointPeriod
            // 
            this.m_LabelReportPivotPointPeriod.AutoSize = true;
            this.m_LabelReportPivotPointPeriod.CausesValidation = false;
            this.m_LabelReportPivotPointPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportPivotPointPeriod.Location = new System.Drawing.Point(24, 67);
            this.m_LabelReportPivotPointPeriod.Name = "m_LabelReportPivotPointPeriod";
            this.m_LabelReportPivotPointPeriod.Size = new System.Drawing.Size(37, 13);
            this.m_LabelReportPivotPointPeriod.TabIndex = 63;
            this.m_LabelReportPivotPointPeriod.Text = "Period";
            // 
            // m_ComboBoxReportPivotPointFieldType
            // 
            this.m_ComboBoxReportPivotPointFieldType.CausesValidation = false;
            this.m_ComboBoxReportPivotPointFieldType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportPivotPointFieldType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportPivotPointFieldType.FormattingEnabled = true;
            this.m_ComboBoxReportPivotPointFieldType.Location = new System.Drawing.Point(84, 86);
            this.m_ComboBoxReportPivotPointFieldType.Name = "m_ComboBoxReportPivotPointFieldType";
            this.m_ComboBoxReportPivotPointFieldType.Size = new System.Drawing.Size(59, 21);
            this.m_ComboBoxReportPivotPointFieldType.TabIndex = 5;
            // 
            // m_LabelReportPivotPointFieldType
            // 
            this.m_LabelReportPivotPointFieldType.AutoSize = true;
            this.m_LabelReportPivotPointFieldType.CausesValidation = false;
            this.m_LabelReportPivotPointFieldType.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportPivotPointFieldType.Location = new System.Drawing.Point(24, 90);
            this.m_LabelReportPivotPointFieldType.Name = "m_LabelReportPivotPointFieldType";
            this.m_LabelReportPivotPointFieldType.Size = new System.Drawing.Size(31, 13);
            this.m_LabelReportPivotPointFieldType.TabIndex = 61;
            this.m_LabelReportPivotPointFieldType.Text = "Input";
            // 
            // m_ComboBoxReportPivotPointFormulaType
            // 
            this.m_ComboBoxReportPivotPointFormulaType.CausesValidation = false;
            this.m_ComboBoxReportPivotPointFormulaType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportPivotPointFormulaType.DropDownWidth = 190;
            this.m_ComboBoxReportPivotPointFormulaType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportPivotPointFormulaType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportPivotPointFormulaType.FormattingEnabled = true;
            this.m_ComboBoxReportPivotPointFormulaType.Location = new System.Drawing.Point(300, 40);
            this.m_ComboBoxReportPivotPointFormulaType.Name = "m_ComboBoxReportPivotPointFormulaType";
            this.m_ComboBoxReportPivotPointFormulaType.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxReportPivotPointFormulaType.TabIndex = 5;
            // 
            // m_LabelReportPivotPointFormulaType
            // 
            this.m_LabelReportPivotPointFormulaType.AutoSize = true;
            this.m_LabelReportPivotPointFormulaType.CausesValidation = false;
            this.m_LabelReportPivotPointFormulaType.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportPivotPointFormulaType.Location = new System.Drawing.Point(241, 43);
            this.m_LabelReportPivotPointFormulaType.Name = "m_LabelReportPivotPointFormulaType";
            this.m_LabelReportPivotPointFormulaType.Size = new System.Drawing.Size(44, 13);
            this.m_LabelReportPivotPointFormulaType.TabIndex = 56;
            this.m_LabelReportPivotPointFormulaType.Text = "Formula";
            // 
            // m_TextBoxReportPivotPointPercentageZ
            // 
            this.m_TextBoxReportPivotPointPercentageZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportPivotPointPercentageZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportPivotPointPercentageZ.Location = new System.Drawing.Point(84, 109);
            this.m_TextBoxReportPivotPointPercentageZ.MaxLength = 4;
            this.m_TextBoxReportPivotPointPercentageZ.Name = "m_TextBoxReportPivotPointPercentageZ";
            this.m_TextBoxReportPivotPointPercentageZ.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportPivotPointPercentageZ.TabIndex = 6;
            // 
            // m_LabelReportPivotPointPercentage
            // 
            this.m_LabelReportPivotPointPercentage.AutoSize = true;
            this.m_LabelReportPivotPointPercentage.CausesValidation = false;
            this.m_LabelReportPivotPointPercentage.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportPivotPointPercentage.Location = new System.Drawing.Point(24, 113);
            this.m_LabelReportPivotPointPercentage.Name = "m_LabelReportPivotPointPercentage";
            this.m_LabelReportPivotPointPercentage.Size = new System.Drawing.Size(25, 13);
            this.m_LabelReportPivotPointPercentage.TabIndex = 54;
            this.m_LabelReportPivotPointPercentage.Text = "Z %";
            // 
            // m_ComboBoxReportPivotPointDataFreq
            // 
            this.m_ComboBoxReportPivotPointDataFreq.CausesValidation = false;
            this.m_ComboBoxReportPivotPointDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportPivotPointDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportPivotPointDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportPivotPointDataFreq.FormattingEnabled = true;
            this.m_ComboBoxReportPivotPointDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxReportPivotPointDataFreq.Name = "m_ComboBoxReportPivotPointDataFreq";
            this.m_ComboBoxReportPivotPointDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxReportPivotPointDataFreq.TabIndex = 2;
            // 
            // m_LabelReportPivotPointDataFreq
            // 
            this.m_LabelReportPivotPointDataFreq.AutoSize = true;
            this.m_LabelReportPivotPointDataFreq.CausesValidation = false;
            this.m_LabelReportPivotPointDataFreq.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportPivotPointDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelReportPivotPointDataFreq.Name = "m_LabelReportPivotPointDataFreq";
            this.m_LabelReportPivotPointDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelReportPivotPointDataFreq.TabIndex = 48;
            this.m_LabelReportPivotPointDataFreq.Text = "Data Freq";
            // 
            // m_ComboBoxReportPivotPointConditions
            // 
            this.m_ComboBoxReportPivotPointConditions.CausesValidation = false;
            this.m_ComboBoxReportPivotPointConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportPivotPointConditions.FormattingEnabled = true;
            this.m_ComboBoxReportPivotPointConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxReportPivotPointConditions.Name = "m_ComboBoxReportPivotPointConditions";
            this.m_ComboBoxReportPivotPointConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxReportPivotPointConditions.TabIndex = 1;
            this.m_ComboBoxReportPivotPointConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxReportPivotPointConditions_SelectedValueChanged);
            // 
            // m_PanelReportSuperTrend
            // 
            this.m_PanelReportSuperTrend.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelReportSuperTrend.Controls.Add(this.m_LabelApplyOnSuperTrend);
            this.m_PanelReportSuperTrend.Controls.Add(this.m_ComboBoxApplyOnSuperTrend);
            this.m_PanelReportSuperTrend.Controls.Add(this.m_ComboBoxReportSuperTrendMultiplier);
            this.m_PanelReportSuperTrend.Controls.Add(this.m_LabelReportSuperTrendMultiplier);
            this.m_PanelReportSuperTrend.Controls.Add(this.m_TextBoxReportSuperTrendPeriod);
            this.m_PanelReportSuperTrend.Controls.Add(this.m_LabelReportSuperTrendPeriod);
            this.m_PanelReportSuperTrend.Controls.Add(this.m_TextBoxReportSuperTrendPercentZ);
            this.m_PanelReportSuperTrend.Controls.Add(this.m_LabelReportSuperTrendPercentage);
            this.m_PanelReportSuperTrend.Controls.Add(this.m_ComboBoxReportSuperTrendDataFreq);
            this.m_PanelReportSuperTrend.Controls.Add(this.m_LabelReportSuperTrendDataFreq);
            this.m_PanelReportSuperTrend.Controls.Add(this.m_ComboBoxReportSuperTrendConditions);
            this.m_PanelReportSuperTrend.Location = new System.Drawing.Point(468, 150);
            this.m_PanelReportSuperTrend.Name = "m_PanelReportSuperTrend";
            this.m_PanelReportSuperTrend.Size = new System.Drawing.Size(22, 23);
            this.m_PanelReportSuperTrend.TabIndex = 1;
            // 
            // m_LabelApplyOnSuperTrend
            // 
            this.m_LabelApplyOnSuperTrend.AutoSize = true;
            this.m_LabelApplyOnSuperTrend.CausesValidation = false;
            this.m_LabelApplyOnSuperTrend.ForeColor = System.Drawing.Color.White;
            this.m_LabelApplyOnSuperTrend.Location = new System.Drawing.Point(244, 44);
            this.m_LabelApplyOnSuperTrend.Name = "m_LabelApplyOnSuperTrend";
            this.m_LabelApplyOnSuperTrend.Size = new System.Drawing.Size(50, 13);
            this.m_LabelApplyOnSuperTrend.TabIndex = 70;
            this.m_LabelApplyOnSuperTrend.Text = "Apply On";
            // 
            // m_ComboBoxApplyOnSuperTrend
            // 
            this.m_ComboBoxApplyOnSuperTrend.CausesValidation = false;
            this.m_ComboBoxApplyOnSuperTrend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxApplyOnSuperTrend.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxApplyOnSuperTrend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxApplyOnSuperTrend.FormattingEnabled = true;
            this.m_ComboBoxApplyOnSuperTrend.Location = new System.Drawing.Point(300, 40);
            this.m_ComboBoxApplyOnSuperTrend.Name = "m_ComboBoxApplyOnSuperTrend";
            this.m_ComboBoxApplyOnSuperTrend.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxApplyOnSuperTrend.TabIndex = 69;
            this.m_ComboBoxApplyOnSuperTrend.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxApplyOnSuperTrend_SelectedIndexChanged);
            // 
            // m_ComboBoxReportSuperTrendMultiplier
            // 
            this.m_ComboBoxReportSuperTrendMultiplier.CausesValidation = false;
            this.m_ComboBoxReportSuperTrendMultiplier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportSuperTrendMultiplier.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportSuperTrendMultiplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportSuperTrendMultiplier.FormattingEnabled = true;
            this.m_ComboBoxReportSuperTrendMultiplier.Location = new System.Drawing.Point(384, 64);
            this.m_ComboBoxReportSuperTrendMultiplier.Name = "m_ComboBoxReportSuperTrendMultiplier";
            this.m_ComboBoxReportSuperTrendMultiplier.Size = new System.Drawing.Size(59, 21);
            this.m_ComboBoxReportSuperTrendMultiplier.TabIndex = 68;
            // 
            // m_LabelReportSuperTrendMultiplier
            // 
            this.m_LabelReportSuperTrendMultiplier.AutoSize = true;
            this.m_LabelReportSuperTrendMultiplier.CausesValidation = false;
            this.m_LabelReportSuperTrendMultiplier.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportSuperTrendMultiplier.Location = new System.Drawing.Point(327, 67);
            this.m_LabelReportSuperTrendMultiplier.Name = "m_LabelReportSuperTrendMultiplier";
            this.m_LabelReportSuperTrendMultiplier.Size = new System.Drawing.Size(48, 13);
            this.m_LabelReportSuperTrendMultiplier.TabIndex = 67;
            this.m_LabelReportSuperTrendMultiplier.Text = "Multiplier";
            // 
            // m_TextBoxReportSuperTrendPeriod
            // 
            this.m_TextBoxReportSuperTrendPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportSuperTrendPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportSuperTrendPeriod.Location = new System.Drawing.Point(84, 63);
            this.m_TextBoxReportSuperTrendPeriod.MaxLength = 4;
            this.m_TextBoxReportSuperTrendPeriod.Name = "m_TextBoxReportSuperTrendPeriod";
            this.m_TextBoxReportSuperTrendPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportSuperTrendPeriod.TabIndex = 5;
            // 
            // m_LabelReportSuperTrendPeriod
            // 
            this.m_LabelReportSuperTrendPeriod.AutoSize = true;
            this.m_LabelReportSuperTrendPeriod.CausesValidation = false;
            this.m_LabelReportSuperTrendPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportSuperTrendPeriod.Location = new System.Drawing.Point(24, 67);
            this.m_LabelReportSuperTrendPeriod.Name = "m_LabelReportSuperTrendPeriod";
            this.m_LabelReportSuperTrendPeriod.Size = new System.Drawing.Size(54, 13);
            this.m_LabelReportSuperTrendPeriod.TabIndex = 65;
            this.m_LabelReportSuperTrendPeriod.Text = "ST Period";
            // 
            // m_TextBoxReportSuperTrendPercentZ
            // 
            this.m_TextBoxReportSuperTrendPercentZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportSuperTrendPercentZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportSuperTrendPercentZ.Location = new System.Drawing.Point(84, 85);
            this.m_TextBoxReportSuperTrendPercentZ.MaxLength = 4;
            this.m_TextBoxReportSuperTrendPercentZ.Name = "m_TextBoxReportSuperTrendPercentZ";
            this.m_TextBoxReportSuperTrendPercentZ.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportSuperTrendPercentZ.TabIndex = 7;
            // 
            // m_LabelReportSuperTrendPercentage
            // 
            this.m_LabelReportSuperTrendPercentage.AutoSize = true;
            this.m_LabelReportSuperTrendPercentage.CausesValidation = false;
            this.m_LabelReportSuperTrendPercentage.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportSuperTrendPercentage.Location = new System.Drawing.Point(24, 90);
            this.m_LabelReportSuperTrendPercentage.Name = "m_LabelReportSuperTrendPercentage";
            this.m_LabelReportSuperTrendPercentage.Size = new System.Drawing.Size(25, 13);
            this.m_LabelReportSuperTrendPercentage.TabIndex = 64;
            this.m_LabelReportSuperTrendPercentage.Text = "Z %";
            // 
            // m_ComboBoxReportSuperTrendDataFreq
            // 
            this.m_ComboBoxReportSuperTrendDataFreq.CausesValidation = false;
            this.m_ComboBoxReportSuperTrendDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportSuperTrendDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportSuperTrendDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportSuperTrendDataFreq.FormattingEnabled = true;
            this.m_ComboBoxReportSuperTrendDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxReportSuperTrendDataFreq.Name = "m_ComboBoxReportSuperTrendDataFreq";
            this.m_ComboBoxReportSuperTrendDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxReportSuperTrendDataFreq.TabIndex = 2;
            // 
            // m_LabelReportSuperTrendDataFreq
            // 
            this.m_LabelReportSuperTrendDataFreq.AutoSize = true;
            this.m_LabelReportSuperTrendDataFreq.CausesValidation = false;
            this.m_LabelReportSuperTrendDataFreq.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportSuperTrendDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelReportSuperTrendDataFreq.Name = "m_LabelReportSuperTrendDataFreq";
            this.m_LabelReportSuperTrendDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelReportSuperTrendDataFreq.TabIndex = 61;
            this.m_LabelReportSuperTrendDataFreq.Text = "Data Freq";
            // 
            // m_ComboBoxReportSuperTrendConditions
            // 
            this.m_ComboBoxReportSuperTrendConditions.CausesValidation = false;
            this.m_ComboBoxReportSuperTrendConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportSuperTrendConditions.FormattingEnabled = true;
            this.m_ComboBoxReportSuperTrendConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxReportSuperTrendConditions.Name = "m_ComboBoxReportSuperTrendConditions";
            this.m_ComboBoxReportSuperTrendConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxReportSuperTrendConditions.TabIndex = 1;
            this.m_ComboBoxReportSuperTrendConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxReportSuperTrendConditions_SelectedValueChanged);
            // 
            // m_PanelReportPriceQuery
            // 
            this.m_PanelReportPriceQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelReportPriceQuery.Controls.Add(this.m_ComboBoxReportPriceQueryDataFreq);
            this.m_PanelReportPriceQuery.Controls.Add(this.m_LabelReportPriceQueryDataFreq);
            this.m_PanelReportPriceQuery.Controls.Add(this.m_TextBoxReportPriceQueryPercentZ);
            this.m_PanelReportPriceQuery.Controls.Add(this.m_LabelReportPriceQueryPercent);
            this.m_PanelReportPriceQuery.Controls.Add(this.m_TextBoxReportPriceQueryPeriod);
            this.m_PanelReportPriceQuery.Controls.Add(this.m_LabelReportPriceQueryPeriod);
            this.m_PanelReportPriceQuery.Controls.Add(this.m_ComboBoxReportPriceQueryFieldType);
            this.m_PanelReportPriceQuery.Controls.Add(this.m_LabelReportPriceQueryFieldType);
            this.m_PanelReportPriceQuery.Controls.Add(this.m_ComboBoxReportPriceQueryConditions);
            this.m_PanelReportPriceQuery.Location = new System.Drawing.Point(433, 109);
            this.m_PanelReportPriceQuery.Name = "m_PanelReportPriceQuery";
            this.m_PanelReportPriceQuery.Size = new System.Drawing.Size(50, 26);
            this.m_PanelReportPriceQuery.TabIndex = 1;
            // 
            // m_ComboBoxReportPriceQueryDataFreq
            // 
            this.m_ComboBoxReportPriceQueryDataFreq.CausesValidation = false;
            this.m_ComboBoxReportPriceQueryDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportPriceQueryDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportPriceQueryDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportPriceQueryDataFreq.FormattingEnabled = true;
            this.m_ComboBoxReportPriceQueryDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxReportPriceQueryDataFreq.Name = "m_ComboBoxReportPriceQueryDataFreq";
            this.m_ComboBoxReportPriceQueryDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxReportPriceQueryDataFreq.TabIndex = 2;
            // 
            // m_LabelReportPriceQueryDataFreq
            // 
            this.m_LabelReportPriceQueryDataFreq.AutoSize = true;
            this.m_LabelReportPriceQueryDataFreq.CausesValidation = false;
            this.m_LabelReportPriceQueryDataFreq.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportPriceQueryDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelReportPriceQueryDataFreq.Name = "m_LabelReportPriceQueryDataFreq";
            this.m_LabelReportPriceQueryDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelReportPriceQueryDataFreq.TabIndex = 70;
            this.m_LabelReportPriceQueryDataFreq.Text = "Data Freq";
            // 
            // m_TextBoxReportPriceQueryPercentZ
            // 
            this.m_TextBoxReportPriceQueryPercentZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportPriceQueryPercentZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportPriceQueryPercentZ.Location = new System.Drawing.Point(84, 109);
            this.m_TextBoxReportPriceQueryPercentZ.MaxLength = 4;
            this.m_TextBoxReportPriceQueryPercentZ.Name = "m_TextBoxReportPriceQueryPercentZ";
            this.m_TextBoxReportPriceQueryPercentZ.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportPriceQueryPercentZ.TabIndex = 5;
            this.m_TextBoxReportPriceQueryPercentZ.Visible = false;
            // 
            // m_LabelReportPriceQueryPercent
            // 
            this.m_LabelReportPriceQueryPercent.AutoSize = true;
            this.m_LabelReportPriceQueryPercent.CausesValidation = false;
            this.m_LabelReportPriceQueryPercent.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportPriceQueryPercent.Location = new System.Drawing.Point(24, 113);
            this.m_LabelReportPriceQueryPercent.Name = "m_LabelReportPriceQueryPercent";
            this.m_LabelReportPriceQueryPercent.Size = new System.Drawing.Size(28, 13);
            this.m_LabelReportPriceQueryPercent.TabIndex = 67;
            this.m_LabelReportPriceQueryPercent.Text = " Z %";
            this.m_LabelReportPriceQueryPercent.Visible = false;
            // 
            // m_TextBoxReportPriceQueryPeriod
            // 
            this.m_TextBoxReportPriceQueryPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportPriceQueryPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportPriceQueryPeriod.Location = new System.Drawing.Point(84, 86);
            this.m_TextBoxReportPriceQueryPeriod.MaxLength = 4;
            this.m_TextBoxReportPriceQueryPeriod.Name = "m_TextBoxReportPriceQueryPeriod";
            this.m_TextBoxReportPriceQueryPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportPriceQueryPeriod.TabIndex = 4;
            // 
            // m_LabelReportPriceQueryPeriod
            // 
            this.m_LabelReportPriceQueryPeriod.AutoSize = true;
            this.m_LabelReportPriceQueryPeriod.CausesValidation = false;
            this.m_LabelReportPriceQueryPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportPriceQueryPeriod.Location = new System.Drawing.Point(24, 90);
            this.m_LabelReportPriceQueryPeriod.Name = "m_LabelReportPriceQueryPeriod";
            this.m_LabelReportPriceQueryPeriod.Size = new System.Drawing.Size(39, 13);
            this.m_LabelReportPriceQueryPeriod.TabIndex = 65;
            this.m_LabelReportPriceQueryPeriod.Text = "N Bars";
            // 
            // m_ComboBoxReportPriceQueryFieldType
            // 
            this.m_ComboBoxReportPriceQueryFieldType.CausesValidation = false;
            this.m_ComboBoxReportPriceQueryFieldType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportPriceQueryFieldType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportPriceQueryFieldType.FormattingEnabled = true;
            this.m_ComboBoxReportPriceQueryFieldType.Location = new System.Drawing.Point(84, 63);
            this.m_ComboBoxReportPriceQueryFieldType.Name = "m_ComboBoxReportPriceQueryFieldType";
            this.m_ComboBoxReportPriceQueryFieldType.Size = new System.Drawing.Size(59, 21);
            this.m_ComboBoxReportPriceQueryFieldType.TabIndex = 3;
            // 
            // m_LabelReportPriceQueryFieldType
            // 
            this.m_LabelReportPriceQueryFieldType.AutoSize = true;
            this.m_LabelReportPriceQueryFieldType.CausesValidation = false;
            this.m_LabelReportPriceQueryFieldType.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportPriceQueryFieldType.Location = new System.Drawing.Point(24, 67);
            this.m_LabelReportPriceQueryFieldType.Name = "m_LabelReportPriceQueryFieldType";
            this.m_LabelReportPriceQueryFieldType.Size = new System.Drawing.Size(58, 13);
            this.m_LabelReportPriceQueryFieldType.TabIndex = 62;
            this.m_LabelReportPriceQueryFieldType.Text = "Price Input";
            // 
            // m_ComboBoxReportPriceQueryConditions
            // 
            this.m_ComboBoxReportPriceQueryConditions.CausesValidation = false;
            this.m_ComboBoxReportPriceQueryConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportPriceQueryConditions.FormattingEnabled = true;
            this.m_ComboBoxReportPriceQueryConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxReportPriceQueryConditions.Name = "m_ComboBoxReportPriceQueryConditions";
            this.m_ComboBoxReportPriceQueryConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxReportPriceQueryConditions.TabIndex = 1;
            this.m_ComboBoxReportPriceQueryConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxReportPriceQueryConditions_SelectedValueChanged);
            // 
            // m_PanelReportVolume
            // 
            this.m_PanelReportVolume.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelReportVolume.Controls.Add(this.m_ComboBoxReportVolumeDataFreq);
            this.m_PanelReportVolume.Controls.Add(this.m_LabelReportVolumeDataFreq);
            this.m_PanelReportVolume.Controls.Add(this.m_TextBoxReportVolumePercentZ);
            this.m_PanelReportVolume.Controls.Add(this.m_LabelReportVolumePercent);
            this.m_PanelReportVolume.Controls.Add(this.m_TextBoxReportVolumePeriodY);
            this.m_PanelReportVolume.Controls.Add(this.m_LabelReportVolumePeriodY);
            this.m_PanelReportVolume.Controls.Add(this.m_ComboBoxReportVolumeConditions);
            this.m_PanelReportVolume.Controls.Add(this.m_ComboBoxReportVolumeMovAvgX);
            this.m_PanelReportVolume.Controls.Add(this.m_ComboBoxReportVolumeMovAvgY);
            this.m_PanelReportVolume.Controls.Add(this.m_LabelReportVolumeMovAvgY);
            this.m_PanelReportVolume.Controls.Add(this.m_LabelReportVolumeMovAvgX);
            this.m_PanelReportVolume.Controls.Add(this.m_TextBoxReportVolumePeriodX);
            this.m_PanelReportVolume.Controls.Add(this.m_LabelReportVolumePeriodX);
            this.m_PanelReportVolume.Location = new System.Drawing.Point(433, 55);
            this.m_PanelReportVolume.Name = "m_PanelReportVolume";
            this.m_PanelReportVolume.Size = new System.Drawing.Size(50, 26);
            this.m_PanelReportVolume.TabIndex = 1;
            // 
            // m_ComboBoxReportVolumeDataFreq
            // 
            this.m_ComboBoxReportVolumeDataFreq.CausesValidation = false;
            this.m_ComboBoxReportVolumeDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportVolumeDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportVolumeDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportVolumeDataFreq.FormattingEnabled = true;
            this.m_ComboBoxReportVolumeDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxReportVolumeDataFreq.Name = "m_ComboBoxReportVolumeDataFreq";
            this.m_ComboBoxReportVolumeDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxReportVolumeDataFreq.TabIndex = 65;
            // 
            // m_LabelReportVolumeDataFreq
            // 
            this.m_LabelReportVolumeDataFreq.AutoSize = true;
            this.m_LabelReportVolumeDataFreq.CausesValidation = false;
            this.m_LabelReportVolumeDataFreq.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportVolumeDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelReportVolumeDataFreq.Name = "m_LabelReportVolumeDataFreq";
            this.m_LabelReportVolumeDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelReportVolumeDataFreq.TabIndex = 66;
            this.m_LabelReportVolumeDataFreq.Text = "Data Freq";
            // 
            // m_TextBoxReportVolumePercentZ
            // 
            this.m_TextBoxReportVolumePercentZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportVolumePercentZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportVolumePercentZ.Location = new System.Drawing.Point(84, 109);
            this.m_TextBoxReportVolumePercentZ.MaxLength = 5;
            this.m_TextBoxReportVolumePercentZ.Name = "m_TextBoxReportVolumePercentZ";
            this.m_TextBoxReportVolumePercentZ.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportVolumePercentZ.TabIndex = 6;
            // 
            // m_LabelReportVolumePercent
            // 
            this.m_LabelReportVolumePercent.AutoSize = true;
            this.m_LabelReportVolumePercent.CausesValidation = false;
            this.m_LabelReportVolumePercent.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportVolumePercent.Location = new System.Drawing.Point(24, 113);
            this.m_LabelReportVolumePercent.Name = "m_LabelReportVolumePercent";
            this.m_LabelReportVolumePercent.Size = new System.Drawing.Size(28, 13);
            this.m_LabelReportVolumePercent.TabIndex = 64;
            this.m_LabelReportVolumePercent.Text = " Z %";
            // 
            // m_TextBoxReportVolumePeriodY
            // 
            this.m_TextBoxReportVolumePeriodY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportVolumePeriodY.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportVolumePeriodY.Location = new System.Drawing.Point(384, 63);
            this.m_TextBoxReportVolumePeriodY.MaxLength = 3;
            this.m_TextBoxReportVolumePeriodY.Name = "m_TextBoxReportVolumePeriodY";
            this.m_TextBoxReportVolumePeriodY.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportVolumePeriodY.TabIndex = 5;
            // 
            // m_LabelReportVolumePeriodY
            // 
            this.m_LabelReportVolumePeriodY.AutoSize = true;
            this.m_LabelReportVolumePeriodY.CausesValidation = false;
            this.m_LabelReportVolumePeriodY.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportVolumePeriodY.Location = new System.Drawing.Point(325, 67);
            this.m_LabelReportVolumePeriodY.Name = "m_LabelReportVolumePeriodY";
            this.m_LabelReportVolumePeriodY.Size = new System.Drawing.Size(47, 13);
            this.m_LabelReportVolumePeriodY.TabIndex = 62;
            this.m_LabelReportVolumePeriodY.Text = "Period Y";
            // 
            // m_ComboBoxReportVolumeConditions
            // 
            this.m_ComboBoxReportVolumeConditions.CausesValidation = false;
            this.m_ComboBoxReportVolumeConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportVolumeConditions.FormattingEnabled = true;
            this.m_ComboBoxReportVolumeConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxReportVolumeConditions.Name = "m_ComboBoxReportVolumeConditions";
            this.m_ComboBoxReportVolumeConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxReportVolumeConditions.TabIndex = 1;
            this.m_ComboBoxReportVolumeConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxReportVolumeConditions_SelectedValueChanged);
            // 
            // m_ComboBoxReportVolumeMovAvgX
            // 
            this.m_ComboBoxReportVolumeMovAvgX.CausesValidation = false;
            this.m_ComboBoxReportVolumeMovAvgX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportVolumeMovAvgX.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportVolumeMovAvgX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportVolumeMovAvgX.FormattingEnabled = true;
            this.m_ComboBoxReportVolumeMovAvgX.Location = new System.Drawing.Point(84, 63);
            this.m_ComboBoxReportVolumeMovAvgX.Name = "m_ComboBoxReportVolumeMovAvgX";
            this.m_ComboBoxReportVolumeMovAvgX.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxReportVolumeMovAvgX.TabIndex = 2;
            this.m_ComboBoxReportVolumeMovAvgX.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxReportVolumeMovAvgX_SelectedValueChanged);
            // 
            // m_ComboBoxReportVolumeMovAvgY
            // 
            this.m_ComboBoxReportVolumeMovAvgY.CausesValidation = false;
            this.m_ComboBoxReportVolumeMovAvgY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportVolumeMovAvgY.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportVolumeMovAvgY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportVolumeMovAvgY.FormattingEnabled = true;
            this.m_ComboBoxReportVolumeMovAvgY.Location = new System.Drawing.Point(300, 40);
            this.m_ComboBoxReportVolumeMovAvgY.Name = "m_ComboBoxReportVolumeMovAvgY";
            this.m_ComboBoxReportVolumeMovAvgY.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxReportVolumeMovAvgY.TabIndex = 4;
            // 
            // m_LabelReportVolumeMovAvgY
            // 
            this.m_LabelReportVolumeMovAvgY.AutoSize = true;
            this.m_LabelReportVolumeMovAvgY.CausesValidation = false;
            this.m_LabelReportVolumeMovAvgY.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportVolumeMovAvgY.Location = new System.Drawing.Point(241, 44);
            this.m_LabelReportVolumeMovAvgY.Name = "m_LabelReportVolumeMovAvgY";
            this.m_LabelReportVolumeMovAvgY.Size = new System.Drawing.Size(60, 13);
            this.m_LabelReportVolumeMovAvgY.TabIndex = 60;
            this.m_LabelReportVolumeMovAvgY.Text = "Mov.Avg Y";
            // 
            // m_LabelReportVolumeMovAvgX
            // 
            this.m_LabelReportVolumeMovAvgX.AutoSize = true;
            this.m_LabelReportVolumeMovAvgX.CausesValidation = false;
            this.m_LabelReportVolumeMovAvgX.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportVolumeMovAvgX.Location = new System.Drawing.Point(24, 67);
            this.m_LabelReportVolumeMovAvgX.Name = "m_LabelReportVolumeMovAvgX";
            this.m_LabelReportVolumeMovAvgX.Size = new System.Drawing.Size(60, 13);
            this.m_LabelReportVolumeMovAvgX.TabIndex = 59;
            this.m_LabelReportVolumeMovAvgX.Text = "Mov.Avg X";
            // 
            // m_TextBoxReportVolumePeriodX
            // 
            this.m_TextBoxReportVolumePeriodX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportVolumePeriodX.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportVolumePeriodX.Location = new System.Drawing.Point(84, 86);
            this.m_TextBoxReportVolumePeriodX.MaxLength = 3;
            this.m_TextBoxReportVolumePeriodX.Name = "m_TextBoxReportVolumePeriodX";
            this.m_TextBoxReportVolumePeriodX.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportVolumePeriodX.TabIndex = 3;
            // 
            // m_LabelReportVolumePeriodX
            // 
            this.m_LabelReportVolumePeriodX.AutoSize = true;
            this.m_LabelReportVolumePeriodX.CausesValidation = false;
            this.m_LabelReportVolumePeriodX.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportVolumePeriodX.Location = new System.Drawing.Point(24, 90);
            this.m_LabelReportVolumePeriodX.Name = "m_LabelReportVolumePeriodX";
            this.m_LabelReportVolumePeriodX.Size = new System.Drawing.Size(47, 13);
            this.m_LabelReportVolumePeriodX.TabIndex = 50;
            this.m_LabelReportVolumePeriodX.Text = "Period X";
            // 
            // m_PanelReportAddModifyConditionButtons
            // 
            this.m_PanelReportAddModifyConditionButtons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelReportAddModifyConditionButtons.Controls.Add(this.m_ButtonReportConditionDelete);
            this.m_PanelReportAddModifyConditionButtons.Controls.Add(this.m_ButtonReportSaveCondition);
            this.m_PanelReportAddModifyConditionButtons.Controls.Add(this.m_ButtonReportConditionModify);
            this.m_PanelReportAddModifyConditionButtons.Controls.Add(this.m_ButtonReportConditionClear);
            this.m_PanelReportAddModifyConditionButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelReportAddModifyConditionButtons.Location = new System.Drawing.Point(0, 180);
            this.m_PanelReportAddModifyConditionButtons.Name = "m_PanelReportAddModifyConditionButtons";
            this.m_PanelReportAddModifyConditionButtons.Size = new System.Drawing.Size(510, 32);
            this.m_PanelReportAddModifyConditionButtons.TabIndex = 7;
            // 
            // m_ButtonReportConditionDelete
            // 
            this.m_ButtonReportConditionDelete.BackColor = System.Drawing.Color.White;
            this.m_ButtonReportConditionDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ButtonReportConditionDelete.ForeColor = System.Drawing.Color.Black;
            this.m_ButtonReportConditionDelete.Location = new System.Drawing.Point(266, 5);
            this.m_ButtonReportConditionDelete.Name = "m_ButtonReportConditionDelete";
            this.m_ButtonReportConditionDelete.Size = new System.Drawing.Size(47, 21);
            this.m_ButtonReportConditionDelete.TabIndex = 3;
            this.m_ButtonReportConditionDelete.Text = "Delete";
            this.m_objToolTip.SetToolTip(this.m_ButtonReportConditionDelete, "Delete Condition");
            this.m_ButtonReportConditionDelete.UseVisualStyleBackColor = false;
            this.m_ButtonReportConditionDelete.Click += new System.EventHandler(this.m_ButtonReportConditionDelete_Click);
            // 
            // m_ButtonReportSaveCondition
            // 
            this.m_ButtonReportSaveCondition.BackColor = System.Drawing.Color.White;
            this.m_ButtonReportSaveCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ButtonReportSaveCondition.ForeColor = System.Drawing.Color.Black;
            this.m_ButtonReportSaveCondition.Location = new System.Drawing.Point(160, 5);
            this.m_ButtonReportSaveCondition.Name = "m_ButtonReportSaveCondition";
            this.m_ButtonReportSaveCondition.Size = new System.Drawing.Size(47, 21);
            this.m_ButtonReportSaveCondition.TabIndex = 1;
            this.m_ButtonReportSaveCondition.Text = "Add";
            this.m_objToolTip.SetToolTip(this.m_ButtonReportSaveCondition, "Add Condition");
            this.m_ButtonReportSaveCondition.UseVisualStyleBackColor = false;
            this.m_ButtonReportSaveCondition.Click += new System.EventHandler(this.m_ButtonReportSaveCondition_Click);
            // 
            // m_ButtonReportConditionModify
            // 
            this.m_ButtonReportConditionModify.BackColor = System.Drawing.Color.White;
            this.m_ButtonReportConditionModify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ButtonReportConditionModify.ForeColor = System.Drawing.Color.Black;
            this.m_ButtonReportConditionModify.Location = new System.Drawing.Point(213, 5);
            this.m_ButtonReportConditionModify.Name = "m_ButtonReportConditionModify";
            this.m_ButtonReportConditionModify.Size = new System.Drawing.Size(47, 21);
            this.m_ButtonReportConditionModify.TabIndex = 2;
            this.m_ButtonReportConditionModify.Text = "Modify";
            this.m_objToolTip.SetToolTip(this.m_ButtonReportConditionModify, "Modify Condition");
            this.m_ButtonReportConditionModify.UseVisualStyleBackColor = false;
            this.m_ButtonReportConditionModify.Click += new System.EventHandler(this.m_ButtonReportConditionModify_Click);
            // 
            // m_ButtonReportConditionClear
            // 
            this.m_ButtonReportConditionClear.BackColor = System.Drawing.Color.White;
            this.m_ButtonReportConditionClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ButtonReportConditionClear.ForeColor = System.Drawing.Color.Black;
            this.m_ButtonReportConditionClear.Location = new System.Drawing.Point(319, 5);
            this.m_ButtonReportConditionClear.Name = "m_ButtonReportConditionClear";
            this.m_ButtonReportConditionClear.Size = new System.Drawing.Size(47, 21);
            this.m_ButtonReportConditionClear.TabIndex = 4;
            this.m_ButtonReportConditionClear.Text = "Clear";
            this.m_objToolTip.SetToolTip(this.m_ButtonReportConditionClear, "Clear Condition");
            this.m_ButtonReportConditionClear.UseVisualStyleBackColor = false;
            this.m_ButtonReportConditionClear.Click += new System.EventHandler(this.m_ButtonReportConditionClear_Click);
            // 
            // m_PanelLeftReportBuilder
            // 
            this.m_PanelLeftReportBuilder.BackColor = System.Drawing.Color.Black;
            this.m_PanelLeftReportBuilder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelLeftReportBuilder.Controls.Add(this.m_PanelReportStudyTypeListBox);
            this.m_PanelLeftReportBuilder.Controls.Add(this.m_PanelReportStudyTypeName);
        }
    }
}
